namespace Garretor.ProductBackup.UI.UserControls
{
    partial class UcBackup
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dvData = new System.Windows.Forms.DataGridView();
            this.colSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreationTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaveTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLoadTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBackupTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBackupUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnRevert = new System.Windows.Forms.Button();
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
            this.lblTitle.Text = "备份列表";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(644, 1);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(85, 30);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.Button_Click);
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
            this.colBackupTime,
            this.colBackupUserName,
            this.colLog});
            this.dvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvData.Location = new System.Drawing.Point(0, 0);
            this.dvData.MultiSelect = false;
            this.dvData.Name = "dvData";
            this.dvData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dvData.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dvData.RowHeadersVisible = false;
            this.dvData.RowHeadersWidth = 51;
            this.dvData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dvData.RowTemplate.Height = 27;
            this.dvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvData.Size = new System.Drawing.Size(1022, 734);
            this.dvData.TabIndex = 2;
            this.dvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvData_CellDoubleClick);
            // 
            // colSN
            // 
            this.colSN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colSN.DataPropertyName = "SN";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSN.DefaultCellStyle = dataGridViewCellStyle3;
            this.colSN.FillWeight = 50F;
            this.colSN.HeaderText = "序号";
            this.colSN.MinimumWidth = 80;
            this.colSN.Name = "colSN";
            this.colSN.ReadOnly = true;
            this.colSN.Width = 80;
            // 
            // colId
            // 
            this.colId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colId.DataPropertyName = "Id";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colId.DefaultCellStyle = dataGridViewCellStyle4;
            this.colId.FillWeight = 80F;
            this.colId.HeaderText = "Id";
            this.colId.MinimumWidth = 6;
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            this.colId.Width = 125;
            // 
            // colProductID
            // 
            this.colProductID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.colProductID.DataPropertyName = "ProductID";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colProductID.DefaultCellStyle = dataGridViewCellStyle5;
            this.colProductID.FillWeight = 70F;
            this.colProductID.HeaderText = "配方ID";
            this.colProductID.MinimumWidth = 96;
            this.colProductID.Name = "colProductID";
            this.colProductID.ReadOnly = true;
            this.colProductID.Width = 96;
            // 
            // colProductName
            // 
            this.colProductName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colProductName.DataPropertyName = "ProductName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colProductName.DefaultCellStyle = dataGridViewCellStyle6;
            this.colProductName.HeaderText = "配方名称";
            this.colProductName.MinimumWidth = 100;
            this.colProductName.Name = "colProductName";
            this.colProductName.ReadOnly = true;
            // 
            // colCreationTime
            // 
            this.colCreationTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colCreationTime.DataPropertyName = "ProductCreationTime";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.Format = "yyyy-MM-dd HH:mm:ss";
            this.colCreationTime.DefaultCellStyle = dataGridViewCellStyle7;
            this.colCreationTime.HeaderText = "创建时间";
            this.colCreationTime.MinimumWidth = 6;
            this.colCreationTime.Name = "colCreationTime";
            this.colCreationTime.ReadOnly = true;
            this.colCreationTime.Width = 91;
            // 
            // colSaveTime
            // 
            this.colSaveTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colSaveTime.DataPropertyName = "SaveTime";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.Format = "yyyy-MM-dd HH:mm:ss";
            dataGridViewCellStyle8.NullValue = null;
            this.colSaveTime.DefaultCellStyle = dataGridViewCellStyle8;
            this.colSaveTime.HeaderText = "更新时间";
            this.colSaveTime.MinimumWidth = 6;
            this.colSaveTime.Name = "colSaveTime";
            this.colSaveTime.ReadOnly = true;
            this.colSaveTime.Width = 91;
            // 
            // colLoadTime
            // 
            this.colLoadTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colLoadTime.DataPropertyName = "LoadTime";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.Format = "yyyy-MM-dd HH:mm:ss";
            this.colLoadTime.DefaultCellStyle = dataGridViewCellStyle9;
            this.colLoadTime.HeaderText = "加载时间";
            this.colLoadTime.MinimumWidth = 6;
            this.colLoadTime.Name = "colLoadTime";
            this.colLoadTime.ReadOnly = true;
            this.colLoadTime.Width = 91;
            // 
            // colBackupTime
            // 
            this.colBackupTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colBackupTime.DataPropertyName = "CreationTime";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "yyyy-MM-dd HH:mm:ss";
            this.colBackupTime.DefaultCellStyle = dataGridViewCellStyle10;
            this.colBackupTime.HeaderText = "备份时间";
            this.colBackupTime.MinimumWidth = 6;
            this.colBackupTime.Name = "colBackupTime";
            this.colBackupTime.ReadOnly = true;
            this.colBackupTime.Width = 91;
            // 
            // colBackupUserName
            // 
            this.colBackupUserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colBackupUserName.DataPropertyName = "BackupUserName";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBackupUserName.DefaultCellStyle = dataGridViewCellStyle11;
            this.colBackupUserName.HeaderText = "备份用户";
            this.colBackupUserName.MinimumWidth = 100;
            this.colBackupUserName.Name = "colBackupUserName";
            this.colBackupUserName.ReadOnly = true;
            // 
            // colLog
            // 
            this.colLog.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLog.DataPropertyName = "Log";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colLog.DefaultCellStyle = dataGridViewCellStyle12;
            this.colLog.HeaderText = "备份日志";
            this.colLog.MinimumWidth = 6;
            this.colLog.Name = "colLog";
            this.colLog.ReadOnly = true;
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReturn.Location = new System.Drawing.Point(735, 1);
            this.btnReturn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(85, 30);
            this.btnReturn.TabIndex = 2;
            this.btnReturn.Text = "返回";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnRevert
            // 
            this.btnRevert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRevert.Location = new System.Drawing.Point(517, 1);
            this.btnRevert.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnRevert.Name = "btnRevert";
            this.btnRevert.Size = new System.Drawing.Size(121, 30);
            this.btnRevert.TabIndex = 2;
            this.btnRevert.Text = "版本回退";
            this.btnRevert.UseVisualStyleBackColor = true;
            this.btnRevert.Click += new System.EventHandler(this.Button_Click);
            // 
            // flpButtons
            // 
            this.flpButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpButtons.Controls.Add(this.btnReturn);
            this.flpButtons.Controls.Add(this.btnRefresh);
            this.flpButtons.Controls.Add(this.btnRevert);
            this.flpButtons.Controls.Add(this.btnSelectCancel);
            this.flpButtons.Controls.Add(this.btnSelectConfirm);
            this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpButtons.Location = new System.Drawing.Point(197, 0);
            this.flpButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(823, 32);
            this.flpButtons.TabIndex = 3;
            // 
            // btnSelectCancel
            // 
            this.btnSelectCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectCancel.Location = new System.Drawing.Point(390, 1);
            this.btnSelectCancel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnSelectCancel.Name = "btnSelectCancel";
            this.btnSelectCancel.Size = new System.Drawing.Size(121, 30);
            this.btnSelectCancel.TabIndex = 2;
            this.btnSelectCancel.Text = "取消选择";
            this.btnSelectCancel.UseVisualStyleBackColor = true;
            this.btnSelectCancel.Visible = false;
            this.btnSelectCancel.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnSelectConfirm
            // 
            this.btnSelectConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectConfirm.Location = new System.Drawing.Point(263, 1);
            this.btnSelectConfirm.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.btnSelectConfirm.Name = "btnSelectConfirm";
            this.btnSelectConfirm.Size = new System.Drawing.Size(121, 30);
            this.btnSelectConfirm.TabIndex = 2;
            this.btnSelectConfirm.Text = "确认选择";
            this.btnSelectConfirm.UseVisualStyleBackColor = true;
            this.btnSelectConfirm.Visible = false;
            this.btnSelectConfirm.Click += new System.EventHandler(this.Button_Click);
            // 
            // UcBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UcBackup";
            this.Size = new System.Drawing.Size(1024, 768);
            this.Load += new System.EventHandler(this.UcBackup_Load);
            this.VisibleChanged += new System.EventHandler(this.UcBackup_VisibleChanged);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvData)).EndInit();
            this.flpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnReturn;
        internal System.Windows.Forms.DataGridView dvData;
        private System.Windows.Forms.Button btnRevert;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreationTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaveTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLoadTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBackupTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBackupUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLog;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.Button btnSelectCancel;
        private System.Windows.Forms.Button btnSelectConfirm;
    }
}
