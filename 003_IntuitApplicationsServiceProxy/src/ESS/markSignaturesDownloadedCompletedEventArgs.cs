namespace Intuit.Applications.ServiceProxy.ESS {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class markSignaturesDownloadedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal markSignaturesDownloadedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public markSignaturesDownloadedResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((markSignaturesDownloadedResponse)(this.results[0]));
            }
        }
    }
}
