/*
 * Notification that a ServiceDescription was deleted. It adds no fields, only fixing the kind to
 * ArgsType.DeleteObject, and ParentObject stays null.
 */
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Object is deleted notification
    /// </summary>
    public class ObjectDeletedArgs : NotificationBaseArgs
    {
        internal ObjectDeletedArgs(ServiceDescription deletedObject, int newVersion, int oldVersion, string userAccountName)
            : base(deletedObject, newVersion, oldVersion, ArgsType.DeleteObject, userAccountName)
        {
        }
    }
}
