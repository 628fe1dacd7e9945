using Intuit.Applications.PTI.Interfaces;

namespace Intuit.Applications.PTISL
{
    public partial class Options:IOptions, IPTIOptions
    {     
        public string DemoOption_PleaseRemove { get; set; }
    }
}
