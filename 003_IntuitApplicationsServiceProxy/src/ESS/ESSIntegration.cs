/*
 * Gives callers simple proxy objects for the e-signature service. Each call builds the service's
 * request message, invokes one shared IESSService taken from ESSServiceFactory, and wraps the
 * reply back into proxy objects. Every call first reads SessionContext, which invokes the handler
 * a caller attached to GetSessionContext and copies the session it returns. That handler must
 * therefore be attached before any call is made, or the call throws. Every request message has the
 * same layout: arg0 carries the session and arg1 carries the call's payload.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy.ESS
{
    /// <summary>
    /// Entry point for the Intuit Anywhere Entitlement Service (ESS).
    /// To use this method, callers must first register the GetSessionContextDelegate that returns the session context for this applicaiton.
    /// </summary>
    public class ESSIntegration
    {
        /// <summary>
        /// Set once in the constructor; every request in this class goes through this one service
        /// instance.
        /// </summary>
        private IESSService _Service;
        /// <summary>
        /// Backing delegate for the GetSessionContext event. If several handlers are attached,
        /// invoking it runs all of them and keeps only the last handler's return value.
        /// </summary>
        private ACSGetSessionContextEventHandler _getSessionContext;

        /// <summary>
        /// Main constructor for the ESS Integration
        /// </summary>
        public ESSIntegration()
        {
            _Service = ESSServiceFactory.Service;
        }

        /// <summary>
        /// Retrieves the session context from the delegate the consumer has registered.
        /// </summary>
        private acsSessionContextDTO SessionContext
        {
            get
            {
                // This check runs before any request is built, so no service call is made without
                // a session handler. A missing handler is reported as ArgumentNullException rather
                // than InvalidOperationException.
                if (_getSessionContext == null)
                    throw new ArgumentNullException("GetSessionContext", "Error getting the ESS session context.  The event handler is invalid or missing.");

                // The handler runs again on every call, so each request uses whatever session the
                // handler returns at that moment.
                ACS.acsSessionContextDTO session = _getSessionContext();

                if (session == null)
                    throw new ArgumentNullException("GetSessionContext", "Error getting the ACS session context.  ACS Integration returned an invalid or missing session object.");

                // Each field is copied into a new DTO, so requests never hold the handler's own
                // object. The Specified flags are copied along with their values, so optional
                // fields the handler left unset stay unset in the request.
                acsSessionContextDTO acsSession = new acsSessionContextDTO();
                
                acsSession.ACSAppId = session.ACSAppId;
                acsSession.ACSFirmId = session.ACSFirmId;
                acsSession.ACSSessionId = session.ACSSessionId;
                acsSession.ACSTicket = session.ACSTicket;
                acsSession.ACSUserId = session.ACSUserId;
                acsSession.IAMAuthId = session.IAMAuthId;
                acsSession.IAMRealmId = session.IAMRealmId;
                acsSession.IAMTicket = session.IAMTicket;
                acsSession.IAMTicketLastValidated = session.IAMTicketLastValidated;
                acsSession.IAMTicketLastValidatedSpecified = session.IAMTicketLastValidatedSpecified;
                acsSession.issued = session.issued;
                acsSession.issuedSpecified = session.issuedSpecified;
                
                return acsSession;
            }
        }
        /// <summary>
        /// Declares an event to use to hookup to the method that returns session context information.
        /// </summary>
        public event ACSGetSessionContextEventHandler GetSessionContext
        {
            // Attaching and detaching only combine into the private delegate. Detaching a handler
            // that was never attached leaves the delegate unchanged.
            add
            {
                _getSessionContext += value;
            }
            remove
            {
                _getSessionContext -= value;
            }
        }

        /// <summary>
        /// The public entry point accepts the interface but expects a SignatureRequestInfoProxy.
        /// Only that concrete type is converted by the private overload, through its CopyTo.
        /// </summary>
        public ISignatureRequestProxy ExecuteSignatureRequest(ISignatureRequestInfoProxy sigRequestInfoProxy)
        {
            if (sigRequestInfoProxy == null)
                throw new ArgumentNullException("sigRequestInfoProxy");

            // Because the argument's static type after the cast is the concrete class, overload
            // resolution picks the private method instead of calling this one again.
            return ExecuteSignatureRequest(sigRequestInfoProxy as SignatureRequestInfoProxy);
        }

        /// <summary>
        /// Executes a signature request against the Intuit E-File Service (ESS).  The request is used to gather
        /// signature data from the consumer to allow soft signing the requested return.  Callers, typically the notification service, 
        /// need to update the status of the notification request to show the notification request is in progress. 
        /// </summary>
        /// <param name="sigRequestInfoProxy">The data required to make a signature request.</param>
        /// <returns>An signature request containing the request information and the result of the signature execution.</returns>
        private ISignatureRequestProxy ExecuteSignatureRequest(SignatureRequestInfoProxy sigRequestInfoProxy)
        {
            // The session is read before the payload is converted, so a missing handler fails
            // before any conversion work is done.
            acsSessionContextDTO session = SessionContext;

            // first convert the request value object
            signatureRequestInfoVO sigRequestInfoVO = new signatureRequestInfoVO();
            sigRequestInfoProxy.CopyTo(sigRequestInfoVO);

            executeSignatureRequest request = new executeSignatureRequest();
            request.arg0 = session;
            request.arg1 = sigRequestInfoVO;
            // The call is synchronous, and exceptions from the service propagate to the caller
            // unchanged.
            executeSignatureRequestResponse response = _Service.ExecuteSignatureRequest(request);

            // convert the result to a proxy result which is simpler for callers to use.
            SignatureRequestProxy sigRequestProxy = new SignatureRequestProxy();
            // The @ prefix lets the generated field named return be used as an identifier. The
            // reply is converted into a new SignatureRequestProxy for the caller.
            sigRequestProxy.CopyFrom(response.@return);


            return sigRequestProxy;
        }

        /// <summary>
        /// Cancels a currently queued signature request.  If there is no request pending 
        /// in Intuit E-File Service (ESS) for the given request ID this method will 
        /// complete succesfully on the assumption that the signature request is not 
        /// found due to an earlier successful cancel operation.
        /// </summary>
        /// <param name="taxReturnGuid">GUID of the return's signature request to cancel.</param>
        public void CancelSignatureRequest(string taxReturnGuid)
        {
            // An empty GUID is rejected along with null, and both cases are reported as
            // ArgumentNullException.
            if (string.IsNullOrEmpty(taxReturnGuid))
                throw new ArgumentNullException("taxReturnGuid");

            acsSessionContextDTO session = SessionContext;

            cancelSignatureRequest request = new cancelSignatureRequest();
            request.arg0 = session;
            request.arg1 = taxReturnGuid;
            // The service reply is not read. A cancel that finds no pending request is treated as
            // success, as the summary describes.
            _Service.CancelSignatureRequest(request);
        }

        /// <summary>
        /// Cancels a currently queued signature request.  If there is no request pending
        /// in E-File Service(ESS) for the given request ID this method will
        /// complete succesfully on the assumption that the signature request is not
        /// found due to an earlier successful cancel operation.
        /// </summary>
        /// <param name="cancelSigRequestInfoProxy">The cancel signature request containing the GUID of the return's signature request to cancel.</param>
        public void CancelSignatureRequestExt(ICancelSignatureRequestInfoProxy cancelSigRequestInfoProxy)
        {
            if (cancelSigRequestInfoProxy == null)
                throw new ArgumentNullException("cancelSigRequestInfoProxy");

            // The session is read only after the argument check, so a null argument is reported
            // before the handler runs.
            acsSessionContextDTO session = SessionContext;

            cancelSignatureRequestExt request = new cancelSignatureRequestExt();
            request.arg0 = session;
            var cancelSignatureRequestVO = new cancelSignatureRequestVO();
            (cancelSigRequestInfoProxy as CancelSignatureRequestInfoProxy).CopyTo(cancelSignatureRequestVO);
            request.arg1 = cancelSignatureRequestVO;
            _Service.CancelSignatureRequestExt(request);
        }

        /// <summary>
        /// Returns a list of updated signature data information.  For example this method will give you 
        /// the prepare status of the returns, the captured signature ID (if any), etc.  This method will 
        /// return all active data plus the cached data for 48 hours.
        /// </summary>
        /// <param name="forceAll">If true, ignore date filters and return all available data.  If false 
        /// return data since the last time this method was called for the account.</param>
        /// <returns>The updated signature data response which contains a list of sig data response objects.</returns>
        public IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo(bool forceAll)
        {
            // This overload has no arguments to check, but it still needs the session handler.
            acsSessionContextDTO session = SessionContext;

            // now set all the request arguments
            getUpdatedSignatureDataInfo request = new getUpdatedSignatureDataInfo();
            request.arg0 = session;
            request.arg1 = forceAll;
            // Setting the Specified flag makes forceAll go out for both true and false, instead of
            // being treated as not set.
            request.arg1Specified = true;

            // get the available sig data from the service
            signatureDataInfoVO[] sigDataList = _Service.GetUpdatedSignatureDataInfo(request);

            // now convert the response to the correct data structure which is simpler to use for proxy callers
            IUpdatedSignatureDataResponseProxy response = new UpdatedSignatureDataResponseProxy();
            // Each returned item becomes its own SignatureDataInfoProxy, and items are added in
            // the order the service returned them.
            foreach (signatureDataInfoVO responseItem in sigDataList)
            {
                SignatureDataInfoProxy sigDataResponse = new SignatureDataInfoProxy();
                sigDataResponse.CopyFrom(responseItem);

                response.SignatureDataInfo.Add(sigDataResponse);
            }

            return response;
        }

        /// <summary>
        /// Returns a list of updated signature data information.  For example this method will give you
        /// the prepare status of the returns, the captured signature ID (if any), etc.  This method will
        /// return all active data plus the cached data for 48 hours.
        /// </summary>
        /// <param name="forceAll">If true, ignore date filters and return all available data.  If false
        /// return data since the last time this method was called for the account.</param>
        /// <returns>The updated signature data response which contains a list of sig data response objects.</returns>
        public IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo(bool forceAll, int taxYear)
        {
            // Unlike the overload above, this one wraps forceAll and the tax year in one value
            // object and calls the Ext service operation.
            acsSessionContextDTO session = SessionContext;

            // now set all the request arguments
            updatedSigDataRequestVO updatedSigDataRequestVO = new updatedSigDataRequestVO();
            updatedSigDataRequestVO.forceAll = forceAll;

            // Both Specified flags are set, so forceAll and taxYear are always sent, even when
            // false or zero.
            updatedSigDataRequestVO.forceAllSpecified = true;
            // The year is passed through as given, with no range check here.
            updatedSigDataRequestVO.taxYear = taxYear;

            updatedSigDataRequestVO.taxYearSpecified = true;

            getUpdatedSignatureDataInfoExt request = new getUpdatedSignatureDataInfoExt();
            request.arg0 = session;
            request.arg1 = updatedSigDataRequestVO;


            // get the available sig data from the service
            signatureDataInfoVO[] sigDataList = _Service.GetUpdatedSignatureDataInfoExt(request);

            // now convert the response to the correct data structure which is simpler to use for proxy callers
            IUpdatedSignatureDataResponseProxy response = new UpdatedSignatureDataResponseProxy();
            // The reply is converted exactly as in the overload without a tax year.
            foreach (signatureDataInfoVO responseItem in sigDataList)
            {
                SignatureDataInfoProxy sigDataResponse = new SignatureDataInfoProxy();
                sigDataResponse.CopyFrom(responseItem);

                response.SignatureDataInfo.Add(sigDataResponse);
            }

            return response;
        }

        /// <summary>
        /// Returns the updated signature data information for the return specified by the given sign request GUID.  
        /// For example this method will give you the prepare status of the returns, the captured signature ID 
        /// (if any), etc.  This method will return any active data plus the cached data for 48 hours.  If no data 
        /// is found or if the transaction ID is invalid, this method returns an empty signature data response 
        /// (for example, it will not return a null value).
        /// </summary>
        /// <param name="taxReturnGuid"> IUID of the return to get sig data for. This is the signing request GUID used 
        /// to make the original signature request.</param>
        /// <returns>The updated signature data response which contains a list of sig data response objects.</returns>
        public ISignatureDataInfoProxy GetSignatureDataInfo(string taxReturnGuid)
        {
            // Null and empty GUIDs are both rejected before the session handler is called.
            if (string.IsNullOrEmpty(taxReturnGuid))
                throw new ArgumentNullException("taxReturnGuid");

            acsSessionContextDTO session = SessionContext;

            // first set all the request members
            getSignatureDataInfo request = new getSignatureDataInfo();
            request.arg0 = session;
            request.arg1 = taxReturnGuid;

            // make the service call to get the updated sig data
            getSignatureDataInfoResponse response = _Service.GetSignatureDataInfo(request);

            // now just convert the response object so the caller can call the simpler Proxy object
            SignatureDataInfoProxy sigDataInfo = new SignatureDataInfoProxy();
            // The single reply item is converted into a new proxy, which is returned to the
            // caller.
            sigDataInfo.CopyFrom(response.@return);

            return sigDataInfo;
        }

        /// <summary>
        /// Mark signatures in the provided list of signatureIds as having been downloaded by the 
        /// calling product.  The products will be expected to update the status of the return 
        /// after downloading the signature(s) if there is a need to do so.
        /// </summary>
        /// <param name="sigIds">The list of signature IDs for which you want to update the meta data.</param>
        public void MarkSignaturesDownloaded(List<string> sigIds)
        {
            // A null list is rejected, but an empty list is allowed and sent as an empty array.
            if (sigIds == null)
                throw new ArgumentNullException("sigIds");

            acsSessionContextDTO session = SessionContext;

            signaturesDownloadedVO signaturesDownloadedVO = new signaturesDownloadedVO();
            // ToArray takes a snapshot, so changing the caller's list after this line does not
            // change the request.
            signaturesDownloadedVO.signatureIds = sigIds.ToArray();

            // call the method 
            markSignaturesDownloaded request = new markSignaturesDownloaded();
            request.arg0 = session;
            request.arg1 = signaturesDownloadedVO;
            // No result is returned. Any failure surfaces only as an exception from the service
            // call.
            _Service.MarkSignaturesDownloaded(request);
        }
    }
}
