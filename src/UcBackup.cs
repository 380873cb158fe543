/*
 * Shows product backups in a grid, newest first, and lets the user either revert to one or pick
 * one for comparison. RefreshData drives the loading: it fetches up to 50 backup rows on a pool
 * thread, numbers them, fills in user names and log texts from two more queries, and then swaps
 * them into the bound list on the UI thread. The managers for those queries come from SetDbManager
 * or are looked up from GlobalManager when first needed. The host sets ProductId and select mode
 * and supplies the callback delegates. The control itself neither reverts nor compares; it only
 * checks the selection, asks for confirmation and raises those callbacks.
 */
using Garretor.Entities;
using Garretor.Exceptions;
using Garretor.Logging;
using Garretor.Logging.NLog;
using Garretor.Product.Entities;
using Garretor.Product.Managers;
using Garretor.ProductBackup.UI;
using Garretor.Repositories;
using Garretor.Time;
using Garretor.Windows.Forms;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace Garretor.ProductBackup.UI.UserControls
{
    public partial class UcBackup : UcDataTable
    {

        /// <summary>
        /// Any manager passed as null here is looked up from GlobalManager by name the first time
        /// its loader runs, and the result stays cached in the field.
        /// </summary>
        public void SetDbManager(IUserManager userManager, IProductLogManager productLogManager, IProductBackupManager productBackupManager)
        {
            this._userManager = userManager;
            this._productLogManager = productLogManager;
            this._productBackupManager = productBackupManager;
        }

        /// <summary>
        /// Zero or below means no product filter, so LoadDataListAsync lists backups of every
        /// product. A positive value limits the list to that product and is also the first argument
        /// passed to OnRevert.
        /// </summary>
        long ProductId = 0;

        /// <summary>
        /// 设置配方ID
        /// </summary>
        public void SetProductId(long productId)
        {
            // Takes effect only on the next RefreshData; rows already shown are not reloaded here.
            ProductId = productId;
        }

        /// <summary>
        /// 设置是否为配方选择状态
        /// </summary>
        /// <param name="isSelectMode"></param>
        public void SetSelectMode(bool isSelectMode)
        {
            try
            {
                if (!this.DesignMode)
                {
                    // Invoke marshals the button changes to the UI thread, so hosts may call this
                    // from any thread. Before the handle exists there is nothing to marshal to, so
                    // the buttons are set directly. It is skipped in the designer.
                    Action apply = () =>
                    {
                        // Revert and the two select buttons are never shown together. Because
                        // btnSelectConfirm starts hidden, the grid's double click does nothing
                        // until select mode is turned on.
                        btnRevert.Visible = !isSelectMode;
                        btnSelectCancel.Visible = isSelectMode;
                        btnSelectConfirm.Visible = isSelectMode;
                    };
                    if (this.InvokeRequired)
                        this.Invoke(apply);
                    else
                        apply();
                }
            }
            catch (Exception ex)
            {
                string msgLog = ex.Message + "\n" + ex.StackTrace;
                Debug.WriteLine(msgLog);

                // _logger is created in UcBackup_Load, so a failure before the control has loaded
                // reaches only the debug output.
                this._logger?.LogError(msgLog);
            }
        }

        /// <summary>
        /// 是否被选择
        /// </summary>
        public event Func<long, bool> IsSelectDuplicated = null;

        private ILogger _logger = null;
        /// <summary>
        /// Holds the rows of the last applied refresh in grid order. btnSelectConfirm indexes it by
        /// the grid's current row index, so it must be replaced in the same UI-thread step as
        /// bindingList.
        /// </summary>
        private List<ProductBackup_view> lstProductBackups = new List<ProductBackup_view>();
        /// <summary>
        /// Bumped by each RefreshData call. Each call keeps its own value and applies its rows only
        /// if no later call has started.
        /// </summary>
        private int refreshCount = 0;
        /// <summary>
        /// The grid's data source from UcBackup_Load on. Its contents are cleared and refilled
        /// rather than the object being replaced, so the binding stays in place.
        /// </summary>
        private BindingList<ProductBackup_view> bindingList = new BindingList<ProductBackup_view>();

        private IUserManager _userManager = null;
        private IProductLogManager _productLogManager = null;
        private IProductBackupManager _productBackupManager = null;

        /// <summary>
        /// Raised only after both confirmations in the revert case, with the product Id, the backup
        /// Id, the item names and the save-before-revert flag.
        /// </summary>
        public Action<long, long, List<string>, bool> OnRevert = null;//回退备份
        public Action OnReturn = null;//返回
        /// <summary>
        /// Receives the chosen backup row. It is not raised when IsSelectDuplicated reports that
        /// backup's Id as already chosen.
        /// </summary>
        public Action<ProductBackup_view> OnSelectConfirm = null;//确认选择
        public Action OnSelectCancel = null;//取消选择


        public UcBackup()
        {
            InitializeComponent();
        }

        private void UcBackup_Load(object sender, EventArgs e)
        {
            try
            {
                _logger = LoggerFactory.Instance.CreateLogger<UcBackup>();

                // Only the designer's columns are shown, each bound through its DataPropertyName,
                // so properties of ProductBackup_view that have no column stay out of the grid.
                dvData.AutoGenerateColumns = false;
                dvData.DataSource = bindingList;
                dvData.RowHeadersWidthSizeMode =
                    DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                dvData.AutoResizeRowHeadersWidth(
                    DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);

            }
            catch (Exception ex)
            {
                string msgLog = ex.Message + "\n" + ex.StackTrace;
                Debug.WriteLine(msgLog);

                this._logger?.LogError(msgLog);
            }
        }

        /// <summary>
        /// All five buttons share this handler and are told apart by their Name. A button renamed
        /// in the designer without changing its case label would do nothing when clicked.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            try
            {
                string name = (sender as Control).Name;

                switch (name)
                {
                    case "btnSelectConfirm":
                        // Covers an empty grid or one with no current row, where the lookup below
                        // would otherwise throw.
                        if (dvData.SelectedRows == null || dvData.CurrentRow == null
                            || dvData.SelectedRows?.Count == 0
                            || dvData.CurrentRow.Index == -1)
                        {
                            this.ShowMsg("请先选择一个备份!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            if (dvData.SelectedRows?.Count > 1)
                            {
                                this.ShowMsg("一次只能选择一个备份进行比较!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // The row is taken from lstProductBackups by position rather than
                                // read from cells. This works because bindingList is filled from
                                // that same list in the same order.
                                var selectRow = lstProductBackups[dvData.CurrentRow.Index];

                                if (this.IsSelectDuplicated == null)
                                {
                                    OnSelectConfirm?.Invoke(selectRow);
                                }
                                else
                                {
                                    // The handler receives the backup Id. A true result refuses
                                    // the choice, so the same backup cannot be picked twice for a
                                    // comparison.
                                    if (this.IsSelectDuplicated(selectRow.Id))
                                    {
                                        this.ShowMsg("只能选择不同的配方备份进行比对!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        OnSelectConfirm?.Invoke(selectRow);
                                    }
                                }
                            }
                        }
                        break;
                    case "btnSelectCancel":
                        {
                            OnSelectCancel?.Invoke();
                            break;
                        }
                    case "btnRefresh":
                        {
                            RefreshData();
                            break;
                        }
                    case "btnReturn":
                        {
                            OnReturn?.Invoke();
                            break;
                        }
                    case "btnRevert":
                        {
                            if (dvData.SelectedRows.Count == 0)
                            {
                                this.ShowMsg("请先选择一个备份!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                if (dvData.SelectedRows.Count > 1)
                                {
                                    this.ShowMsg("只能选择一个备份回退!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {

                                    // colId is hidden but still bound to Id, so its cell holds the
                                    // value. The casts need Id to be a long and CreationTime a
                                    // DateTime in the view row.
                                    var id = (long)dvData.SelectedRows[0].Cells[colId.Index].Value;
                                    var time = (DateTime)dvData.SelectedRows[0].Cells[colBackupTime.Index].Value;
                                    var dlgConfirm = this.ShowMsg($"确定要回退到 {time:yyyy-MM-dd HH:mm:ss} 的版本吗？", "回退确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                                    // This is the first of two confirmations; FormBackupConfirm is
                                    // the second. Cancelling either one raises nothing and reloads
                                    // nothing.
                                    if (dlgConfirm == DialogResult.OK)
                                    {
                                        var frmConfirm = new FormBackupConfirm();
                                        var r = frmConfirm.ShowDialog();
                                        if (r == DialogResult.OK)
                                        {
                                            _logger?.LogInformation($"配方（ID:{ProductId})回退到备份(ID:{id})!");

                                            // The arguments are the product Id, the backup Id, the
                                            // item names from the confirm dialog, and whether to
                                            // save before reverting. The list is reloaded now,
                                            // and the host reloads it again when the revert has
                                            // finished, so a new backup made by it shows up.
                                            OnRevert?.Invoke(ProductId, id, frmConfirm.itemNames, frmConfirm.NeedSaveBeforeRevert);

                                            RefreshData();
                                        }

                                    }

                                }
                            }

                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                // Any exception here is logged and not shown to the user, including one thrown by
                // an OnRevert or OnSelectConfirm handler.
                string msgLog = ex.Message + "\n" + ex.StackTrace;
                Debug.WriteLine(msgLog);
                _logger?.LogError(msgLog);
            }
        }

        private void dvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // PerformClick raises Click only when the button can be selected. While
            // btnSelectConfirm is hidden a double click does nothing; in select mode it runs the
            // same checks as the button.
            btnSelectConfirm.PerformClick();
        }

        private void UcBackup_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // VisibleChanged fires on hide as well as on show, so the list reloads both times.
                // A reload that finishes before the window handle exists is dropped inside
                // RefreshData.
                RefreshData();
            }
            catch (Exception ex)
            {
                string msgLog = ex.Message + "\n" + ex.StackTrace;
                Debug.WriteLine(msgLog);
                _logger?.LogError(msgLog);
            }
        }

        /// <summary>
        /// async void, so callers cannot await it; it returns once the first query is under way.
        /// Order: backups, then users, then logs for rows with a log Id, then the swap on the UI
        /// thread.
        /// </summary>
        public async void RefreshData()
        {
            // Example: two quick calls take 1 and 2, leaving refreshCount at 2. If call 1 finishes
            // last, 1 != 2 and its rows are discarded.
            var refresh = ++refreshCount;
            await LoadData().ContinueWith(async x =>
            {
                try
                {
                    // The loaders return an empty list rather than null on failure or when nothing
                    // matches. A failed backup load therefore still reaches the swap below and
                    // empties the grid.
                    if (x.IsCompleted && x.Result != null)
                    {
                        // Every refresh builds fresh view rows, so user names and log notes are
                        // filled in again each time. They go into a list of this refresh's own,
                        // which replaces the field together with the grid on the UI thread.
                        var lstProductBackups = x.Result.Select(row => new ProductBackup_view(row)).ToList();

                        await LoadUsers().ContinueWith(async y =>
                        {
                            bool getUserSucceed = false;

                            // A failed or empty user query does not stop the rows; only their user
                            // names stay as ProductBackup_view set them.
                            if (y.IsCompleted && y.Result != null)
                            {
                                //获取所有用户
                                getUserSucceed = true;
                            }


                            //获取所有备份记录
                            List<long> logIds = new List<long>();
                            for (int i = 0; i < lstProductBackups.Count; i++)
                            {
                                // SN is the 1-based position in newest-first order: the newest
                                // backup is 1, the next is 2, and so on.
                                lstProductBackups[i].SN = i + 1;
                                //填充创建者名称
                                if (getUserSucceed)
                                {
                                    // Names are matched against at most 50 users, newest created
                                    // first. A backup whose user is not among them keeps its name
                                    // unset.
                                    var user = y.Result.FirstOrDefault(z => z.Id == lstProductBackups[i].BackupUserId);
                                    if (user != null)
                                    {
                                        lstProductBackups[i].BackupUserName = user.Name;
                                    }
                                }

                                if (lstProductBackups[i].BackupLogId.HasValue)
                                {
                                    logIds.Add(lstProductBackups[i].BackupLogId.Value);
                                }
                            }

                            // No log query is made when no row carries a log Id.
                            if (logIds.Count > 0)
                            {
                                await GetLogs(logIds).ContinueWith(logs =>
                                {
                                    if (logs.IsCompleted && logs.Result != null)
                                    {
                                        for (int i = 0; i < lstProductBackups.Count; i++)
                                        {
                                            if (lstProductBackups[i].BackupLogId.HasValue)
                                            {
                                                // Rows whose log is not in the result keep their Log
                                                // value unchanged.
                                                var log = logs.Result.FirstOrDefault(z => z.Id == lstProductBackups[i].BackupLogId);
                                                if (log != null)
                                                {
                                                    lstProductBackups[i].Log = log.Log;
                                                }
                                            }
                                        }
                                    }
                                });
                            }


                            // Invoke throws if the control has no window handle yet, for example
                            // while hidden before first show. In that case the fetched rows are
                            // dropped, and the grid and the field keep the old ones.
                            if (this.IsHandleCreated)

                            {
                                // LoadData ran with ConfigureAwait(false), so this code is on a
                                // pool thread. Invoke blocks it until the UI thread has compared
                                // refreshCount and done the swap.
                                this.dvData.Invoke(() =>
                                {
                                    // The grid is replaced as a whole rather than merged, so rows
                                    // that were removed since the last load disappear. A refresh
                                    // that ends after a newer one has begun is dropped.
                                    if (refresh != refreshCount)
                                        return;
                                    this.lstProductBackups = lstProductBackups;
                                    bindingList.Clear();
                                    bindingList.InsertRange(0, lstProductBackups);
                                });
                                
                            }

                        }).Unwrap();
                    }
                }
                catch (Exception ex)
                {
                    string msgLog = ex.Message + "\n" + ex.StackTrace;
                    Debug.WriteLine(msgLog);
                    _logger?.LogError(msgLog);
                }
            });
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public async Task<List<ProductBackup_row>> LoadData()
        {
            // Task.Run keeps the query off the UI thread. ConfigureAwait(false) lets RefreshData's
            // continuation run on a pool thread instead of the caller's context.
            return await Task.Run(async () =>
            {
                return await LoadDataListAsync().ContinueWith(x =>
                {
                    return x.Result;
                }
                );
            }).ConfigureAwait(false);
        }

        private async Task<List<ProductBackup_row>> LoadDataListAsync()
        {
            // ret is replaced only when the query reports at least one match. Errors and empty
            // results therefore both return an empty list, never null.
            List<ProductBackup_row> ret = new List<ProductBackup_row>();
            try
            {
                // The default predicate matches every backup with a nonzero Id. It is used when
                // ProductId is zero or below.
                Expression<Func<ProductBackup_row, bool>> predicate = x => x.Id != 0;
                if (this.ProductId > 0)
                    predicate = x => x.ProductRowId == this.ProductId;

                if (_productBackupManager == null)
                {
                    this._productBackupManager = Garretor.Dispenser.GlobalManager.Instance.GetManager<IProductBackupManager>("ProductBackupManager");
                }
                if (_productBackupManager != null)
                {
                    // Requests page 0 with size 50, newest CreationTime first, so older backups
                    // are never listed. An exception from x.Result is rethrown by the await and
                    // caught below.
                    await _productBackupManager.GetListAndCountAsync(predicate, x => x.OrderByDescending(y => y.CreationTime), 0, 50)
                        .ContinueWith(x =>
                        {
                            (var datas, long total) = x.Result;

                            if (total > 0)
                            {
                                ret = datas;
                            }
                        });
                }
            }
            catch (Exception ex)
            {
                string msgLog = ex.Message + "\n" + ex.StackTrace;
                Debug.WriteLine(msgLog);
                _logger?.LogError(msgLog);
            }
            return ret;
        }

        private async Task<List<User_row>> LoadUsers()
        {
            List<User_row> ret = new List<User_row>();
            try
            {
                // Users are fetched the same way: every nonzero Id, the first 50 by creation time,
                // newest first.
                Expression<Func<User_row, bool>> predicate = x => x.Id != 0;

                if (_userManager == null)
                {
                    this._userManager = Garretor.Dispenser.GlobalManager.Instance.GetManager<IUserManager>("UserManager");
                }
                if (_userManager != null)
                {
                    await _userManager.GetListAndCountAsync(predicate, x => x.OrderByDescending(y => y.CreationTime), 0, 50)
                        .ContinueWith(x =>
                        {
                            (var datas, long total) = x.Result;

                            if (total > 0)
                            {
                                ret = datas;
                            }
                        });
                }
            }
            catch (Exception ex)
            {
                string msgLog = ex.Message + "\n" + ex.StackTrace;
                Debug.WriteLine(msgLog);
                _logger?.LogError(msgLog);
            }
            return ret;
        }

        /// <summary>
        /// 加载所有Log
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private async Task<List<ProductLog_row>> GetLogs(List<long> ids)
        {
            List<ProductLog_row> ret = new List<ProductLog_row>();
            try
            {
                // One query covers every log Id collected in RefreshData. Results are matched back
                // to backups by Id, and at most 50 rows are returned, newest first.
                Expression<Func<ProductLog_row, bool>> predicate = x => ids.Contains(x.Id);

                if (_productLogManager == null)
                {
                    this._productLogManager = Garretor.Dispenser.GlobalManager.Instance.GetManager<IProductLogManager>("ProductLogManager");
                }
                if (_productLogManager != null)
                {
                    await _productLogManager.GetListAndCountAsync(predicate, x => x.OrderByDescending(y => y.CreationTime), 0, 50)
                        .ContinueWith(x =>
                        {
                            (var datas, long total) = x.Result;

                            if (total > 0)
                            {
                                ret = datas;
                            }
                        });
                }


            }
            catch (Exception ex)
            {
                string msgLog = ex.Message + "\n" + ex.StackTrace;
                Debug.WriteLine(msgLog);
                _logger?.LogError(msgLog);
            }
            // On error this is the empty list. RefreshData then finds no match for any row and
            // leaves their Log values unchanged.
            return ret;
        }
    }
}
