/*
 * Field holder for Firm and jobId, with counts for 300DPI, non-300DPI, BW and non-BW images.
 */
using Intuit.Applications.PTI.Util;

namespace Intuit.Applications.PTI.Engine
{
    internal class MetricDPIParams
    {
        public string Firm;
        public int count300DPI;
        public int countNON300DPI;
        public int countBWImages;
        public int countNONBWImages;
        public string jobId;
    }
}
