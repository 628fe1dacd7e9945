/*
 * Plain holder of a client's identifying data; every field starts as an empty string rather than
 * null.
 */
namespace Intuit.Applications.PTI.Engine
{
    public class Client
    {
        public string FirstName = string.Empty;
        public string LastName = string.Empty;
        public string ClientNumber = string.Empty;
        public string Path = string.Empty;
        public string SSN = string.Empty;
        public string UniqueClientId = string.Empty;
    }
}
