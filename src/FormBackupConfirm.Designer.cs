namespace Garretor.ProductBackup.UI
{
    partial class FormBackupConfirm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ucBackupConfirm = new Garretor.ProductBackup.UI.UserControls.UcBackupConfirm();
            this.SuspendLayout();
            // 
            // ucBackupConfirm
            // 
            this.ucBackupConfirm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucBackupConfirm.Font = new System.Drawing.Font("宋体", 12F);
            this.ucBackupConfirm.Location = new System.Drawing.Point(0, 0);
            this.ucBackupConfirm.Margin = new System.Windows.Forms.Padding(4);
            this.ucBackupConfirm.Name = "ucBackupConfirm";
            this.ucBackupConfirm.Size = new System.Drawing.Size(500, 310);
            this.ucBackupConfirm.TabIndex = 0;
            // 
            // FormBackupConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 310);
            this.Controls.Add(this.ucBackupConfirm);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBackupConfirm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "版本回退";
            this.ResumeLayout(false);
        }

        #endregion

        private Garretor.ProductBackup.UI.UserControls.UcBackupConfirm ucBackupConfirm;
    }
}
