/*
 * Holds the state passed back and forth in one folder password prompt.
 */
namespace Intuit.Applications.PTI.Engine
{
    public class ClientPasswordPromptEventArgs
    {
        public bool Canceled;
        public string Password = string.Empty;
        public bool Invalid;
    }
}
