/*
 * Exposes a Station as a client-side proxy over a remote service channel. Each remote property
 * read, property write, query and offset call goes through GetChannel with this object's OID_Long.
 * That call runs inside a lock on LockObject and a retry loop. The loop reads the session's
 * IsServiceAlive and IsInitializing flags and hands failures to ReliableChannelHelper. Writes are
 * wrapped in a TransactionScope on the session and committed after the loop. Cached fields are
 * refreshed by server notifications, which go to the Comments and ExternalLinks collections or to
 * versioned per-property fields. FindObject and FindObjectDeep wrap the inherited lookups with
 * logging.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation
    {


#region Model Properties

/// <summary>
/// Not persisted and backed by no cached field, so every read is a remote round trip. When
/// SessionInstance is null the getter returns 0 without contacting the server. It also returns 0
/// when the retry loop runs out of attempts before any call succeeds.
/// </summary>
[Model(isPersisted: false)]
public int NumericalSoftwareVersion
{
    get
    {
        var result = default(System.Int32);
        int nRetryCount = 0;
        if (null != this.SessionInstance)
        {
            // Holding LockObject for the whole loop means any other code locking the same object
            // waits until every retry of this read has finished.
            lock (LockObject)
            {
                // The loop body never raises nRetryCount itself. The loop ends on break, on a
                // rethrown exception, or when the helpers, which take the counter by reference,
                // bring it up to MaxNumberOfRetryAttempts.
                while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the session is flagged dead and is not initializing, the remote call
                        // is skipped and ForceCheckAlive is invoked instead. Continue then
                        // re-tests the loop bound. While the session is initializing, the call is
                        // attempted even when IsServiceAlive is false.
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                            continue;
                        }
                        // Result is only assigned here. If this line is never reached
                        // successfully, the default 0 from above is returned.
                        result = (System.Int32)GetChannel().get_NumericalSoftwareVersion_Long(this.OID_Long);
                        // A successful call marks the session alive again. Later calls through the
                        // same session then skip the ForceCheckAlive branch.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException Exc)
                    {
                        // Communication failures are not rethrown. They are passed to the helper
                        // with the counter, and the loop tries again.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException Exc2)
                    {
                        // Socket failures take the same retry path as communication failures.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc2, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        // Any other exception is logged and rethrown unchanged, leaving both the
                        // loop and the lock.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station:int NumericalSoftwareVersion: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }
        return result;
    }
}

/// <summary>
/// The getter returns only the local field. The setter pushes a change to the server inside a
/// transaction and records the old value for rollback. ProcessUpdateNotification also overwrites
/// the same field when the server reports a change.
/// </summary>
[global::System.ComponentModel.DefaultValue(false)]
[Model(canWrite: true)]
[Documentation("Activates the Setup Center MES Services without verification for this station. Is always true in case the option [Component Barcode / Setup Center] is activated.")]
[PropertyStereoType(PropertyType.Primitive)]
public bool SetupCenterServicesWithoutVerification
{
     get { return this._fieldSetupCenterServicesWithoutVerification; }
     set 
     {
        // Assigning the value already held makes no remote call, opens no transaction and adds no
        // rollback entry.
        if (this._fieldSetupCenterServicesWithoutVerification.Equals(value))
        {
            return;
        }

        // Opened before the lock, so the remote set and the rollback record happen inside one
        // transaction on the session.
        using (var scope = new TransactionScope(this.SessionInstance))
        {
            int nRetryCount = 0;
	        lock (LockObject)
	        {
		        while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
		        {
			        try
			        {
				        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
				        {
					        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
					        continue;
				        }
				        // The remote set happens first. If it throws, neither the rollback manager
				        // nor the local field has been touched yet.
				        GetChannel().set_SetupCenterServicesWithoutVerification_Long(this.OID_Long, value);
				        // The old value must be recorded before the field is overwritten.
				        // Reversing these two lines would make rollback restore the new value
				        // instead of the previous one.
				        this.RollbackManager.Set(this._fieldSetupCenterServicesWithoutVerification, PropertyId.Station_SetupCenterServicesWithoutVerification, this);
				        this._fieldSetupCenterServicesWithoutVerification = value;
				        this.SessionInstance.IsServiceAlive = true;
				        break;
			        }
			        catch (CommunicationException Exc)
			        {
				        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc, this.SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException Exc2)
			        {
				        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc2, this.SessionInstance);
			        }
			        catch (Exception exc)
			        {
				        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station:bool SetupCenterServicesWithoutVerification: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				        throw;
			        }
		        }
	        }
            
            // Reached once the loop ends, whether by break or by the retry count reaching the
            // limit. A rethrown exception skips this line, and the scope is disposed without
            // Commit.
            scope.Commit();
        }
     }
}


#endregion


#region Methods

/// <summary>
/// Asks the server whether this station is configured for a given topology configuration and
/// restriction element. It returns the server's boolean, or false if no attempt succeeded.
/// </summary>
public bool ConfiguredFor(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration stc, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre)
{
    try
    {
        // Both enums travel over the channel as their int values.
        int _stc = (int)stc;
        int _sre = (int)sre;
        var _result = default(bool);
        int nRetryCount = 0;
        // SessionInstance is not null-checked here, unlike the NumericalSoftwareVersion getter. A
        // null session raises NullReferenceException, which the outer catch logs and rethrows.
        lock (LockObject)
        {
            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                // The inner catches handle only communication and socket errors. Everything else
                // escapes to the outer catch of the method.
                try
                {
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                        continue;
                    }
                    _result = GetChannel().ConfiguredFor_Int_Long(this.OID_Long, _stc, _sre);
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException Exc)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException Exc2)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc2, this.SessionInstance);
                }
            }
        }
        // Still false, the default, when the retry loop exhausted its attempts without a
        // successful call.
        return _result;
    }
    catch (Exception exc)
    {
        // Logs any exception from the method body, including those escaping the loop, under the
        // name ConfiguredFor_Int, then rethrows it.
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.ConfiguredFor_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
    }
}
/// <summary>
/// Single-restriction form of the configured-type query, served by GetConfiguredType_Int_Long. The
/// server answers with an int that is converted to ConfigureType.
/// </summary>
public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConfigureType GetConfiguredType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration stc, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre)
{
    try
    {
        int _stc = (int)stc;
        int _sre = (int)sre;
        var _result = default(int);
        int nRetryCount = 0;
        lock (LockObject)
        {
            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                        continue;
                    }
                    _result = GetChannel().GetConfiguredType_Int_Long(this.OID_Long, _stc, _sre);
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException Exc)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException Exc2)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc2, this.SessionInstance);
                }
            }
        }
        // The int is cast to ConfigureType without Enum.IsDefined. A server value with no named
        // member passes through as an unnamed enum value. If no attempt succeeded, the result is
        // (ConfigureType)0.
        return (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConfigureType)_result;
    }
    catch (Exception exc)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.GetConfiguredType_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
    }
}
/// <summary>
/// Two-restriction overload. It sends both restriction elements to GetConfiguredType2_Int_Long and
/// otherwise follows the same lock, retry and cast steps as the single-restriction form.
/// </summary>
public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConfigureType GetConfiguredType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration stc, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre1, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre2)
{
    try
    {
        int _stc = (int)stc;
        int _sre1 = (int)sre1;
        int _sre2 = (int)sre2;
        var _result = default(int);
        int nRetryCount = 0;
        lock (LockObject)
        {
            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                        continue;
                    }
                    _result = GetChannel().GetConfiguredType2_Int_Long(this.OID_Long, _stc, _sre1, _sre2);
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException Exc)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException Exc2)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc2, this.SessionInstance);
                }
            }
        }
        return (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConfigureType)_result;
    }
    catch (Exception exc)
    {
        // The logged name, GetConfiguredType2_Int, tells this overload apart from the
        // single-restriction one in the log.
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.GetConfiguredType2_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
    }
}
/// <summary>
/// Asks whether the default topology supports a restriction element with a given configure type.
/// Both enums are sent as ints, and false is returned if no attempt succeeded.
/// </summary>
public bool DefaultTopologySupports(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConfigureType configureType)
{
    try
    {
        int _sre = (int)sre;
        int _configureType = (int)configureType;
        var _result = default(bool);
        int nRetryCount = 0;
        lock (LockObject)
        {
            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                        continue;
                    }
                    _result = GetChannel().DefaultTopologySupports_Int_Long(this.OID_Long, _sre, _configureType);
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException Exc)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException Exc2)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc2, this.SessionInstance);
                }
            }
        }
        return _result;
    }
    catch (Exception exc)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.DefaultTopologySupports_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
    }
}
/// <summary>
/// Two-restriction form of DefaultTopologySupports, sent to DefaultTopologySupports2_Int_Long.
/// Retry, logging and default result behave as in the single-restriction form.
/// </summary>
public bool DefaultTopologySupports(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre1, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre2, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConfigureType configureType)
{
    try
    {
        int _sre1 = (int)sre1;
        int _sre2 = (int)sre2;
        int _configureType = (int)configureType;
        var _result = default(bool);
        int nRetryCount = 0;
        lock (LockObject)
        {
            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                        continue;
                    }
                    _result = GetChannel().DefaultTopologySupports2_Int_Long(this.OID_Long, _sre1, _sre2, _configureType);
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException Exc)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException Exc2)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc2, this.SessionInstance);
                }
            }
        }
        return _result;
    }
    catch (Exception exc)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.DefaultTopologySupports2_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
    }
}
/// <summary>
/// Reads the station's X, Y and Z offsets from the server in one remote call rather than three
/// property reads.
/// </summary>
public void GetOffset(out System.Double pdX, out System.Double pdY, out System.Double pdZ)
{
    try
    {
        System.Double _pdX = default(System.Double);
        System.Double _pdY = default(System.Double);
        System.Double _pdZ = default(System.Double);
        // The out parameters start at zero. They only receive the server's values after the loop,
        // so a caller never sees half-written results.
        pdX = default(System.Double);
        pdY = default(System.Double);
        pdZ = default(System.Double);
        int nRetryCount = 0;
        lock (LockObject)
        {
            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                        continue;
                    }
                    // The channel writes into the local copies. A failed attempt that is retried
                    // cannot leave partial values in the caller's variables.
                    GetChannel().GetOffset_Long(this.OID_Long, out _pdX, out _pdY, out _pdZ);
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException Exc)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException Exc2)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc2, this.SessionInstance);
                }
            }
        }
        // If the retries ran out, the locals still hold 0, and the caller receives (0, 0, 0) with
        // no exception.
        pdX = (System.Double)_pdX;
        pdY = (System.Double)_pdY;
        pdZ = (System.Double)_pdZ;
    }
    catch (Exception exc)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.GetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
    }
}
/// <summary>
/// Writes all three offsets in one remote call inside a transaction. The local OffsetX, OffsetY and
/// OffsetZ fields are not changed here; they are only refreshed by update notifications.
/// </summary>
public void SetOffset(System.Double dX, System.Double dY, System.Double dZ)
{
    try
    {
        System.Double _dX = (System.Double)dX;
        System.Double _dY = (System.Double)dY;
        System.Double _dZ = (System.Double)dZ;
        // The scope is opened outside the lock, matching the property setter. The whole retry loop
        // therefore runs inside one transaction.
        using (var transactionScope = new TransactionScope(this.SessionInstance))
        {
        int nRetryCount = 0;
        lock (LockObject)
        {
            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                        continue;
                    }
                    GetChannel().SetOffset_Long(this.OID_Long, _dX, _dY, _dZ);
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException Exc)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException Exc2)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, Exc2, this.SessionInstance);
                }
            }
        }
            // Committed once the loop ends, whether by break or by reaching the retry limit. A
            // rethrown exception skips the commit.
            transactionScope.Commit();
        }
        // Runs after the transaction scope is disposed and the lock is released, with the caller's
        // original values. It is skipped when an exception is thrown.
        OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
    }
    catch (Exception exc)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.SetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
    }
}
/// <summary>
/// Resolves the IStation service contract from SessionManager for this object's session under the
/// name "IStation". Each retry iteration calls it again rather than reusing one channel reference.
/// </summary>
private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStation GetChannel()
{
    return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStation>("IStation", this.SessionInstance);
}
/// <summary>
/// Explicit IProxy implementation that hands out the same channel used by the remote calls above.
/// </summary>
Object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() { return GetChannel(); }

#endregion


#region Notification handling 

/// <summary>
/// Routes a server create notification by its association id. The two known associations feed the
/// Comments and ExternalLinks collections. Any other id goes to OnCustomProcessCreateNotification.
/// </summary>
internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
{
    switch (notificationCreate.AID_Int)
    {
        case (int)AssociationId.Station_m_spComments:
            this._fieldComments.ProcessCreateNotification(notificationCreate);
            break;
        case (int)AssociationId.Station_m_spExternalLinks:
            this._fieldExternalLinks.ProcessCreateNotification(notificationCreate);
            break;
        default:
            OnCustomProcessCreateNotification(notificationCreate);
            break;
    }
}

/// <summary>
/// Offers the deleted sub-object's OID to Comments, then to ExternalLinks, then to the custom hook,
/// and stops at the first that reports it handled the OID. The return value tells the caller
/// whether this station owned it.
/// </summary>
internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
{
    if (this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
    if (this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

    return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
}

/// <summary>
/// Applies each packet of an update notification in order, matching the packet's property id to a
/// cached field. The packet version travels with every value passed to the update helpers.
/// </summary>
internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
{
    foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
    {
        int _nVersion = packet.Version;
        // The packet carries the property id as an int, which is cast to PropertyId to choose the
        // case.
        switch ((PropertyId)packet.PropertyId_Int)
        {
            case PropertyId.Station_CanScanComponentBarcodes:
                // NewValue is unboxed with a direct cast. A boxed value of another type throws
                // InvalidCastException, and the packets after it in this notification are not
                // applied.
                SetVersionAndUpdate<System.Boolean>(PropertyId.Station_CanScanComponentBarcodes, _nVersion, ref this._fieldCanScanComponentBarcodes, (System.Boolean)packet.NewValue);
                break;
            case PropertyId.Station_HasPCBBarcodeReadingSystem:
                SetVersionAndUpdate<System.Boolean>(PropertyId.Station_HasPCBBarcodeReadingSystem, _nVersion, ref this._fieldHasPCBBarcodeReadingSystem, (System.Boolean)packet.NewValue);
                break;
            case PropertyId.Station_OffsetX:
                SetVersionAndUpdate<System.Double>(PropertyId.Station_OffsetX, _nVersion, ref this._fieldOffsetX, (System.Double)packet.NewValue);
                break;
            case PropertyId.Station_OffsetY:
                SetVersionAndUpdate<System.Double>(PropertyId.Station_OffsetY, _nVersion, ref this._fieldOffsetY, (System.Double)packet.NewValue);
                break;
            case PropertyId.Station_OffsetZ:
                SetVersionAndUpdate<System.Double>(PropertyId.Station_OffsetZ, _nVersion, ref this._fieldOffsetZ, (System.Double)packet.NewValue);
                break;
            case PropertyId.Station_SkipPCB:
                // Enum-typed fields such as SkipPCB are unboxed straight to their enum type from
                // the packet value.
                SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SkipBoardWithUnknownBarcode>(PropertyId.Station_SkipPCB, _nVersion, ref this._fieldSkipPCB, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SkipBoardWithUnknownBarcode)packet.NewValue);
                break;
            case PropertyId.Station_IPAddress:
                SetVersionAndUpdate<System.Int32>(PropertyId.Station_IPAddress, _nVersion, ref this._fieldIPAddress, (System.Int32)packet.NewValue);
                break;
            case PropertyId.Station_FixedConveyorRailDefaultDistanceOffset:
                SetVersionAndUpdate<System.Double>(PropertyId.Station_FixedConveyorRailDefaultDistanceOffset, _nVersion, ref this._fieldFixedConveyorRailDefaultDistanceOffset, (System.Double)packet.NewValue);
                break;
            case PropertyId.Station_Allow407TraceSOKO:
                SetVersionAndUpdate<System.Boolean>(PropertyId.Station_Allow407TraceSOKO, _nVersion, ref this._fieldAllow407TraceSOKO, (System.Boolean)packet.NewValue);
                break;
            case PropertyId.Station_MaxNumberOfPlacementsPerGantry:
                SetVersionAndUpdate<System.Int32>(PropertyId.Station_MaxNumberOfPlacementsPerGantry, _nVersion, ref this._fieldMaxNumberOfPlacementsPerGantry, (System.Int32)packet.NewValue);
                break;
            case PropertyId.Station_TraceabilitySystem:
                SetVersionAndUpdate<System.Boolean>(PropertyId.Station_TraceabilitySystem, _nVersion, ref this._fieldTraceabilitySystem, (System.Boolean)packet.NewValue);
                break;
            case PropertyId.Station_HardwareConfiguration:
                // Reference properties pass the current id field and the new Int64 id from the
                // packet, not an object. SetVersionAndUpdateReference receives the reference field
                // by ref.
                SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration>(PropertyId.Station_HardwareConfiguration, _nVersion, ref this._fieldHardwareConfiguration, this._fieldHardwareConfigurationId, (System.Int64)packet.NewValue);
                break;
            case PropertyId.Station_EnableAlternativeComponents:
                SetVersionAndUpdate<System.Boolean>(PropertyId.Station_EnableAlternativeComponents, _nVersion, ref this._fieldEnableAlternativeComponents, (System.Boolean)packet.NewValue);
                break;
            case PropertyId.Station_OddShapedComponentOption:
                SetVersionAndUpdate<System.Boolean>(PropertyId.Station_OddShapedComponentOption, _nVersion, ref this._fieldOddShapedComponentOption, (System.Boolean)packet.NewValue);
                break;
            case PropertyId.Station_SoftwareVersion:
                SetVersionAndUpdate<System.String>(PropertyId.Station_SoftwareVersion, _nVersion, ref this._fieldSoftwareVersion, (System.String)packet.NewValue);
                break;
            case PropertyId.Station_DefaultStationTopologyConfiguration:
                SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration>(PropertyId.Station_DefaultStationTopologyConfiguration, _nVersion, ref this._fieldDefaultStationTopologyConfiguration, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration)packet.NewValue);
                break;
            case PropertyId.Station_IPName:
                SetVersionAndUpdate<System.String>(PropertyId.Station_IPName, _nVersion, ref this._fieldIPName, (System.String)packet.NewValue);
                break;
            case PropertyId.Station_WhisperDownTheLine:
                SetVersionAndUpdate<System.Boolean>(PropertyId.Station_WhisperDownTheLine, _nVersion, ref this._fieldWhisperDownTheLine, (System.Boolean)packet.NewValue);
                break;
            case PropertyId.Station_StaticVisionSystem:
                // StaticVisionSystem is a reference property handled the same way as
                // HardwareConfiguration, with its own id field.
                SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticVisionSystem>(PropertyId.Station_StaticVisionSystem, _nVersion, ref this._fieldStaticVisionSystem, this._fieldStaticVisionSystemId, (System.Int64)packet.NewValue);
                break;
            case PropertyId.Station_SetupCenterServicesWithoutVerification:
                // Keeps the field behind SetupCenterServicesWithoutVerification in step with
                // server-side changes made outside this proxy.
                SetVersionAndUpdate<System.Boolean>(PropertyId.Station_SetupCenterServicesWithoutVerification, _nVersion, ref this._fieldSetupCenterServicesWithoutVerification, (System.Boolean)packet.NewValue);
                break;
            default:
                // Property ids without a case here go to the custom hook, packet by packet.
                OnCustomProcessUpdateNotification(packet);
                break;
        }
    }
}

#endregion




        /// <summary>
        /// Kept for int callers. The OID is widened to long without loss and forwarded to the long
        /// overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return this.FindObject((long)nOid);
        }

        public override IObject FindObject(long nOid)
        {
            // Starts as null, so the finally block sees null when the lookup throws.
            IObject foundObject = null;

            // The starting message is written only when debug logging is enabled. The result
            // message in the finally block is written on every call.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})",
                                                             nOid,
                                                             this.ToString());                          
            }

            try
            {
                // The lookup itself is the inherited InternalFindObject; this override adds only
                // logging around it.
                foundObject = this.InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Runs on every exit, including after an exception, where foundObject is still
                // null and the "did not find" message is written before the exception continues.
                if (foundObject != null)
                {
                    // Placeholders: {0} is the OID, {1} is the found type's short name and {2} is
                    // this station's ToString(). For OID 42 and a found type named Comment, the
                    // message reads "<station>.FindObject(42) found object type: Comment".
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}",
                                                                 nOid,
                                                                 foundObject.GetType().Name,
                                                                 this.ToString());
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object",
                                                                 nOid,
                                                                 this.ToString());
                }
            }
        }

        /// <summary>
        /// Obsolete int form of the deep lookup. It widens the OID and forwards to the long
        /// overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging wrapper as FindObject, but around InternalFindObjectDeep, with its own
        /// messages for the start, the found type and the miss.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})",
                                                             nOid,
                                                             this.ToString());
            }            

            try
            {
                foundObject = this.InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // As in FindObject, an exception from the deep lookup leaves foundObject null, so
                // the miss message is logged before the exception propagates.
                if (foundObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",
                                                                 nOid,
                                                                 foundObject.GetType().Name,
                                                                 this.ToString());
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object",
                                                                 nOid,
                                                                 this.ToString());
                }
            }
        }
    }
}
