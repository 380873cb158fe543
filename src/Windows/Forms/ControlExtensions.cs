/*
 * WinForms helpers: a message box shown on the control's own thread, and in-order insertion of
 * several items into a BindingList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garretor.Windows.Forms;

public static class ControlExtensions
{
    /// <summary>
    /// 在控件的 UI 线程上弹出消息框，可从任意线程调用。
    /// </summary>
    public static DialogResult ShowMsg(this Control control, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        // Invoke blocks the calling thread until the box is closed, then returns the button that
        // was chosen.
        if (control.InvokeRequired)
            return (DialogResult)control.Invoke(new Func<DialogResult>(() => MessageBox.Show(control, text, caption, buttons, icon)));
        return MessageBox.Show(control, text, caption, buttons, icon);
    }

    /// <summary>
    /// 从 index 起依次插入 items。
    /// </summary>
    public static void InsertRange<T>(this BindingList<T> list, int index, IEnumerable<T> items)
    {
        // Advancing index keeps the items in their given order. Inserting [a, b] at 2 into [x, y,
        // z] gives [x, y, a, b, z], and each Insert raises its own list-changed event.
        foreach (var item in items)
            list.Insert(index++, item);
    }
}
