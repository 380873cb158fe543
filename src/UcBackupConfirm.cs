/*
 * A WinForms control asks which items to revert, using checkboxes in a group box, and whether to
 * back up first. Host code sets OnConfirm and OnCancel. Button_Click serves both buttons: it
 * either collects the checked items' texts and calls OnConfirm with them and the backup flag, or
 * it calls OnCancel. The logger only exists after Load.
 */
using Garretor.Windows.Forms;

using Microsoft.Extensions.Logging;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Garretor.ProductBackup.UI.UserControls;

public class UcBackupConfirm : System.Windows.Forms.UserControl
{
    private ILogger? _logger = null;

    private System.Windows.Forms.CheckBox chbProductID;
    private System.Windows.Forms.Button btnConfirm;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.GroupBox grpBackupItems;
    private System.Windows.Forms.CheckBox chbProductHR;
    private System.Windows.Forms.CheckBox chbProductDT;
    private System.Windows.Forms.CheckBox chbProductName;
    private System.Windows.Forms.CheckBox chbLoadTime;
    private System.Windows.Forms.CheckBox chbSaveTime;
    private System.Windows.Forms.CheckBox chbSaveBeforeRevert;

    /// <summary>
    /// Gets the Text of each checked box in grpBackupItems, in Controls order, plus the
    /// chbSaveBeforeRevert state, which starts checked.
    /// </summary>
    public Action<List<string>, bool>? OnConfirm = null;
    public Action? OnCancel = null;

    private IContainer components = null;

    public UcBackupConfirm()
    {
        this.InitializeComponent();
    }

    private void Button_Click(object sender, EventArgs e)
    {
        try
        {
            // The sender's Name picks the branch, and nameof keeps the cases in step with the Name
            // values set in InitializeComponent. If sender is not a Control, the resulting
            // exception is caught below.
            var name = (sender as System.Windows.Forms.Control)!.Name;
            switch (name)
            {
                case nameof(btnConfirm):
                    var listItems = new List<string>();
                    // Only direct children of the group box are scanned, so chbSaveBeforeRevert
                    // never enters the list. Order follows Add order, so checking ProductID and DT
                    // yields DT, then ProductID.
                    foreach (var item in this.grpBackupItems.Controls)
                    {
                        var checkBox = item as System.Windows.Forms.CheckBox;
                        if (checkBox != null && checkBox.Checked)
                            listItems.Add(checkBox.Text);
                    }
                    // With nothing checked, OnConfirm is not called.
                    if (listItems.Count > 0)
                        this.OnConfirm?.Invoke(listItems, this.chbSaveBeforeRevert.Checked);
                    else
                        this.ShowMsg("请选择最少一个回退项!", "异常", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    break;
                case nameof(btnCancel):
                    this.OnCancel?.Invoke();
                    break;
            }
        }
        catch (Exception ex)
        {
            // Exceptions are swallowed. Before Load, _logger is null, so only Debug output gets
            // the message.
            var msg = ex.Message + "\n" + ex.StackTrace;
            Debug.WriteLine(msg);
            this._logger?.LogError(msg);
        }
    }

    private void UcBackupConfirm_Load(object sender, EventArgs e)
    {
        try
        {
            // If this throws, _logger stays null and later LogError calls are skipped.
            this._logger = Garretor.Logging.LoggerFactory.Instance.CreateLogger<UcBackup>();
        }
        catch (Exception ex)
        {
            var msg = ex.Message + "\n" + ex.StackTrace;
            Debug.WriteLine(msg);
            this._logger?.LogError(msg);
        }
    }

    #region windows 窗体设计器生成的代码

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region 组件设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法，请勿使用代码编辑修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
            this.chbProductID = new System.Windows.Forms.CheckBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpBackupItems = new System.Windows.Forms.GroupBox();
            this.chbLoadTime = new System.Windows.Forms.CheckBox();
            this.chbSaveTime = new System.Windows.Forms.CheckBox();
            this.chbProductHR = new System.Windows.Forms.CheckBox();
            this.chbProductDT = new System.Windows.Forms.CheckBox();
            this.chbProductName = new System.Windows.Forms.CheckBox();
            this.chbSaveBeforeRevert = new System.Windows.Forms.CheckBox();
            this.grpBackupItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbProductID
            // 
            this.chbProductID.Location = new System.Drawing.Point(52, 47);
            this.chbProductID.Margin = new System.Windows.Forms.Padding(4);
            this.chbProductID.Name = "chbProductID";
            this.chbProductID.Size = new System.Drawing.Size(163, 46);
            this.chbProductID.TabIndex = 0;
            this.chbProductID.Text = "ProductID";
            this.chbProductID.UseVisualStyleBackColor = true;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnConfirm.Location = new System.Drawing.Point(127, 268);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(4);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(100, 32);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(275, 268);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Button_Click);
            // 
            // grpBackupItems
            // 
            this.grpBackupItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBackupItems.Controls.Add(this.chbLoadTime);
            this.grpBackupItems.Controls.Add(this.chbSaveTime);
            this.grpBackupItems.Controls.Add(this.chbProductHR);
            this.grpBackupItems.Controls.Add(this.chbProductDT);
            this.grpBackupItems.Controls.Add(this.chbProductName);
            this.grpBackupItems.Controls.Add(this.chbProductID);
            this.grpBackupItems.Location = new System.Drawing.Point(20, 20);
            this.grpBackupItems.Margin = new System.Windows.Forms.Padding(4);
            this.grpBackupItems.Name = "grpBackupItems";
            this.grpBackupItems.Padding = new System.Windows.Forms.Padding(4);
            this.grpBackupItems.Size = new System.Drawing.Size(461, 210);
            this.grpBackupItems.TabIndex = 3;
            this.grpBackupItems.TabStop = false;
            this.grpBackupItems.Text = "请选择要回退的项";
            // 
            // chbLoadTime
            // 
            this.chbLoadTime.Location = new System.Drawing.Point(272, 149);
            this.chbLoadTime.Margin = new System.Windows.Forms.Padding(4);
            this.chbLoadTime.Name = "chbLoadTime";
            this.chbLoadTime.Size = new System.Drawing.Size(163, 46);
            this.chbLoadTime.TabIndex = 0;
            this.chbLoadTime.Text = "LoadTime";
            this.chbLoadTime.UseVisualStyleBackColor = true;
            // 
            // chbSaveTime
            // 
            this.chbSaveTime.Location = new System.Drawing.Point(52, 149);
            this.chbSaveTime.Margin = new System.Windows.Forms.Padding(4);
            this.chbSaveTime.Name = "chbSaveTime";
            this.chbSaveTime.Size = new System.Drawing.Size(163, 46);
            this.chbSaveTime.TabIndex = 0;
            this.chbSaveTime.Text = "SaveTime";
            this.chbSaveTime.UseVisualStyleBackColor = true;
            // 
            // chbProductHR
            // 
            this.chbProductHR.Location = new System.Drawing.Point(272, 98);
            this.chbProductHR.Margin = new System.Windows.Forms.Padding(4);
            this.chbProductHR.Name = "chbProductHR";
            this.chbProductHR.Size = new System.Drawing.Size(163, 46);
            this.chbProductHR.TabIndex = 0;
            this.chbProductHR.Text = "HR";
            this.chbProductHR.UseVisualStyleBackColor = true;
            // 
            // chbProductDT
            // 
            this.chbProductDT.Location = new System.Drawing.Point(52, 98);
            this.chbProductDT.Margin = new System.Windows.Forms.Padding(4);
            this.chbProductDT.Name = "chbProductDT";
            this.chbProductDT.Size = new System.Drawing.Size(163, 46);
            this.chbProductDT.TabIndex = 0;
            this.chbProductDT.Text = "DT";
            this.chbProductDT.UseVisualStyleBackColor = true;
            // 
            // chbProductName
            // 
            this.chbProductName.Location = new System.Drawing.Point(272, 47);
            this.chbProductName.Margin = new System.Windows.Forms.Padding(4);
            this.chbProductName.Name = "chbProductName";
            this.chbProductName.Size = new System.Drawing.Size(163, 46);
            this.chbProductName.TabIndex = 0;
            this.chbProductName.Text = "ProductName";
            this.chbProductName.UseVisualStyleBackColor = true;
            // 
            // chbSaveBeforeRevert
            // 
            this.chbSaveBeforeRevert.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.chbSaveBeforeRevert.AutoSize = true;
            this.chbSaveBeforeRevert.Checked = true;
            this.chbSaveBeforeRevert.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbSaveBeforeRevert.Location = new System.Drawing.Point(127, 237);
            this.chbSaveBeforeRevert.Name = "chbSaveBeforeRevert";
            this.chbSaveBeforeRevert.Size = new System.Drawing.Size(171, 24);
            this.chbSaveBeforeRevert.TabIndex = 4;
            this.chbSaveBeforeRevert.Text = "回退前自动备份";
            this.chbSaveBeforeRevert.UseVisualStyleBackColor = true;
            // 
            // UcBackupConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chbSaveBeforeRevert);
            this.Controls.Add(this.grpBackupItems);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UcBackupConfirm";
            this.Size = new System.Drawing.Size(500, 310);
            this.Load += new System.EventHandler(this.UcBackupConfirm_Load);
            this.grpBackupItems.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
    }

    #endregion

    #endregion // windows 窗体设计器生成的代码

}
