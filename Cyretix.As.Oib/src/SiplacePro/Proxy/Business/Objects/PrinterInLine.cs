/*
 * Client-side proxy for a printer-in-line record that a remote service holds. Reads of non-cached
 * values and all property writes are calls on the IPrinterInLine channel that GetChannel fetches
 * from SessionManager for SessionInstance. Each call runs inside one retry loop under LockObject:
 * it checks service liveness, hands CommunicationException and SocketException to
 * ReliableChannelHelper and loops, and rethrows anything else. Property writes and the
 * argument-taking constructors also open a TransactionScope that is committed after the loop.
 * LoadData, the notification handlers and Undo keep the cached fields current, and the Find and
 * GetChild methods walk the two sub-objects and the printer reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.ServiceModel.Configuration;
using System.ComponentModel.Design.Serialization;
using System.Resources;
using System.Net.Sockets;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBizContr = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyBizService = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyArchData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ProxyArchService = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using ProxyArchNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{ 
    // serializable
    [Serializable]
	public sealed class PrinterInLine : NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
		#region Fields

        /// <summary>
        /// Cached composite sub-object. LoadData sets or reloads it, a create notification fills it
        /// only when it is empty or has OID 0, an update notification overwrites it, and a delete
        /// notification with a matching OID sets it to null. The public getter returns this field
        /// and makes no server call.
        /// </summary>
        private ProxyBiz.TheHermesStandardWhisperingConfiguration _fieldTheHermesStandardWhisperingConfiguration;
        /// <summary>
        /// Local copy of the inverted-orientation flag. The setter changes it only after the server
        /// call succeeds. LoadData, update notifications and Undo write it directly, without
        /// contacting the service.
        /// </summary>
        private bool _fieldInvertedOrientationInLine;
        /// <summary>
        /// Holds only the referenced printer's OID. The field is readonly, so the coupler instance
        /// never changes, while SetOID changes what it points at. Its IsLoaded flag decides whether
        /// the Printer getter and the search methods can resolve _fieldPrinter on demand.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldPrinterId = new ProxyArch.Objects.Coupler();
        /// <summary>
        /// Resolved printer object, filled on demand from _fieldPrinterId and cached until LoadData
        /// resets it to null. The setter and Undo assign it together with the coupler OID, so the
        /// two stay in step.
        /// </summary>
        private ProxyBiz.Printer _fieldPrinter;
        /// <summary>
        /// Cached conveyor-system sub-object. It is kept in step by the same LoadData reuse rule
        /// and the same notification handling as the whispering configuration above.
        /// </summary>
        private ProxyBiz.PrinterConveyorSystem _fieldPrinterConveyorSystem;
		#endregion
		#region Constructors

        /// <summary>
        /// Creates a new object of type PrinterInLine (default constructor) and initializes all it's properties with default smart values.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If properties are attached to a printer, the initializer tries to guess the configuration (if not yet specified) in such a way that the object may be connected (if ConnectNonServerObject is called later). Especially, the PC Settings may be used to extract the appropriate HERMES board connections automatically.
        /// </para>
        /// </remarks>
        /// <param name="bInvertedOrientationInLine"></param>
        /// <param name="objPrinter"></param>
        /// <param name="nConveyorLaneCount"></param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterInLine(Nullable<bool> bInvertedOrientationInLine, ProxyBiz.Printer objPrinter, Nullable<int> nConveyorLaneCount)
		{
			// This overload passes no session to a base constructor, so SessionInstance is
			// whatever the base class sets up without one. Every later step reads
			// MaxNumberOfRetryAttempts, liveness and the channel from that session.
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PrinterInLine(bInvertedOrientationInLine,objPrinter==null?0:objPrinter.OID,nConveyorLaneCount)"); }
            // The scope wraps the whole retry loop. Commit is reached only when the loop exits
            // without a rethrown exception. If an error is rethrown, the using block disposes the
            // scope uncommitted.
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // The loop never increments this counter itself. ForceCheckAlive and
                // HandleCommunicationError receive it by ref, so they are the only places where it
                // can move toward the limit.
                int retries = 0;
                // LockObject serialises this create call with every other channel call and with
                // LoadData on the same object. LoadData takes the same lock again from inside,
                // which C# Monitor locks allow because they are re-entrant.
                lock (LockObject)
                {
                    // If the counter reaches MaxNumberOfRetryAttempts before a call succeeds, the
                    // loop simply ends. LoadData has not run in that case, and execution still
                    // goes on to Commit.
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is marked dead and not initializing, no create
                            // call is attempted. The liveness check runs, and continue re-tests
                            // the loop condition with whatever counter value the helper left.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                           ref retries);
                                continue;
                            }
                            
                            // A fresh data contract carries the initial values. Only non-null
                            // arguments are copied, so a null nullable leaves the contract's own
                            // default for that field in what the server receives.
                            ProxyBizContr.PrinterInLine data = new ProxyBizContr.PrinterInLine();
                        
                            if(bInvertedOrientationInLine != null)
                            {
                                data.InvertedOrientationInLine = (bool) bInvertedOrientationInLine;
                            }
                            if(objPrinter != null)
                            {
                                // The printer is sent by OID only. The proxy-side printer field is
                                // not set here; LoadData later points the coupler at whatever
                                // Printer_Long the server returns.
                                data.Printer_Long = objPrinter.OID_Long;
                            }
                            if(nConveyorLaneCount != null)
                            {
                                // The lane count goes to the server unchecked. The RangeValue(1,
                                // 2) attribute on ConveyorLaneCount is not applied in this
                                // constructor.
                                data.ConveyorLaneCount = (int) nConveyorLaneCount;
                            }
                        
                            // CreateWithInitialData returns the server's view of the new object.
                            // LoadData copies it into this proxy, which assigns the OID, registers
                            // the proxy in the object cache and builds the sub-objects.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // Flagging the service alive after a successful call lets later loops
                            // on this session skip the liveness check until something marks it
                            // dead again.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException fe)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref retries, fe, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged at error level and rethrown at once.
                            // That ends the retries, leaves the lock, and disposes the transaction
                            // scope without Commit.
                            Logger.DoLog("PrinterInLine(bool? bInvertedOrientationInLine,ProxyBiz.Printer objPrinter,int? nConveyorLaneCount): Got exception!",
                                         Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // Commit runs after the lock is released, still inside the using block.
                scope.Commit();
            }
		}

        /// <summary>
        /// Creates a new object of type PrinterInLine (default constructor) and initializes all it's properties with default smart values.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If properties are attached to a printer, the initializer tries to guess the configuration (if not yet specified) in such a way that the object may be connected (if ConnectNonServerObject is called later). Especially, the PC Settings may be used to extract the appropriate HERMES board connections automatically.
        /// </para>
        /// </remarks>
        /// <param name="bInvertedOrientationInLine"></param>
        /// <param name="objPrinter"></param>
        /// <param name="nConveyorLaneCount"></param>
        /// <param name="session"></param>
        public PrinterInLine(Nullable<bool> bInvertedOrientationInLine, ProxyBiz.Printer objPrinter, Nullable<int> nConveyorLaneCount, ProxyArch.Objects.Session session) : base(session)
		{
			// Same flow as the session-less overload, but base(session) binds SessionInstance to
			// the given session before this body runs. The retry limit, liveness flags and channel
			// therefore all come from that session.
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PrinterInLine(bInvertedOrientationInLine,objPrinter==null?0:objPrinter.OID,nConveyorLaneCount)"); }
            // The transaction is opened on the explicitly supplied session, so the create is
            // committed or abandoned within that session's transaction handling.
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // The counter starts at zero for each construction, and only the helpers change it
                // through ref.
                int retries = 0;
                lock (LockObject)
                {
                    // The retry limit is read on each pass, so a change to
                    // MaxNumberOfRetryAttempts during the loop takes effect on the next condition
                    // check.
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Both flags are read from the session passed in. While the session is
                            // initializing, the call goes ahead even if the service is not marked
                            // alive.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                           ref retries);
                                continue;
                            }
                            
                            // Only the non-null arguments below are copied into the initial data.
                            ProxyBizContr.PrinterInLine data = new ProxyBizContr.PrinterInLine();
                        
                            if(bInvertedOrientationInLine != null)
                            {
                                data.InvertedOrientationInLine = (bool) bInvertedOrientationInLine;
                            }
                            if(objPrinter != null)
                            {
                                data.Printer_Long = objPrinter.OID_Long;
                            }
                            if(nConveyorLaneCount != null)
                            {
                                data.ConveyorLaneCount = (int) nConveyorLaneCount;
                            }
                        
                            // On success, LoadData fills this proxy from the returned contract,
                            // and break leaves the loop before the catch blocks matter.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException fe)
                        {
                            // A CommunicationException is swallowed here after the helper handles
                            // it, so construction can still finish normally even when every
                            // attempt failed.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref retries, fe, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            // A SocketException is handled the same way as a communication
                            // failure.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // The log text names this overload, which tells apart failures from
                            // the session-less constructor.
                            Logger.DoLog("PrinterInLine(bool? bInvertedOrientationInLine,ProxyBiz.Printer objPrinter,int? nConveyorLaneCount, ProxyArch.Session session): Got exception!",
                                         Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // The create becomes part of the committed transaction only after a successful
                // pass through the loop.
                scope.Commit();
            }
		}
        /// <summary>
        /// Creates a new object of type PrinterInLine (default constructor) and initializes all it's properties with default smart values.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If properties are attached to a printer, the initializer tries to guess the configuration (if not yet specified) in such a way that the object may be connected (if ConnectNonServerObject is called later). Especially, the PC Settings may be used to extract the appropriate HERMES board connections automatically.
        /// </para>
        /// </remarks>
        /// <param name="bInvertedOrientationInLine"></param>
        /// <param name="nConveyorLaneCount"></param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterInLine(Nullable<bool> bInvertedOrientationInLine, Nullable<int> nConveyorLaneCount)
            : this(bInvertedOrientationInLine, default(ProxyBiz.Printer), nConveyorLaneCount)
		{
		}

        /// <summary>
        /// Creates a new object of type PrinterInLine (default constructor) and initializes all it's properties with default smart values.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If properties are attached to a printer, the initializer tries to guess the configuration (if not yet specified) in such a way that the object may be connected (if ConnectNonServerObject is called later). Especially, the PC Settings may be used to extract the appropriate HERMES board connections automatically.
        /// </para>
        /// </remarks>
        /// <param name="bInvertedOrientationInLine"></param>
        /// <param name="nConveyorLaneCount"></param>
        /// <param name="session"></param>
        public PrinterInLine(Nullable<bool> bInvertedOrientationInLine, Nullable<int> nConveyorLaneCount, ProxyArch.Objects.Session session)
            : this(bInvertedOrientationInLine, default(ProxyBiz.Printer), nConveyorLaneCount, session)
		{
		}

		#endregion
		#region Non-Public Methods (only called by deserialization-framework)

        /// <summary>
        /// Explicit interface implementation, so it runs only through IDeserializationCallback,
        /// after the serializer has rebuilt the object graph. The proxy is first rebound to the
        /// session that Session exposes for deserialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // _session is read after SetSessionInstance. If it is still null, or the object is not
            // a resource object, the static non-server cache registration is skipped.
            if (_session != null && this.IsResourceObject)
            {
              _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the session has been attached.
            SetParentsAfterDeserialization();
        }

        #endregion

        // generate default constructors
        #region Constructors

        /// <summary>
        /// Creates a new object of type PrinterInLine (default constructor) and initializes all it's properties with default smart values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterInLine()
		{
            // Unlike the argument-taking constructors, this one opens no TransactionScope. Create
            // is called directly, and its result is loaded inside the retry loop.
            if(Logger.IsDebugEnabled) { Logger.DoLog("Starting PrinterInLine()"); }
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
                            continue;
                        }
                        // Create takes no initial data, so every field comes from the server's
                        // defaults through LoadData.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        // A caught failure goes back to the loop. If the attempts run out, the
                        // object is left without loaded data and without an OID from the server.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref retries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref retries, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterInLine(): Got exception!",
                                     Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}

        /// <summary>
        /// Creates a new object of type PrinterInLine (default constructor) and initializes all it's properties with default smart values.
        /// </summary>
        /// <param name="session"></param>
        public PrinterInLine(ProxyArch.Objects.Session session) : base(session)
		{
            // Session-bound twin of the parameterless constructor. The log message is identical,
            // so only the error text at the catch tells the two apart.
            if(Logger.IsDebugEnabled) { Logger.DoLog("Starting PrinterInLine()"); }
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
                            continue;
                        }
                        // The server creates the object with its defaults. LoadData then sets the
                        // OID and the caches from the returned contract.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref retries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref retries, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-communication errors are logged with this overload's signature and
                        // rethrown.
                        Logger.DoLog("PrinterInLine(ProxyArch.Session session): Got exception!",
                                     Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}

		#endregion
		#region Data-to-Object & Object-to-Data mapping

        /// <summary>
        /// Used when the object arrives inside a parent's data. The parent is attached before
        /// LoadData, so loading and the sub-object cache registration see it. The first SetParent
        /// flag is true here, while the other internal constructors pass false.
        /// </summary>
        internal PrinterInLine(ProxyBizContr.PrinterInLine data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session): base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			// Registration happens after LoadData, so the cache entry is keyed on the OID that
			// LoadData set.
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Variant for data that arrives under a known association. _aid is stored after LoadData
        /// and before the cache registration, and OnUpdatedAssociation later sends it to the
        /// service.
        /// </summary>
        internal PrinterInLine(ProxyBizContr.PrinterInLine data, ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session): base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Create call-back notification handler
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="notificationCreate"></param>
        /// <param name="session"></param>
        internal PrinterInLine(ProxyArch.Interfaces.IObject parent, ProxyArchNotifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session): base(session,notificationCreate)
        {
		    // Built from a create notification instead of a data contract. The base constructor
		    // receives the notification, the parent is attached, and the object type is set before
		    // any update packets are applied.
		    SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PrinterInLine);
            // The embedded update is optional. Without it, the cached fields keep their defaults:
            // false, null sub-objects and an unset printer coupler.
            if(notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded becomes true without LoadData having run. For a resource object, that makes
            // any later LoadData return early.
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
     }

        /// <summary>
        /// Create unloaded notification handler
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="aid"></param>
        /// <param name="session"></param>
        internal PrinterInLine(ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
		    // No data and no notification are applied. Only the parent, the object type and the
		    // association id are set, yet IsLoaded is marked true.
		    SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PrinterInLine);
            _aid = aid;
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
     }

        /// <summary>
        /// Loads the data to the current object.
        /// </summary>
        internal override void LoadDataFromBase(ProxyArchData.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored: as yields null and nothing is loaded.
            ProxyBizContr.PrinterInLine d = data as ProxyBizContr.PrinterInLine;
            if(d != null)
            {
                LoadData(d);
            }
        }

        /// <summary>
        /// Loads the data to the current object.
        /// </summary>
        internal void LoadData(ProxyBizContr.PrinterInLine data)
        {
            // The whole load runs under LockObject. A channel call or property setter on another
            // thread therefore cannot see a half-loaded object.
            lock(LockObject)
            {
                // Resource objects load only once. After the first complete load, further calls,
                // including those from Reload, return without touching any field.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
			
			    // This log call is not guarded by IsDebugEnabled, so each load passes its message
			    // to the logger.
			    Logger.DoLog("Loading PrinterInLine with OID: {0}", data.OID_Long);
			
			    // IsLoaded stays false for the whole load and becomes true only at the end. An
			    // exception midway leaves it false.
			    IsLoaded = false;
			
                // A negative OID that is a key in MapOids is replaced by the mapped value, and the
                // replacement is written back into the data contract itself. Example: if MapOids
                // maps -3 to 870, this proxy registers as 870, and data.OID_Long becomes 870 for
                // anyone still holding the contract.
                if(data.OID_Long < 0)
                {
                    if(SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }
                // The OID is set before base.LoadData and before the two cache calls, because both
                // cache entries are keyed on OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerReference(OID_Long,this);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long,this);
    
                // The flag is overwritten unconditionally. Any local value, including one restored
                // by Undo, is replaced by the server's.
                _fieldInvertedOrientationInLine = data.InvertedOrientationInLine;
        
                // Reuse rule: an existing sub-object with the same OID and the same object type is
                // reloaded in place, so references to it held elsewhere stay valid. Otherwise
                // GetOrCreateNonserver supplies an instance bound to this parent and to the
                // whispering-configuration association.
                if(data.TheHermesStandardWhisperingConfiguration != null)
                {
                    if(_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.OID_Long == data.TheHermesStandardWhisperingConfiguration.OID_Long && (int)_fieldTheHermesStandardWhisperingConfiguration.ObjectType == data.TheHermesStandardWhisperingConfiguration.ObjectType_Int)
                    {
                        _fieldTheHermesStandardWhisperingConfiguration.LoadData(data.TheHermesStandardWhisperingConfiguration);
                    }
                    else
                    {				
                        _fieldTheHermesStandardWhisperingConfiguration = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyBizContr.TheHermesStandardWhisperingConfiguration, ProxyBiz.TheHermesStandardWhisperingConfiguration>(SessionInstance, data.TheHermesStandardWhisperingConfiguration, this, AssociationId.PrinterInLine_m_spTheHermesStandardWhisperingConfiguration, false);
                    }
                }
                else
                {
                    // A null sub-object in the data clears the cache. The old instance is dropped
                    // without a RemoveSubObject call here.
                    _fieldTheHermesStandardWhisperingConfiguration = null;
                }
        
                // The conveyor system follows the same reuse-or-create rule, keyed on its own
                // association id.
                if(data.PrinterConveyorSystem != null)
                {
                    if(_fieldPrinterConveyorSystem != null && _fieldPrinterConveyorSystem.OID_Long == data.PrinterConveyorSystem.OID_Long && (int)_fieldPrinterConveyorSystem.ObjectType == data.PrinterConveyorSystem.ObjectType_Int)
                    {
                        _fieldPrinterConveyorSystem.LoadData(data.PrinterConveyorSystem);
                    }
                    else
                    {				
                        // The association id passed here is the one that ProcessCreateNotification
                        // switches on for this slot.
                        _fieldPrinterConveyorSystem = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyBizContr.PrinterConveyorSystem, ProxyBiz.PrinterConveyorSystem>(SessionInstance, data.PrinterConveyorSystem, this, AssociationId.PrinterInLine_m_spPrinterConveyorSystem, false);
                    }
                }
                else
                {
                    _fieldPrinterConveyorSystem = null;
                }

                // Only the printer's OID is taken from the data. _fieldPrinter is cleared so that
                // the Printer getter and the search methods resolve it again from the updated
                // coupler.
                _fieldPrinterId.SetOID(data.Printer_Long, SessionInstance);
                _fieldPrinter = null;
		        // Resource objects are also entered in the static non-server cache. That is the
		        // same registration that OnDeserialization repeats after a round trip through
		        // serialization.
		        if(IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);
                }

                // OnLoadDataComplete runs with the data while IsLoaded is still false. IsLoaded
                // becomes true only after that hook returns.
                UpdateObjectType(ObjectType.PrinterInLine);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion Data-to-Object & Object-To-Data mapping
	
        #region General methods

        /// <summary>
        /// Reloads the current PrinterInLine object from the Siplace Server.
        /// </summary>
        public override void Reload()
        {
            // Reload has no TransactionScope, because it only reads.
            if(Logger.IsDebugEnabled) { Logger.DoLog("Starting PrinterInLine.Reload()"); }
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
                            continue;
                        }
                        // The server identifies the object by OID, parent id and ServerObjectId.
                        // LoadData then overwrites the caches, except for an already loaded
                        // resource object, where LoadData returns early and the fetched data is
                        // discarded.
                        ProxyBizContr.PrinterInLine data = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        // A failed reload leaves the caches as they were, and the loop may try
                        // again.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref retries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref retries, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterInLine.Reload(): Got exception!",
                                     Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
		#endregion // General Methods

		#region Public Properties

		/// <summary>
		/// Contains device specific information which is needed for the HERMES board data whispering protocol.
		/// </summary>
		[Documentation("Contains device specific information which is needed for the HERMES board data whispering protocol."), TypeConverter(typeof(ExpandableObjectConverter)), Model(true), PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
		public ProxyBiz.TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration
		{ 
			get 
			{
				// Returns the cached instance with no server call. The reference is fixed until
				// LoadData or a notification replaces it.
				return _fieldTheHermesStandardWhisperingConfiguration;
			} 
		}

		/// <summary>
		/// In case the type supports the inverted line orientation, this can be switched on here.
		/// </summary>
		[DefaultValue(false), Documentation("In case the type supports the inverted line orientation, this can be switched on here."), Model(true), PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		public bool InvertedOrientationInLine
		{ 
			get 
			{
				// Returns the cached flag. It can differ from the server until the next LoadData
				// or update notification.
				return _fieldInvertedOrientationInLine;
			}
			set 
			{
				// An unchanged value returns before any transaction, lock or server call.
				if (_fieldInvertedOrientationInLine.Equals(value)) {return;}
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                // Order is server, then rollback record, then local field. If the
                                // server call throws, neither the rollback log nor the field
                                // changes.
                                GetChannel().set_InvertedOrientationInLine_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                                // RollbackManager receives the old value under
                                // PropertyId.PrinterInLine_InvertedOrientationInLine, and
                                // IUndo.Undo restores it from that id.
                                RollbackManager.Set(_fieldInvertedOrientationInLine, PropertyId.PrinterInLine_InvertedOrientationInLine, this);
                                _fieldInvertedOrientationInLine = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:bool InvertedOrientationInLine: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // The change becomes part of the session transaction only if the server
                    // accepted it within the retry limit.
                    scope.Commit();
                }
			}
		}

		/// <summary>
		/// Defines the settings of the conveyor system.
		/// </summary>
		[Documentation("Defines the settings of the conveyor system."), TypeConverter(typeof(ExpandableObjectConverter)), Model(true), PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
		public ProxyBiz.PrinterConveyorSystem PrinterConveyorSystem
		{ 
			get 
			{
				// Cached composite with no setter. It changes only through LoadData and
				// notifications.
				return _fieldPrinterConveyorSystem;
			} 
		}

		/// <summary>
		/// Returns the inline device type/species.
		/// </summary>
		[Model(false)]
		public ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies
		{ 
			get 
			{
				// Undefined is returned when SessionInstance is null or when the retry limit is
				// reached before a successful call.
				ProxyBizTypes.DeviceInLineSpecies retVal = ProxyBizTypes.DeviceInLineSpecies.Undefined;
				if(SessionInstance != null)
				{
				    int retries = 0;
				    lock (LockObject)
				    {
				        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                // The service returns an int that is cast to the enum without a
                                // range check. A number with no matching member produces an
                                // undeclared enum value rather than an error.
                                retVal = (ProxyBizTypes.DeviceInLineSpecies) GetChannel().get_DeviceInLineSpecies_Int_Long(OID_Long,ParentId_Long,ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
				        }
				    }
				}
				return retVal;
			} 
		}

		/// <summary>
		/// Reference to the printer's input conveyor across line direction.
		/// </summary>
		[Model(false)]
		public ProxyBiz.ConveyorShuttleOption InputShuttle
		{ 
			get 
			{
                // Not cached. Each read queries the server, and a null reply returns null.
                ProxyBiz.ConveyorShuttleOption retVal = null;
				int retries = 0;
				lock (LockObject)
				{    
				    // This getter requires SessionInstance to be set, because it does not test the
				    // session for null the way DeviceInLineSpecies does.
				    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                           ref retries);
                                continue;
                            }
                            ProxyBizContr.ConveyorShuttleOption data = GetChannel().get_InputShuttleNi_Long(OID_Long,ParentId_Long,ServerObjectId);
                            if(data != null) 
                            {
                            // The returned data is turned into a proxy through
                            // ObjectInstanceHelper with this object as parent. No association id
                            // is passed, and the final flag is true, whereas LoadData passes
                            // false.
                            retVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyBizContr.ConveyorShuttleOption, ProxyBiz.ConveyorShuttleOption>(SessionInstance,data,this,true);
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException fe)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref retries, fe, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!",
                                         Logger.LogLevel.Error, ex);
                            throw;
                        }
				    }
				}
				return retVal;
			} 
			set 
			{
                // The equality check reads the property, which is itself a full server round trip
                // with its own retry loop, before the write transaction opens.
                ProxyBiz.ConveyorShuttleOption previousValue = InputShuttle;
                // Returns early when both values are null or when the previous value equals the
                // new one. Equality follows ConveyorShuttleOption.Equals.
                if((previousValue != null && previousValue.Equals(value)) || (previousValue == null && value == null))
                {
                    return;
                }
                // The value is checked by ValidateObjectSessionInstances before the scope opens,
                // so an exception there leaves no transaction open.
                ValidateObjectSessionInstances(value);
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                // A non-null shuttle is sent by OID through the Ref method.
                                // Clearing uses a separate method that takes null. Neither branch
                                // records a rollback value or caches the shuttle locally.
                                if(value != null)
                                {
                                    GetChannel().set_InputShuttleRef_Long(OID_Long,ParentId_Long,ServerObjectId,value.OID_Long);
                                }
                                else
                                {
                                    GetChannel().set_InputShuttle_Long(OID_Long,ParentId_Long,ServerObjectId,null);
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop, so the reference change joins the transaction only
                    // on success.
                    scope.Commit();
                }
			}
		}

		/// <summary>
		/// Reference to the printer's output conveyor accross line direction.
		/// </summary>
		[Model(false)]
		public ProxyBiz.ConveyorShuttleOption OutputShuttle
		{ 
			get 
			{
                // Mirrors InputShuttle: fetched fresh on each read, with null meaning no output
                // shuttle was returned.
                ProxyBiz.ConveyorShuttleOption retVal = null;
				int retries = 0;
				lock (LockObject)
				{    
				    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                           ref retries);
                                continue;
                            }
                            ProxyBizContr.ConveyorShuttleOption data = GetChannel().get_OutputShuttleNi_Long(OID_Long,ParentId_Long,ServerObjectId);
                            if(data != null) 
                            {
                            // The same ObjectInstanceHelper call as for the input shuttle, with
                            // this object as parent.
                            retVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyBizContr.ConveyorShuttleOption, ProxyBiz.ConveyorShuttleOption>(SessionInstance,data,this,true);
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException fe)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref retries, fe, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!",
                                         Logger.LogLevel.Error, ex);
                            throw;
                        }
				    }
				}
				return retVal;
			} 
			set 
			{
                // The current value is fetched from the server to decide whether a write is needed
                // at all.
                ProxyBiz.ConveyorShuttleOption previousValue = OutputShuttle;
                if((previousValue != null && previousValue.Equals(value)) || (previousValue == null && value == null))
                {
                    return;
                }
                // The session check comes before the transaction, as in the input setter.
                ValidateObjectSessionInstances(value);
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                if(value != null)
                                {
                                    // The output reference is set by OID, and clearing uses the
                                    // null overload. Like the input setter, no rollback entry is
                                    // made.
                                    GetChannel().set_OutputShuttleRef_Long(OID_Long,ParentId_Long,ServerObjectId,value.OID_Long);
                                }
                                else
                                {
                                    GetChannel().set_OutputShuttle_Long(OID_Long,ParentId_Long,ServerObjectId,null);
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
			}
		}

		/// <summary>
		/// Reference to the printer server object.
		/// </summary>
		[Documentation("Reference to the printer server object."), TypeConverter(typeof(ExpandableObjectConverter)), SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"), DefaultValue((string)null), Model(true), PropertyStereoType(ProxyArch.Types.PropertyType.Coupler)]
		public ProxyBiz.Printer Printer
		{ 
			get 
			{
				try
				{
					// Lazy resolution: the first read after a load or reset builds the printer
					// from the coupler's OID and caches it, and later reads return the cache. If
					// the coupler is not loaded, null is returned.
					if(_fieldPrinter == null && _fieldPrinterId.IsLoaded)
					{
						_fieldPrinter = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Printer>(SessionInstance,_fieldPrinterId);
					}
					return _fieldPrinter;
				}
				catch (Exception ex)
				{
					// Resolution errors are logged and rethrown. There is no retry loop here,
					// because the getter itself makes no channel call.
					Logger.DoLog("PrinterInLine:ProxyBiz.Printer Printer: Got exception!",
						Logger.LogLevel.Error, ex);
					throw;
				}
			} 
			set 
			{
                // Two cases skip the write: the cached printer equals value, or no printer id is
                // loaded and value is null. If the id is loaded but the printer has not yet been
                // resolved, assigning that same printer still goes to the server.
                if((_fieldPrinter != null && _fieldPrinter.Equals(value)) || (!_fieldPrinterId.IsLoaded && value == null))
                {
                    return;
                }
                // The session check runs on value, which may be null here when clearing the
                // reference.
                ValidateObjectSessionInstances(value);
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                if(value != null)
                                {
                                    // Order is server, coupler OID, rollback record of the old
                                    // printer, then the field. A failing server call changes
                                    // nothing locally.
                                    GetChannel().set_PrinterRef_Long(OID_Long,ParentId_Long,ServerObjectId,value.OID_Long);
                                    _fieldPrinterId.SetOID(value.OID_Long,SessionInstance);
                                    RollbackManager.Set(_fieldPrinter,PropertyId.PrinterInLine_PrinterRef,this);
						            _fieldPrinter = value;
                                }
                                else
                                {
                                    // Clearing also points the coupler at OID 0, so
                                    // _fieldPrinterId and _fieldPrinter agree that no printer is
                                    // set.
                                    GetChannel().set_Printer_Long(OID_Long,ParentId_Long,ServerObjectId,null);
                                    _fieldPrinterId.SetOID(0,SessionInstance);
                                    // The rollback record holds the old printer object, not its
                                    // OID. Undo uses it to rebuild both the field and the coupler.
                                    RollbackManager.Set(_fieldPrinter,PropertyId.PrinterInLine_PrinterRef,this);
						            _fieldPrinter = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:ProxyBiz.Printer Printer: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
			}
		}

		/// <summary>
		/// Version of software used by printer hardware.
		/// </summary>
		[Model(false)]
		public string PrinterSoftwareVersion
		{ 
			get 
			{
				// Read-only and uncached. Null comes back when there is no session, when the
				// retries run out, or when the service returns null.
				string retVal = null;
				if(SessionInstance != null)
				{
				    int retries = 0;
				    lock (LockObject)
				    {
				        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                // A fresh server query on each access, so repeated reads can
                                // return different values.
                                retVal = GetChannel().get_PrinterSoftwareVersion_Long(OID_Long,ParentId_Long,ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:string PrinterSoftwareVersion: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
				        }
				    }
				}
				return retVal;
			} 
		}

		/// <summary>
		/// Returns the type description of the printer hardware.
		/// </summary>
		[Model(false)]
		public string PrinterTypeName
		{ 
			get 
			{
				// Same pattern as the version string: null if SessionInstance is null or the
				// retries run out.
				string retVal = null;
				if(SessionInstance != null)
				{
				    int retries = 0;
				    lock (LockObject)
				    {
				        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                // The type name is fetched from the service on each read and never
                                // stored.
                                retVal = GetChannel().get_PrinterTypeName_Long(OID_Long,ParentId_Long,ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:string PrinterTypeName: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
				        }
				    }
				}
				return retVal;
			} 
		}

		/// <summary>
		/// Name of the printer's DNS host.
		/// </summary>
		[Model(false)]
		public string PrinterHostName
		{ 
			get 
			{
				// A null result can mean no session, exhausted retries, or a null reply from the
				// server.
				string retVal = null;
				if(SessionInstance != null)
				{
				    int retries = 0;
				    lock (LockObject)
				    {
				        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                // Each read is a round trip under LockObject, so reading it in a
                                // loop serialises with all other calls on this object.
                                retVal = GetChannel().get_PrinterHostName_Long(OID_Long,ParentId_Long,ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:string PrinterHostName: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
				        }
				    }
				}
				return retVal;
			} 
		}

		/// <summary>
		/// The IP-Address of the printer DNS name interface. (IPv4)
		/// </summary>
		[Model(false)]
		public string PrinterIPAddress
		{ 
			get 
			{
				// The value is returned as the string the service sends. No parsing or format
				// check is done here.
				string retVal = null;
				if(SessionInstance != null)
				{
				    int retries = 0;
				    lock (LockObject)
				    {
				        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                // Fetched on each access, like the other printer hardware strings.
                                retVal = GetChannel().get_PrinterIPAddress_Long(OID_Long,ParentId_Long,ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:string PrinterIPAddress: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
				        }
				    }
				}
				return retVal;
			} 
		}

		/// <summary>
		/// Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.
		/// </summary>
		[RangeValue(1, 2), DefaultValue(1), Documentation("Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use."), Model(false)]
		public int ConveyorLaneCount
		{ 
			get 
			{
                // Returns 0, which lies outside the declared range of 1 to 2, when there is no
                // session or the retries run out.
                int retVal = 0;
				if(SessionInstance != null)
				{
				    int retries = 0;
				    lock (LockObject)
				    {
				        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                // The lane count is not cached. The constructor can set it
                                // initially, but LoadData keeps no copy.
                                retVal = GetChannel().get_ConveyorLaneCount_Long(OID_Long,ParentId_Long,ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:int ConveyorLaneCount: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
				        }
				    }
				}
				return retVal;
			} 
			set 
			{
                // This setter has no equality shortcut and no rollback record. Each assignment
                // makes a server call and leaves local state untouched.
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                // The value is sent as given. The RangeValue(1, 2) attribute is
                                // not checked in this setter.
                                GetChannel().set_ConveyorLaneCount_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:int ConveyorLaneCount: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
			}
		}

		/// <summary>
		/// Type of device usable for the current standard.
		/// </summary>
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework"), Lookup("AllowedConveyorSystemCategories"), Model(false)]
		public ProxyBizTypes.PrinterConveyorSystemCategory ConveyorSystem
		{ 
			get 
			{
				// Starts as Undefined and stays so only if the retries run out. There is no
				// SessionInstance null check in this getter.
				ProxyBizTypes.PrinterConveyorSystemCategory retVal = ProxyBizTypes.PrinterConveyorSystemCategory.Undefined;
				int retries = 0;
				lock (LockObject)
				{    
				    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                           ref retries);
                                continue;
                            }
                            // The int from the service is cast straight to the enum, as in
                            // DeviceInLineSpecies.
                            retVal = (ProxyBizTypes.PrinterConveyorSystemCategory) GetChannel().get_ConveyorSystem_Int_Long(OID_Long,ParentId_Long,ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException fe)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref retries, fe, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterInLine:ProxyBizTypes.PrinterConveyorSystemCategory ConveyorSystem: Got exception!",
                                         Logger.LogLevel.Error, ex);
                            throw;
                        }
				    }
				}
				return retVal;
			} 
			set 
			{
                // Each assignment goes to the server inside a transaction. There is no equality
                // shortcut and no local copy.
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                // The enum is cast to its int value for the service call.
                                GetChannel().set_ConveyorSystem_Int_Long(OID_Long,ParentId_Long,ServerObjectId,(int)value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:ProxyBizTypes.PrinterConveyorSystemCategory ConveyorSystem: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
			}
		}

		/// <summary>
		/// Indicates if the current inline device supports TheHermes SMEMA.
		/// </summary>
		[Model(false)]
		public bool SupportsTheHermesStandardWhispering
		{ 
			get 
			{
				// False is returned both when support is absent and when no successful call was
				// made, so the two cases look the same to the caller.
				bool retVal = false;
				if(SessionInstance != null)
				{
				    int retries = 0;
				    lock (LockObject)
				    {
				        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                               ref retries);
                                    continue;
                                }
                                // Queried on each access. Nothing in this class ties the result to
                                // whether TheHermesStandardWhisperingConfiguration is null.
                                retVal = GetChannel().get_SupportsTheHermesStandardWhispering_Long(OID_Long,ParentId_Long,ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException fe)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, fe, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref retries, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrinterInLine:bool SupportsTheHermesStandardWhispering: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
				        }
				    }
				}
				return retVal;
			} 
		}

		#endregion // Public Properties

		#region Methods

        // Called by custom code
        // Used to signalize that the component has been moved to another parent-component
        protected override void OnUpdatedAssociation()
        {
            // Reports this object's association id to the service with the usual liveness and
            // retry loop, but without a transaction scope.
            if(Logger.IsDebugEnabled) { Logger.DoLog("Starting PrinterInLine.OnUpdatedAssociation()"); }
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                       ref retries);
                            continue;
                        }
                        // _aid is cast to int for the call. If this object was never built with an
                        // AssociationId, the value is whatever the base class left in _aid.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId,ParentId_Long,ServerObjectId,(int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException fe)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref retries, fe, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref retries, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterInLine.OnUpdatedAssociation(): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the current service channel
        /// </summary>
        private ProxyBizService.IPrinterInLine GetChannel()
        {
            // The channel is looked up by its string key and session on each call. Each remote
            // call in this class uses whatever channel the session holds at that moment.
            return ProxyArch.Objects.SessionManager.GetChannel<ProxyBizService.IPrinterInLine>("IPrinterInLine",SessionInstance);
        }

        // used by Object Cache to realize WeakReferences
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
              // Exposes the channel, not this object, through IProxy for the object cache.
              return GetChannel();
        }

		#endregion

        #region Notifications

        internal override void ProcessCreateNotification(ProxyArchNotifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id in the notification chooses which sub-object slot to fill. Ids
            // that are not handled here go to OnCustomProcessCreateNotification.
            AssociationId aid = (AssociationId)(notificationCreate.AID_Int);
            switch (aid)
            {
			    case AssociationId.PrinterInLine_m_spTheHermesStandardWhisperingConfiguration:
				    // A slot is filled only when it is empty or holds an object with OID 0, so an
				    // existing loaded sub-object is kept and the notification is ignored for it.
				    if((_fieldTheHermesStandardWhisperingConfiguration == null) || _fieldTheHermesStandardWhisperingConfiguration.OID_Long == 0)
                    {
                        _fieldTheHermesStandardWhisperingConfiguration = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.TheHermesStandardWhisperingConfiguration>(SessionInstance,notificationCreate,this);
                    }
                    break;
			    case AssociationId.PrinterInLine_m_spPrinterConveyorSystem:
				    // The conveyor-system slot follows the same fill-only-if-empty rule.
				    if((_fieldPrinterConveyorSystem == null) || _fieldPrinterConveyorSystem.OID_Long == 0)
                    {
                        _fieldPrinterConveyorSystem = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.PrinterConveyorSystem>(SessionInstance,notificationCreate,this);
                    }
                    break;
						default: OnCustomProcessCreateNotification(notificationCreate); break;
            }
        }

        /// <summary>
        /// Tries to process the given delete notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The OID of the sub object to be deleted.</param>
        /// <returns>True if the given sub object was found and deleted otherwise false.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
	        // The first cached sub-object whose OID matches is removed from the named server
	        // parent, when there is one, and the field is cleared. True tells the caller that the
	        // delete was handled here.
	        if((_fieldTheHermesStandardWhisperingConfiguration != null) && ((ProxyArch.Interfaces.IObject)_fieldTheHermesStandardWhisperingConfiguration).OID_Long == nDeleteSubObjectOid)
	        {
		        if(ServerParentNamed != null)
		        {
			        ServerParentNamed.RemoveSubObject(_fieldTheHermesStandardWhisperingConfiguration);
		        }
		        _fieldTheHermesStandardWhisperingConfiguration = null;
		        return true;
	        }
	        // Checked only if the whispering configuration did not match, so at most one field is
	        // cleared per call.
	        if((_fieldPrinterConveyorSystem != null) && ((ProxyArch.Interfaces.IObject)_fieldPrinterConveyorSystem).OID_Long == nDeleteSubObjectOid)
	        {
		        if(ServerParentNamed != null)
		        {
			        ServerParentNamed.RemoveSubObject(_fieldPrinterConveyorSystem);
		        }
		        _fieldPrinterConveyorSystem = null;
		        return true;
	        }
            // No match on either field passes the OID to the custom hook, and its result is
            // returned.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        internal override void ProcessUpdateNotification(ProxyArchNotifications.NotificationUpdate notificationUpdate)
        {
            // Each packet carries a property id, a version and a new value. The field is passed by
            // ref, so SetVersionAndUpdate can write it directly.
            foreach(ProxyArchNotifications.NotificationUpdatePacket updateData in notificationUpdate.Packets)
            {
                int version = updateData.Version;
                switch ((PropertyId)(updateData.PropertyId_Int))
                {
                    case PropertyId.PrinterInLine_TheHermesStandardWhisperingConfiguration: SetVersionAndUpdate(PropertyId.PrinterInLine_TheHermesStandardWhisperingConfiguration, version, ref _fieldTheHermesStandardWhisperingConfiguration, (ProxyBiz.TheHermesStandardWhisperingConfiguration) updateData.NewValue); break;
                    // The new value is unboxed with a direct cast, so a NewValue that is not a
                    // boxed bool throws InvalidCastException and stops the remaining packets.
                    case PropertyId.PrinterInLine_InvertedOrientationInLine: SetVersionAndUpdate(PropertyId.PrinterInLine_InvertedOrientationInLine, version, ref _fieldInvertedOrientationInLine, (bool) updateData.NewValue); break;
                    case PropertyId.PrinterInLine_PrinterConveyorSystem: SetVersionAndUpdate(PropertyId.PrinterInLine_PrinterConveyorSystem, version, ref _fieldPrinterConveyorSystem, (ProxyBiz.PrinterConveyorSystem) updateData.NewValue); break;
                    // Printer updates carry a long OID rather than an object, and go through the
                    // reference variant together with the coupler so that both can be updated.
                    case PropertyId.PrinterInLine_PrinterRef: SetVersionAndUpdateReference(PropertyId.PrinterInLine_PrinterRef, version, ref _fieldPrinter, _fieldPrinterId, (long)updateData.NewValue); break;
                    // Property ids not listed here go to OnCustomProcessUpdateNotification, one
                    // packet at a time.
                    default: OnCustomProcessUpdateNotification(updateData); break;
                }
            }
        }
        #endregion

        /// <summary>
        /// This method has been deprecated since this method has a method signature with an 
        /// integer OID. Instead, please use the new implementation with the method signature 
        /// using a long OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
		    // Widening int to long loses nothing, so this overload returns exactly what the long
		    // overload returns.
		    return this.FindObject((long)nOid);
		}
		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs the outcome even when an
		/// exception is rethrown; retVal is then still null, so "did not find" is logged before the
		/// exception propagates.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
		    ProxyArch.Interfaces.IObject retVal = null;
		    if(Logger.IsDebugEnabled) { Logger.DoLog("Starting PrinterInLine[{1}]:FindObject({0})",nOid,OID_Long); }
            try
            {
		        // This is the shallow search, which does not include the printer reference.
		        retVal = InternalFindObject(nOid);
		    }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
		    {
		        if(retVal != null)
                {
                    Logger.DoLog("PrinterInLine[{2}].FindObject({0}) found object type: {1}",nOid,retVal.GetType().Name,OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterInLine[{1}].FindObject({0}) did not find Object",nOid,OID_Long);
                }
		    }
			return retVal;
		}

        /// <summary>
        /// This method has been deprecated since this method has a method signature with an 
        /// integer OID. Instead, please use the new implementation with the method signature 
        /// using a long OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
		    return this.FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same wrapper as FindObject, but around the deep search, which can resolve and enter the
		/// printer.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
		    ProxyArch.Interfaces.IObject retVal = null;
		    if(Logger.IsDebugEnabled) { Logger.DoLog("Starting PrinterInLine[{1}]:FindObjectDeep({0})",nOid,OID_Long); }
            try
            {
		        retVal = InternalFindObjectDeep(nOid);
		    }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
		    {
		        if(retVal != null)
                {
                    Logger.DoLog("PrinterInLine[{2}].FindObjectDeep({0}) found object type: {1}",nOid,retVal.GetType().Name,OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterInLine[{1}].FindObjectDeep({0}) did not find Object",nOid,OID_Long);
                }
		    }
			return retVal;
		}

		/// <summary>
		/// A null dictionary throws before anything is logged. The finally log reports the
		/// dictionary's total count, which includes entries the caller added before this call.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
		    if(dictServerObjects == null)
            {
	            throw new ArgumentNullException("dictServerObjects");
            }
		
		    if(Logger.IsDebugEnabled) { Logger.DoLog("Starting PrinterInLine[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long); }
            try
            {
                // The caller's nHierarchyLevel is passed unchanged. The internal method adds one
                // before recording children.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
		    {
			    Logger.DoLog("PrinterInLine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long,dictServerObjects.Count);
            }
		}

		/// <summary>
		/// A null list throws ArgumentNullException before any traversal.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
		    if(childObjects == null)
            {
	            throw new ArgumentNullException("childObjects");
            }
            try
            {
                        // The internal method adds this object to the list first, then its
                        // eligible sub-objects.
                        InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

        /// <summary>
        /// This method has been deprecated since this method has a method signature with an 
        /// integer OID. Instead, please use the new implementation with the method signature 
        /// using a long OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
		    return this.FindServerObject((long)nServerObjectId);
		}
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
		    ProxyArch.Interfaces.IObject retVal = null;
		    if(Logger.IsDebugEnabled) { Logger.DoLog("Starting PrinterInLine[{1}]:FindServerObject({0})",nServerObjectId,OID_Long); }
            try
		    {
		        // The lookup matches on server object ids, not on sub-object OIDs.
		        retVal = InternalFindServerObject(nServerObjectId);
		    }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		    finally
		    {
		        if(retVal != null)
                {
                    Logger.DoLog("PrinterInLine[{2}].FindServerObject({0}) found object type: {1}",nServerObjectId,retVal.GetType().Name,OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterInLine[{1}].FindServerObject({0}) did not find Object",nServerObjectId,OID_Long);
                }
		    }
			return retVal;
		}

        /// <summary>
        /// This method has been deprecated since this method has a method signature with an 
        /// integer OID. Instead, please use the new implementation with the method signature 
        /// using a long OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
		    return this.IsReferencedInHierarchy((long)nOid);
		}
		public override bool IsReferencedInHierarchy(long nOid)
		{
		    bool retVal = false;
		    if(Logger.IsDebugEnabled) { Logger.DoLog("Starting PrinterInLine[{1}]:IsReferencedInHierarchy({0})",nOid,OID_Long); }
            try
		    {
		        // The finally block logs the returned value, which is still false when an
		        // exception is rethrown.
		        retVal = InternalIsReferencedInHierarchy(nOid);
		    }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		    finally
		    {
		        Logger.DoLog("PrinterInLine[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid,retVal,OID_Long);
            }
			return retVal;
		}

		#region Undo

        /// <summary>
        /// Only the first property of the operation is used. PrinterRef and
        /// InvertedOrientationInLine are restored here, and any other property id is passed to
        /// OnCustomUndo.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId propId = property.Id;
            object origVal = property.Value;
            switch (propId)
            {
                // Restoring the printer also points the coupler at the restored printer's OID, or
                // at 0 when it is null, so lazy resolution in the getter stays consistent.
                case PropertyId.PrinterInLine_PrinterRef:  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldPrinter + "] Orig Value = [" + (origVal == null ? (string)null : origVal.ToString()) + "].", "Undo");
                                                                                                 ProxyBiz.Printer tempPrinter = _fieldPrinter;
                                                                                                 _fieldPrinter = (ProxyBiz.Printer) origVal;
                                                                                                 if(_fieldPrinter != null)
                                                                                                       {
                                                                                                       _fieldPrinterId.SetOID(_fieldPrinter.OID_Long, SessionInstance);
                                                                                                       }
                                                                                                       else
                                                                                                       {
                                                                                                       _fieldPrinterId.SetOID(0, SessionInstance);
                                                                                                       }
                                                                                                 origVal = tempPrinter; return;
                case PropertyId.PrinterInLine_InvertedOrientationInLine: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldInvertedOrientationInLine + "] Orig Value = [" + (origVal == null ? (string)null : origVal.ToString()) + "].", "Undo");
                                                                            bool tempInvertedOrientationInLine = _fieldInvertedOrientationInLine;
                                                                            // The stored value is unboxed with a direct cast, so
                                                                            // it must be the bool that the setter recorded.
                                                                            _fieldInvertedOrientationInLine = (bool) origVal;
                                                                            origVal = tempInvertedOrientationInLine; return;
                default: break;
            }
            origVal = OnCustomUndo(propId, origVal);
        }
        #endregion Undo

        /// <summary>
        /// This method has been deprecated since this method has a method signature with an 
        /// integer OID. Instead, please use the new implementation with the method signature 
        /// using a long OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
		    return this.InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Shallow search order: this object, then the whispering configuration and its subtree,
		/// then the conveyor system and its subtree, then OnInternalFindObject. The printer
		/// reference is never searched here.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
		    ProxyArch.Interfaces.IObject retVal = null;
            try
            {
			    if(OID_Long == nOid)
			    {
				    retVal = this;
			    }
			    else
			    {
				    InternalIObject iir = null;

				    if(_fieldTheHermesStandardWhisperingConfiguration != null)
                    {
				        if(_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
				        {
					        retVal = _fieldTheHermesStandardWhisperingConfiguration;
				        }
				        else
				        {
					        // The sub-object is cast to InternalIObject to call its own search. A
					        // sub-object that does not implement it throws InvalidCastException,
					        // which is logged and rethrown.
					        iir = (InternalIObject) _fieldTheHermesStandardWhisperingConfiguration;
                            retVal = iir.InternalFindObject(nOid);
                        }
				        // A hit in the first sub-object returns at once, so the conveyor system is
				        // searched only when the whispering configuration gave nothing.
				        if (retVal != null)
				        {
					        return retVal;
				        }
				    }
				    if(_fieldPrinterConveyorSystem != null)
                    {
				        if(_fieldPrinterConveyorSystem.OID_Long == nOid)
				        {
					        retVal = _fieldPrinterConveyorSystem;
				        }
				        else
				        {
					        iir = (InternalIObject) _fieldPrinterConveyorSystem;
                            retVal = iir.InternalFindObject(nOid);
                        }
				        if (retVal != null)
				        {
					        return retVal;
				        }
				    }
                    // The hook is consulted only after both sub-objects failed to match.
                    retVal = OnInternalFindObject(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		    return retVal;
		}
	
        /// <summary>
        /// This method has been deprecated since this method has a method signature with an 
        /// integer OID. Instead, please use the new implementation with the method signature 
        /// using a long OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
		    return this.InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same order as the shallow search, plus the printer. If the printer is not yet resolved
		/// but its coupler is loaded, it is resolved here, so a deep search can create and cache
		/// the printer proxy.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
        try
        {
		    ProxyArch.Interfaces.IObject retVal = null;
		    InternalIObject iir = null;
		    if(OID_Long == nOid)
		    {
			    return this;
		    }
		    if(_fieldTheHermesStandardWhisperingConfiguration != null)
            {
		        if(_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
		        {
			        return _fieldTheHermesStandardWhisperingConfiguration;
		        }
		        iir = (InternalIObject)_fieldTheHermesStandardWhisperingConfiguration;
                retVal = iir.InternalFindObjectDeep(nOid);
                if (retVal != null)
			    {
				    return retVal;
			    }
		    }
		    if(_fieldPrinterConveyorSystem != null)
            {
		        if(_fieldPrinterConveyorSystem.OID_Long == nOid)
		        {
			        return _fieldPrinterConveyorSystem;
		        }
		        iir = (InternalIObject)_fieldPrinterConveyorSystem;
                retVal = iir.InternalFindObjectDeep(nOid);
                if (retVal != null)
			    {
				    return retVal;
			    }
		    }
		    // Resolving here fills _fieldPrinter as a side effect, so a later Printer read returns
		    // this same instance.
		    if(_fieldPrinter == null && _fieldPrinterId.IsLoaded)
		    {
				_fieldPrinter = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Printer>(SessionInstance,_fieldPrinterId);
		    }
		    if(_fieldPrinter != null)
            {
		        if(_fieldPrinter.OID_Long == nOid)
		        {
			        return _fieldPrinter;
		        }
		        // The printer's own deep search runs only when its OID did not match directly.
		        iir = (InternalIObject)_fieldPrinter;
                retVal = iir.InternalFindObjectDeep(nOid);
                if (retVal != null)
			    {
				    return retVal;
			    }
		    }
            retVal = OnInternalFindObjectDeep(nOid);
            if (retVal != null)
            {
                return retVal;
            }
            return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method has been deprecated since this method has a method signature with an 
        /// integer OID. Instead, please use the new implementation with the method signature 
        /// using a long OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
		    return this.InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// This object's own OID is not compared. The search asks both sub-objects first, then the
		/// printer coupler, then the hook.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
		    try
		    {
		        ProxyArch.Interfaces.IObject retVal = null;
		        if(_fieldTheHermesStandardWhisperingConfiguration != null)
                {
		            retVal = _fieldTheHermesStandardWhisperingConfiguration.InternalFindServerObject(nServerObjectId);
		            if (retVal != null)
			        {
				        return retVal;
			        }
		        }
		        if(_fieldPrinterConveyorSystem != null)
                {
		            retVal = _fieldPrinterConveyorSystem.InternalFindServerObject(nServerObjectId);
		            if (retVal != null)
			        {
				        return retVal;
			        }
		        }
			    // The match uses the coupler's OID rather than the resolved printer's, so a
			    // printer that was never read can still be found. It is resolved only once it
			    // matches.
			    if(_fieldPrinterId.IsLoaded && _fieldPrinterId.OID == nServerObjectId)
			    {
					if(_fieldPrinter == null)
			        {
				        _fieldPrinter = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Printer>(SessionInstance,_fieldPrinterId);
			        }
				    Logger.DoLog("FindServerObject({0}) found {1}.",nServerObjectId,_fieldPrinter.ObjectType);
				    return _fieldPrinter;
			    }
                retVal = OnInternalFindServerObject(nServerObjectId);
                if (retVal != null)
                {
                    return retVal;
                }
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
		    try
		    {
			    // The level goes up by one on entry, so anything found under this object is
			    // recorded one level deeper. Example: called with 0, the printer is added at level
			    // 1 and its own walk is started with 1.
			    nHierarchyLevel++;

			    // Resource sub-objects are not walked, so server objects reachable only through
			    // them are not collected.
			    if(_fieldTheHermesStandardWhisperingConfiguration != null && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject)
                {
				    _fieldTheHermesStandardWhisperingConfiguration.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			    }
			    if(_fieldPrinterConveyorSystem != null && !_fieldPrinterConveyorSystem.IsResourceObject)
                {
				    _fieldPrinterConveyorSystem.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			    }

				// With bOnlyIncludeLoaded false, an unresolved printer is resolved before it is
				// collected. With true, only a printer that is already cached is considered.
				if(!bOnlyIncludeLoaded && _fieldPrinter == null && _fieldPrinterId.IsLoaded)
				{
					_fieldPrinter = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Printer>(SessionInstance,_fieldPrinterId);
				}
		        if(_fieldPrinter != null && _fieldPrinter.IsServerObject)
                {
			        // A printer that is already in the dictionary keeps its first recorded level,
			        // but its children are still walked again.
			        if(!dictServerObjects.ContainsKey(_fieldPrinter))
			        {
				        dictServerObjects.Add(_fieldPrinter, nHierarchyLevel);					
			        }
			        _fieldPrinter.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		        }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
		    try
		    {
			    // This object is added before its children, so the list is in pre-order.
			    childObjects.Add(this);
			    // Sub-objects that are resource objects or named objects are left out, together
			    // with their own subtrees.
			    if(_fieldTheHermesStandardWhisperingConfiguration != null && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject && !_fieldTheHermesStandardWhisperingConfiguration.IsNamedObject)
                {
				    _fieldTheHermesStandardWhisperingConfiguration.InternalGetChildSubObjects(childObjects);
			    }
			    if(_fieldPrinterConveyorSystem != null && !_fieldPrinterConveyorSystem.IsResourceObject && !_fieldPrinterConveyorSystem.IsNamedObject)
                {
				    _fieldPrinterConveyorSystem.InternalGetChildSubObjects(childObjects);
			    }

                // The hook runs after the built-in sub-objects have been added.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

        /// <summary>
        /// This method has been deprecated since this method has a method signature with an 
        /// integer OID. Instead, please use the new implementation with the method signature 
        /// using a long OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
		    return this.InternalIsReferencedInHierarchy((long)nOid);
		}
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
            try
            {
			    // Matches on this object's own OID first, then each sub-object's OID and its
			    // subtree.
			    if(OID_Long == nOid)
			    {
				    return true;
			    }
			    if(_fieldTheHermesStandardWhisperingConfiguration != null)
                {
				    if(_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
				    {
					    return true;
				    }
				    if(_fieldTheHermesStandardWhisperingConfiguration.InternalIsReferencedInHierarchy(nOid))
				    {
					    return true;
				    }
			    }
			    if(_fieldPrinterConveyorSystem != null)
                {
				    if(_fieldPrinterConveyorSystem.OID_Long == nOid)
				    {
					    return true;
				    }
				    if(_fieldPrinterConveyorSystem.InternalIsReferencedInHierarchy(nOid))
				    {
					    return true;
				    }
			    }
				// The printer is checked only if it is already resolved. The coupler is not
				// consulted, so a printer that was never read is not examined here.
				if(_fieldPrinter != null)
				{
				    if(_fieldPrinter.OID_Long == nOid)
				    {
					    return true;
				    }
				    if(_fieldPrinter.InternalIsReferencedInHierarchy(nOid))
				    {
					    return true;
				    }
				}
                // The hook decides the result when nothing built-in matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

    }   // end of class
} // end of namespace
