using System;
using System.Collections;
using System.Windows.Forms;

using DevIo;
using GLSampleProgram;


namespace GLSampleProgramFormApp
{
    /// <summary>
    /// The part every screen shares: USB or LAN connection, the channel list and the monitor.
    /// </summary>
    public partial class FormBase : Form
    {
        public Transfer TransferObj = null;
        public AdConvert AdConvertObj = null;
        public string path = "";
        public int m_Unit = 1;
        public int m_Ch = 1;
        private DevIo.DevIo devio = null;
        private bool connected = false;

        public FormBase()
        {
            InitializeComponent();
            ConnectParamEnabled(true, false, true);
        }

        public bool isConnect()
        {
            return connected;
        }

        public DevIo.DevIo GetDevioObj()
        {
            return devio;
        }

        /// <summary>
        /// Connect opens the logger over USB or LAN; Disconnect closes the transfer, the converter
        /// and the device.
        /// </summary>
        public virtual void button_Connect_Click(object sender, EventArgs e)
        {
            if (connected)
            {
                if (TransferObj != null)
                    TransferObj.TransClose();
                if (AdConvertObj != null)
                    AdConvertObj.Close();
                DevIoClose();
                ConnectFuncRestart();
                return;
            }
            ConnectParamEnabled(false, false, false);
            if (radioButton_USB.Checked)
            {
                devio = DevIo.DevIo.Factory(enIfType.USB);
                connected = devio.Open((int)numericUpDown_UsbIndex.Value);
            }
            else
            {
                devio = DevIo.DevIo.Factory(enIfType.TCP);
                connected = devio.Open(textBox_Address.Text, (int)numericUpDown_Port.Value);
            }
            if (!connected)
            {
                MessageBox.Show("Failed to connect", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ConnectFuncRestart();
            }
        }

        /// <summary>
        /// usb, lan: which connection settings can be changed; Connect: the Connect button.
        /// </summary>
        public virtual void ConnectParamEnabled(bool usb, bool lan, bool Connect = true)
        {
            radioButton_USB.Enabled = usb || lan;
            radioButton_LAN.Enabled = usb || lan;
            numericUpDown_UsbIndex.Enabled = usb;
            textBox_Address.Enabled = lan;
            numericUpDown_Port.Enabled = lan;
            button_Connect.Enabled = Connect;
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            ConnectParamEnabled(radioButton_USB.Checked, radioButton_LAN.Checked, true);
        }

        public void DevIoClose()
        {
            if (devio != null)
                devio.Close();
            devio = null;
            connected = false;
        }

        /// <summary>
        /// Back to the disconnected form, ready for another Connect.
        /// </summary>
        public void ConnectFuncRestart()
        {
            button_Connect.Text = "Connect";
            ConnectParamEnabled(radioButton_USB.Checked, radioButton_LAN.Checked, true);
        }

        /// <summary>
        /// Connected: the settings are locked and the button disconnects.
        /// </summary>
        public void ConnectFuncEnd()
        {
            button_Connect.Text = "Disconnect";
            ConnectParamEnabled(false, false, true);
        }

        /// <summary>
        /// Creates AdConvertObj from TransferObj's header and lists its channels.
        /// </summary>
        public void CreateChList()
        {
            string header;
            TransferObj.GetTransHeaderString(out header);
            AdConvertObj = new AdConvert();
            AdConvertObj.Create(header);
            comboBox_CH.Items.Clear();
            if (AdConvertObj.AmpList != null)
                comboBox_CH.Items.AddRange(AdConvertObj.AmpList.ToArray());
            if (comboBox_CH.Items.Count > 0)
                comboBox_CH.SelectedIndex = 0;
        }

        public virtual void comboBox_CH_SelectedValueChanged(object sender, EventArgs e)
        {
            // "CHU1-3", "LogicU2" or "PulseU3-1": the unit follows "U", the channel "-".
            string entry = (string)comboBox_CH.SelectedItem;
            if (entry == null)
                return;
            string[] unitCh = entry.Substring(entry.IndexOf('U') + 1).Split('-');
            m_Unit = int.Parse(unitCh[0]);
            m_Ch = unitCh.Length > 1 ? int.Parse(unitCh[1]) : 1;
        }

        /// <summary>
        /// Reads one record and converts the channel; StrCnvData stays null when the record or the
        /// channel is not there.
        /// </summary>
        public st_AdConvertData ReadRecode(int unit, int ch, int record)
        {
            st_AdConvertData data = new st_AdConvertData { Unit = unit, Ch = ch };
            if (!isConnect() || TransferObj == null || AdConvertObj == null)
                return data;
            ArrayList transData;
            int index = TransferObj.SearchTransData(ref AdConvertObj, unit, ch);
            if (index >= 0 && TransferObj.GetTransData(ref AdConvertObj, out transData, record) && index < transData.Count)
                AdConvertObj.Exec(unit, ch, (long)transData[index], ref data);
            return data;
        }

        public void Setlabel_Monitor(st_AdConvertData data)
        {
            if (data.StrCnvData == null)
                label_Monitor.Text = string.Format("Unit {0}  CH {1}\r\nNo data", data.Unit, data.Ch);
            else
                label_Monitor.Text = string.Format("Unit {0}  CH {1}  ({2})\r\nRange {3}\r\nAD {4}\r\nValue {5} {6}",
                    data.Unit, data.Ch, data.CnvName, data.RangeName, data.Ad, data.StrCnvData, data.ExpUnitName);
        }
    }
}
