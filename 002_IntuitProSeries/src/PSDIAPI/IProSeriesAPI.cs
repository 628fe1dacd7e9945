/*
 * Declares the COM interface. It exposes only proforma file creation, and PSTaxAPI implements it.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.ProSeries.PSDIAPI
{
    // Declare the COM interfaces
    [ComVisible(true), Guid("30DF89CF-95B4-4d1c-9F2D-1F3F548C0C96")]
    public interface IProSeriesAPI
    {
        string CreateProformaFile(string uniqueClientId);
      }
}
