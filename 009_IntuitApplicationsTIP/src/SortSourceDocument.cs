/*
 * Orders source documents by OutputImagePage, lowest page first, for sorts that take an IComparer.
 */
namespace Intuit.Applications.TIP
{
    using System;
    using System.Collections.Generic;

    using Intuit.Applications.TIP.Session;

    /// <summary>
    /// Sorts Source Document according to the page order
    /// </summary>    
    internal class SortSourceDocument : IComparer<SourceDocument>
    {
        /// <summary>
        /// Compares the specified doc1.
        /// </summary>
        /// <param name="doc1">The doc1.</param>
        /// <param name="doc2">The doc2.</param>
        /// <returns>result</returns>
        public int Compare(Intuit.Applications.TIP.Session.SourceDocument doc1, Intuit.Applications.TIP.Session.SourceDocument doc2)
        {
            if (doc1 == null || doc2 == null)
            {
                return 0;
            }

            // Example: pages 3 and 1 give a positive result, so the page-1 document sorts first. A
            // null on either side reports equal.
            return doc1.OutputImagePage.CompareTo(doc2.OutputImagePage);
        }
    }
}
