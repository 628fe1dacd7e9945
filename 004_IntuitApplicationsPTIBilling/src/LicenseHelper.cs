/*
 * Maps a ProductType to its ILicenseHelper implementation, throwing ArgumentOutOfRangeException
 * for any type other than the two it handles.
 */
using System;
using Intuit.Applications.PTIBilling.Interfaces;

namespace Intuit.Applications.PTIBilling
{
    public class LicenseHelper 
    {
        public static ILicenseHelper Create(ProductType productType)
        {
            if (productType == ProductType.Lacerte)
                return new LacerteLicenseHelper();
            
            if (productType == ProductType.ProSeries)
                return new ProSeriesLicenseHelper();

            throw new ArgumentOutOfRangeException("productType");
        }
    }
}
