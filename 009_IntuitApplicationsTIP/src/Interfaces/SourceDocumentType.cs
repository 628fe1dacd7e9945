/*
 * Separates standard source documents from transactional ones.
 */
namespace Intuit.Applications.TIP.Interfaces
{
    public enum SourceDocumentType
    {
        Standard,
        Transactional
    }
}
