/*
 * Replays recorded data from a file path rather than a live device, letting the user step through
 * records by number. Connecting opens the path through a FileTransfer on the base form's device
 * I/O, reads the record count from the analysis header, and sizes the track bar and numeric box to
 * 1 through that count. The two selectors keep each other in sync, and any record or channel
 * change redraws the monitor label via ReadRecode for the current unit and channel.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using GLSampleProgram;


namespace GLSampleProgramFormApp
{
    public partial class FormReplay : FormBase
    {
        /// <summary>
        /// Record count read from the header on connect; it is the upper bound of both record
        /// selectors.
        /// </summary>
        public Int64 RecodeCounts = 0;
        public FormReplay()
        {
            InitializeComponent();
            this.Text = "GLSampleProgramFormApp FileReplay";
            // With these flags the path field is editable and record navigation is disabled until
            // a file is opened.
            ConnectParamEnabled(true, false, true);
            textBox_Path.Text = "MEM";
        }

        public override void button_Connect_Click(object sender, EventArgs e)
        {
            path = textBox_Path.Text;
            // An empty path is rejected before the base connect logic runs.
            if (path == "") { MessageBox.Show("Please set path", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            base.button_Connect_Click(sender, e);
            if (isConnect())
            {

                DevIo.DevIo io = GetDevioObj();
                TransferObj = new FileTransfer(ref io);
                bool ret = TransferObj.TransOpen(path);
                // On open failure the device is closed and the connect flow restarted, leaving the
                // form unconnected.
                if (!ret)
                {
                    MessageBox.Show("Failed to open", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DevIoClose();
                    ConnectFuncRestart();
                    return;
                }
                CreateChList();
                ArrayList resultlist = null;

                AdConvertObj.AnalysisHeaderParamobj.SearchAnalysisHeaderParam("$Common$Data$Counts", out resultlist);
                // The count is the second element of the search result, parsed from text; e.g.
                // "500" gives both selectors a range of 1 to 500, with record 1 shown first.
                RecodeCounts = Int64.Parse((string)resultlist[1]);
                trackBar_Recode.SetRange(1, (int)RecodeCounts);
                numericUpDown_Recode.Maximum = RecodeCounts;
                numericUpDown_Recode.Minimum = 1;
                numericUpDown_Recode.Value = 1;
                label_RecoadMax.Text = RecodeCounts.ToString();
                Setlabel_Monitor(ReadRecode(m_Unit, m_Ch, 1));
                ConnectFuncEnd();
            }
        }

        public override void ConnectParamEnabled(bool usb, bool lan, bool Connect = true)
        {
            // The base always receives Connect as true, and the disconnected case is handled
            // below. textBox_Path is null if this runs before InitializeComponent, so control
            // updates are skipped then.
            base.ConnectParamEnabled(usb, lan, true);
            if (textBox_Path != null)
            {
                if (!Connect)
                {
                    textBox_Path.Enabled = false;
                    numericUpDown_Recode.Enabled = false;
                    trackBar_Recode.Enabled = false;
                }
                else
                {
                    // Both flags false unlocks record navigation and locks the path; otherwise the
                    // path is editable and navigation is off.
                    if (!usb && !lan)
                    {
                        textBox_Path.Enabled = false;
                        numericUpDown_Recode.Enabled = true;
                        trackBar_Recode.Enabled = true;
                    }
                    else
                    {
                        textBox_Path.Enabled = true;
                        numericUpDown_Recode.Enabled = false;
                        trackBar_Recode.Enabled = false;
                    }
                }
                Refresh();
            }
        }

        private void trackBar_Recode_Scroll(object sender, EventArgs e)
        {
            // Setting Value raises ValueChanged, which does the read; assigning the track bar
            // there does not raise Scroll, so the handlers do not loop.
            numericUpDown_Recode.Value = trackBar_Recode.Value;
        }

        private void numericUpDown_Recode_ValueChanged(object sender, EventArgs e)
        {
            trackBar_Recode.Value = (int)numericUpDown_Recode.Value;
            Setlabel_Monitor(ReadRecode(m_Unit, m_Ch, trackBar_Recode.Value));
        }

        private void numericUpDown_Recode_KeyUp(object sender, KeyEventArgs e)
        {
            // Re-reads the record at the current numeric value after each key release.
            Setlabel_Monitor(ReadRecode(m_Unit, m_Ch, (int)numericUpDown_Recode.Value));
        }

        public override void comboBox_CH_SelectedValueChanged(object sender, EventArgs e)
        {
            base.comboBox_CH_SelectedValueChanged(sender, e);
            // Redraws the current record for the newly selected channel.
            Setlabel_Monitor(ReadRecode(m_Unit, m_Ch, (int)numericUpDown_Recode.Value));
        }
    }
}
