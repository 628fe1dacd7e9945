/*
 * A command with one parameterless Execute call and no result.
 */
namespace Intuit.Applications.PTI.Command {
    interface ILaunchCommand {
        void Execute();
    }
}
