/*
 * Keeps one shared store of taxpayer inputs and two in-memory lists of last year's data: issuers
 * and field amounts. The add methods validate keys against the document map, look for an existing
 * entry through FilterPriorYearList, and add only when none matches. They derive taxpayer or
 * spouse from whether the entity id equals SpouseSSN, so SpouseSSN should be set before anything
 * is added. The get methods run the same filter with caller-chosen options and return either the
 * first match or the whole lazy sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Intuit.Applications.TIP.MapData;
using Intuit.Applications.TIP.Interfaces;
using Intuit.Applications.TIP.Utilities;

namespace Intuit.Applications.TIP.Inputs
{
    public sealed class TaxInputs
    {
        private static TaxInputs _Instance;

        /// <summary>
        /// The Issuers and PriorYearValues properties return these lists themselves, so items added
        /// through them skip the key checks and the payer assignment.
        /// </summary>
        IList<IssuerPayer> _Issuers = new List<IssuerPayer>();
        IList<PriorYearValue> _PriorYearValues = new List<PriorYearValue>();

        /// <summary>
        /// Validates the prior year method keys based on the document prior year
        /// assignment type.
        /// </summary>
        /// <param name="keys">The keys.</param>
        private void ValidatePriorYearKeys(PriorYearBase keys)
        {
            if (string.IsNullOrEmpty(keys.DocumentId))
            {
                throw new ArgumentNullException("documentId");
            }

            // A document id absent from the loaded mappings throws here.
            MapDocument mapDoc = MapLoader.Instance.DocumentMappings.GetMapDocumentByID(keys.DocumentId);
            if(mapDoc == null)
            {
                throw new ArgumentNullException("mapDoc", string.Format("Unable to locate mapped document for document Id {0}", keys.DocumentId));
            }

            // The document's assignment decides which keys are required: ByIssuerAndEntity needs
            // an issuer id or name plus an entity id, ByIssuer needs an issuer id or name, and
            // ByEntity needs an entity id. None and any unlisted value throw.
            switch (mapDoc.Assignment)
            {
                case PriorYearAssignment.None:
                    throw new ArgumentException(string.Format("Document {0} does not support prior year document assignment.", keys.DocumentId));

                case PriorYearAssignment.ByIssuerAndEntity:
                    if (string.IsNullOrEmpty(keys.IssuerId) && string.IsNullOrEmpty(keys.IssuerName))
                    {
                        throw new ArgumentNullException("issuerId/Name");
                    }
                    if (string.IsNullOrEmpty(keys.EntityId))
                    {
                        throw new ArgumentNullException("entityId");
                    }
                    break;

                case PriorYearAssignment.ByIssuer:
                    if (string.IsNullOrEmpty(keys.IssuerId) && string.IsNullOrEmpty(keys.IssuerName))
                    {
                        throw new ArgumentNullException("issuerId/Name");
                    }
                    break;

                case PriorYearAssignment.ByEntity:
                    if (string.IsNullOrEmpty(keys.EntityId))
                    {
                        throw new ArgumentNullException("EntityId");
                    }
                    break;
                default:
                    throw new ArgumentException(string.Format("Unhandled value {0} for enumeration type {1}", mapDoc.Assignment.ToString(), typeof(PriorYearAssignment).FullName));
            }
        }

        /// <summary>
        /// Narrows a list in fixed stages: by document id always, by entity id unless
        /// BypassPayerAssignment is set, then by one issuer comparison unless ExactMatch is set.
        /// The result is a deferred LINQ query, so it is re-run on each enumeration and sees later
        /// changes to the list.
        /// </summary>
        private IEnumerable<PriorYearBase> FilterPriorYearList(PriorYearBase keys, IEnumerable<PriorYearBase> list, PriorYearFilterOptions options)
        {
            // Validate the keys, based on if the flag has been set
            if ((options & PriorYearFilterOptions.ValidateKeys) == PriorYearFilterOptions.ValidateKeys)
            {
                // Validation runs before filtering, so invalid keys throw even when the list is
                // empty.
                ValidatePriorYearKeys(keys);
            }

            // Filter based on document id.
            IEnumerable<PriorYearBase> enumerable =
                 System.Linq.Enumerable.Where<PriorYearBase>(
                    list, curValue => Compare.IsMatch(curValue.DocumentId, keys.DocumentId));

            // Unless explicitly directed to bypass the check, should check the entity id
            if ((options & PriorYearFilterOptions.BypassPayerAssignment) != PriorYearFilterOptions.BypassPayerAssignment)
            {
                enumerable =
                    System.Linq.Enumerable.Where<PriorYearBase>(
                        enumerable, curValue => Compare.IsMatch(curValue.EntityId, keys.EntityId));
            }

            // The issuer keys are not compared
            if ((options & PriorYearFilterOptions.ExactMatch) == PriorYearFilterOptions.ExactMatch)
            {
                // ExactMatch returns here, so any issuer flags that are also set are ignored.
                return enumerable;
            }

            // If searching by IssuerName and IssuerId, parameters
            if ((options & PriorYearFilterOptions.IssuerIdAndName) == PriorYearFilterOptions.IssuerIdAndName)
            {
                // IssuerIdAndName needs both the issuer name and the id to match, while
                // IssuerIdOrName below needs only one of them.
                enumerable =
                    System.Linq.Enumerable.Where<PriorYearBase>(
                        enumerable, curValue => Compare.IsMatch(curValue.IssuerName, keys.IssuerName) && Compare.IsMatch(curValue.IssuerId, keys.IssuerId));
            }
            else if ((options & PriorYearFilterOptions.IssuerIdOrName) == PriorYearFilterOptions.IssuerIdOrName)
            {
                // ValidateKeys should be set!
                enumerable =
                    System.Linq.Enumerable.Where<PriorYearBase>(
                        enumerable, curValue => Compare.IsMatch(curValue.IssuerName, keys.IssuerName) || Compare.IsMatch(curValue.IssuerId, keys.IssuerId));
            }
            else if ((options & PriorYearFilterOptions.IssuerNameOnly) == PriorYearFilterOptions.IssuerNameOnly)
            {
                enumerable =
                    System.Linq.Enumerable.Where<PriorYearBase>(
                        enumerable, curValue => Compare.IsMatch(curValue.IssuerName, keys.IssuerName));
            }
            else
            {
                enumerable =
                    System.Linq.Enumerable.Where<PriorYearBase>(
                        enumerable, curValue => Compare.IsMatch(curValue.IssuerId, keys.IssuerId));
            }


            return enumerable;
        }

        /// <summary>
        /// Instance for the TaxInputs type
        /// </summary>
        /// <value>The instance.</value>
        public static TaxInputs Instance
        {
            get
            {
                // The instance is created on first read and shared afterwards, so every caller
                // works on the same lists.
                if (_Instance == null)
                {
                    _Instance = new TaxInputs();
                }

                return _Instance;
            }
        }

        public string ClientName { get; set; }

        public string TaxPayerSSN { get; set; }

        public string SpouseSSN { get; set; }

        public string SessionId { get; set; }

        public string PTIPayloadFilename { get; set; }

        public IList<IssuerPayer> Issuers
        {
            get
            {
                return _Issuers;
            }
        }

        /// <summary>
        /// Method used to add an issuer to the prior year issuer list.
        /// </summary>
        /// <param name="value">The issuer value to add.</param>
        /// <exception cref="ArgumentNullException">If the provided object is null</exception>
        public void AddIssuer(IssuerPayer value)
        {
            // An existing issuer counts as the same one when the document and entity match and
            // either the name or the id matches.
            PriorYearFilterOptions options = PriorYearFilterOptions.ValidateKeys | PriorYearFilterOptions.IssuerIdOrName;
            // Keys are validated here, so an issuer for a document without prior-year support
            // throws before anything is added.
            IEnumerable<IssuerPayer> issuers = FilterPriorYearList(value, Issuers, options).Cast<IssuerPayer>();

            int priorIssuerCount = issuers.Count();

            switch (priorIssuerCount)
            {
                case 0:
                    // This is plain string equality: an entity id equal to SpouseSSN makes Spouse
                    // and anything else makes TaxPayer; when both are null, the issuer is also
                    // assigned Spouse.
                    value.PayerAssignment = (value.EntityId == SpouseSSN) ? PayerAssignment.Spouse : PayerAssignment.Taxpayer;
                    Issuers.Add(value);
                    break;
                // This is to fix a bug.  Caller may have already created the issuer and there
                // may be a name mismatch causing repeated issuers to be added.
                // After receiving the issuer name, calling add will only result in an update of the name
                case 1:
                    // This re-runs the deferred filter. The stored issuer keeps its keys and
                    // assignment; the incoming value is not added and only supplies a name when
                    // the stored one is empty.
                    IssuerPayer issuer = System.Linq.Enumerable.First<IssuerPayer>(issuers);
                    if(string.IsNullOrEmpty(issuer.IssuerName))
                    {
                        issuer.IssuerName = value.IssuerName;
                    }
                    break;

                default:
                    // Two or more matches throw, for example when one stored issuer matches by
                    // name and another by id.
                    throw new ArgumentException(string.Format("Prior year issuer already exists for issuer name \"{0}\" and document {1}.", value.IssuerName, value.DocumentId));
            }
        }

        /// <summary>
        /// Gets a specific prior year issuer
        /// </summary>
        /// <param name="keys">The search criteria</param>
        /// <param name="options">Options that determine how the search criteria should be used.</param>
        /// <returns></returns>
        public IssuerPayer GetPriorYearIssuer(IssuerPayer keys, PriorYearFilterOptions options = PriorYearFilterOptions.None)
        {
            if (keys == null)
            {
                throw new ArgumentNullException("keys");
            }
            // With the default None, keys are not validated, and the document, entity and issuer
            // id must all match; null is returned when nothing matches.
            IEnumerable<IssuerPayer> enumerable = FilterPriorYearList(keys, Issuers, options).Cast<IssuerPayer>();

            // Return the first instance
            return System.Linq.Enumerable.FirstOrDefault<IssuerPayer>(enumerable);
        }


        /// <summary>
        /// Gets a list of prior year issuers
        /// </summary>
        /// <param name="keys">The search criteria</param>
        /// <param name="options">Options that determine how the search criteria should be used.</param>
        /// <returns></returns>
        public IEnumerable<IssuerPayer> GetPriorYearIssuers(IssuerPayer keys, PriorYearFilterOptions options = PriorYearFilterOptions.None)
        {
            if (keys == null)
            {
                throw new ArgumentNullException("keys");
            }
            // Returns the lazy query, so when it is enumerated it reflects issuers added after
            // this call.
            return FilterPriorYearList(keys, Issuers, options).Cast<IssuerPayer>();
        }

        public IList<PriorYearValue> PriorYearValues
        {
            get
            {
                return _PriorYearValues;
            }
        }

        /// <summary>
        /// Method used to add a prior year value to the prior year value list.
        /// </summary>
        /// <param name="value">The prior year item.</param>
        /// <exception cref="ArgumentNullException">If the provided object is null</exception>
        public void AddPriorYearValue(PriorYearValue value)
        {
            // The field id and the amount are checked before the key validation below.
            if (string.IsNullOrEmpty(value.FieldId))
            {
                throw new ArgumentNullException("fieldId", "Unable to add prior year value.");
            }
            if (string.IsNullOrEmpty(value.Amount))
            {
                throw new ArgumentNullException("value", "Unable to add prior year value.");
            }

            // All methods keys must match
            PriorYearFilterOptions options = PriorYearFilterOptions.ValidateKeys | PriorYearFilterOptions.IssuerIdOrName;
            // Uses the same match rule as for issuers, then narrows further to the same field id.
            IEnumerable<PriorYearValue> values = FilterPriorYearList(value, PriorYearValues, options).Cast<PriorYearValue>();

            // Filter by field id
            values =
                System.Linq.Enumerable.Where<PriorYearValue>(
                    values, curValue => Compare.IsMatch(curValue.FieldId, value.FieldId));

            int priorValueCount = values.Count();
            // Only the no-match case adds; if an entry already exists, the call does nothing, so
            // the first amount stored for a field is kept.
            switch (priorValueCount)
            {
                case 0:
                    value.PayerAssignment = (value.EntityId == SpouseSSN) ? PayerAssignment.Spouse : PayerAssignment.Taxpayer;
                    PriorYearValues.Add(value);
                    break;
            }
        }

        /// <summary>
        /// Gets a specific prior year value
        /// </summary>
        /// <param name="keys">The search criteria</param>
        /// <param name="options">Options that determine how the search criteria should be used.</param>
        /// <returns></returns>
        public PriorYearValue GetPriorYearValue(PriorYearValue keys, PriorYearFilterOptions options)
        {
            // Unlike the issuer getters, options has no default; passing None skips validation and
            // compares document, entity and issuer id.
            if (keys == null)
            {
                throw new ArgumentNullException("keys");
            }
            // A field id is required because the final filter compares it.
            if (string.IsNullOrEmpty(keys.FieldId))
            {
                throw new ArgumentNullException("fieldId", "Unable to add prior year value.");
            }

            // All methods keys must match
            IEnumerable<PriorYearValue> values = FilterPriorYearList(keys, PriorYearValues, options).Cast<PriorYearValue>();

            // Filter by field id
            values =
                System.Linq.Enumerable.Where<PriorYearValue>(
                    values, curValue => Compare.IsMatch(curValue.FieldId, keys.FieldId));

            // Return the first instance
            return System.Linq.Enumerable.FirstOrDefault<PriorYearValue>(values);
        }

        /// <summary>
        /// Assert that all inputs have been specified
        /// </summary>
        public void Assert()
        {
            // SpouseSSN is not required, and the checks stop at the first missing input.
            if (String.IsNullOrEmpty(TaxPayerSSN))
            {
                throw new ArgumentNullException("Inputs.TaxPayerSSN");
            }
            if (String.IsNullOrEmpty(ClientName))
            {
                throw new ArgumentNullException("Inputs.ClientName");
            }
            if (String.IsNullOrEmpty(SessionId))
            {
                throw new ArgumentNullException("Inputs.SessionId");
            }
            if (String.IsNullOrEmpty(PTIPayloadFilename))
            {
                throw new ArgumentNullException("Inputs.PTIPayloadFilename");
            }
        }

    }
}
