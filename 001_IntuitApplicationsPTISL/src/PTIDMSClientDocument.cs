/*
 * Wraps an engine DMSClientDocument for COM callers, copying its file name and selection flag and
 * wrapping its client in a PTIDMSClient.
 */
using Intuit.Applications.PTI.Engine.DMS;

namespace Intuit.Applications.PTISL
{
    [System.Runtime.InteropServices.GuidAttribute("4EEA5AC3-C1D8-4605-B2C7-9E709D3D37C3")]
    public class PTIDMSClientDocument : IPTIDMSClientDocument
    {
        public IPTIDMSClient    DMSClient           { get; set; }
        public string           FullFileName        { get; set; }
        public bool             IsDMSFileSelected   { get; set; }
         
        public PTIDMSClientDocument(DMSClientDocument dmsClientDocument)
        {
            if (dmsClientDocument != null)
            {
                // A missing client leaves DMSClient null rather than an empty wrapper; a null
                // document leaves DMSClient and FullFileName null and IsDMSFileSelected false.
                if(dmsClientDocument.Client != null)
                {
                    this.DMSClient = new PTIDMSClient(dmsClientDocument.Client);
                }

                this.FullFileName       = dmsClientDocument.FullFileName;
                this.IsDMSFileSelected  = dmsClientDocument.IsDMSFileSelected;
            }
        }
    }
}
