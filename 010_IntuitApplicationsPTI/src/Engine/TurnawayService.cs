/*
 * Tells whether the online scan service and the Fido service take requests, with the message to
 * show the user when they turn requests away. No turn-away address is configured anywhere in the
 * program, so no service has announced a turn-away: both answer available, with no message.
 */
namespace Intuit.Applications.PTI.Engine
{
    public static class TurnawayService
    {
        public static bool IsScanServiceAvailable(out string turnAwayMessage)
        {
            turnAwayMessage = string.Empty;
            return true;
        }

        public static bool IsFidoServiceAvailable(out string turnAwayMessage)
        {
            turnAwayMessage = string.Empty;
            return true;
        }
    }
}
