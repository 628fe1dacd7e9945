/*
 * Marks a field with the data-confidence flag when that diagnostic is switched on in Options and
 * the field's confidence is at or below the threshold.
 */
using Intuit.Applications.TIP.Interfaces;

namespace Intuit.Applications.TIP.Diagnostic
{
    class ConfidenceDiagnosticVisitor : IFieldVisitor
    {
        public ConfidenceDiagnosticVisitor() { }

        public void Visit(Intuit.Applications.TIP.Session.Field field)
        {
            if (Options.Instance.ShowDataConfidenceDiagnostic == false) { return; }
            if (field.DataConfidence <= Intuit.Applications.TIP.Options.Instance.DataConfidenceThreshhold)
            {
                // Overwrites any earlier flag on the field.
                field.DiagnosticFlag = DiagnosticFlag.DataConfidence;
            }
        }
    }
}
