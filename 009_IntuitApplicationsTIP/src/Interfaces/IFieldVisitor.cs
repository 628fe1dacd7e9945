/*
 * Visitor callback that receives the concrete Field type, not IField.
 */
#region

using Intuit.Applications.TIP.Session;

#endregion

namespace Intuit.Applications.TIP.Interfaces
{
    public interface IFieldVisitor
    {
        void Visit(Field field);
    }
}
