/*
 * A purchase order: card and payment details, the quote and the order lines. ToACSOrderDTO builds
 * the account service's order record and CopyFrom reads one back; the quote and each line map
 * through OrderQuoteProxy and OrderItemProxy.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
   internal class OrderProxy : IOrderProxy
   {
      /// <summary>
      /// CopyFrom replaces this quote rather than refilling it, so a quote taken from Quote earlier
      /// keeps the old values.
      /// </summary>
      private OrderQuoteProxy m_Quote = new OrderQuoteProxy();
      /// <summary>
      /// CopyFrom clears and refills this list in place, so a LineItems reference handed out
      /// earlier shows the new lines.
      /// </summary>
      private List<IOrderItemProxy> m_LineItems = new List<IOrderItemProxy>();

      public OrderProxy()
      {
         OrderId = String.Empty;
         OrderNumber = String.Empty;
         // DateTime.MinValue means no authorization date, and ToACSOrderDTO then leaves the date
         // out of the record.
         AuthorizationDate = DateTime.MinValue;
      }

      public string OrderId { get; set; }
      public string OrderNumber { get; set; }
      /// <summary>
      /// Only CopyFrom sets the amount, so an order built locally sends 0 until one is read back
      /// from the service.
      /// </summary>
      public int AmountInPennies { get; private set; }
      public int CardExpirationMonth { get; set; }
      public int CardExpirationYear { get; set; }
      public string CardNumber { get; set; }
      public CreditCardType CardType { get; set; }
      public string CardVerificationValue { get; set; }
      public string CardholderName { get; set; }
      public string AuthorizationCode { get; set; }
      public DateTime AuthorizationDate { get; set; }
      public string ReferenceNumber { get; set; }
      public string PromoCode { get; set; }
      public string PostalCode { get; set; }
      public Origin Source { get; set; }
      public IOrderQuoteProxy Quote { get { return m_Quote; } }
      public IList<IOrderItemProxy> LineItems { get { return m_LineItems; } }

      internal acsOrderDTO ToACSOrderDTO()
      {
         acsOrderDTO dto = new acsOrderDTO();
         dto.entityId = OrderId;
         dto.orderNumber = OrderNumber;
         dto.amountInPennies = AmountInPennies;
         // Setting each Specified flag to true makes the XML serializer write the number even when
         // it is 0.
         dto.amountInPenniesSpecified = true;
         dto.cardExpirationMonth = CardExpirationMonth;
         dto.cardExpirationMonthSpecified = true;
         dto.cardExpirationYear = CardExpirationYear;
         dto.cardExpirationYearSpecified = true;
         dto.cardNumber = CardNumber;
         // Enums map by member name, ignoring case; a name that acsCreditCardType lacks makes
         // Enum.Parse throw an ArgumentException.
         dto.cardType = (acsCreditCardType)Enum.Parse(typeof(acsCreditCardType), CardType.ToString(), true);
         dto.cardTypeSpecified = true;
         dto.cardVerificationValue = CardVerificationValue;
         dto.cardholderName = CardholderName;
         dto.authorizationCode = AuthorizationCode;
         dto.authorizationDate = AuthorizationDate.ToUniversalTime();
         // The date is sent in UTC and only when set: at DateTime.MinValue the flag is false and
         // the element is left out.
         dto.authorizationDateSpecified = AuthorizationDate != DateTime.MinValue;
         dto.referenceNumber = ReferenceNumber;
         dto.promoCode = PromoCode;
         dto.postalCode = PostalCode;
         dto.source = (acsOrigin)Enum.Parse(typeof(acsOrigin), Source.ToString(), true);
         dto.sourceSpecified = true;
         dto.quote = m_Quote.ToACSOrderQuoteDTO();
         List<acsOrderLineDTO> lines = new List<acsOrderLineDTO>();
         // Each line is cast to OrderItemProxy, so an IOrderItemProxy of another class added to
         // LineItems throws InvalidCastException here.
         foreach (OrderItemProxy item in m_LineItems)
            lines.Add(item.ToACSOrderLineDTO());
         dto.orderLines = lines.ToArray();
         return dto;
      }

      internal void CopyFrom(acsOrderDTO dto)
      {
         // Every property is overwritten; the ids fall back to empty text, while the card, payment
         // and postal strings keep the record's nulls.
         OrderId = dto.entityId != null ? dto.entityId : String.Empty;
         OrderNumber = dto.orderNumber != null ? dto.orderNumber : String.Empty;
         AmountInPennies = dto.amountInPenniesSpecified ? dto.amountInPennies : 0;
         CardExpirationMonth = dto.cardExpirationMonthSpecified ? dto.cardExpirationMonth : 0;
         CardExpirationYear = dto.cardExpirationYearSpecified ? dto.cardExpirationYear : 0;
         CardNumber = dto.cardNumber;
         // An unspecified card type, like an unspecified source below, becomes the enum value 0.
         CardType = dto.cardTypeSpecified ? (CreditCardType)Enum.Parse(typeof(CreditCardType), dto.cardType.ToString(), true) : 0;
         CardVerificationValue = dto.cardVerificationValue;
         CardholderName = dto.cardholderName;
         AuthorizationCode = dto.authorizationCode;
         // Dates come back in local time, the reverse of the UTC conversion in ToACSOrderDTO, and
         // an absent date becomes DateTime.MinValue again.
         AuthorizationDate = dto.authorizationDateSpecified ? dto.authorizationDate.ToLocalTime() : DateTime.MinValue;
         ReferenceNumber = dto.referenceNumber;
         PromoCode = dto.promoCode;
         PostalCode = dto.postalCode;
         Source = dto.sourceSpecified ? (Origin)Enum.Parse(typeof(Origin), dto.source.ToString(), true) : 0;
         m_Quote = new OrderQuoteProxy();
         // Without a quote in the record, the order keeps a new, empty quote.
         if (dto.quote != null)
            m_Quote.Copyfrom(dto.quote);
         m_LineItems.Clear();
         // A record without lines leaves LineItems empty.
         if (dto.orderLines != null)
         {
            foreach (acsOrderLineDTO line in dto.orderLines)
            {
               OrderItemProxy item = new OrderItemProxy();
               item.CopyFrom(line);
               m_LineItems.Add(item);
            }
         }
      }
   }
}
