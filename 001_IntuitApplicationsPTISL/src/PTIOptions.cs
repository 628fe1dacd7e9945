/*
 * Exposes an IOptions object to COM callers by forwarding its single property, so reads and writes
 * act directly on the wrapped object held from the constructor.
 */
using Intuit.Applications.PTI.Interfaces;

namespace Intuit.Applications.PTISL
{
    [System.Runtime.InteropServices.GuidAttribute("1485FE0B-80D2-41AA-922B-597302C9BB0D")]
    public class PTIOptions : IPTIOptions
    {
        private IOptions m_Options;

        public string DemoOption_PleaseRemove
        {
            get { return m_Options.DemoOption_PleaseRemove; }
            set { m_Options.DemoOption_PleaseRemove = value; }
        }

        public PTIOptions(IOptions options)
		{            
            m_Options = options;
        }        
    }
}
