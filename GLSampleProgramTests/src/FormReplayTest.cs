/*
 * Drives the replay screen as a user would: connect, step to record 2, pick another channel, then
 * disconnect and reconnect, reading the monitor label after each step.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using GLSampleProgramFormApp;

namespace GLSampleProgram.Tests
{
    /// <summary>
    /// The replay screen on the logger's memory recording; it needs an X display (xvfb-run).
    /// </summary>
    [TestClass()]
    public class FormReplayTest
    {
        [TestMethod()]
        public void ConnectAndReplayMemory()
        {
            using (FormReplay form = new FormReplay())
            {
                form.Show();
                Control monitor = form.Controls.Find("label_Monitor", true)[0];
                NumericUpDown record = (NumericUpDown)form.Controls.Find("numericUpDown_Recode", true)[0];
                ComboBox channel = (ComboBox)form.Controls.Find("comboBox_CH", true)[0];

                // Calling the handler directly does what a click does; afterwards the monitor
                // already shows record 1 of the first channel.
                form.button_Connect_Click(form, EventArgs.Empty);
                Assert.IsTrue(form.isConnect());
                Assert.AreEqual(1000, form.RecodeCounts);
                Assert.AreEqual("Unit 1  CH 1  (ConvertDc)\r\nRange RANG_5V\r\nAD -14400\r\nValue -3.6000 V", monitor.Text);
                record.Value = 2;
                // Record 2 gives 15000 × (2 − 25) / 25 = −13800, which is −3.45 V on the 5 V
                // range.
                Assert.AreEqual("Unit 1  CH 1  (ConvertDc)\r\nRange RANG_5V\r\nAD -13800\r\nValue -3.4500 V", monitor.Text);
                channel.SelectedItem = "PulseU3-2";
                // PulseU3-2 centres on 1500 with a swing of 500, so record 2 gives 1500 + 500 × (2
                // − 25) / 25 = 1040 rpm.
                Assert.AreEqual("Unit 3  CH 2  (ConvertPulseRevo)\r\nRange PulseRPM\r\nAD 1040\r\nValue 1040 rpm", monitor.Text);

                // While connected, the same button disconnects.
                form.button_Connect_Click(form, EventArgs.Empty);
                Assert.IsFalse(form.isConnect());
                // connecting again starts at record 1 of the first channel
                form.button_Connect_Click(form, EventArgs.Empty);
                Assert.AreEqual(1, record.Value);
                StringAssert.Contains(monitor.Text, "AD -14400");
            }
        }
    }
}
