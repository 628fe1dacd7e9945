/*
 * Lists a client's cached jobs (last name, first name, client number, document, status, date
 * submitted) and lets the user pick one; getJobClicked gives the picked job, or null when the
 * dialog was cancelled.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Intuit.Applications.PTI.Engine;
using Intuit.Applications.PTI.Interfaces;

namespace Intuit.Applications.PTI.View
{
    public class MultiClient : Form
    {
        private ListView m_JobList;
        private List<Job> m_Jobs;
        private Job m_JobClicked;

        public MultiClient(IConfiguration configuration, string clientNumber, string uniqueClientId)
        {
            m_Jobs = new JobCache(configuration).GetCachedJobsForClient(clientNumber, uniqueClientId);

            Text = Constants.ProductName;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 260);

            m_JobList = new ListView();
            m_JobList.View = System.Windows.Forms.View.Details;
            m_JobList.FullRowSelect = true;
            m_JobList.MultiSelect = false;
            m_JobList.SetBounds(12, 12, 616, 200);
            Options options = Options.GetInstance();
            AddColumn("Last Name", options.LastNameColWidth);
            AddColumn("First Name", options.FirstNameColWidth);
            AddColumn("Client Number", options.ClientNumberColWidth);
            AddColumn("Document", options.DocumentColWidth);
            AddColumn("Status", options.StatusColWidth);
            AddColumn("Date Submitted", options.DateSubmittedColWidth);
            foreach (Job job in m_Jobs)
            {
                m_JobList.Items.Add(new ListViewItem(new string[] { job.LastName, job.FirstName, job.ClientNumber, job.DocumentName, job.Status, job.Date }));
            }
            m_JobList.DoubleClick += delegate { Choose(); };
            Controls.Add(m_JobList);

            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(472, 224, 75, 25);
            ok.Click += delegate { Choose(); };
            Controls.Add(ok);
            AcceptButton = ok;

            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(553, 224, 75, 25);
            Controls.Add(cancel);
            CancelButton = cancel;
        }

        /// <summary>A width setting of 0, its default, means not yet sized by the user.</summary>
        private void AddColumn(string text, int width)
        {
            m_JobList.Columns.Add(text, width > 0 ? width : 100);
        }

        private void Choose()
        {
            if (m_JobList.SelectedIndices.Count == 0)
            {
                return;
            }
            m_JobClicked = m_Jobs[m_JobList.SelectedIndices[0]];
            DialogResult = DialogResult.OK;
        }

        public Job getJobClicked()
        {
            return m_JobClicked;
        }
    }
}
