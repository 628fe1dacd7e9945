/*
 * Holds three strings describing an application for purchase, with no validation or conversion;
 * each property is null until it is set.
 */
using System;

namespace Intuit.Applications.PTIBilling
{
    /// <summary>
    /// An object for maintaining application purchase information for use in an XML Stream.
    /// </summary>
    public class PurchaseOptions
    {
        private System.String m_desc;
        private System.String m_name;
        /// <summary>
        /// Kept as text exactly as assigned, so no numeric format or currency is enforced here.
        /// </summary>
        private System.String m_price;


        /// <summary>
        /// A description of the application.
        /// </summary>
        public System.String Description
        {
            get { return m_desc; }
            set { m_desc = value; }
        }


        /// <summary>
        /// The name of the application.
        /// </summary>
        public System.String Name
        {
            get { return m_name; }
            set { m_name = value; }
        }


        /// <summary>
        /// The price of the application.
        /// </summary>
        public System.String Price
        {
            get { return m_price; }
            set { m_price = value; }
        }
    }
}
