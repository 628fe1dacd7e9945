/*
 * Drives the purchase window from a test thread. Run starts the host's call on a new thread and
 * polls the open forms until a visible form with the expected name and title appears. It then
 * hands a Wizard over that form to the driver, closes the form if it is still open, and waits for
 * the host thread to finish. Control reads and writes go through Invoke or BeginInvoke on the
 * form, so they run on the thread that owns the window. Page reports the selected tab, which is
 * how the driver tells which step is showing.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Intuit.Applications.PTIBilling.Tests
{
    /// <summary>Drives the purchase wizard the way a user would: waits for the window, then fills
    /// and clicks its controls on the window's own thread.</summary>
    internal sealed class Wizard
    {
        private readonly Form form;

        private Wizard(Form form) { this.form = form; }

        /// <summary>Runs the host's call on its own thread and hands the window to the driver.</summary>
        public static bool Run(Func<bool> call, Action<Wizard> drive)
        {
            // Written by the host thread and read only after Join has returned, so the final
            // values are seen here.
            bool result = false;
            Exception error = null;
            // An exception from the call is caught and rethrown on the test thread. Left unhandled
            // on this thread, it would end the process rather than fail the test.
            var host = new Thread(() => { try { result = call(); } catch (Exception ex) { error = ex; } });
            host.Start();
            Form found = null;
            // Polls every 100 ms, at most 300 times (about 30 seconds). It stops early if the host
            // thread ends, for example when the call threw or returned without showing the window.
            for (int i = 0; i < 300 && found == null && host.IsAlive; i++)
            {
                Thread.Sleep(100);
                found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "PTIPurchaseForm" && f.Visible && f.Text == "Proline Tax Import");
            }
            // If the call threw before any window appeared, that exception is reported instead of
            // the missing window.
            if (found == null && error != null) throw error;
            Assert.NotNull(found);
            try { drive(new Wizard(found)); }
            finally { if (host.IsAlive) Ui(() => found.Close(), found); }
            // Waits up to 30 seconds for the host thread after the driver is done.
            Assert.True(host.Join(30000), "the wizard did not close");
            if (error != null) throw error;
            return result;
        }

        /// <summary>
        /// Invoke blocks until the action has run on the window's thread. The 50 ms pause then
        /// gives the window time to handle what the action set off before the next step.
        /// </summary>
        private static void Ui(Action a, Form f) { f.Invoke(a); Thread.Sleep(50); }

        /// <summary>
        /// Searches child controls at every depth. Single throws when the name matches no control
        /// or more than one.
        /// </summary>
        public T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// The zero-based index of the selected tab, read on the window thread.
        /// </summary>
        public int Page => (int)form.Invoke(new Func<int>(() => Get<TabControl>("tcBillingPanels").SelectedIndex));

        public string Text(string name) => (string)form.Invoke(new Func<string>(() => Get<Control>(name).Text));

        public void Do(Action<Wizard> a) => Ui(() => a(this), form);

        public void Click(string button) => Ui(() => Get<Button>(button).PerformClick(), form);

        /// <summary>
        /// Ticks the plan's radio button, then presses Next to leave the plan page.
        /// </summary>
        public void Choose(string plan) { Do(w => w.Get<RadioButton>(plan).Checked = true); Click("btnNext"); }

        /// <summary>Fills page 1 with a card and presses Continue.</summary>
        public void EnterCard(string number, string month, string year, bool save = false)
        {
            Do(w =>
            {
                w.Get<TextBox>("txtName").Text = "Ann Lee";
                w.Get<ComboBox>("cmbCardType").SelectedIndex = 0;
                w.Get<TextBox>("txtCreditCardNumber").Text = number;
                var months = w.Get<ComboBox>("cmbExpMonth");
                // IndexOf gives -1 for a value that is not in the list, and -1 leaves the list
                // with nothing selected. The month must therefore match the list's text exactly,
                // e.g. "03".
                months.SelectedIndex = months.Items.IndexOf(month);
                var years = w.Get<ComboBox>("cmbExpYear");
                years.SelectedIndex = years.Items.IndexOf(year);
                w.Get<TextBox>("txtSecurityCode").Text = "123";
                w.Get<TextBox>("txtBillingZipCode").Text = "94043";
                w.Get<CheckBox>("checkboxSaveInfo").Checked = save;
            });
            Click("btnNext");
        }

        /// <summary>Presses Buy Now and waits until the purchase has come back.</summary>
        public void Buy()
        {
            // Posts the click without waiting for it to run. The loop then polls Page every 100
            // ms, up to 300 times, until it leaves 2, and a last 200 ms pause lets the new page
            // settle.
            form.BeginInvoke(new Action(() => Get<Button>("btnNext").PerformClick()));
            for (int i = 0; i < 300 && Page == 2; i++) Thread.Sleep(100);
            Thread.Sleep(200);
        }
    }
}
