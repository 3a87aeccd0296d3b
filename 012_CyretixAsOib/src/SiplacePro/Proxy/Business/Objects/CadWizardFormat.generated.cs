/*
 * Acts as the client-side proxy for a server object of type CadWizardFormat: every read or write
 * goes through a channel looked up from the session manager and addressed by this object's
 * OID_Long. Properties marked Model(true) keep a local field, so their getters never contact the
 * server, and their setters push the value to the server, hand the previous value to
 * RollbackManager and only then update the field. Properties marked Model(false) keep no local
 * copy, so every get and set is a server round trip. Every server call sits in the same retry loop
 * bounded by SessionInstance.MaxNumberOfRetryAttempts, and every write is wrapped in a
 * TransactionScope that is committed after the loop. Create and delete notifications for
 * sub-objects are offered to the two illegal-character members first and only then to custom
 * hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
#region

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Compression;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net.Sockets;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Messaging;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.CustomTypes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventArgs;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Instances;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.ServerPropertiesHandler;
using IStartable = Cyretix.As.Oib.Common.Proxy.ServerPropertiesHandler.IStartable;
using IAssembly = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.IAssembly;
using IComponent = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.IComponent;
using ICunit = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ICunit;
using IDevice = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.IDevice;
using ILine = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ILine;
using IModule = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.IModule;
using IVirtualParent = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.IVirtualParent;
using Session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager;
 
#endregion

#region Class CadWizardFormat

public sealed partial class CadWizardFormat
    : ServerObjectBase, IProxy, IUndo, IDeserializationCallback
{

    #region Protected methods

    /// <summary>
    /// Get channel, used to call WCF server object methods.
    /// </summary>
    /// <returns>Channel for server object.</returns>
    private ICadWizardFormat GetChannel()
    {
        // Nothing is cached in this class: each call asks the session manager again, passing the
        // contract name and this proxy's SessionInstance, so all accessors below use whatever
        // channel it hands back at that moment.
        return Session.GetChannel<ICadWizardFormat>("ICadWizardFormat", SessionInstance);
    }

    /// <summary>
    /// Explicit IProxy implementation, so callers holding only the interface can get the raw
    /// ICadWizardFormat channel typed as object.
    /// </summary>
    object IProxy.GetProxy()
    {
        // Uses the same lookup as the property accessors, so the returned channel is the one they
        // would use at that moment.
        return GetChannel();
    }

    #endregion

    #region Custom Event Handling

    /// <summary>
    /// Process a create subObject notification.
    /// </summary>
    /// <param name="notificationCreate">The create subObject notification.</param>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
        // The notification carries its association as an int; the cast lets the switch pick the
        // member that owns the new sub-object. An int with no matching enum member still casts
        // without error and falls through to the default branch.
        switch (( AssociationId )notificationCreate.AID_Int)
        {
            case AssociationId.CadWizardFormat_m_spIllegalChars:
                // The IllegalChars member receives the whole notification and handles the new
                // sub-object itself.
                _fieldIllegalChars.ProcessCreateNotification(notificationCreate);
                break;
            case AssociationId.CadWizardFormat_m_spSystemIllegalChars:
                // Same routing for the SystemIllegalChars association; the two members are told
                // apart only by their association ids.
                _fieldSystemIllegalChars.ProcessCreateNotification(notificationCreate);
                break;
            // Any association not listed above goes to OnCustomProcessCreateNotification, so
            // handling for further associations does not need this switch.
            default:
                { OnCustomProcessCreateNotification(notificationCreate); break; }
        }
    }

    /// <summary>
    /// Processes a delete notification for a sub-object.
    /// </summary>
    /// <param name="nDeleteSubObjectOid">Oid of the deleted sub-object.</param>
    /// <returns>True if the notification was processed.</returns>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
        // A delete notification carries only the sub-object's oid, not its association, so each
        // member is asked in turn whether the oid belonged to it. The first that returns true ends
        // the search: if IllegalChars claims the oid, SystemIllegalChars and the custom hook are
        // never asked.
        if (_fieldIllegalChars.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }

        // Reached only when IllegalChars did not claim the oid.
        if (_fieldSystemIllegalChars.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }

        // Neither member claimed the oid, so the custom hook's return value is what the caller
        // receives as processed or not processed.
        return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    #endregion
}
#endregion

}
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
#region

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Compression;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net.Sockets;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Messaging;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.CustomTypes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventArgs;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Instances;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.ServerPropertiesHandler;
using IStartable = Cyretix.As.Oib.Common.Proxy.ServerPropertiesHandler.IStartable;
using IAssembly = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.IAssembly;
using IComponent = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.IComponent;
using ICunit = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ICunit;
using IDevice = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.IDevice;
using ILine = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ILine;
using IModule = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.IModule;
using IVirtualParent = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.IVirtualParent;
using Session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager;
 
#endregion

#region Class CadWizardFormat

public sealed partial class CadWizardFormat
{
    #region Properties

    /// <summary>
    /// Top offset X
    /// </summary>
    /// <value>Type: double</value>

    [DefaultValue(   0  )   ]
    [Model( true )]
    [Documentation("Top offset X")]
    [PropertyStereoType(PropertyType.Primitive)]
    public double TopOffsetX
    {
        // Model(true) property: the getter returns the local field and makes no server call, so it
        // shows whatever the field currently holds.
        get
        {
            return _fieldTopOffsetX;
        }
        set
        {
            // double.Equals, unlike ==, treats NaN as equal to NaN, so writing NaN over a NaN
            // field returns here without a server call. 0.0 and -0.0 also compare equal, so
            // switching between them is skipped as well.
            if (_fieldTopOffsetX.Equals(value))
            {
                return;
            }

            // The scope spans the whole retry loop. Commit runs only if the loop is left without
            // an exception; a rethrown exception disposes the scope without committing.
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                // The counter is local to this write and changes only through the ref arguments
                // passed to ReliableChannelHelper; the loop body never increments it directly.
                int nRetryAttemptCounter = 0;
                // If MaxNumberOfRetryAttempts is 0 or less, the body never runs: no server call is
                // made, the field keeps its old value, and the scope is still committed.
                while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session has marked the service as not alive and is not
                        // initializing, no call is attempted on this pass. The helper checks
                        // liveness instead and may move the counter, and continue then re-tests
                        // the loop limit.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                            continue;
                        }

                        // The server is written first. If this call throws, the rollback record
                        // and the field below are left untouched, so the local value never runs
                        // ahead of what the server accepted.
                        GetChannel().set_TopOffsetX_Long(OID_Long, value);
                        // The old field value is handed over before it is overwritten, tagged with
                        // the property id and this object. Swapping this line with the next would
                        // pass the new value instead of the old one.
                        RollbackManager.Set(_fieldTopOffsetX, PropertyId.CadWizardFormat_TopOffsetX, this);
                        _fieldTopOffsetX = value;
                        // A successful round trip marks the service alive again, so later
                        // accessors skip the liveness check.
                        SessionInstance.IsServiceAlive = true;
                        // This break is the only exit with the write applied; the other way out of
                        // the loop is the counter reaching the limit.
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        // Communication failures do not escape here. The helper receives the
                        // counter by ref and so decides whether another pass is made; if the limit
                        // is reached, the loop simply ends.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        // Socket-level failures get the same retry handling as WCF communication
                        // errors.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                    }
                    catch( Exception ex  )
                    {
                        // Logging by default.
                        Logger.DoLog("CadWizardFormat:double TopOffsetX: Got exception!",  Logger.LogLevel.Error, ex);
                        // Any other exception is logged and rethrown with its original stack;
                        // leaving the using block this way skips Commit.
                        throw;
                    }
                }
                // Reached both after break and after the attempts run out. In the second case the
                // field still holds the old value, which is the only sign here that the write did
                // not happen.
                tc.Commit();
            }

        }
    }
    /// <summary>
    /// Top offfset Y
    /// </summary>
    /// <value>Type: double</value>

    [DefaultValue(   0  )   ]
    [Model( true )]
    [Documentation("Top offfset Y")]
    [PropertyStereoType(PropertyType.Primitive)]
    public double TopOffsetY
    {
        // Like TopOffsetX, this read is served from the local field with no round trip.
        get
        {
            return _fieldTopOffsetY;
        }
        set
        {
            // Same early return as TopOffsetX, including NaN over NaN counting as no change, so an
            // unchanged value never opens a transaction.
            if (_fieldTopOffsetY.Equals(value))
            {
                return;
            }

            // One scope per effective write; it is disposed uncommitted only if an exception other
            // than the two retried kinds leaves the loop.
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nRetryAttemptCounter = 0;
                // A limit of 0 skips the server call and leaves the field unchanged, but still
                // commits.
                while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A dead service that is not initializing triggers a liveness check
                        // instead of a call on this pass.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                            continue;
                        }

                        // Server first, then the rollback record, then the field; a throw here
                        // leaves both later steps undone.
                        GetChannel().set_TopOffsetY_Long(OID_Long, value);
                        // The value passed is still the old one, because the field is assigned
                        // only on the next line.
                        RollbackManager.Set(_fieldTopOffsetY, PropertyId.CadWizardFormat_TopOffsetY, this);
                        _fieldTopOffsetY = value;
                        SessionInstance.IsServiceAlive = true;
                        // Success ends the loop; after this the field, the rollback record and the
                        // server agree.
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        // Retry handling is left to the helper through the ref counter.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        // Socket errors are retried the same way.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                    }
                    catch( Exception ex  )
                    {
                        // Logging by default.
                        Logger.DoLog("CadWizardFormat:double TopOffsetY: Got exception!",  Logger.LogLevel.Error, ex);
                        // Rethrowing here means the scope below is never committed.
                        throw;
                    }
                }
                // Committed whether the write went through or the attempts ran out.
                tc.Commit();
            }

        }
    }
    /// <summary>
    /// Use recursion to match components.
    /// </summary>
    /// <value>Type: bool</value>

    [DefaultValue(   false  )   ]
    [Model( true )]
    [Documentation("Use recursion to match components.")]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool MatchComponentsRecursively
    {
        get
        {
            // Cached like the offsets; reading it never contacts the server.
            return _fieldMatchComponentsRecursively;
        }
        set
        {
            // For bool, Equals is plain value equality. With the field false, setting false
            // returns here, while setting true costs one transaction with at least one server
            // call.
            if (_fieldMatchComponentsRecursively.Equals(value))
            {
                return;
            }

            // The transaction and retry loop are entered only when the flag actually changes.
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nRetryAttemptCounter = 0;
                while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // No call is attempted while the service is marked dead outside
                        // initialization.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                            continue;
                        }

                        // The server must accept the new flag before anything local changes.
                        GetChannel().set_MatchComponentsRecursively_Long(OID_Long, value);
                        // Records the flag as it was before this write.
                        RollbackManager.Set(_fieldMatchComponentsRecursively, PropertyId.CadWizardFormat_MatchComponentsRecursively, this);
                        _fieldMatchComponentsRecursively = value;
                        // Only a successful call marks the service alive again.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        // Communication errors are handed to the helper, which may allow another
                        // pass.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                    }
                    catch( Exception ex  )
                    {
                        // Logging by default.
                        Logger.DoLog("CadWizardFormat:bool MatchComponentsRecursively: Got exception!",  Logger.LogLevel.Error, ex);
                        // Unexpected exceptions are logged, then propagate without Commit.
                        throw;
                    }
                }
                // Also reached when the attempts run out, with the field unchanged.
                tc.Commit();
            }

        }
    }
    /// <summary>
    /// Use recursion to match component shapes.
    /// </summary>
    /// <value>Type: bool</value>

    [DefaultValue(   false  )   ]
    [Model( true )]
    [Documentation("Use recursion to match component shapes.")]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool MatchComponentShapesRecursively
    {
        get
        {
            // Cached flag read from the local field without a server call.
            return _fieldMatchComponentShapesRecursively;
        }
        set
        {
            // Writing the current flag again is a no-op with no server traffic.
            if (_fieldMatchComponentShapesRecursively.Equals(value))
            {
                return;
            }

            // Same transaction and retry pattern as the other cached properties.
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nRetryAttemptCounter = 0;
                while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                            continue;
                        }

                        // Server call first, so a failure leaves the field and the rollback record
                        // untouched.
                        GetChannel().set_MatchComponentShapesRecursively_Long(OID_Long, value);
                        // Hands over the old flag with its property id before the field is
                        // overwritten.
                        RollbackManager.Set(_fieldMatchComponentShapesRecursively, PropertyId.CadWizardFormat_MatchComponentShapesRecursively, this);
                        _fieldMatchComponentShapesRecursively = value;
                        SessionInstance.IsServiceAlive = true;
                        // Exit on success; the other exit is the counter reaching the limit.
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        // The helper decides through the ref counter whether to retry.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                    }
                    catch( Exception ex  )
                    {
                        // Logging by default.
                        Logger.DoLog("CadWizardFormat:bool MatchComponentShapesRecursively: Got exception!",  Logger.LogLevel.Error, ex);
                        // Rethrown after logging, so the scope below is disposed uncommitted.
                        throw;
                    }
                }
                // Commit happens on both normal exits from the loop.
                tc.Commit();
            }

        }
    }
    /// <value>Type: bool</value>

    [Model( false )]
    public bool TabDelimiter
    {
        // Model(false): there is no local field, so every read is a server round trip inside the
        // same retry loop.
        get
        {
            // Stays false unless a call succeeds. If the attempts run out without an exception,
            // false is returned as though the server had sent it.
            bool tmpValue = default(bool);
            int nRetryAttemptCounter = 0;
            while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // A read also waits on the liveness check when the service is marked dead
                    // outside initialization.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                        continue;
                    }

                    // Assigned only on success, and the break right after ends the loop.
                    tmpValue = GetChannel().get_TabDelimiter_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException cex)
                {
                    // Communication errors are retried through the helper, not thrown to the
                    // caller here.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                }
                catch (SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                }
                catch( Exception ex  )
                {
                    // Logging by default.
                    Logger.DoLog("CadWizardFormat:bool TabDelimiter: Got exception!",  Logger.LogLevel.Error, ex);
                    // Only exceptions other than communication and socket errors reach the caller.
                    throw;
                }
            }
            // Either the server's value or the false default when no attempt succeeded.
            return tmpValue;
        }
        set
        {

            // No equality check and no rollback record for this property: every assignment, even
            // of the current value, opens a scope and calls the server.
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nRetryAttemptCounter = 0;
                while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                            continue;
                        }

                        // Nothing is stored locally afterwards; the next read fetches the value
                        // from the server again.
                        GetChannel().set_TabDelimiter_Long(OID_Long, value);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        // The same ref-counter retry handling as the reads.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                    }
                    catch( Exception ex  )
                    {
                        // Logging by default.
                        Logger.DoLog("CadWizardFormat:bool TabDelimiter: Got exception!",  Logger.LogLevel.Error, ex);
                        // Rethrowing skips the commit below.
                        throw;
                    }
                }
                // Committed after success or after the attempts run out.
                tc.Commit();
            }

        }
    }
    /// <value>Type: bool</value>

    [Model( false )]
    public bool SpaceDelimiter
    {
        get
        {
            // Same default as TabDelimiter: false comes back if no attempt succeeds.
            bool tmpValue = default(bool);
            int nRetryAttemptCounter = 0;
            while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                        continue;
                    }

                    // Fetched fresh from the server on every read; nothing is cached.
                    tmpValue = GetChannel().get_SpaceDelimiter_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                }
                catch (SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                }
                catch( Exception ex  )
                {
                    // Logging by default.
                    Logger.DoLog("CadWizardFormat:bool SpaceDelimiter: Got exception!",  Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            // Returns the fetched value or the default.
            return tmpValue;
        }
        set
        {

            // Like TabDelimiter, every write reaches the server, with no skip for unchanged values
            // and no rollback record.
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nRetryAttemptCounter = 0;
                while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                            continue;
                        }

                        // Only the server holds this flag after the call.
                        GetChannel().set_SpaceDelimiter_Long(OID_Long, value);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                    }
                    catch( Exception ex  )
                    {
                        // Logging by default.
                        Logger.DoLog("CadWizardFormat:bool SpaceDelimiter: Got exception!",  Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Committed on both loop exits.
                tc.Commit();
            }

        }
    }
    /// <value>Type: bool</value>

    [Model( false )]
    public bool SemiColonDelimiter
    {
        get
        {
            // False is returned when the attempts are exhausted without an exception.
            bool tmpValue = default(bool);
            int nRetryAttemptCounter = 0;
            while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                        continue;
                    }

                    // The only place this value is obtained; there is no local copy to fall back
                    // on.
                    tmpValue = GetChannel().get_SemiColonDelimiter_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                }
                catch (SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                }
                catch( Exception ex  )
                {
                    // Logging by default.
                    Logger.DoLog("CadWizardFormat:bool SemiColonDelimiter: Got exception!",  Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            // Caller receives the server value, or false if no attempt succeeded.
            return tmpValue;
        }
        set
        {

            // Every write opens its own scope, even for an unchanged value.
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nRetryAttemptCounter = 0;
                while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                            continue;
                        }

                        // The server call is the entire effect of this setter besides marking the
                        // service alive.
                        GetChannel().set_SemiColonDelimiter_Long(OID_Long, value);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                    }
                    catch( Exception ex  )
                    {
                        // Logging by default.
                        Logger.DoLog("CadWizardFormat:bool SemiColonDelimiter: Got exception!",  Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit follows either exit of the loop.
                tc.Commit();
            }

        }
    }
    /// <value>Type: bool</value>

    [Model( false )]
    public bool CommaDelimiter
    {
        get
        {
            // False is the result when the loop ends without a successful call.
            bool tmpValue = default(bool);
            int nRetryAttemptCounter = 0;
            while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                        continue;
                    }

                    // Read from the server each time; two reads in a row make two round trips.
                    tmpValue = GetChannel().get_CommaDelimiter_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                }
                catch (SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                }
                catch( Exception ex  )
                {
                    // Logging by default.
                    Logger.DoLog("CadWizardFormat:bool CommaDelimiter: Got exception!",  Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            // Returns the server value or the default.
            return tmpValue;
        }
        set
        {

            // No equality short-cut: setting the current value still costs a transaction and a
            // server call.
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nRetryAttemptCounter = 0;
                while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                            continue;
                        }

                        // Nothing local changes; a later read asks the server again.
                        GetChannel().set_CommaDelimiter_Long(OID_Long, value);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                    }
                    catch( Exception ex  )
                    {
                        // Logging by default.
                        Logger.DoLog("CadWizardFormat:bool CommaDelimiter: Got exception!",  Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Committed after success or exhausted attempts.
                tc.Commit();
            }

        }
    }
    /// <value>Type: string</value>

    [Model( false )]
    public string FieldDelimiterExt
    {
        // Read-only: this proxy offers no setter for this value.
        get
        {
            // default(string) is null, so if the attempts run out without an exception the getter
            // returns null, not an empty string.
            string tmpValue = default(string);
            int nRetryAttemptCounter = 0;
            while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                        continue;
                    }

                    // Fetched on each read through the same retry loop as the other uncached
                    // properties.
                    tmpValue = GetChannel().get_FieldDelimiterExt_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                }
                catch (SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                }
                catch( Exception ex  )
                {
                    // Logging by default.
                    Logger.DoLog("CadWizardFormat:string FieldDelimiterExt: Got exception!",  Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            // Either the server's string or null.
            return tmpValue;
        }
    }
    /// <value>Type: string</value>

    [Model( false )]
    public string OtherDelimiter
    {
        get
        {
            // null is returned when the attempts run out without an exception.
            string tmpValue = default(string);
            int nRetryAttemptCounter = 0;
            while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                        continue;
                    }

                    // Read from the server every time; there is no local field behind this
                    // property.
                    tmpValue = GetChannel().get_OtherDelimiter_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                }
                catch (SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                }
                catch( Exception ex  )
                {
                    // Logging by default.
                    Logger.DoLog("CadWizardFormat:string OtherDelimiter: Got exception!",  Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            // Returns the server string or null.
            return tmpValue;
        }
        set
        {

            // Writable, unlike FieldDelimiterExt; no equality check is made, so every assignment
            // reaches the server.
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nRetryAttemptCounter = 0;
                while (nRetryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttemptCounter);
                            continue;
                        }

                        // The value, null included, is forwarded unchanged to the server call.
                        GetChannel().set_OtherDelimiter_Long(OID_Long, value);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCounter, sex, SessionInstance);
                    }
                    catch( Exception ex  )
                    {
                        // Logging by default.
                        Logger.DoLog("CadWizardFormat:string OtherDelimiter: Got exception!",  Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Committed both after success and after the attempts run out.
                tc.Commit();
            }

        }
    }
    #endregion
}
#endregion

}
