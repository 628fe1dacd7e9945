/*
 * COM view of a job list, read through getJob by index from zero to JobCount minus one.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [Guid("20A8C085-E1EF-40a3-B18B-E107D650FB89")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMJobListProxy
    {
        // get the job at the index position
        ICOMJobProxy getJob(int index);
        int JobCount {
            get;
        }
    }
}
