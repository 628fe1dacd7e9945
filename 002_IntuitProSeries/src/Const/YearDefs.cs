/*
 * Holds the fixed year values as constants, each in two-digit and four-digit string form and as a
 * uint. Const binds its tax-year, product-year and application-provider constants to the ksCY_
 * values here, so changing these changes them everywhere.
 */
using System.Runtime.CompilerServices;

namespace Intuit.ProSeries.Const
{
    public class YearDefs
    {
        public const string ksCY_YY = "10";
        public const string ksCY_YYYY = "2010";
        public const uint kuiCY_YY = 10;
        public const uint kuiCY_YYYY = 2010;
        public const string ksPPY_YY = "08";
        public const string ksPPY_YYYY = "2008";
        public const uint kuiPPY_YY = 8;
        public const uint kuiPPY_YYYY = 2008;
        public const string ksPY_YY = "09";
        public const string ksPY_YYYY = "2009";
        public const uint kuiPY_YY = 9;
        public const uint kuiPY_YYYY = 2009;
        public const string ksNY_YY = "11";
        public const string ksNY_YYYY = "2011";
        public const uint kuiNY_YY = 11;
        public const uint kuiNY_YYYY = 2011;
    }
}
