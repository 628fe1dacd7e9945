using Intuit.Applications.PTI.Interfaces;

namespace Intuit.Applications.PTISL
{
    public partial class Options:IOptions, IPTIOptions
    {     
    }
}
