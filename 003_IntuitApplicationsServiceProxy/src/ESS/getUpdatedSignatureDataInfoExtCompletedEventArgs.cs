namespace Intuit.Applications.ServiceProxy.ESS {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getUpdatedSignatureDataInfoExtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getUpdatedSignatureDataInfoExtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public signatureDataInfoVO[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((signatureDataInfoVO[])(this.results[0]));
            }
        }
    }
}
