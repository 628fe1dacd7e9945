/*
 * Visitor callback invoked with a concrete SourceDocument rather than the interface.
 */
#region

using Intuit.Applications.TIP.Session;

#endregion

namespace Intuit.Applications.TIP.Interfaces
{
    public interface IDocumentVisitor
    {
        void Visit(SourceDocument sourceDocument);
    }
}
