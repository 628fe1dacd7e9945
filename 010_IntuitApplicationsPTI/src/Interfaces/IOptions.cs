namespace Intuit.Applications.PTI.Interfaces
{
    /// <summary>
    /// Public interface for the Options.
    /// </summary>
    public interface IOptions
    {
        /// <summary>
        /// Gets or sets the option that determines whether or not to show the successfulness of import.
        /// </summary>
        string DemoOption_PleaseRemove { get; set; }
    }
}
