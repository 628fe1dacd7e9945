/*
 * Defines the internal contract of the account service that the proxies call, together with the
 * session-context callback and the payment-failure and session-state enums that go with it. A
 * session context DTO is produced by CreateFirmSessionWithCustomerAccountNumberAndZIP, and
 * RenewSession returns a new one. Every other operation takes that context as its first argument,
 * so a context must be obtained before any other call.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;
using System.IO;

namespace Intuit.Applications.ServiceProxy.ACS
{
    #region ACS enumerations

    /// <summary>
    /// The callback takes no arguments and returns the session context, so whoever holds the
    /// delegate can fetch the current context on demand.
    /// </summary>
    public delegate acsSessionContextDTO ACSGetSessionContextEventHandler();

    // ENUM :ACSPaymentFailureReason
    // This enumeration denotes the reason why a payment has been failed.
    public enum ACSPaymentFailureReason
    {
        Unknown,
        InvalidData,
        PaymentNotAuthorized,
        AVSZipCode,
        AVSIssuer,
        CVVSecurityCode
    }

    /// <summary>
    /// Internal to this assembly. Declaration order gives Absent 0, Expiring 1, Expired 2, Usable
    /// 3, so a default-initialized value reads as Absent.
    /// </summary>
    internal enum SessionState
    {
        Absent,
        Expiring,
        Expired,
        Usable
    }

    #endregion

    #region ACS service interface

    internal interface IACSService
    {
        /// <summary>
        /// Takes the app id and password with the customer id and ZIP, plus the scheme, scheme seed
        /// and scheme token, and returns the session context that later calls pass in.
        /// </summary>
        acsSessionContextDTO CreateFirmSessionWithCustomerAccountNumberAndZIP
            (string appdId,
            string appPassword,
            string customerId,
            string zipCode,
            string scheme,
            string schemeSeed,
            string schemeToken);

        /// <summary>
        /// ValidateSession returns nothing, and RenewSession returns a replacement context. Both
        /// take the app password again alongside the context.
        /// </summary>
        void ValidateSession(acsSessionContextDTO sessionContext,
            string appPassword);

        acsSessionContextDTO RenewSession
            (acsSessionContextDTO sessionContext,
            string appPassword);

        acsEntitlementDTO GetEntitlementByOfferingCode
            (acsSessionContextDTO sessionContext,
            string offeringCode);

        acsEntitlementDTO GetEntitlementByEntitlementId
            (acsSessionContextDTO sessionContext,
            string entitlementId);

        acsClientDTO GetClientBySSN(
            acsSessionContextDTO sessionContext,
            string SSN);

        acsDocumentDTO GetDocumentByDocumentId(
            acsSessionContextDTO sessionContext,
            string documentId);

        acsClientDTO AddUpdateClient(
            acsSessionContextDTO sessionContext,
            acsClientDTO client);

        void DeleteClient(
            acsSessionContextDTO sessionContext,
            string clientId);

        acsDocumentDTO AddUpdateDocument(
            acsSessionContextDTO sessionContext,
            acsDocumentDTO document,
            string clientId,
            string engagementId);

        /// <summary>
        /// Returns a plain string rather than a document DTO, while AddUpdateDocument takes a DTO
        /// together with a client id and an engagement id.
        /// </summary>
        string UploadDocument(
            acsSessionContextDTO sessionContext,
            string fileName,
            string docDescription,
            string docType,
            Stream documentStream);

        /// <summary>
        /// The document content comes back as a raw Stream, not as a DTO.
        /// </summary>
        Stream DownloadDocument(
            acsSessionContextDTO sessionContext,
            string documentId);

        acsOfferingDTO[] GetOfferingsByOfferingFamily(
            acsSessionContextDTO sessionContext,
            string offeringFamily);

        acsActivityDTO[] GetActivitiesByEntitlementId(
            acsSessionContextDTO sessionContext,
            string entitlementId);

        /// <summary>
        /// The offering code is passed separately from the entitlement DTO, just as the entitlement
        /// id is passed separately in AddUpdateActivity.
        /// </summary>
        acsEntitlementDTO AddUpdateEntitlement(
            acsSessionContextDTO sessionContext,
            acsEntitlementDTO entitlement,
            String offeringCode);

        acsActivityDTO AddUpdateActivity(
            acsSessionContextDTO sessionContext,
            acsActivityDTO activity,
            String entitlementId);

        acsOfferingDTO AddUpdateOffering(
            acsSessionContextDTO sessionContext,
            acsOfferingDTO offering);

        void DeleteActivity(
            acsSessionContextDTO sessionContext,
            string activityId);

        void DeleteEntitlement(
            acsSessionContextDTO sessionContext,
            string entitlementId);

        acsOrderDTO CreateOrder(acsSessionContextDTO sessionContext);

        acsOrderDTO QuoteOrder(
            acsSessionContextDTO sessionContext,
            acsOrderDTO order);

        acsOrderDTO ProcessOrder(
            acsSessionContextDTO sessionContext,
            acsOrderDTO order);

        /// <summary>
        /// RecordActivity ties the activity to an explicit entitlement id, whereas RecordUsage
        /// takes only the activity.
        /// </summary>
        acsActivityDTO RecordActivity(
            acsSessionContextDTO sessionContext,
            acsActivityDTO activity,
            String entitlementId);

        acsUsageInformationDTO[] GetPrepaidUsageBalances(
            acsSessionContextDTO sessionContext,
            string offeringCode);

        acsActivityDTO RecordUsage(
            acsSessionContextDTO sessionContext,
            acsActivityDTO activity);

        acsActivityDTO[] GetActivitiesByOfferingCodeAndDescription(
            acsSessionContextDTO sessionContext,
            string offeringCode,
            string description);
    }

    #endregion
}
