/*
 * Carries the product, the bundle and trial client counts and the state as returned by
 * GetProductOffering, with no logic of its own. A new instance starts with ProductSKU.None, both
 * counts at 0 and State at its enum's zero value. It has a fixed GUID and no generated class
 * interface, so COM callers reach it through IOffering.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Applications.PTIBilling.Interfaces;

namespace Intuit.Applications.PTIBilling
{
    /// <summary>
    /// Provides an encapsualtion of an offering.
    /// </summary>
    [ComVisible(true),
    Guid("407F7835-846B-4c3b-93C5-E3BF0D4BACCA")]
    [ComSourceInterfaces(typeof(IOffering))]
    [ClassInterface(ClassInterfaceType.None)]
    public class Offering : IOffering
    {
        private ProductSKU m_ProductSKU = ProductSKU.None;
        private int m_BundleClients = 0;
        private int m_TrialClients = 0;
        /// <summary>
        /// No initialiser, so State holds the enum's zero value until it is set.
        /// </summary>
        private OfferingState m_State;

        /// <summary>
        /// The identifier of the product purchased.
        /// </summary>
        public ProductSKU ProductSKU
        {
            get
            {
                return m_ProductSKU;
            }
            set
            {
                m_ProductSKU = value;
            }
        }

        /// <summary>
        /// The number of bundles purchased.
        /// </summary>
        public int BundleClients
        {
            get
            {
                return m_BundleClients;
            }
            set
            {
                m_BundleClients = value;
            }
        }

        /// <summary>
        /// The number of trials offered.
        /// </summary>
        public int TrialClients
        {
            get
            {
                return m_TrialClients;
            }
            set
            {
                m_TrialClients = value;
            }
        }

        /// <summary>
        /// The product state.
        /// </summary>
        public OfferingState State
        {
            get
            {
                return m_State;
            }
            set
            {
                m_State = value;
            }
        }


    }

}
