namespace GLSampleProgramFormApp
{
    partial class FormMenu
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
            button_FileReplay = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // button_FileReplay
            // 
            button_FileReplay.Location = new System.Drawing.Point(24, 24);
            button_FileReplay.Name = "button_FileReplay";
            button_FileReplay.Size = new System.Drawing.Size(236, 40);
            button_FileReplay.TabIndex = 0;
            button_FileReplay.Text = "File Replay";
            button_FileReplay.UseVisualStyleBackColor = true;
            button_FileReplay.Click += new System.EventHandler(button_FileReplay_Click);
            // 
            // FormMenu
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            ClientSize = new System.Drawing.Size(284, 88);
            Controls.Add(button_FileReplay);
            Name = "FormMenu";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "GLSampleProgramFormApp Menu";
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button button_FileReplay;
    }
}
