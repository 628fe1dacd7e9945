/*
 * Turns a document-processing job returned by the service into a plain object: ids, processing
 * type, parsed status, error code, try count, submit time, a configuration map, and lists of input
 * and result documents. CopyFrom(desJobVO) replaces null strings with empty strings, unset numbers
 * with 0 and an unset time with the default DateTime, so readers never see null scalar values.
 * CopyFrom(IJobProxy) copies another job and builds new DocumentProxy objects rather than sharing
 * the source's. Both overloads clear the map and both lists first, so each call fully replaces
 * earlier content. CopyTo(desJobVO) writes every value back, the time in UTC.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy.DES;

namespace Intuit.Applications.ServiceProxy
{
   internal class JobProxy : IJobProxy
   {
      /// <summary>
      /// These three collections are created once and only ever cleared and refilled, so references
      /// handed out by the properties stay valid across CopyFrom calls.
      /// </summary>
      private IDictionary<string, string> _ExtraInfo = new Dictionary<string, string>();
      private IList<IDocumentProxy> _InputDocuments = new List<IDocumentProxy>();
      private IList<IDocumentProxy> _ResultDocuments = new List<IDocumentProxy>();

      /// <summary>
      /// Enum.Parse matches member names case-sensitively and also accepts numeric strings. A null
      /// status, or a name with no matching member, throws, and the catch turns any such failure
      /// into DESJobStatus.NONE.
      /// </summary>
      private DESJobStatus DESStatusToStatusEnum(string status)
      {
         try
         {
            return (DESJobStatus)Enum.Parse(typeof(DESJobStatus), status);
         }
         catch
         {
            return DESJobStatus.NONE;
         }
      }

      public string JobId { get; set; }

      public string ClientId { get; set; }

      public string EngagementId { get; set; }

      public string ProcessingType { get; set; }

      public DESJobStatus Status { get; set; }

      public DateTime SubmittedTime { get; set; }

      public int ErrorCode { get; set; }

      public int TryCount { get; set; }

      public IDictionary<string, string> ExtraInfo { get { return _ExtraInfo; } }

      public IList<IDocumentProxy> InputDocuments { get { return _InputDocuments; } }

      public IList<IDocumentProxy> ResultDocuments { get { return _ResultDocuments; } }

      public void CopyTo(desJobVO jobVO)
      {
         jobVO.entityId = this.JobId;
         jobVO.client = new desClientVO();
         jobVO.client.acsClientId = this.ClientId;
         jobVO.acsEngagementId = this.EngagementId;
         jobVO.processingType = this.ProcessingType;
         // NONE is no status of the service: a new job goes without one.
         jobVO.jobStatus = this.Status != DESJobStatus.NONE ? this.Status.ToString() : null;
         jobVO.errorCode = this.ErrorCode;
         jobVO.errorCodeSpecified = true;
         jobVO.tryCount = this.TryCount;
         jobVO.tryCountSpecified = true;
         jobVO.desSubmittedTimeSpecified = this.SubmittedTime != new DateTime();
         jobVO.desSubmittedTime = this.SubmittedTime.ToUniversalTime();
         List<desJobExtraInfoVO> extraInfo = new List<desJobExtraInfoVO>();
         foreach (KeyValuePair<string, string> entry in this.ExtraInfo)
         {
            desJobExtraInfoVO extraInfoVO = new desJobExtraInfoVO();
            extraInfoVO.configName = entry.Key;
            extraInfoVO.configValue = entry.Value;
            extraInfo.Add(extraInfoVO);
         }
         jobVO.jobExtraInformation = extraInfo.ToArray();
         List<desInputDocVO> inputDocs = new List<desInputDocVO>();
         foreach (IDocumentProxy inputDocument in this.InputDocuments)
         {
            desInputDocVO inputDocumentVO = new desInputDocVO();
            inputDocumentVO.entityId = inputDocument.DocumentId;
            inputDocumentVO.name = inputDocument.FileName;
            inputDocumentVO.docSize = inputDocument.Size;
            inputDocumentVO.mimeType = inputDocument.MimeType;
            inputDocs.Add(inputDocumentVO);
         }
         jobVO.inputDocs = inputDocs.ToArray();
         List<desResultDocVO> resultDocs = new List<desResultDocVO>();
         foreach (IDocumentProxy resultDocument in this.ResultDocuments)
         {
            desResultDocVO resultDocumentVO = new desResultDocVO();
            resultDocumentVO.entityId = resultDocument.DocumentId;
            resultDocumentVO.name = resultDocument.FileName;
            resultDocumentVO.docSize = resultDocument.Size;
            resultDocumentVO.mimeType = resultDocument.MimeType;
            resultDocs.Add(resultDocumentVO);
         }
         jobVO.resultDocs = resultDocs.ToArray();
      }

      public void CopyFrom(desJobVO jobVO)
      {
         this.JobId = jobVO.entityId != null ? jobVO.entityId : string.Empty;
         // A job with no client object gets an empty ClientId rather than a null reference
         // failure.
         this.ClientId = jobVO.client != null ? jobVO.client.acsClientId : string.Empty;
         this.EngagementId = jobVO.acsEngagementId != null ? jobVO.acsEngagementId : string.Empty;
         this.ProcessingType = jobVO.processingType != null ? jobVO.processingType : string.Empty;
         this.Status = this.DESStatusToStatusEnum(jobVO.jobStatus);
         this.ErrorCode = jobVO.errorCodeSpecified ? jobVO.errorCode : 0;
         this.TryCount = jobVO.tryCountSpecified ? jobVO.tryCount : 0;
         // The service time is converted to local time; when desSubmittedTimeSpecified is false
         // the value is default(DateTime), the same as DateTime.MinValue.
         this.SubmittedTime = jobVO.desSubmittedTimeSpecified ? jobVO.desSubmittedTime.ToLocalTime() : new DateTime();
         this.ExtraInfo.Clear();
         if (jobVO.jobExtraInformation != null)
         {
            string sConfigName = null;
            foreach (desJobExtraInfoVO extraInfo in jobVO.jobExtraInformation)
            {
               sConfigName = extraInfo.configName;
               // When a configName repeats, the first value is kept and later ones are ignored; a
               // null configName would make ContainsKey throw ArgumentNullException.
               if (!this.ExtraInfo.ContainsKey(sConfigName))
               {
                  this.ExtraInfo.Add(sConfigName, extraInfo.configValue);
               }
            }
         }
         this.InputDocuments.Clear();
         if (jobVO.inputDocs != null)
         {
            IDocumentProxy inputDocument;
            foreach (desInputDocVO inputDocumentVO in jobVO.inputDocs)
            {
               inputDocument = new DocumentProxy();
               inputDocument.DocumentId = inputDocumentVO.entityId != null ? inputDocumentVO.entityId : string.Empty;
               inputDocument.FileName = inputDocumentVO.name != null ? inputDocumentVO.name : string.Empty;
               inputDocument.Size = inputDocumentVO.docSize;
               inputDocument.MimeType = inputDocumentVO.mimeType != null ? inputDocumentVO.mimeType : string.Empty;
               this.InputDocuments.Add(inputDocument);
            }
         }
         this.ResultDocuments.Clear();
         if (jobVO.resultDocs != null)
         {
            IDocumentProxy resultDocument;
            foreach (desResultDocVO resultDocumentVO in jobVO.resultDocs)
            {
               resultDocument = new DocumentProxy();
               resultDocument.DocumentId = resultDocumentVO.entityId != null ? resultDocumentVO.entityId : string.Empty;
               resultDocument.FileName = resultDocumentVO.name != null ? resultDocumentVO.name : string.Empty;
               // Input sizes above are assigned directly, while result sizes go through
               // Convert.ToInt32, which throws OverflowException for a value outside the int
               // range.
               resultDocument.Size = System.Convert.ToInt32(resultDocumentVO.docSize);
               resultDocument.MimeType = resultDocumentVO.mimeType != null ? resultDocumentVO.mimeType : string.Empty;
               this.ResultDocuments.Add(resultDocument);
            }
         }
      }

      public void CopyFrom(IJobProxy jobProxy)
      {
         this.JobId = jobProxy.JobId;
         this.ClientId = jobProxy.ClientId;
         this.EngagementId = jobProxy.EngagementId;
         this.ProcessingType = jobProxy.ProcessingType;
         this.Status =jobProxy.Status;
         this.ErrorCode = jobProxy.ErrorCode;
         this.TryCount = jobProxy.TryCount;
         this.SubmittedTime = jobProxy.SubmittedTime;
         this.ExtraInfo.Clear();
         string sValue = null;
         // Each entry is copied into this job's own dictionary, so later edits to either job's
         // ExtraInfo do not affect the other.
         foreach (string sName in jobProxy.ExtraInfo.Keys)
         {
            if (jobProxy.ExtraInfo.TryGetValue(sName, out sValue))
            {
               this.ExtraInfo.Add(sName, sValue);
            }
         }
         this.InputDocuments.Clear();
         IDocumentProxy inputDocument;
         // New DocumentProxy objects are built field by field, so the two jobs hold separate
         // document instances.
         foreach (IDocumentProxy inputDocumentVO in jobProxy.InputDocuments)
         {
            inputDocument = new DocumentProxy();
            inputDocument.DocumentId = inputDocumentVO.DocumentId;
            inputDocument.FileName = inputDocumentVO.FileName;
            inputDocument.Size = inputDocumentVO.Size;
            inputDocument.MimeType = inputDocumentVO.MimeType;
            this.InputDocuments.Add(inputDocument);
         }
         this.ResultDocuments.Clear();
         IDocumentProxy resultDocument;
         foreach (IDocumentProxy resultDocumentVO in jobProxy.ResultDocuments)
         {
            resultDocument = new DocumentProxy();
            resultDocument.DocumentId = resultDocumentVO.DocumentId;
            resultDocument.FileName = resultDocumentVO.FileName;
            resultDocument.Size = resultDocumentVO.Size;
            resultDocument.MimeType = resultDocumentVO.MimeType;
            this.ResultDocuments.Add(resultDocument);
         }
      }
   }
}
