/*
 * Entry point. It resolves the database file, registers the four SQLite managers in GlobalManager
 * under fixed names, and then runs the main window. Each manager's constructor applies the schema,
 * so the tables exist before the form loads.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

using Garretor.Dispenser;
using Garretor.Dispenser.Managers.SQLiteManagers;

namespace Garretor.ProductBackup.UI;

internal static class Program
{
    /// <summary>
    /// 数据库文件：第一个参数，否则为配置 DbFile（相对路径在程序目录下）。
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
        // GetFullPath resolves a relative argument against the working directory. If DbFile is
        // already absolute, Path.Combine returns it unchanged.
        var dbFile = args.Length > 0 ? Path.GetFullPath(args[0])
            : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DbFile"]);

        GlobalManager.Instance.Register("ProductManager", new ProductManager(dbFile));
        GlobalManager.Instance.Register("ProductBackupManager", new ProductBackupManager(dbFile));
        GlobalManager.Instance.Register("UserManager", new UserManager(dbFile));
        GlobalManager.Instance.Register("ProductLogManager", new ProductLogManager(dbFile));

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new FormMain());
    }
}
