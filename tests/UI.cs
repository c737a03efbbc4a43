using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/* Drives forms and controls as their message loop would: protected handlers, private members and modal dialogs. */
static class UI
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    /* Calls a control's protected On... handler, e.g. OnMouseDown, OnKeyUp or OnClick. */
    public static void Raise(Control control, string handler, EventArgs e)
    {
        control.GetType().GetMethod(handler, Any, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
    }

    /* Paints the control into a bitmap through its own OnPaint. */
    public static Bitmap Paint(Control control)
    {
        Bitmap bitmap = new Bitmap(control.Width, control.Height);
        using (Graphics g = Graphics.FromImage(bitmap))
            Raise(control, "OnPaint", new PaintEventArgs(g, control.ClientRectangle));
        return bitmap;
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, Any).GetValue(target);
    }

    public static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, Any).SetValue(target, value);
    }

    public static void Call(object target, string method, params object[] args)
    {
        target.GetType().GetMethod(method, Any).Invoke(target, args);
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).First();
    }

    /* Runs open, which shows a modal dialog of type T, and hands that dialog to onDialog while it is open. */
    public static void WithDialog<T>(Action open, Action<T> onDialog) where T : Form
    {
        bool shown = false;
        Exception error = null;
        using (Timer timer = new Timer { Interval = 50 })
        {
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null || shown)
                    return;
                shown = true;
                timer.Stop();
                try { onDialog(dialog); }
                catch (Exception ex) { error = ex; dialog.Close(); }
            };
            timer.Start();
            open();
        }
        if (error != null)
            throw new Exception("while " + typeof(T).Name + " was open", error);
        Assert.True(shown, typeof(T).Name + " was not shown");
    }

    /* The text of the message box that open shows, after closing it with its OK button. */
    public static string MessageOf(Action open)
    {
        string text = null;
        WithDialog<Ticker.ScroollMessageBox>(open, box =>
        {
            text = box.Controls.OfType<Label>().First().Text;
            Raise(box.Controls.OfType<NORSALIO.ColorButton.ColorButton>().First(), "OnClick", EventArgs.Empty);
        });
        return text;
    }
}
