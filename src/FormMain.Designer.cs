namespace Garretor.ProductBackup.UI
{
    partial class FormMain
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
            this.ucProduct = new Garretor.ProductBackup.UI.UserControls.UcProduct();
            this.ucBackup = new Garretor.ProductBackup.UI.UserControls.UcBackup();
            this.SuspendLayout();
            // 
            // ucProduct
            // 
            this.ucProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProduct.Location = new System.Drawing.Point(0, 0);
            this.ucProduct.Name = "ucProduct";
            this.ucProduct.Size = new System.Drawing.Size(1024, 768);
            this.ucProduct.TabIndex = 0;
            // 
            // ucBackup
            // 
            this.ucBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucBackup.Location = new System.Drawing.Point(0, 0);
            this.ucBackup.Name = "ucBackup";
            this.ucBackup.Size = new System.Drawing.Size(1024, 768);
            this.ucBackup.TabIndex = 1;
            this.ucBackup.Visible = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ucBackup);
            this.Controls.Add(this.ucProduct);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "配方备份";
            this.ResumeLayout(false);
        }

        #endregion

        private Garretor.ProductBackup.UI.UserControls.UcProduct ucProduct;
        private Garretor.ProductBackup.UI.UserControls.UcBackup ucBackup;
    }
}
