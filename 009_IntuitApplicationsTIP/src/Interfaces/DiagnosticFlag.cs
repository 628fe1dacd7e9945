/*
 * Marks which kind of diagnostic, if any, is raised on a field.
 */
namespace Intuit.Applications.TIP.Interfaces
{
    public enum DiagnosticFlag
    {
        None,
        PriorYear,
        DataConfidence
    }
}
