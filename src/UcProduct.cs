/*
 * Shows the newest products in a grid with a backup count for each, and passes user actions to the
 * host through public callback fields. Managers come from SetDbManager or, when still null, are
 * looked up by name in GlobalManager during Load and again in each data method. RefreshData chains
 * LoadData and LoadBackupCount, numbers the rows, then swaps lstProducts and the grid's binding
 * list together on the UI thread; Button_Click relies on both holding the same rows in the same
 * order. RevertDataAsync loads a product and one of its backups, can first store a fresh backup of
 * the current product, then copies the chosen fields back and updates the product. Most methods
 * log exceptions to Debug output and the logger instead of throwing.
 */
namespace Garretor.ProductBackup.UI.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using Dispenser;
    using Dispenser.Managers.SQLiteManagers;
    using Extensions.Windows.Forms;
    using Garretor.Product.Entities;
    using Garretor.Product.Managers;
    using Garretor.ProductBackup.Entities;
    using Logging;

    using Microsoft.Extensions.Logging;

    using Windows.Forms;
    
    public partial class UcProduct : UcDataTable
    {
        /// <summary>
        /// Null until Load runs, so errors caught before then reach only the Debug output.
        /// </summary>
        private ILogger? _logger = null;
        public UcProduct()
        {
            // Builds the grid, its bound columns and the title-bar buttons; the buttons' Name
            // values are what Button_Click switches on.
            InitializeComponent();
        }
        /// <summary>
        /// Last loaded rows. RefreshData replaces the whole list on the UI thread, and Button_Click
        /// indexes it by grid row index.
        /// </summary>
        private List<Product_view> lstProducts = new List<Product_view>();
        /// <summary>
        /// The grid's DataSource from Load on. RefreshData clears and refills it from the same list
        /// it stores in lstProducts.
        /// </summary>
        private BindingList<Product_view> bindingList = new BindingList<Product_view>();
        /// <summary>
        /// Set by SetDbManager, or resolved lazily under the name "ProductManager" wherever it is
        /// still null.
        /// </summary>
        private IProductManager? _productManager = null;
        private IProductBackupManager? _productBackupManager = null;
        /// <summary>
        /// Replaces both managers without reloading the grid. Called before Load, it keeps Load
        /// from looking them up in GlobalManager.
        /// </summary>
        public void SetDbManager(IProductManager productManager, IProductBackupManager productBackupManager)
        {
            this._productManager = productManager;
            this._productBackupManager = productBackupManager;
        }

        /// <summary>
        /// Receives the Id of the row whose backup count link was clicked.
        /// </summary>
        public Action<long>? OnViewProductBackup = null;
        /// <summary>
        /// Asked with the product Id on select confirm; true blocks the selection with a message.
        /// With no handler the selection passes unchecked, and with several handlers only the last
        /// one's result counts.
        /// </summary>
        public event Func<long, bool>? IsSelectDuplicated;

        /// <summary>
        /// Receives the current row's product, or null when the grid has no current row.
        /// </summary>
        public Action<Product_view>? OnCompare = null;
        /// <summary>
        /// Invoked by Button_Click for a sender named btnDbCompare.
        /// </summary>
        public Action? OnDbCompare = null;
        public Action? OnDescribe = null;
        /// <summary>
        /// Receives the chosen product only after the single-row and duplicate checks pass.
        /// </summary>
        public Action<Product_view>? OnSelectConfirm = null;
        public Action? OnSelectCancel = null;

        /// <summary>
        /// Raised after Revert tries the update. On success it runs inside this.Invoke; on failure
        /// it is called straight from the continuation.
        /// </summary>
        public Action? OnRevertFinished = null;

        /// <summary>
        /// Resolves the logger and any missing managers, sets up the grid binding, then starts the
        /// first load.
        /// </summary>
        private void UcProduct_Load(object sender, EventArgs e)
        {
            try
            {
                _logger = LoggerFactory.Instance.CreateLogger<UcProduct>();

                if (_productManager is null)
                {
                    _productManager = GlobalManager.Instance.GetManager<IProductManager>("ProductManager");
                }
                if (_productBackupManager is null)
                {
                    _productBackupManager = GlobalManager.Instance.GetManager<IProductBackupManager>("ProductBackupManager");
                }

                // Only the designer's columns are shown, and they bind to Product_view through
                // their DataPropertyName values.
                dvData.AutoGenerateColumns = false;
                // Binding to the BindingList lets the Clear and InsertRange calls in RefreshData
                // update the rows without resetting DataSource.
                dvData.DataSource = bindingList;
                dvData.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                dvData.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
                // RefreshData is async void, so Load returns before any rows arrive.
                RefreshData();
            }
            catch (Exception ex)
            {

                string msgLog = ex.Message + "\n" + ex.StackTrace;
                System.Diagnostics.Debug.WriteLine(msgLog);
                _logger?.LogError(msgLog);
            }
        }

        /// <summary>
        /// Fetches products, maps them to Product_view, adds backup counts and SN, then publishes
        /// the rows on the UI thread. As async void it cannot be awaited, so the refresh button and
        /// Load just start it.
        /// </summary>
        public async void RefreshData()
        {
            await LoadData()
                .ContinueWith(async x =>
                {
                    try
                    {
                        // Reading x.Result rethrows if LoadData faulted, and the catch below only
                        // logs it. LoadData itself catches its own errors, so normally this yields
                        // at least an empty list. The list is this refresh's own, and replaces the
                        // field together with the grid on the UI thread.
                        var lstProducts = x.Result.Select(y => new Product_view(y)).ToList();

                        // Backup counts are matched to products by Id. For example, a count entry
                        // with Id 7 and Count 3 sets BackupCount to 3 on the product whose Id is
                        // 7; a product with no entry keeps its default BackupCount.
                        await LoadBackupCount().ContinueWith(z =>
                        {
                            for (int i = 0; i < lstProducts.Count; i++)
                            {
                                // SN is the 1-based position in the list, which is newest first by
                                // CreationTime, so three products get 1, 2 and 3.
                                lstProducts[i].SN = i + 1;
                                if (z.IsCompleted && z.Result != null)
                                {
                                    // A linear search per product. LoadData asks for at most 50
                                    // rows, so the work is bounded by rows times count entries.
                                    var g = z.Result.FirstOrDefault(zz => zz.Id == lstProducts[i].Id);

                                    if (g != null)
                                    {
                                        lstProducts[i].BackupCount = g.Count;

                                    }
                                }
                            }

                            // Invoke needs a window handle; without one this refresh's rows are
                            // dropped and the grid keeps its old contents.
                            if (this.IsHandleCreated)
                            {
                                this.dvData.Invoke(() =>
                                {
                                    // The field and the binding list change in the same UI-thread
                                    // step, so a button click never sees one updated and not the
                                    // other.
                                    this.lstProducts = lstProducts;
                                    bindingList.Clear();
                                    bindingList.InsertRange(0, lstProducts);
                                });
                            }

                        });
                        
                    }
                    catch (Exception ex)
                    {

                        string msgLog = ex.Message + "\n" + ex.StackTrace;
                        System.Diagnostics.Debug.WriteLine(msgLog);
                        _logger?.LogError(msgLog);
                    }
                });

        }

        /// <summary>
        /// Asks the product manager for rows with a non-zero Id, ordered newest CreationTime first.
        /// It returns an empty list when no manager is found, the query fails or the count is zero.
        /// </summary>
        private async Task<List<Product_row>> LoadData()
        {
            List<Product_row> ret = new List<Product_row>();
            try
            {
                Expression<Func<Product_row, bool>> predicate = x => x.Id != 0 ;

                if (_productManager is null)
                {
                    _productManager = GlobalManager.Instance.GetManager<IProductManager>("ProductManager");
                }
                if (_productManager is not null)
                {

                    await _productManager.GetListAndCountAsync(predicate, x => x.OrderByDescending(y => y.CreationTime), 0, 50)
                        .ContinueWith(x =>
                        {
                            // Only a query that ran to completion is read. A faulted or cancelled
                            // query leaves ret empty and throws nothing, because x.Result is never
                            // touched.
                            if (x != null && x.Status == TaskStatus.RanToCompletion)
                            {

                                var (lst, t) = x.Result;
                                // The list is used only when the returned count is above zero.
                                if (t > 0)
                                {
                                    ret = lst;
                                }

                            }
                        });

                }
            }
            catch (Exception ex)
            {

                string msgLog = ex.Message + "\n" + ex.StackTrace;
                System.Diagnostics.Debug.WriteLine(msgLog);
                _logger?.LogError(msgLog);

            }

            return ret;
        }

        /// <summary>
        /// Returns the per-Id backup counts, or an empty list when no manager is found, the call
        /// fails or it returns null.
        /// </summary>
        private async Task<List<ProductBackup_count>> LoadBackupCount()
        {
            List<ProductBackup_count> ret = new List<ProductBackup_count>();
            try
            {


                if (_productBackupManager is null)
                {
                    _productBackupManager = GlobalManager.Instance.GetManager<IProductBackupManager>("ProductBackupManager");
                }
                if (_productBackupManager is not null)
                {

                    await _productBackupManager.GetCountByIdAsync()
                        .ContinueWith(x =>
                        {
                            if (x != null && x.Status == TaskStatus.RanToCompletion)
                            {
                                // A null result keeps the empty list, so the lookup in RefreshData
                                // always has a list to search.
                                if (x.Result != null)
                                {
                                    ret = x.Result;
                                }

                            }
                        });
                }

            }
            catch (Exception ex)
            {

                string msgLog = ex.Message + "\n" + ex.StackTrace;
                System.Diagnostics.Debug.WriteLine(msgLog);
                _logger?.LogError(msgLog);

            }

            return ret;
        }

        /// <summary>
        /// All toolbar buttons share this handler and are told apart by the sender's Name. A
        /// renamed button falls through to default and does nothing.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            try
            {
                string? name = (sender as Control).Name;
                switch (name)
                {
                    case "btnRefresh":
                        RefreshData();
                        break;
                    case "btnDbCompare":
                        OnDbCompare?.Invoke();
                        break;
                    case "btnCompare":

                        // -1 stands for "no current row" and leads to OnCompare(null).
                        int r = -1;
                        if (dvData.CurrentRow is not null)
                            r = dvData.CurrentRow.Index;
                        if (r != -1)
                            OnCompare?.Invoke(lstProducts[r]);
                        else
                            OnCompare?.Invoke(null);
                        break;
                    case "btnDescribe":
                        OnDescribe?.Invoke();
                        break;
                    case "btnSelectConfirm":

                        // The return inside try skips the remaining checks and the break.
                        if (dvData.CurrentRow is null)
                        {
                            this.ShowMsg("请先选择一个配方!",  "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        int c = this.dvData.CurrentRow.Index;
                        // CurrentRow is not null at this point, so the branch taken depends on
                        // whether any cell is selected.
                        if (dvData.SelectedCells.Count > 0 || c == -1)
                        {

                            // Exactly one selected row is required. The product is still read from
                            // the current row index, not from SelectedRows.
                            if (dvData.SelectedRows.Count == 1)
                            {
                                var product = lstProducts[c];
                                if (IsSelectDuplicated is null)
                                {
                                    OnSelectConfirm?.Invoke(product);
                                }
                                else
                                {
                                    // The host decides what counts as a duplicate; true shows the
                                    // message and does not invoke OnSelectConfirm.
                                    if (IsSelectDuplicated.Invoke(product.Id))
                                    {
                                        this.ShowMsg("只能选择不同的配方进行比对!",  "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    else
                                    {
                                        OnSelectConfirm?.Invoke(product);
                                    }

                                }

                            }
                            else
                            {
                                this.ShowMsg("只能选择一个配方!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                        }
                        else
                        {
                            this.ShowMsg("请先选择一个配方!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        break;
                    case "btnSelectCancel":
                        OnSelectCancel?.Invoke();
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {

                // Logs the message with its stack trace to Debug output and, once Load has run, to
                // the logger.
                string msgLog = ex.Message + "\n" + ex.StackTrace;
                System.Diagnostics.Debug.WriteLine(msgLog);
                _logger?.LogError(msgLog);
            }
        }

        private void dvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // colBackupCount is the link column, so clicking a backup count opens the backups
                // of that row's Id (colId). The cast to long assumes Id is a long.
                if (e.ColumnIndex == colBackupCount.Index && e.RowIndex > -1)
                {
                    // A null Id cell makes the unboxing cast throw, and the catch below only logs
                    // it.
                    DataGridViewRow r = dvData.Rows[e.RowIndex];
                    OnViewProductBackup?.Invoke((long)r.Cells[colId.Index].Value);

                }
            }
            catch (Exception ex)
            {

                string msgLog = ex.Message + "\n" + ex.StackTrace;
                System.Diagnostics.Debug.WriteLine(msgLog);
                _logger?.LogError(msgLog);
            }
        }
        //恢复
        public async Task RevertDataAsync(long productId, long backupId, List<string> backupItems, bool isNeedBackup = false)
        {
            // Any missing manager is looked up first, because this public method can run before
            // Load.
            try
            {
                if (_productManager is null)
                {
                    _productManager = GlobalManager.Instance.GetManager<IProductManager>("ProductManager");
                }
                if (_productBackupManager is null)
                {
                    _productBackupManager = GlobalManager.Instance.GetManager<IProductBackupManager>("ProductBackupManager");
                }

                // Product and backup are fetched one after the other. Either can come back null
                // after GetProduct or GetBackup has shown its message, and then nothing is
                // changed.
                var productInfo = await GetProduct(productId);
                var backupInfo = await GetBackup(backupId);
                if (productInfo is not null && backupInfo is not null)
                {
                    if (isNeedBackup)
                    {
                        // A snapshot of the product's current fields, linked to it by
                        // ProductRowId, so the state before the revert can be restored later.
                        var bkInf = new ProductBackup_row()
                        {
                            ProductRowId = productId,
                            ProductCreationTime = productInfo.CreationTime,
                            ProductID = productInfo.ProductID,
                            ProductName = productInfo.ProductName,
                            DT = productInfo.DT,
                            HR = productInfo.HR,
                            LoadTime = productInfo.LoadTime,
                            SaveTime = productInfo.SaveTime

                        };
                        // ContinueWith returns a Task<Task> here, so it is unwrapped to wait for
                        // Revert to finish and to pass on its errors. Only an insert that ran to
                        // completion leads to the restore; a faulted or cancelled one cancels the
                        // revert.
                        await _productBackupManager.InsertAsync(bkInf).ContinueWith(async x =>
                        {
                            if (x.Status == TaskStatus.RanToCompletion)
                            {
                                _logger?.LogInformation($"回退前备份成功！备份ID:{bkInf.Id}");
                                await Revert(backupItems, productInfo, backupInfo);
                            }
                            else
                            {
                                _logger?.LogError($"回退前备份失败！回退取消！");
                                this.ShowMsg($"回退前备份失败！{Environment.NewLine}回退取消！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }).Unwrap();


                    }
                    else
                    {
                        // Without the extra backup, the chosen fields are restored right away.
                        await Revert(backupItems, productInfo, backupInfo);
                    }


                }
            }
            catch (Exception ex)
            {

                // Errors from either lookup, the insert or Revert end up here and are only logged.
                string msgLog = ex.Message + "\n" + ex.StackTrace;
                System.Diagnostics.Debug.WriteLine(msgLog);
                _logger?.LogError(msgLog);
            }


        }

        /// <summary>
        /// For each property name in backupItems, copies that field from the backup into the
        /// product and adds an old-to-new entry to changeLog. Only ProductID, ProductName, DT, HR,
        /// SaveTime and LoadTime are recognised, compared exactly, and other names are ignored. For
        /// example, ["DT","HR"] copies two fields and writes two entries; an empty list shows the
        /// nothing-selected error and updates nothing.
        /// </summary>
        private async Task Revert(List<string> backupItems, Product_row productInfo, ProductBackup_row backupInfo)
        {
            bool hadChange = false;
            // Built before any field is overwritten, so the header records the product's values
            // before the revert.
            string changeLog = $"配方（ID:{productInfo.Id} ProductID:{productInfo.ProductID} ProductName:{productInfo.ProductName} SaveTime:{productInfo.SaveTime}）" +
                $"从备份（ID:{backupInfo.Id} ProductID:{backupInfo.ProductID} ProductName:{backupInfo.ProductName} CreationTime:{backupInfo.CreationTime}）回退。";
            // nameof yields the plain property name, here "ProductID", which is the string callers
            // must pass.
            if (backupItems.Contains(nameof(backupInfo.ProductID)))
            {
                changeLog += $"ProductID由“{productInfo.ProductID}”回退为“{backupInfo.ProductID}”;";
                productInfo.ProductID = backupInfo.ProductID;
                hadChange = true;
            }
            if (backupItems.Contains(nameof(backupInfo.ProductName)))
            {
                changeLog += $"ProductName由“{productInfo.ProductName}”回退为“{backupInfo.ProductName}”;";
                productInfo.ProductName = backupInfo.ProductName;
                hadChange = true;
            }
            if (backupItems.Contains(nameof(backupInfo.DT)))
            {

                changeLog += $"DT由“{productInfo.DT}”回退为“{backupInfo.DT}”;";
                productInfo.DT = backupInfo.DT;
                hadChange = true;
            }
            if (backupItems.Contains(nameof(backupInfo.HR)))
            {
                changeLog += $"HR由“{productInfo.HR}”回退为“{backupInfo.HR}”;";
                productInfo.HR = backupInfo.HR;
                hadChange = true;
            }
            if (backupItems.Contains(nameof(backupInfo.SaveTime)))
            {
                // Times are logged with milliseconds so that nearly equal values can still be told
                // apart.
                changeLog += $"SaveTime由“{productInfo.SaveTime:yyyy-MM-dd HH:mm:ss.fff}”回退为“{backupInfo.SaveTime:yyyy-MM-dd HH:mm:ss.fff}”;";
                productInfo.SaveTime = backupInfo.SaveTime;
                hadChange = true;
            }
            if (backupItems.Contains(nameof(backupInfo.LoadTime)))
            {

                changeLog += $"LoadTime由“{productInfo.LoadTime:yyyy-MM-dd HH:mm:ss.fff}”回退为“{backupInfo.LoadTime:yyyy-MM-dd HH:mm:ss.fff}”;";
                productInfo.LoadTime = backupInfo.LoadTime;
                hadChange = true;
            }

            if (hadChange)
            {
                // x.IsCompleted is true for any finished task, so x.Result, which is false for a
                // failed update, is what decides success.
                await SetProduct(productInfo).ContinueWith(x =>
                {
                    if (x.IsCompleted && x.Result)
                    {
                        _logger?.LogInformation(changeLog);
                        // The success message and callback run on the UI thread through Invoke.
                        this.Invoke(() =>
                        {
                            this.ShowMsg("回退成功!", "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            OnRevertFinished?.Invoke();
                        });

                    }
                    else
                    {
                        _logger?.LogError($"回退操作失败!IsCompleted:{x.IsCompleted} Result:{x.Result}");
                        this.ShowMsg($"回退操作失败!{Environment.NewLine}IsCompleted:{x.IsCompleted} Result:{x.Result}", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        OnRevertFinished?.Invoke();
                    }
                });
            }
            else
            {
                // The nothing-selected case is reported on the UI thread and does not raise
                // OnRevertFinished.
                this.Invoke(() =>
                {
                    _logger?.LogError($"回退操作失败!没有选择要变更的内容！");
                    this.ShowMsg($"回退操作失败!{Environment.NewLine}没有选择要变更的内容！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                });
            }
        }
        private async Task<bool> SetProduct(Product_row productInfo)
        {
            // Stays false, with no message, when no product manager is set.
            bool ret = false;
            if (_productManager is not null)
            {
                await _productManager.UpdateProductAsync(productInfo)
                .ContinueWith(x =>
               {
                   // The update counts as a success only when it affects more than 0 rows. An
                   // affected count of 0 is reported to the user, and so is an update that threw.
                   if (x.Status == TaskStatus.RanToCompletion)
                   {
                       if (x.Result > 0)
                       {
                           ret = true;
                       }
                       else
                       {
                           this.ShowMsg($"数据库更新失败!{Environment.NewLine}受影响数:{x.Result}", "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                       }
                   }
                   else
                   {
                       this.ShowMsg($"数据库更新失败!{Environment.NewLine}配方ID:{productInfo.Id}", "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                   }
               });
            }
            return ret;
        }
        /// <summary>
        /// Looks the product up by Id and returns it only when exactly one row matches. Zero or
        /// several matches show a message and return null. The task status is not checked, so a
        /// failed query rethrows through await and is logged by RevertDataAsync.
        /// </summary>
        private async Task<Product_row?> GetProduct(long productId)
        {
            Product_row? ret = null;
            if (_productManager is not null)
            {

                Expression<Func<Product_row, bool>> predicate = x => x.Id == productId;

                await _productManager.GetListAndCountAsync(predicate, x => x.OrderByDescending(y => y.CreationTime), 0, 50)
                       .ContinueWith(x =>
                        {

                            var (lst, t) = x.Result;
                            // The match count decides the result; for example, t equal to 2 shows
                            // the duplicate message with that count and returns null.
                            if (t == 1)
                            {
                                ret = lst[0];
                            }
                            else if (t == 0)
                            {
                                this.ShowMsg($"数据库异常!配方ID:{productId}不存在！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            }
                            else
                            {
                                this.ShowMsg($"数据库异常!重复的配方ID:{productId}有{t}条记录！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                        });



            }
            return ret;
        }
        /// <summary>
        /// Follows GetProduct's rule for a backup row: exactly one match is returned, and zero or
        /// several show a message and return null.
        /// </summary>
        private async Task<ProductBackup_row?> GetBackup(long backupId)
        {
            ProductBackup_row? ret = null;
            if (_productBackupManager is not null)
            {

                Expression<Func<ProductBackup_row, bool>> predicate = x => x.Id == backupId;
                await _productBackupManager.GetListAndCountAsync(predicate, x => x.OrderByDescending(y => y.CreationTime), 0, 50)
                    .ContinueWith(x =>
                    {

                        var (lst, t) = x.Result;
                        if (t == 1)
                        {
                            ret = lst[0];
                        }
                        else if (t == 0)
                        {
                            this.ShowMsg($"数据库异常!配方ID:{backupId}不存在！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        }
                        else
                        {
                            this.ShowMsg($"数据库异常!重复的配方ID:{backupId}有{t}条记录！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                    });



            }
            return ret;
        }

        /// <summary>
        /// Swaps compare and describe for confirm and cancel; refresh stays visible in both modes.
        /// </summary>
        public void SetSelectMode(bool isSelectMode)
        {
            try
            {


                // Invoke needs a handle, so before one exists the buttons are set directly. In the
                // designer they are not toggled. Select mode shows confirm and cancel and hides
                // compare and describe.
                if (this.DesignMode == false)
                {
                    Action apply = () =>
                    {

                        this.btnCompare.Visible = !isSelectMode;
                        this.btnDescribe.Visible = !isSelectMode;
                        this.btnSelectCancel.Visible = isSelectMode;
                        this.btnSelectConfirm.Visible = isSelectMode;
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
                System.Diagnostics.Debug.WriteLine(msgLog);
                _logger?.LogError(msgLog);
            }
        }

        private void dvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // PerformClick raises Click only when the button can be selected, so outside select
            // mode, with confirm hidden, a double-click does nothing.
            btnSelectConfirm.PerformClick();
        }
    }

}
