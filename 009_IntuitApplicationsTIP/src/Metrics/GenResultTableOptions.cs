/*
 * Bit flags for generating a result table, combined by OR; for example csv with phd gives 0x24,
 * and adding sortorder_D gives 0x124.
 */
#region

using System;

#endregion

namespace Intuit.Applications.TIP.Metrics
{
    [Flags]
    public enum GenResultTableOptions
    {
        ned = 0x01, // no empty data, no empty data rows for grouping
        nvw = 0x02, // hide column width attribute
        phd = 0x04, // print header, summary, outside table do get entire report
        abs = 0x10, // absolute date and time
        csv = 0x20, // output as comma separate values instead of HTML
        tsv = 0x40, // output as tab separate values instead of HTML
        sortorder_A = 0x80, // correlate to sortorder_A parameter
        sortorder_D = 0x100 // correlate to sortorder_D parameter
    }
}
