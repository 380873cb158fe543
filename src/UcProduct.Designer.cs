namespace Garretor.ProductBackup.UI.UserControls
{
    partial class UcProduct
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dvData = new System.Windows.Forms.DataGridView();
            this.colSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreationTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaveTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLoadTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBackupCount = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCompare = new System.Windows.Forms.Button();
            this.btnDescribe = new System.Windows.Forms.Button();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSelectCancel = new System.Windows.Forms.Button();
            this.btnSelectConfirm = new System.Windows.Forms.Button();
            this.pnlTitle.SuspendLayout();
            this.pnlData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvData)).BeginInit();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.flpButtons);
            this.pnlTitle.Size = new System.Drawing.Size(1022, 32);
            this.pnlTitle.Controls.SetChildIndex(this.lblTitle, 0);
            this.pnlTitle.Controls.SetChildIndex(this.flpButtons, 0);
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.dvData);
            this.pnlData.Size = new System.Drawing.Size(1022, 734);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(89, 20);
            this.lblTitle.Text = "配方列表";
            // 
            // dvData
            // 
            this.dvData.AllowUserToAddRows = false;
            this.dvData.AllowUserToDeleteRows = false;
            this.dvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSN,
            this.colId,
            this.colProductID,
            this.colProductName,
            this.colCreationTime,
            this.colSaveTime,
            this.colLoadTime,
            this.colBackupCount});
            this.dvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvData.Location = new System.Drawing.Point(0, 0);
            this.dvData.MultiSelect = false;
            this.dvData.Name = "dvData";
            this.dvData.RowHeadersVisible = false;
            this.dvData.RowHeadersWidth = 51;
            this.dvData.RowTemplate.Height = 27;
            this.dvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvData.Size = new System.Drawing.Size(1022, 734);
            this.dvData.TabIndex = 1;
            this.dvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvData_CellContentClick);
            this.dvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvData_CellDoubleClick);
            // 
            // colSN
            // 
            this.colSN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSN.DataPropertyName = "SN";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSN.DefaultCellStyle = dataGridViewCellStyle2;
            this.colSN.FillWeight = 50F;
            this.colSN.HeaderText = "序号";
            this.colSN.MinimumWidth = 50;
            this.colSN.Name = "colSN";
            this.colSN.ReadOnly = true;
            // 
            // colId
            // 
            this.colId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colId.DataPropertyName = "Id";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colId.DefaultCellStyle = dataGridViewCellStyle3;
            this.colId.FillWeight = 80F;
            this.colId.HeaderText = "Id";
            this.colId.MinimumWidth = 6;
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            // 
            // colProductID
            // 
            this.colProductID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProductID.DataPropertyName = "ProductID";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colProductID.DefaultCellStyle = dataGridViewCellStyle4;
            this.colProductID.FillWeight = 70F;
            this.colProductID.HeaderText = "配方ID";
            this.colProductID.MinimumWidth = 96;
            this.colProductID.Name = "colProductID";
            this.colProductID.ReadOnly = true;
            // 
            // colProductName
            // 
            this.colProductName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProductName.DataPropertyName = "ProductName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colProductName.DefaultCellStyle = dataGridViewCellStyle5;
            this.colProductName.HeaderText = "配方名称";
            this.colProductName.MinimumWidth = 6;
            this.colProductName.Name = "colProductName";
            this.colProductName.ReadOnly = true;
            // 
            // colCreationTime
            // 
            this.colCreationTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCreationTime.DataPropertyName = "CreationTime";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Format = "yyyy-MM-dd HH:mm:ss";
            this.colCreationTime.DefaultCellStyle = dataGridViewCellStyle6;
            this.colCreationTime.HeaderText = "创建时间";
            this.colCreationTime.MinimumWidth = 6;
            this.colCreationTime.Name = "colCreationTime";
            this.colCreationTime.ReadOnly = true;
            // 
            // colSaveTime
            // 
            this.colSaveTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSaveTime.DataPropertyName = "SaveTime";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.Format = "yyyy-MM-dd HH:mm:ss";
            dataGridViewCellStyle7.NullValue = null;
            this.colSaveTime.DefaultCellStyle = dataGridViewCellStyle7;
            this.colSaveTime.HeaderText = "更新时间";
            this.colSaveTime.MinimumWidth = 6;
            this.colSaveTime.Name = "colSaveTime";
            this.colSaveTime.ReadOnly = true;
            // 
            // colLoadTime
            // 
            this.colLoadTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLoadTime.DataPropertyName = "LoadTime";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.Format = "yyyy-MM-dd HH:mm:ss";
            this.colLoadTime.DefaultCellStyle = dataGridViewCellStyle8;
            this.colLoadTime.HeaderText = "加载时间";
            this.colLoadTime.MinimumWidth = 6;
            this.colLoadTime.Name = "colLoadTime";
            this.colLoadTime.ReadOnly = true;
            // 
            // colBackupCount
            // 
            this.colBackupCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBackupCount.DataPropertyName = "BackupCount";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBackupCount.DefaultCellStyle = dataGridViewCellStyle9;
            this.colBackupCount.FillWeight = 50F;
            this.colBackupCount.HeaderText = "备份数";
            this.colBackupCount.MinimumWidth = 50;
            this.colBackupCount.Name = "colBackupCount";
            this.colBackupCount.ReadOnly = true;
            this.colBackupCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBackupCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(748, 1);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(85, 30);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnCompare
            // 
            this.btnCompare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCompare.Location = new System.Drawing.Point(620, 1);
            this.btnCompare.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(122, 30);
            this.btnCompare.TabIndex = 1;
            this.btnCompare.Text = "比对";
            this.btnCompare.UseVisualStyleBackColor = true;
            this.btnCompare.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnDescribe
            // 
            this.btnDescribe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDescribe.Location = new System.Drawing.Point(492, 1);
            this.btnDescribe.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnDescribe.Name = "btnDescribe";
            this.btnDescribe.Size = new System.Drawing.Size(122, 30);
            this.btnDescribe.TabIndex = 1;
            this.btnDescribe.Text = "结构描述";
            this.btnDescribe.UseVisualStyleBackColor = true;
            this.btnDescribe.Click += new System.EventHandler(this.Button_Click);
            // 
            // flpButtons
            // 
            this.flpButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpButtons.Controls.Add(this.btnRefresh);
            this.flpButtons.Controls.Add(this.btnCompare);
            this.flpButtons.Controls.Add(this.btnDescribe);
            this.flpButtons.Controls.Add(this.btnSelectCancel);
            this.flpButtons.Controls.Add(this.btnSelectConfirm);
            this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpButtons.Location = new System.Drawing.Point(183, 0);
            this.flpButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(836, 31);
            this.flpButtons.TabIndex = 2;
            // 
            // btnSelectCancel
            // 
            this.btnSelectCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectCancel.Location = new System.Drawing.Point(364, 1);
            this.btnSelectCancel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnSelectCancel.Name = "btnSelectCancel";
            this.btnSelectCancel.Size = new System.Drawing.Size(122, 30);
            this.btnSelectCancel.TabIndex = 1;
            this.btnSelectCancel.Text = "取消选择";
            this.btnSelectCancel.UseVisualStyleBackColor = true;
            this.btnSelectCancel.Visible = false;
            this.btnSelectCancel.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnSelectConfirm
            // 
            this.btnSelectConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectConfirm.Location = new System.Drawing.Point(236, 1);
            this.btnSelectConfirm.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnSelectConfirm.Name = "btnSelectConfirm";
            this.btnSelectConfirm.Size = new System.Drawing.Size(122, 30);
            this.btnSelectConfirm.TabIndex = 1;
            this.btnSelectConfirm.Text = "确定选择";
            this.btnSelectConfirm.UseVisualStyleBackColor = true;
            this.btnSelectConfirm.Visible = false;
            this.btnSelectConfirm.Click += new System.EventHandler(this.Button_Click);
            // 
            // UcProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UcProduct";
            this.Size = new System.Drawing.Size(1024, 768);
            this.Load += new System.EventHandler(this.UcProduct_Load);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvData)).EndInit();
            this.flpButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.DataGridView dvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreationTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaveTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLoadTime;
        private System.Windows.Forms.DataGridViewLinkColumn colBackupCount;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnDescribe;
        private System.Windows.Forms.Button btnCompare;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.Button btnSelectCancel;
        private System.Windows.Forms.Button btnSelectConfirm;
    }
}
