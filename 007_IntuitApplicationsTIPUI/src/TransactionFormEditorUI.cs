/*
 * Shows the 1099-B review steps and passes button and link clicks to the shared Presenter. Refresh
 * reads the spreadsheet's modified date from the Presenter and shows the yellow last-saved panel
 * only when a date exists, moving the update to the UI thread when needed.
 */
using System;
using System.Windows.Forms;

namespace Intuit.Applications.TIPUI
{
  internal partial class TransactionFormEditorUI : UserControl
  {
    private Presenter _Presenter;

    public TransactionFormEditorUI(Presenter presenter)
    {
      this.InitializeComponent();
      _Presenter = presenter;
    }

    private void btnOpenExcel_Click(object sender, EventArgs e)
    {
      _Presenter.OpenExcelFile();
    }

    private void TransactionFormEditorUI_Load(object sender, EventArgs e)
    {
      // Puts the Presenter's product name into the {0} placeholder of the designer text.
      this.lblFIDODescription.Text = string.Format(lblFIDODescription.Text, _Presenter.ProductName);
      this.pnlLastSaved.Visible = false;
    }

    private void CenterControl(Control control)
    {
      // Example: a 658-wide control and a 242-wide button give Left = 329 - 121 = 208.
      int centerX = this.Width / 2;
      control.Left = centerX - (control.Width / 2);
    }

    private void TransactionFormEditorUI_Resize(object sender, EventArgs e)
    {
      this.CenterControl(this.btnOpenExcel);
      this.CenterControl(this.lblInstruction2);
      // Steps 1 and 3 copy the centered step 2's left edge so the numbered steps stay aligned.
      this.lblInstruction1.Left = this.lblInstruction2.Left;
      this.lblInstruction3.Left = this.lblInstruction2.Left;
      this.CenterControl(this.pnlLastSaved);
    }

    private void lnkRevert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      _Presenter.RevertExcelFile();
      this.Refresh();
    }

    private void lnkLearnMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      _Presenter.Help(HelpLink.LearnMore1099B);
    }

    private void UpdateSaveIndicator()
    {
      DateTime modified = _Presenter.ExcelModifiedDate;
      // DateTime.MinValue stands for no saved date, so the panel stays hidden.
      this.pnlLastSaved.Visible = (modified != DateTime.MinValue);
      if(this.pnlLastSaved.Visible)
      {
        this.lblSaveIndicator.Text = string.Format("The 1099-B spreadsheet for this client was last saved on {0}", modified);
        CenterControl(this.lblSaveIndicator);
      }
    }

    public override void Refresh()
    {
      if(this.InvokeRequired)
      {
        // BeginInvoke throws when no window handle exists, so a cross-thread call made before the
        // handle is created is dropped.
        if(this.IsHandleCreated)
        {
          this.BeginInvoke(new MethodInvoker(UpdateSaveIndicator));
        }
      }
      else
      {
        UpdateSaveIndicator();
      }
    }
  }
}
