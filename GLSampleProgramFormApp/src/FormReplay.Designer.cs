namespace GLSampleProgramFormApp
{
    partial class FormReplay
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            label6 = new System.Windows.Forms.Label();
            textBox_Path = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            trackBar_Recode = new System.Windows.Forms.TrackBar();
            numericUpDown_Recode = new System.Windows.Forms.NumericUpDown();
            label8 = new System.Windows.Forms.Label();
            label_RecoadMax = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)trackBar_Recode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Recode).BeginInit();
            SuspendLayout();
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(315, 56);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(28, 12);
            label6.TabIndex = 6;
            label6.Text = "Path";
            // 
            // textBox_Path
            // 
            textBox_Path.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            textBox_Path.Location = new System.Drawing.Point(317, 74);
            textBox_Path.Name = "textBox_Path";
            textBox_Path.Size = new System.Drawing.Size(294, 19);
            textBox_Path.TabIndex = 7;
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(315, 103);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(70, 12);
            label7.TabIndex = 8;
            label7.Text = "Recode Num";
            // 
            // trackBar_Recode
            // 
            trackBar_Recode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            trackBar_Recode.Location = new System.Drawing.Point(317, 144);
            trackBar_Recode.Name = "trackBar_Recode";
            trackBar_Recode.Size = new System.Drawing.Size(294, 45);
            trackBar_Recode.TabIndex = 9;
            trackBar_Recode.Scroll += new System.EventHandler(trackBar_Recode_Scroll);
            // 
            // numericUpDown_Recode
            // 
            numericUpDown_Recode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            numericUpDown_Recode.Location = new System.Drawing.Point(317, 118);
            numericUpDown_Recode.Name = "numericUpDown_Recode";
            numericUpDown_Recode.Size = new System.Drawing.Size(90, 19);
            numericUpDown_Recode.TabIndex = 10;
            numericUpDown_Recode.ValueChanged += new System.EventHandler(numericUpDown_Recode_ValueChanged);
            numericUpDown_Recode.KeyUp += new System.Windows.Forms.KeyEventHandler(numericUpDown_Recode_KeyUp);
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(495, 103);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(68, 12);
            label8.TabIndex = 11;
            label8.Text = "Recoad Max";
            // 
            // label_RecoadMax
            // 
            label_RecoadMax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label_RecoadMax.AutoSize = true;
            label_RecoadMax.Location = new System.Drawing.Point(495, 121);
            label_RecoadMax.Name = "label_RecoadMax";
            label_RecoadMax.Size = new System.Drawing.Size(0, 12);
            label_RecoadMax.TabIndex = 12;
            // 
            // label5
            // 
            label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(315, 12);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(76, 12);
            label5.TabIndex = 13;
            label5.Text = "Replay Param";
            // 
            // FormReplay
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            ClientSize = new System.Drawing.Size(624, 442);
            Controls.Add(label5);
            Controls.Add(label_RecoadMax);
            Controls.Add(label8);
            Controls.Add(numericUpDown_Recode);
            Controls.Add(trackBar_Recode);
            Controls.Add(label7);
            Controls.Add(textBox_Path);
            Controls.Add(label6);
            Name = "FormReplay";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Controls.SetChildIndex(label6, 0);
            Controls.SetChildIndex(textBox_Path, 0);
            Controls.SetChildIndex(label7, 0);
            Controls.SetChildIndex(trackBar_Recode, 0);
            Controls.SetChildIndex(numericUpDown_Recode, 0);
            Controls.SetChildIndex(label8, 0);
            Controls.SetChildIndex(label_RecoadMax, 0);
            Controls.SetChildIndex(label5, 0);
            ((System.ComponentModel.ISupportInitialize)trackBar_Recode).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Recode).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_Path;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TrackBar trackBar_Recode;
        private System.Windows.Forms.NumericUpDown numericUpDown_Recode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_RecoadMax;
        private System.Windows.Forms.Label label5;
    }
}
