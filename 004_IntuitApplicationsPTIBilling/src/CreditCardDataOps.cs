/*
 * Holds one credit card record in memory and moves it to and from a billing file as seven
 * newline-separated fields: name, card number, expiry month, expiry year, security code, card type
 * name and billing ZIP code. ReadBillingData parses that text and merges it into the held record
 * through AddUpdateData. WriteBillingData writes the same order, so the two methods must change
 * together. AddUpdateData tracks whether any field differs from what is held. The getters and
 * WriteBillingData read m_Data directly, so callers must check HasData first. WipeData drops the
 * record.
 */
using System;
using System.IO;
using PTIBilling;

using Intuit.Applications.PTIBilling;

namespace Intuit.Applications.PTIBilling
{
    public class CreditCardDataOps
    {
        /// <summary>
        /// Null means no record is loaded. The first AddUpdateData call sets it, and WipeData
        /// clears it.
        /// </summary>
        private CreditCardInformation m_Data = null;
        /// <summary>
        /// Set only when an already loaded record changes. No code in this class resets it, so once
        /// it is true, AddUpdateData keeps returning true.
        /// </summary>
        private bool m_DataHasChanged = false; //flag indicates if Data has been edited

        #region Read
        /// <summary>
        /// Returns false for empty data or any parse failure, and true once the text has been
        /// merged. A file with too few lines leaves later fields null. If the card type line is
        /// missing, Enum.Parse receives null, throws, and the method returns false.
        /// </summary>
        public bool ReadBillingData(BillingFileOps billingFile)
        {
            string readStr;

            try
            {
                using (StringReader reader = new StringReader(billingFile.GetBillingData()))
                {
                    // Peek returns -1 at the end of an empty string, so an empty billing file
                    // yields false and leaves m_Data untouched.
                    if (reader.Peek() < 1)
                        return false;    // nothing to read

                    // ensure there is Data to manipulate; if not create new Data element to compare against
                    CreditCardInformation data = new CreditCardInformation();

                    // name
                    readStr = reader.ReadLine();
                    data.Name = readStr;

                    // ccNumber
                    readStr = reader.ReadLine();
                    data.CCNumber = readStr;

                    // ExpMonth
                    readStr = reader.ReadLine();
                    data.ExpMonth = readStr;

                    // ExpYear 
                    readStr = reader.ReadLine();
                    data.ExpYear = readStr;

                    // cvv
                    readStr = reader.ReadLine();
                    data.SecurityCode = readStr;

                    // CreditCardType
                    readStr = reader.ReadLine();
                    // The card type is stored by its enum name, as written by WriteBillingData. An
                    // unknown name makes Enum.Parse throw, which the catch below turns into false.
                    data.CreditCardType = (CCType) Enum.Parse(typeof(CCType), readStr);

                    // Billing ZipCode
                    readStr = reader.ReadLine();
                    data.BillingZipCode = readStr;

                    // The change flag returned here is discarded, because reading only merges.
                    // Since this is the last step, a parse failure never leaves a half-merged
                    // record.
                    AddUpdateData(data);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Write
        /// <summary>
        /// Requires HasData. The line order must match what ReadBillingData expects.
        /// </summary>
        public void WriteBillingData(BillingFileOps billingFile)
        {
            using (StringWriter writer = new StringWriter())
            {
                writer.WriteLine(m_Data.Name);
                writer.WriteLine(m_Data.CCNumber);
                writer.WriteLine(m_Data.ExpMonth);
                writer.WriteLine(m_Data.ExpYear);
                writer.WriteLine(m_Data.SecurityCode);
                writer.WriteLine(m_Data.CreditCardType.ToString());
                writer.WriteLine(m_Data.BillingZipCode );

                billingFile.SetBillingData(writer.ToString());
            }
        }

        #endregion

        public bool HasData()
        {
            return !(m_Data == null);
        }

        #region Add and Update

        // Update SettingsData with Data, returns true if Data has changed from date last read and written to file
        public bool AddUpdateData(CreditCardInformation ccData)
        {
            if (ccData == null)
                return false;

            bool bHasChanged = false;
            bool bIsNewData = false;

            // ensure there is SettingsData to manipulate
            if (m_Data == null)
            {
                bIsNewData = true;
                m_Data = new CreditCardInformation();
            }

            // perform inteligent update based on changed SettingsData, set bHasChanged flag
            if( CompareAndUpdate(ref m_Data.Name ,ccData.Name))
                bHasChanged = true;

            if(CompareAndUpdate(ref m_Data.CCNumber,ccData.CCNumber))
                bHasChanged = true;

            if(CompareAndUpdate(ref m_Data.ExpMonth,ccData.ExpMonth))
                bHasChanged = true;

            if(CompareAndUpdate(ref m_Data.ExpYear,ccData.ExpYear))
                bHasChanged = true;

            if(CompareAndUpdate(ref m_Data.SecurityCode,ccData.SecurityCode))
                bHasChanged = true;

            if(CompareAndUpdate(ref m_Data.BillingZipCode,ccData.BillingZipCode))
                bHasChanged = true;

            // The card type is an enum rather than a string, so it is compared here instead of
            // through CompareAndUpdate.
            if( !this.m_Data.CreditCardType.Equals(ccData.CreditCardType) )
            {
                m_Data.CreditCardType = ccData.CreditCardType;
                bHasChanged = true;
            }

            // Loading the first record does not count as an edit.
            if (bHasChanged && !bIsNewData)
                m_DataHasChanged = true;

            return bHasChanged || m_DataHasChanged;
        }



        #endregion

        public void WipeData()
        {
            m_Data = null;
        }

        /// <summary>
        /// A null incoming value is treated as an empty string, so null and "" count as equal.
        /// updateStr must not be null, because Equals is called on it.
        /// </summary>
        private bool CompareAndUpdate(ref string updateStr, string readStr)
        {
            bool bHasChanged = false;

            if (readStr == null)
                readStr = String.Empty;

            if (!updateStr.Equals(readStr))
            {
                updateStr = readStr;
                bHasChanged = true;
            }
            return bHasChanged;
        }


        /// <summary>
        /// This getter and the others below read m_Data directly and need HasData to be true.
        /// </summary>
        public string GetName()
        {
            return m_Data.Name;
        }

        public string GetCCNumber()
        {
            return m_Data.CCNumber;
        }

        public CCType GetCardType()
        {
            return m_Data.CreditCardType;
        }

        public string GetExpMonth()
        {
            return m_Data.ExpMonth;
        }

        public string GetExpYear()
        {
            return m_Data.ExpYear;
        }

        public string GetSecurityCode()
        {
            return m_Data.SecurityCode;
        }

        public string GetBillingZipCode()
        {
            return m_Data.BillingZipCode;
        }

    }
}
