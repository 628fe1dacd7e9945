/*
 * Describes one activity with settable id, text fields, source, type and usage details, matching
 * ICOMActivityProxy member for member without COM attributes.
 */
using System;

namespace Intuit.Applications.ServiceProxy
{
    public interface IActivityProxy
    {
        string ActivityId { get; set; }
        string Description { get; set; }
        string Notes { get; set; }
        Origin Source { get; set; }
        ActivityType Type { get; set; }
        IUsageInformationProxy Usage { get; set; }            
    }
}
