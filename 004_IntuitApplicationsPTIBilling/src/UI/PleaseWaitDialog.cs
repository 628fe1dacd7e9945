/*
 * A small modal window with a message, shown while the purchase runs on a worker thread; the
 * worker closes it through Shutdown, which may arrive before the window is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Intuit.Applications.PTIBilling.UI
{
    internal class PleaseWaitDialog : Form
    {
        private Label lblMessage;
        private bool m_ShutdownRequested = false;

        public PleaseWaitDialog()
        {
            this.lblMessage = new Label();
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(this.lblMessage);
            this.ClientSize = new Size(280, 80);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Please Wait";
            // The worker marshals Shutdown through Invoke, which needs the handle.
            IntPtr handle = this.Handle;
        }

        public void SetMessage(string message)
        {
            lblMessage.Text = message;
        }

        public void Shutdown()
        {
            m_ShutdownRequested = true;
            if (this.Visible)
            {
                this.Close();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (m_ShutdownRequested)
            {
                this.Close();
            }
        }
    }
}
