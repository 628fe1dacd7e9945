/*
 * Defines the tax products as a COM-visible enum whose explicit values 0 and 1 are what COM
 * callers pass.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.PTISL
{
    public class PTIConstants
    {
        [ComVisible(true), Guid("CF78CE2F-52B0-4206-BAB3-130469081942"), Serializable]
        public enum TaxProduct
        {
            Lacerte = 0,
            ProSeries = 1,
        }
    }
}
