/*
 * The operating-system calls the engine and the service layer make: whether the machine has a
 * network connection, and the network (UNC) form of a path. Both are done in managed code: the
 * connection from the network interfaces the system reports as up, the path returned as given
 * because a path here never goes through a mapped drive letter.
 */
using System.Net.NetworkInformation;

namespace Intuit.Applications.PTI.Util
{
    public static class WinApi
    {
        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        public static string GetUNCPath(string path)
        {
            return path;
        }
    }
}
