/*
 * COM view of one job: its ids, processing type, submit time, error code and try count, and a
 * DESJobStatus that may combine several flags. Extra info is looked up by key, and result
 * documents are read by index below getResultDocumentCount.
 */
using System;
using System.Runtime.InteropServices;
    
namespace Intuit.Applications.ServiceProxy
{
    [Guid("B21D2049-1A21-46bb-A46F-407816917FBD")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMJobProxy
    {
         string JobId {get; set;}
         string ClientId {get; set;}
         string EngagementId {get; set;}
         string ProcessingType {get; set;}     //DOWNLOAD | PREPARE | UPLOAD
         DateTime SubmittedTime {get; set;}
         DESJobStatus Status {get; set;}
         int ErrorCode {get; set;}
         int TryCount {get; set;}
         string getExtraInfo(string key);
         int getResultDocumentCount { get; }
         ICOMDocumentProxy getResultDocument(int index);
    }
}
