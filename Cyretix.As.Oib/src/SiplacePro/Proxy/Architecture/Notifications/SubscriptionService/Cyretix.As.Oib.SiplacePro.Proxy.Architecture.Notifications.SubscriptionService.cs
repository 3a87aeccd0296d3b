using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DataLayer;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService
{
    /// <summary>
    /// Association subscribers get separate delete and update delegates, so a handler cannot tell
    /// the two apart by args type.
    /// </summary>
    public delegate void SubscribedAssociationDeleteEvent(object sender, AssociationDeleteArgs args);

    public delegate void SubscribedAssociationUpdateEvent(object sender, AssociationUpdateArgs args);

    /// <summary>
    /// Moves and swaps have their own events rather than appearing as an update plus a delete.
    /// </summary>
    public delegate void SubscribedMoveUpdateEvent(object sender, MoveUpdateArgs args);

    /// <summary>
    /// Represents the method that handles the SubscribedObjectUpdateEvent when an subscription is set up to
    /// receive updates on an Object being Created or deleted.
    /// </summary>
    public delegate void SubscribedObjectUpdateEvent(object sender, ObjectUpdateArgs args);

    /// <summary>
    /// A swap involves two objects, so SwapUpdateArgs is expected to carry both.
    /// </summary>
    public delegate void SubscribedSwapUpdateEvent(object sender, SwapUpdateArgs args);

    /// <summary>
    /// Represents the method that handles the SubscribedPropertyUpdateEvent for subscriptions that are to receive events when
    /// an Object property value has changed.
    /// </summary>
    public delegate void SubscribedPropertyUpdateEvent(object sender, PropertyUpdateArgs args);

    /// <summary>
    /// Represents the method that handles the TransactionCompleteEvent when register for Transaction events.
    /// </summary>
    public delegate void TransactionCompleteEvent(object sender, List<UpdateEventArgs> args);

    /// <summary>
    /// Represents the method that handles the TransactionStartedEvent when register for Transaction events.
    /// </summary>
    public delegate void TransactionStartedEvent(object sender);

}
