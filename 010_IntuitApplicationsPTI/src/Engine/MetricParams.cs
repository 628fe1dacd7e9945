/*
 * Mutable holder with public fields Firm, Action and Notes and no logic.
 */
using Intuit.Applications.PTI.Util;

namespace Intuit.Applications.PTI.Engine
{
    internal class MetricParams
    {
        public string Firm;
        public string Action;
        public string Notes;
    }
}
