/*
 * The questions the DMS client lookup asks the user: which of several DMS folders is the client's
 * (the chosen index, or -1 when cancelled), and the password of a protected folder (asked again,
 * with a warning, after a wrong one).
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Intuit.Applications.PTI.Engine;

namespace Intuit.Applications.PTI.View
{
    public static class DMSPrompts
    {
        public static int DoClientResolvePrompt(List<string> clientNames)
        {
            using (Form form = NewDialog("Several DMS clients match this client. Choose the client's folder:"))
            {
                ListBox list = new ListBox();
                list.SetBounds(12, 40, 356, 100);
                list.Items.AddRange(clientNames.ToArray());
                if (clientNames.Count > 0)
                {
                    list.SelectedIndex = 0;
                }
                list.DoubleClick += delegate { form.DialogResult = DialogResult.OK; };
                form.Controls.Add(list);
                return form.ShowDialog() == DialogResult.OK ? list.SelectedIndex : -1;
            }
        }

        public static void DoClientPasswordPrompt(ClientPasswordPromptEventArgs args)
        {
            string text = args.Invalid ? "The password is not correct. Enter the password of the client's DMS folder:" : "Enter the password of the client's DMS folder:";
            using (Form form = NewDialog(text))
            {
                TextBox password = new TextBox();
                password.UseSystemPasswordChar = true;
                password.SetBounds(12, 40, 356, 24);
                form.Controls.Add(password);
                args.Canceled = form.ShowDialog() != DialogResult.OK;
                args.Password = args.Canceled ? string.Empty : password.Text;
            }
        }

        private static Form NewDialog(string text)
        {
            Form form = new Form();
            form.Text = Constants.ProductName;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ClientSize = new Size(380, 185);
            Label label = new Label();
            label.Text = text;
            label.SetBounds(12, 8, 356, 30);
            form.Controls.Add(label);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(212, 150, 75, 25);
            form.Controls.Add(ok);
            form.AcceptButton = ok;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(293, 150, 75, 25);
            form.Controls.Add(cancel);
            form.CancelButton = cancel;
            return form;
        }
    }
}
