/*
 * Holds the outcome of a service availability check for COM callers: the availability flag and a
 * turnaway message, both set by the service layer from the engine's answer.
 */
using System;

namespace Intuit.Applications.PTISL
{
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("4373D311-279A-42E7-91E6-DCE2E0E0FC6C")]
    public interface IServiceCheckResult
    {
        bool IsServiceAvailable { get; set; }
        string TurnawayMessage { get; set; }
    }

    [Guid("9D10B8BD-F93D-44FF-8DB1-09C3217E56D6")]
    public class ServiceCheckResult : IServiceCheckResult
    {
        public bool IsServiceAvailable { get; set; }
        public string TurnawayMessage { get; set; }
    }
}
