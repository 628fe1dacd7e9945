/*
 * Represents one order line: description, ERS entitlement and license ids, item attributes, item
 * id, promo code, quantity and unit price in whole pennies. It maps this line to and from the
 * service's order line DTO. ToACSOrderLineDTO sets both numeric Specified flags to true, so the
 * numbers are always sent, even when they are 0. CopyFrom reads the numbers back only when their
 * flag is set and uses 0 otherwise.
 */
using System;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
   internal class OrderItemProxy : IOrderItemProxy
   {
      private string m_Description = String.Empty;
      private string m_ERSEntitlementId = String.Empty;
      private string m_ERSLicenseId = String.Empty;
      private string m_ItemAttributes = String.Empty;
      private string m_ItemId = String.Empty;
      private string m_PromoCode = String.Empty;
      private int m_Quantity;
      /// <summary>
      /// Prices are kept as integer pennies, for example 1999 for 19.99, so no rounding happens in
      /// this class; nothing here multiplies price by quantity.
      /// </summary>
      private int m_UnitPriceInPennies;

      public string Description
      {
         get
         {
            return m_Description;
         }
         set
         {
            m_Description = value;
         }
      }

      public string ERSEntitlementId
      {
         get
         {
            return m_ERSEntitlementId;
         }
         set
         {
            m_ERSEntitlementId = value;
         }
      }

      public string ERSLicenseId
      {
         get
         {
            return m_ERSLicenseId;
         }
         set
         {
            m_ERSLicenseId = value;
         }
      }

      public string ItemAttributes
      {
         get
         {
            return m_ItemAttributes;
         }
         set
         {
            m_ItemAttributes = value;
         }
      }

      public string ItemId
      {
         get
         {
            return m_ItemId;
         }
         set
         {
            m_ItemId = value;
         }
      }

      public string PromoCode
      {
         get
         {
            return m_PromoCode;
         }
         set
         {
            m_PromoCode = value;
         }
      }

      public int Quantity
      {
         get
         {
            return m_Quantity;
         }
         set
         {
            m_Quantity = value;
         }
      }

      public int UnitPriceInPennies
      {
         get
         {
            return m_UnitPriceInPennies;
         }
         set
         {
            m_UnitPriceInPennies = value;
         }
      }

      internal acsOrderLineDTO ToACSOrderLineDTO()
      {

         acsOrderLineDTO dto = new acsOrderLineDTO();

         dto.description = this.m_Description;
         dto.ERSEntitlementId = this.m_ERSEntitlementId;
         dto.ERSLicenseId = this.m_ERSLicenseId;
         dto.itemAttributes = this.m_ItemAttributes;
         dto.itemId = this.m_ItemId;
         dto.promoCode = this.m_PromoCode;
         // Without the Specified flag the serializer leaves the value out, so a quantity of 0
         // would be dropped; setting the flag to true keeps an explicit 0.
         dto.quantitySpecified = true;
         dto.quantity = this.m_Quantity;
         dto.unitPriceInPenniesSpecified = true;
         dto.unitPriceInPennies = this.m_UnitPriceInPennies;
         return dto;
      }

      internal void CopyFrom( acsOrderLineDTO orderLineDTO)
      {
         // Unlike the field defaults, strings are copied as they come, so a null in the DTO
         // becomes a null property rather than an empty string.
         m_Description = orderLineDTO.description;
         m_ERSEntitlementId = orderLineDTO.ERSEntitlementId;
         m_ERSLicenseId = orderLineDTO.ERSLicenseId;
         m_ItemAttributes = orderLineDTO.itemAttributes;
         m_ItemId = orderLineDTO.itemId;
         m_PromoCode = orderLineDTO.promoCode;
         m_Quantity = orderLineDTO.quantitySpecified ? orderLineDTO.quantity : 0;
         m_UnitPriceInPennies = orderLineDTO.unitPriceInPenniesSpecified ? orderLineDTO.unitPriceInPennies : 0;
      }
   }
}
