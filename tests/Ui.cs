using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Garretor.ProductBackup.UI;

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garretor.ProductBackup.Tests;

/// <summary>
/// The one UI thread that the tests' forms live on, with its message loop.
/// </summary>
internal static class Ui
{
    private static readonly Control Marshal = Start();

    private static Control Start()
    {
        Control control = null;
        using var ready = new ManualResetEventSlim();
        var thread = new Thread(() =>
        {
            control = new Control();
            control.CreateControl();
            ready.Set();
            Application.Run();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        ready.Wait();
        return control;
    }

    public static T Run<T>(Func<T> func) => (T)Marshal.Invoke(func);

    public static void Run(Action action) => Marshal.Invoke(action);

    /// <summary>
    /// Runs an action that may open a modal box without waiting for it.
    /// </summary>
    public static void Post(Action action) => Marshal.BeginInvoke(action);

    public static void WaitFor(Func<bool> condition, string what)
    {
        var end = DateTime.Now.AddSeconds(20);
        while (!Run(condition))
        {
            if (DateTime.Now > end)
                throw new TimeoutException("waited in vain for " + what);
            Thread.Sleep(50);
        }
    }

    /// <summary>
    /// The modal form that is open now, or null.
    /// </summary>
    public static Form Modal() => Run(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible));

    /// <summary>
    /// Waits for a modal message box, closes it with result and gives back its caption; its text
    /// (Mono keeps it in a field of the box) goes to text.
    /// </summary>
    public static string Answer(DialogResult result, out string text)
    {
        Form box = null;
        WaitFor(() => (box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.GetType().Name == "MessageBoxForm")) != null, "a message box");
        var caption = Run(() => box.Text);
        text = string.Join("|", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
            .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
        Run(() => box.DialogResult = result);
        WaitFor(() => !box.Visible, "the message box to close");
        return caption;
    }

    public static string Answer(DialogResult result = DialogResult.OK) => Answer(result, out _);

    public static FormMain ShowMain() => Run(() =>
    {
        var form = new FormMain();
        form.Show();
        return form;
    });

    public static DataGridView Grid(Control list) => Find<DataGridView>(list, "dvData");

    public static List<T> Rows<T>(DataGridView grid) => Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (T)r.DataBoundItem).ToList());

    public static void Select(DataGridView grid, int row) => Run(() => grid.CurrentCell = grid.Rows[row].Cells[2]);

    /// <summary>
    /// Raises a grid's cell event (OnCellContentClick, OnCellDoubleClick) as a mouse would.
    /// </summary>
    public static void Raise(DataGridView grid, string onEvent, int column, int row) => Post(() =>
        typeof(DataGridView).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) }));

    public static T Find<T>(Control parent, string name) where T : Control => (T)Run(() => parent.Controls.Find(name, true).Single());

    public static void Click(Control parent, string buttonName)
    {
        var button = Find<Button>(parent, buttonName);
        Post(button.PerformClick);
    }
}
