/*
 * Flags a field whose current value is empty while last year's value is not, provided both the
 * configuration and the options allow prior-year checks.
 */
using Intuit.Applications.TIP.Interfaces;

namespace Intuit.Applications.TIP.Diagnostic
{
    class PriorYearCheckVisitor : IFieldVisitor
    {
        public void Visit(Intuit.Applications.TIP.Session.Field field)
        {
            if (Configuration.Instance.ShowPriorYearAmounts == false) { return; }
            if (Options.Instance.ShowPriorYearDiagnostic == false) { return; }
            if (string.IsNullOrEmpty(field.PriorYearValue)) { return; }
            if (string.IsNullOrEmpty(field.Value))
            {
                field.DiagnosticFlag = DiagnosticFlag.PriorYear;
            }
        }
    }
}
