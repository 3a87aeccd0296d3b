/*
 * Notification that a ServiceDescription was created. It adds no fields, only fixing the kind to
 * ArgsType.CreateObject, and ParentObject stays null, so base ToString prints the
 * ServiceDescription.
 */
using System;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Object is created notification
    /// </summary>
    public class ObjectCreatedArgs : NotificationBaseArgs
    {
        internal ObjectCreatedArgs(ServiceDescription createdObject, int newVersion, int oldVersion, string userAccountName)
            : base(createdObject, newVersion, oldVersion, ArgsType.CreateObject, userAccountName)
        {
        }
    }
}
