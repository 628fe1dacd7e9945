/*
 * Holds a price quote's id, created and modified times, and its discount, sales tax and
 * transaction amounts in pennies, and maps it to and from the service's quote DTO. Copyfrom
 * converts service times to local time and puts MinValue or 0 in place of anything the service
 * marked as unspecified. ToACSOrderQuoteDTO converts the times back to UTC and marks every field
 * as specified.
 */
using System;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
   internal class OrderQuoteProxy : IOrderQuoteProxy
   {
      private string m_QuoteId = String.Empty;
      private DateTime m_Created = DateTime.MinValue;
      private DateTime m_Modified = DateTime.MinValue;
      private int m_DiscountAmountInPennies;
      private int m_SalesTaxAmountInPennies;
      private int m_TransactionAmountInPennies;
      
      /// <summary>
      /// Replaces every field, so a quote read twice reflects only the second DTO; a null entityId
      /// becomes an empty QuoteId.
      /// </summary>
      internal void Copyfrom(acsQuoteDTO quoteDTO)
      {
         m_QuoteId = quoteDTO.entityId != null ? quoteDTO.entityId : String.Empty;
         m_Created = quoteDTO.createdSpecified ? quoteDTO.created.ToLocalTime() : DateTime.MinValue;
         m_Modified = quoteDTO.modifiedSpecified ? quoteDTO.modified.ToLocalTime() : DateTime.MinValue;
         m_DiscountAmountInPennies = quoteDTO.discountAmountInPenniesSpecified ? quoteDTO.discountAmountInPennies : 0;
         m_SalesTaxAmountInPennies = quoteDTO.salesTaxAmountInPenniesSpecified ? quoteDTO.salesTaxAmountInPennies : 0;
         // Example: a DTO with transactionAmountInPennies 5000 but its Specified flag false yields
         // 0 here, not 5000.
         m_TransactionAmountInPennies = quoteDTO.transactionAmountInPenniesSpecified ? quoteDTO.transactionAmountInPennies : 0;
      }

      internal acsQuoteDTO ToACSOrderQuoteDTO()
      {
         acsQuoteDTO dto = new acsQuoteDTO();
         dto.entityId = m_QuoteId;
         // ToUniversalTime treats a Local or Unspecified value as local time, so a time a caller
         // sets without a kind is shifted by the machine's offset.
         dto.created = m_Created.ToUniversalTime();
         dto.createdSpecified = true;
         dto.modified = m_Modified.ToUniversalTime();
         dto.modifiedSpecified = true;
         dto.discountAmountInPennies = m_DiscountAmountInPennies;
         // All three amounts are flagged as specified, so a 0 discount is sent as an explicit 0
         // rather than left out.
         dto.discountAmountInPenniesSpecified = true;
         dto.salesTaxAmountInPennies = m_SalesTaxAmountInPennies ;
         dto.salesTaxAmountInPenniesSpecified = true;
         dto.transactionAmountInPennies = m_TransactionAmountInPennies;
         dto.transactionAmountInPenniesSpecified = true;
         return dto;
      }

      public string QuoteId
      {
         get
         {
            return m_QuoteId;
         }
         set
         {
            m_QuoteId = value;
         }
      }

      public DateTime Created
      {
         get
         {
            return m_Created;
         }
         set
         {
            m_Created = value;
         }
      }

      public DateTime Modified
      {
         get
         {
            return m_Modified;
         }
         set
         {
            m_Modified = value;
         }
      }

      public int DiscountAmountInPennies
      {
         get
         {
            return m_DiscountAmountInPennies;
         }
         set
         {
            m_DiscountAmountInPennies = value;
         }
      }

      public int SalesTaxAmountInPennies
      {
         get
         {
            return m_SalesTaxAmountInPennies;
         }
         set
         {
            m_SalesTaxAmountInPennies = value;
         }
      }

      public int TransactionAmountInPennies
      {
         get
         {
            return m_TransactionAmountInPennies;
         }
         set
         {
            m_TransactionAmountInPennies = value;
         }
      }
   }
}
