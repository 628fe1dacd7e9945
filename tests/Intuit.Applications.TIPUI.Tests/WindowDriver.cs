// Drives the review window the way a user would: while Execute shows its modal windows, a timer
// on the same thread waits for each expected window in turn and acts on it.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

static class WindowDriver
{
    public class Step
    {
        public Func<Form> Find;
        public Action<Form> Act;
    }

    public static Step On<T>(Action<T> act) where T : Form =>
        new Step { Find = () => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible), Act = f => act((T)f) };

    /// <summary>Answers a dialog with its button (btnConfirm / btnCancel).</summary>
    public static Step Answer<T>(string button) where T : Form => On<T>(f => ((Button)Get(f, button)).PerformClick());

    /// <summary>Closes the message box the window shows.</summary>
    public static Step DismissMessage() => new Step
    {
        Find = () => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox")),
        Act = f => f.Close()
    };

    public static T Run<T>(Func<T> execute, params Step[] steps)
    {
        int next = 0, ticks = 0;
        Exception error = null;
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            if (++ticks > 300) { error = new TimeoutException("window step " + next + " never came, or a window stayed open"); next = steps.Length; CloseAll(); return; }
            if (next >= steps.Length) return;
            var form = steps[next].Find();
            if (form == null) return;
            ticks = 0;
            var act = steps[next++].Act;
            // Run after the tick, so a modal window that the step opens lets the timer go on.
            form.BeginInvoke((Action)(() =>
            {
                try { act(form); }
                catch (Exception ex) { error = ex; next = steps.Length; CloseAll(); }
            }));
        };
        timer.Start();
        try { return execute(); }
        finally
        {
            timer.Dispose();
            if (error != null) throw new Exception("window step failed", error);
            if (next < steps.Length) throw new Exception("window steps left: " + (steps.Length - next));
        }
    }

    static void CloseAll()
    {
        foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList()) form.Close();
    }

    public static object Get(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    /// <summary>Runs a control's event handler, as its click would.</summary>
    public static void Call(object target, string handler) =>
        target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, null });
}
