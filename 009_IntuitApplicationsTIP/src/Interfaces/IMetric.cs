/*
 * Metric record tied to one source document through a settable property.
 */
#region

#endregion

namespace Intuit.Applications.TIP.Interfaces
{
    public interface IMetric
    {
        ISourceDocument SourceDocument { get; set; }
    }
}
