using System;
using System.Windows.Forms;


namespace GLSampleProgramFormApp
{
    /// <summary>
    /// The first window: opens the program's screens. This version has one, the file replay.
    /// </summary>
    public partial class FormMenu : Form
    {
        public FormMenu()
        {
            InitializeComponent();
        }

        private void button_FileReplay_Click(object sender, EventArgs e)
        {
            using (FormReplay form = new FormReplay())
            {
                form.ShowDialog(this);
            }
        }
    }
}
