namespace GLSampleProgramFormApp
{
    partial class FormBase
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            radioButton_USB = new System.Windows.Forms.RadioButton();
            label2 = new System.Windows.Forms.Label();
            numericUpDown_UsbIndex = new System.Windows.Forms.NumericUpDown();
            radioButton_LAN = new System.Windows.Forms.RadioButton();
            label3 = new System.Windows.Forms.Label();
            textBox_Address = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            numericUpDown_Port = new System.Windows.Forms.NumericUpDown();
            button_Connect = new System.Windows.Forms.Button();
            label9 = new System.Windows.Forms.Label();
            comboBox_CH = new System.Windows.Forms.ComboBox();
            label_Monitor = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_UsbIndex).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Port).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(82, 12);
            label1.TabIndex = 0;
            label1.Text = "Connect Param";
            // 
            // radioButton_USB
            // 
            radioButton_USB.AutoSize = true;
            radioButton_USB.Checked = true;
            radioButton_USB.Location = new System.Drawing.Point(14, 32);
            radioButton_USB.Name = "radioButton_USB";
            radioButton_USB.Size = new System.Drawing.Size(45, 16);
            radioButton_USB.TabIndex = 1;
            radioButton_USB.TabStop = true;
            radioButton_USB.Text = "USB";
            radioButton_USB.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(90, 34);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(33, 12);
            label2.TabIndex = 2;
            label2.Text = "Index";
            // 
            // numericUpDown_UsbIndex
            // 
            numericUpDown_UsbIndex.Location = new System.Drawing.Point(150, 30);
            numericUpDown_UsbIndex.Name = "numericUpDown_UsbIndex";
            numericUpDown_UsbIndex.Size = new System.Drawing.Size(60, 19);
            numericUpDown_UsbIndex.TabIndex = 3;
            // 
            // radioButton_LAN
            // 
            radioButton_LAN.AutoSize = true;
            radioButton_LAN.Location = new System.Drawing.Point(14, 60);
            radioButton_LAN.Name = "radioButton_LAN";
            radioButton_LAN.Size = new System.Drawing.Size(44, 16);
            radioButton_LAN.TabIndex = 4;
            radioButton_LAN.Text = "LAN";
            radioButton_LAN.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(90, 62);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(47, 12);
            label3.TabIndex = 5;
            label3.Text = "Address";
            // 
            // textBox_Address
            // 
            textBox_Address.Location = new System.Drawing.Point(150, 58);
            textBox_Address.Name = "textBox_Address";
            textBox_Address.Size = new System.Drawing.Size(110, 19);
            textBox_Address.TabIndex = 6;
            textBox_Address.Text = "127.0.0.1";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(90, 88);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(26, 12);
            label4.TabIndex = 7;
            label4.Text = "Port";
            // 
            // numericUpDown_Port
            // 
            numericUpDown_Port.Location = new System.Drawing.Point(150, 84);
            numericUpDown_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numericUpDown_Port.Name = "numericUpDown_Port";
            numericUpDown_Port.Size = new System.Drawing.Size(60, 19);
            numericUpDown_Port.TabIndex = 8;
            numericUpDown_Port.Value = new decimal(new int[] { 8023, 0, 0, 0 });
            // 
            // button_Connect
            // 
            button_Connect.Location = new System.Drawing.Point(14, 114);
            button_Connect.Name = "button_Connect";
            button_Connect.Size = new System.Drawing.Size(100, 25);
            button_Connect.TabIndex = 9;
            button_Connect.Text = "Connect";
            button_Connect.UseVisualStyleBackColor = true;
            button_Connect.Click += new System.EventHandler(button_Connect_Click);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(12, 152);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(20, 12);
            label9.TabIndex = 10;
            label9.Text = "CH";
            // 
            // comboBox_CH
            // 
            comboBox_CH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_CH.Location = new System.Drawing.Point(14, 168);
            comboBox_CH.Name = "comboBox_CH";
            comboBox_CH.Size = new System.Drawing.Size(196, 20);
            comboBox_CH.TabIndex = 11;
            comboBox_CH.SelectedValueChanged += new System.EventHandler(comboBox_CH_SelectedValueChanged);
            // 
            // label_Monitor
            // 
            label_Monitor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label_Monitor.Location = new System.Drawing.Point(14, 204);
            label_Monitor.Name = "label_Monitor";
            label_Monitor.Size = new System.Drawing.Size(280, 220);
            label_Monitor.TabIndex = 12;
            // 
            // FormBase
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            ClientSize = new System.Drawing.Size(624, 442);
            Controls.Add(label_Monitor);
            Controls.Add(comboBox_CH);
            Controls.Add(label9);
            Controls.Add(button_Connect);
            Controls.Add(numericUpDown_Port);
            Controls.Add(label4);
            Controls.Add(textBox_Address);
            Controls.Add(label3);
            Controls.Add(radioButton_LAN);
            Controls.Add(numericUpDown_UsbIndex);
            Controls.Add(label2);
            Controls.Add(radioButton_USB);
            Controls.Add(label1);
            Name = "FormBase";
            Text = "GLSampleProgramFormApp";
            ((System.ComponentModel.ISupportInitialize)numericUpDown_UsbIndex).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Port).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton_USB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_UsbIndex;
        private System.Windows.Forms.RadioButton radioButton_LAN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_Address;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port;
        private System.Windows.Forms.Button button_Connect;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox_CH;
        private System.Windows.Forms.Label label_Monitor;
    }
}
