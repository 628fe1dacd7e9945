/*
 * Callback signatures. One returns the 0-based index of the chosen name from a list of duplicate
 * client names. One receives a ClientPasswordPromptEventArgs object. Two internal ones take no
 * arguments and return a bool or a Windows Forms DialogResult.
 */
namespace Intuit.Applications.PTI.Engine {
    using System.Windows.Forms;
    using System.Collections.Generic;

    /// <summary>
    /// Delegate for invoking the resolution of 
    /// </summary>
    /// <remarks><see cref="ResolveClientDuplicate"/>
    /// This delegate is passed to the <see cref="Client.Open()"/>. If there are mulitple clients marked as duplicate, then this delegate will
    /// be called with a list of all those client names, to resolve which client, if any will be opened. The implementors are required to 
    /// answer which client to open. Even if a new client name is specified, since the clientName list composition is controlled by this Provider,
    /// the provider can sort of know the which client was opened because a new client was created.
    /// </remarks>
    /// <param name="clientNames">List of client names marked as duplicate in the Lacerte Tax API</param>
    /// <returns>A 0-based index of the client in the list that needs to be oepned</returns>
    public delegate int ResolveClientDuplicateDelegate(List<string> clientNames);

    /// <summary>
    /// Delegate for prompting the user for a client password.
    /// </summary>
    /// <param name="args">Information for the delegate including client first name and last name, and default password which should be presented
    /// to the user prompting if desired.</param>
    public delegate void ClientPasswordPromptDelegate(ClientPasswordPromptEventArgs args);

    internal delegate bool GainLossDelegate();
    /// <summary>
    /// Returns a DialogResult, so the outcome of a dialog shown by the invoked method reaches
    /// whoever calls the delegate.
    /// </summary>
    internal delegate DialogResult DialogMethodInvoker();
}
