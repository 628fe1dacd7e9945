/*
 * Represents a product offering with a code, creation time, entity id, family, name and three
 * string arrays of unit types, item ids and EOCs, and maps it to and from the service's offering
 * DTO. CopyFrom turns null strings into empty ones and converts the creation time to local time.
 * ToACSOfferingDTO writes every field back and always marks the creation time as present. The
 * class is public but its two mapping methods are internal, so outside callers only read and set
 * properties.
 */
using System;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    public class OfferingProxy : IOfferingProxy
    {
       // set strings to Empty and dtm to MinValue
       // we want clean defaults to document the fact that the backend services might not be able to 
       // fill these fields always

       private string m_Code = String.Empty;
       private DateTime m_Created = DateTime.MinValue;
       private string m_EntityId = String.Empty;
       private string m_Family = String.Empty;
       private string m_Name = String.Empty;
       /// <summary>
       /// Unlike the strings, the three arrays start as null and stay null when the service sends
       /// none, so callers must check before iterating.
       /// </summary>
       private String[] m_UnitTypes;
       private String[] m_ItemIds;
       private String[] m_EOCs;

       #region IOfferingProxy Members

       public string Code
       {
          get
          {
             return m_Code;
          }
          set
          {
             m_Code = value;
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

       public string EntityId
       {
          get
          {
             return m_EntityId;
          }
          set
          {
             m_EntityId = value;
          }
       }

       public string Family
       {
          get
          {
             return m_Family;
          }
          set
          {
             m_Family = value;
          }
       }

       public string Name
       {
          get
          {
             return m_Name;
          }
          set
          {
             m_Name = value;
          }
       }

       public String[] UnitTypes
       {
          get
          {
             return m_UnitTypes;
          }
          set
          {
             m_UnitTypes = value;
          }
       }

       public String[] ItemIds
       {
          get
          {
             return m_ItemIds;
          }
          set
          {
             m_ItemIds = value;
          }
       }

       public String[] EOCs
       {
          get
          {
             return m_EOCs;
          }
          set
          {
             m_EOCs = value;
          }
       }

       #endregion IOfferingProxy Members

       #region internal

       internal void CopyFrom(acsOfferingDTO acsOffering)
       {
          Code = (acsOffering.code != null ? acsOffering.code : string.Empty);
          // When createdSpecified is false the service sent no time, and Created falls back to
          // DateTime.MinValue.
          Created = acsOffering.createdSpecified ? acsOffering.created.ToLocalTime() : DateTime.MinValue;
          EntityId = (acsOffering.entityId != null ? acsOffering.entityId : string.Empty);
          Family = (acsOffering.family != null ? acsOffering.family : string.Empty);
          Name = (acsOffering.name != null ? acsOffering.name : string.Empty);
          // The arrays are assigned by reference, not copied, so changes to the DTO's arrays show
          // through this object.
          UnitTypes = (acsOffering.unitTypes != null ? acsOffering.unitTypes : null);
          EOCs = (acsOffering.EOCs != null ? acsOffering.EOCs : null);
          ItemIds = (acsOffering.itemIds != null ? acsOffering.itemIds : null);
       }

       internal acsOfferingDTO ToACSOfferingDTO()
       {
          acsOfferingDTO dto = new acsOfferingDTO();
          dto.code = this.m_Code;
          dto.created = this.m_Created;
          // createdSpecified is always true, so a default MinValue creation time is sent as a real
          // value rather than being left out of the serialized message.
          dto.createdSpecified = true;
          dto.entityId = this.m_EntityId;
          dto.family = this.m_Family;
          dto.name = this.m_Name;
          dto.unitTypes = this.m_UnitTypes;
          dto.EOCs = this.m_EOCs;
          dto.itemIds = this.m_ItemIds;
          return dto;
       }
       #endregion internal
    }
}
