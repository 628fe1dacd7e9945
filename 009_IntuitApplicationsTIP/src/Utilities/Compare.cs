/*
 * Case-insensitive, culture-sensitive string equality; two nulls match, null never matches text.
 */
#region

using System;

#endregion

namespace Intuit.Applications.TIP.Utilities
{
    public sealed class Compare
    {
        public static bool IsMatch(string value1, string value2)
        {
            return String.Compare(value1, value2, true) == 0;
        }
    }
}
