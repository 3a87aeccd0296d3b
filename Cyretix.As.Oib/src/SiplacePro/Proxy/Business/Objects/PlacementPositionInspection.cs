/*
 * Client-side proxy for a placement position inspection held by a remote service: it keeps local
 * copies of length, width, X and Y offset, the omit flag, and a dictionary of camera blobs keyed
 * by camera type plus blob vision type. New objects are created by asking the service, optionally
 * with initial values. Existing ones are built from a data contract or from a create-subobject
 * notification. Data contracts are applied through LoadData, which resolves the OID, fills the
 * fields, registers caches and reconciles the dictionary. Primitive setters call the service first
 * inside a retry loop and transaction scope, then log the old value for IUndo.Undo. The Display
 * properties, TeachDataAvailable and Inspect keep no local state and ask the service on every
 * access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, and IDeserializationCallback makes the runtime call OnDeserialization once the
    /// whole object graph is rebuilt; that is where the session, the static cache entry and the
    /// parent links are put back.
    /// </summary>
    [Serializable]
    public sealed class PlacementPositionInspection
        : NonServerObjectBase
        , IDeserializationCallback
        , IProxy
        , IUndo
    {
        #region fields

        /// <summary>
        /// Local copy of the service's Length. It is written by LoadData, by the Length setter
        /// after a successful service call, by ProcessUpdateNotification and by IUndo.Undo. The
        /// getter returns it without any service call.
        /// </summary>
        private double _fieldLength;
        /// <summary>
        /// Local copy of Width, kept up to date by the same four paths as _fieldLength.
        /// </summary>
        private double _fieldWidth;
        /// <summary>
        /// Local copy of OffsetX, kept up to date by the same four paths as _fieldLength.
        /// </summary>
        private double _fieldOffsetX;
        /// <summary>
        /// Local copy of OffsetY, kept up to date by the same four paths as _fieldLength.
        /// </summary>
        private double _fieldOffsetY;
        /// <summary>
        /// Local copy of Omit, kept up to date by the same four paths as _fieldLength.
        /// </summary>
        private bool _fieldOmit;
        /// <summary>
        /// Camera blobs keyed by the pair (camera type, blob vision type), so one camera type can
        /// hold one blob per vision type. The field is null until LoadData or one of the
        /// association-id constructors builds it. For non-resource objects it is wired to
        /// OnCameraBlobsAdding, OnCameraBlobsRemoving and OnCameraBlobsClearing, so edits through
        /// it are sent to the service.
        /// </summary>
        private Architecture.Collections.DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob> _fieldCameraBlobs;

        #endregion fields

        #region construction

        /// <summary>
        /// Asks the service to create a new object and seeds only the arguments that have a value;
        /// a null argument leaves that contract member at the contract type's own default. There is
        /// no explicit base call, so the base parameterless constructor supplies SessionInstance,
        /// which is what the Obsolete text warns about.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                   "Please use " + nameof(PlacementPositionInspection) + "(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementPositionInspection(double? dLength, double? dWidth, double? dOffsetX, double? dOffsetY, bool? bOmit)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementPositionInspection(dLength,dWidth,dOffsetX,dOffsetY,bOmit)");
            }

            // The scope wraps the whole retry loop. Commit is reached only when the loop ends
            // without an exception; a rethrown non-communication error leaves the using block
            // uncommitted and the scope is disposed.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                // Counter handed by reference to ReliableChannelHelper; the loop stops once it
                // reaches SessionInstance.MaxNumberOfRetryAttempts. With a limit of zero, or once
                // the attempts are used up, the loop exits without LoadData having run and without
                // raising an exception.
                int additionalRetryAttempts = 0;
                // LockObject is the same lock taken by LoadData, Reload and the setters, so the
                // service calls for this object do not interleave.
                lock (LockObject)
                {
                    while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session marks the service as down and is not initializing,
                            // the service is probed instead of called. continue re-tests the loop
                            // condition, so the attempt limit still bounds the loop as far as the
                            // helper advances the counter.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
                                continue;
                            }

                            // Contract object sent to the service. Only arguments with HasValue
                            // are copied: (12.5, null, 0, null, true) sets Length=12.5, OffsetX=0
                            // and Omit=true and leaves Width and OffsetY untouched.
                            var objData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection();

                            if (dLength.HasValue)
                            {
                                objData.Length = (double)dLength;
                            }
                            if (dWidth.HasValue)
                            {
                                objData.Width = (double)dWidth;
                            }
                            if (dOffsetX.HasValue)
                            {
                                objData.OffsetX = (double)dOffsetX;
                            }
                            if (dOffsetY.HasValue)
                            {
                                objData.OffsetY = (double)dOffsetY;
                            }
                            if (bOmit.HasValue)
                            {
                                objData.Omit = (bool)bOmit;
                            }
                            // The service returns the created object's data, and LoadData turns it
                            // into the OID, the field values and the camera blob dictionary.
                            LoadData(GetChannel().CreateWithInitialData(
                                objData));
                            // A successful call marks the service alive so later calls skip the
                            // probe; break then leaves the retry loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Only CommunicationException and SocketException are retried: each
                            // goes to the helper with the counter, and the loop runs again.
                            ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged and rethrown unchanged, so the using
                            // block is left before Commit.
                            Logger.DoLog("PlacementPositionInspection(double? dLength,double? dWidth,double? dOffsetX,double? dOffsetY,bool? bOmit): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Same creation flow as the obsolete overload, but base(session) stores the given session
        /// first. The transaction scope, the retry limit and the channel below then all use that
        /// session.
        /// </summary>
        public PlacementPositionInspection(double? dLength, double? dWidth, double? dOffsetX, double? dOffsetY, bool? bOmit, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementPositionInspection(dLength,dWidth,dOffsetX,dOffsetY,bOmit)");
            }

            // As in the other initial-data constructor, the scope commits both after success and
            // after the retries run out, and stays uncommitted only when an exception escapes.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                int additionalRetryAttempts = 0;
                lock (LockObject)
                {
                    while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
                                continue;
                            }

                            var objData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection();

                            if (dLength.HasValue)
                            {
                                objData.Length = (double)dLength;
                            }
                            if (dWidth.HasValue)
                            {
                                objData.Width = (double)dWidth;
                            }
                            if (dOffsetX.HasValue)
                            {
                                objData.OffsetX = (double)dOffsetX;
                            }
                            if (dOffsetY.HasValue)
                            {
                                objData.OffsetY = (double)dOffsetY;
                            }
                            if (bOmit.HasValue)
                            {
                                objData.Omit = (bool)bOmit;
                            }
                            // The created object's OID and values come back from the service; the
                            // arguments only shape the creation request.
                            LoadData(GetChannel().CreateWithInitialData(
                                objData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // The log text names this overload, so its failures can be told apart
                            // from the session-less constructor's.
                            Logger.DoLog("PlacementPositionInspection(double? dLength,double? dWidth,double? dOffsetX,double? dOffsetY,bool? bOmit, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                transactionScope.Commit();
            }
        }

        #endregion construction

        #region deserialization

        /// <summary>
        /// The session is set to InitializingSessionForDeserialization before anything else,
        /// because the cache step reads _session. A resource object is then re-registered in the
        /// static non-server cache under its OID, and SetParentsAfterDeserialization restores the
        /// parent links last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.
                            InitializingSessionForDeserialization);
            // _session is checked for null before use; without a session there is no cache to
            // register in, and only the parent links are restored.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(
                        OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        #endregion deserialization

        #region creation

        /// <summary>
        /// Asks the service for a new object with service-side defaults. Unlike the initial-data
        /// overloads, no transaction scope is opened around the call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                   "Please use " + nameof(PlacementPositionInspection) + "(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementPositionInspection()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementPositionInspection()");
            }

            int additionalRetryAttempts = 0;
            lock (LockObject)
            {
                while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
                            continue;
                        }

                        // Create() takes no arguments, so every value, including the OID, comes
                        // from the service and is applied by LoadData.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementPositionInspection(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Counterpart of the parameterless constructor for an explicit session; base(session)
        /// stores it before the retry loop reads SessionInstance.
        /// </summary>
        public PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementPositionInspection()");
            }

            int additionalRetryAttempts = 0;
            lock (LockObject)
            {
                while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
                            continue;
                        }

                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementPositionInspection(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data already received from the service as a child of parent, with no service call.
        /// SetParent runs before LoadData, and the entry in the server object's sub-object cache is
        /// added only after the data is loaded.
        /// </summary>
        internal PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous constructor, but for an object reached through an association. The
        /// second SetParent flag is false here, and the association id is kept in _aid, which
        /// OnUpdatedAssociation sends to the service.
        /// </summary>
        internal PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification pushed by the service instead of from a data
        /// contract, so LoadData is not called. The base constructor receives the notification, the
        /// object type is set explicitly, and any embedded update is applied to the primitive
        /// fields. An empty camera blob dictionary is then created with the three change handlers
        /// attached.
        /// </summary>
        internal PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PlacementPositionInspection);
            // A create notification may carry no update part; the primitive fields then keep their
            // language defaults, 0 and false.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The two false flags are passed to the dictionary proxy unchanged; the same list is
            // built in LoadData and in the association-id constructor.
            List<bool> flagsList;
            flagsList = new List<bool>();

            flagsList.Add(false);
            flagsList.Add(false);
            _fieldCameraBlobs = new Architecture.Collections.DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>(
                    SessionInstance, this, AssociationId.PlacementPositionInspection_m_spCameraBlobs, false, flagsList);
            // Attached once, when the dictionary is created; LoadData builds a dictionary only
            // while the field is null, so later loads never subscribe a second time.
            _fieldCameraBlobs.DictionaryAdding +=
                new Architecture.Collections.DictionaryChangeEvent(OnCameraBlobsAdding);
            _fieldCameraBlobs.DictionaryRemoving +=
                new Architecture.Collections.DictionaryChangeEvent(OnCameraBlobsRemoving);
            _fieldCameraBlobs.DictionaryClearing +=
                new Architecture.Collections.DictionaryChangeEvent(OnCameraBlobsClearing);
            // IsLoaded is set directly because no LoadData call follows; the object is then added
            // to the sub-object cache.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty placeholder for an association slot without contacting the service or
        /// loading data. Because IsLoaded ends up true, a later LoadData returns early if this is a
        /// resource object.
        /// </summary>
        internal PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PlacementPositionInspection);
            List<bool> flagsList;
            flagsList = new List<bool>();

            flagsList.Add(false);
            flagsList.Add(false);
            _fieldCameraBlobs = new Architecture.Collections.DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>(
                    SessionInstance, this, AssociationId.PlacementPositionInspection_m_spCameraBlobs, false, flagsList);
            _fieldCameraBlobs.DictionaryAdding +=
                new Architecture.Collections.DictionaryChangeEvent(OnCameraBlobsAdding);
            _fieldCameraBlobs.DictionaryRemoving +=
                new Architecture.Collections.DictionaryChangeEvent(OnCameraBlobsRemoving);
            _fieldCameraBlobs.DictionaryClearing +=
                new Architecture.Collections.DictionaryChangeEvent(OnCameraBlobsClearing);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point taking the base contract type. Data of any other contract type is ignored
        /// silently: the as-cast yields null and nothing is loaded.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var castData = data as
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection;
            if (castData != null)
            {
                LoadData(castData);
            }
        }

        /// <summary>
        /// Applies a data contract under LockObject. IsLoaded is cleared for the duration, the OID
        /// is resolved, and the base part and primitive fields are copied. The dictionary is then
        /// built and filled on first load, or reconciled against the incoming entries on later
        /// loads. IsLoaded becomes true only at the end, so an exception midway leaves it false.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is left untouched; data arriving later
                // through Reload or any other LoadData path is dropped.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading PlacementPositionInspection with OID: {0}", data.OID_Long);
                IsLoaded = false;
                // A negative OID is looked up in the session's MapOids and replaced when an entry
                // exists. For example, data.OID_Long = -7 with MapOids[-7] = 4812 gives this
                // object OID 4812. The contract itself is rewritten too, so code reading data
                // afterwards also sees 4812. A negative id without an entry is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                   data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered as newly created under the resolved OID, which is why SetOid has to
                // run before this call.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldLength = data.Length;
                _fieldWidth = data.Width;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOmit = data.Omit;
                // First load builds the dictionary; later loads take the else branch and
                // reconcile. The same proxy instance, with its subscriptions, is kept across
                // reloads.
                if (_fieldCameraBlobs == null)
                {
                    List<bool> flagsList;
                    flagsList = new List<bool>();

                    flagsList.Add(false);
                    flagsList.Add(false);
                    // Resource objects get a dictionary with no association id and no change
                    // handlers, so edits to it do not reach the OnCameraBlobs methods.
                    if (IsResourceObject)
                    {
                        _fieldCameraBlobs = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>(SessionInstance, this, false, flagsList);
                    }
                    else
                    {
                        _fieldCameraBlobs = new Architecture.Collections.DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>(
                                SessionInstance, this, AssociationId.PlacementPositionInspection_m_spCameraBlobs, false, flagsList);
                        _fieldCameraBlobs.DictionaryAdding +=
                            new Architecture.Collections.DictionaryChangeEvent(OnCameraBlobsAdding);
                        _fieldCameraBlobs.DictionaryRemoving +=
                            new Architecture.Collections.DictionaryChangeEvent(OnCameraBlobsRemoving);
                        _fieldCameraBlobs.DictionaryClearing +=
                            new Architecture.Collections.DictionaryChangeEvent(OnCameraBlobsClearing);
                    }
			    	// A null CameraBlobs_Int leaves the new dictionary empty.
			    	if (data.CameraBlobs_Int != null)
			    	{
				    	// Each wire entry has a key of (camera type contract, Int32) and a blob
				    	// contract. The camera type becomes its server proxy via
				    	// GetOrCreateServer. The number is cast to BlobVisionType with no range
				    	// check, so an undefined number stays that number. The blob becomes a
				    	// non-server proxy tied to this dictionary's association.
				    	foreach (var dataCameraBlob in data.CameraBlobs_Int)
				    	{
                            var key = dataCameraBlob.Key;
							var dataCameraType = key.Key;
							var cameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, dataCameraType);
				    		key = dataCameraBlob.Key;
							var visionType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType)key.Value;
				    		var dataObj = dataCameraBlob.Value;
							var cameraBlob = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(
							SessionInstance, dataObj, this._fieldCameraBlobs, AssociationId.PlacementPositionInspection_m_spCameraBlobs, false);
				    		_fieldCameraBlobs.AddInternal(new KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType> (cameraType, visionType), cameraBlob, -1);
				    	}
			    	}
                }
                else
                {
			    	// Reconciliation runs in three steps: the entries to drop are computed first
			    	// from the current dictionary and the incoming list, incoming entries are then
			    	// added or replaced, and the dropped ones are removed last.
			    	if (data.CameraBlobs_Int != null)
			    	{
                        // Computed before the loop changes anything, and enumerated only after it,
                        // so the helper sees the dictionary as it was before this load.
                        var listToRemove = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedIObjectKeyAndEnumKey<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Int32, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>(
                                ref _fieldCameraBlobs,
                                data.CameraBlobs_Int);
			    		foreach (var dataCameraBlob in data.CameraBlobs_Int)
			    		{
                            var key = dataCameraBlob.Key;
							var dataCameraType = key.Key;
							var cameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, dataCameraType);
				    		key = dataCameraBlob.Key;
							var visionType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType)key.Value;
				    		var dataObj = dataCameraBlob.Value;
							var cameraBlob = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(
								SessionInstance, dataObj, this._fieldCameraBlobs, AssociationId.PlacementPositionInspection_m_spCameraBlobs, false);

                            var newKey =
									new KeyValuePair
										<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>(
									    cameraType, visionType);
                            // An existing key is replaced only when a different CameraBlob
                            // instance was resolved; a missing key is added. For example, with
                            // current {K1→b1, K2→b2} and incoming {K1→b1, K3→b3}, K1 is left alone
                            // and K3 is added. K2 is removed afterwards if the helper listed it.
                            bool exists = _fieldCameraBlobs.ContainsKey(newKey);
                            if (exists)
                            {
                                if (!ReferenceEquals(cameraBlob, _fieldCameraBlobs[newKey]))
                                {
                                    // Remove before add, so AddInternal is never handed a key that
                                    // is already present.
                                    _fieldCameraBlobs.RemoveInternal(newKey);
                                    _fieldCameraBlobs.AddInternal(newKey, cameraBlob, -1);
                                }
                            }
                            else
                            {
                                _fieldCameraBlobs.AddInternal(newKey, cameraBlob, -1);    
                            }                            
			    		}
                        foreach (var element in listToRemove)
                        {
                            _fieldCameraBlobs.RemoveInternal(element);
                        }
				    }
				    else
				    {
					    // A null incoming collection clears every entry here, whereas on first
					    // load a null just leaves the new dictionary empty.
					    _fieldCameraBlobs.ClearInternal();
				    }
                }
                // Resource objects also go into the static non-server cache, the same cache
                // OnDeserialization refills.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,
                            this);
                }
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PlacementPositionInspection);
                // OnLoadDataComplete runs while IsLoaded is still false; the flag is set only
                // after it returns.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion creation

        #region reload

        /// <summary>
        /// Fetches this object's current data from the service and reapplies it through LoadData.
        /// For a resource object that is already loaded, the fetched data therefore has no effect.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementPositionInspection.Reload()");
            }

            int additionalRetryAttempts = 0;
            lock (LockObject)
            {
                while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
                            continue;
                        }

                        // OID_Long, ParentId_Long and ServerObjectId are the same three ids that
                        // every per-object service call in this class sends.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementPositionInspection.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        #endregion reload

        #region collection handler

        /// <summary>
        /// Forwards a dictionary add to the service inside its own transaction scope. There is no
        /// retry loop here, so a communication failure propagates to the dictionary proxy and the
        /// scope stays uncommitted. Returns -1 in every case.
        /// </summary>
        private Int64 OnCameraBlobsAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            Int64 res = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
		        // args.Key holds a boxed KeyValuePair. The camera type is sent by its OID, the
		        // vision type as Int32, and the blob by its OID.
		        var keyObject = (KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>)args.Key;
                // Both the key's camera type and the blob are checked against this object's
                // session before anything is sent.
                ValidateObjectSessionInstances(keyObject.Key);
				ValidateObjectSessionInstances(args.Value);
                lock (LockObject)
                {
                    GetChannel().CameraBlobs_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, keyObject.Key.OID_Long, (Int32)keyObject.Value, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob)(args.Value)).OID_Long);
                }
                transactionScope.Commit();
            }
            return res;
        }

        /// <summary>
        /// Removal needs only the key, sent as the camera type OID plus the vision type number;
        /// args.Value is not read.
        /// </summary>
        private Int64 OnCameraBlobsRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            Int64 res = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
		        var keyObject = (KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>)args.Key;
                lock (LockObject)
                {
                    GetChannel().CameraBlobs_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, keyObject.Key.OID_Long, (Int32)keyObject.Value);
                }
                transactionScope.Commit();
            }
            return res;
        }

        /// <summary>
        /// Clear sends only this object's three ids, with no key or value; it returns -1 like the
        /// other handlers.
        /// </summary>
        private Int64 OnCameraBlobsClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            Int64 res = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CameraBlobs_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                transactionScope.Commit();
            }
        return res;
        }
        #endregion collection handler

        #region properties

		#region primitive
        /// <summary>
        /// Reads come from _fieldLength; writes go to the service first. RangeValue(0, 9999) and
        /// DefaultValue(0) are metadata only; the setter sends any value without checking the
        /// range.
        /// </summary>
        [RangeValue(0, 9999)]
				[Documentation(@"Length of the inspection area in [mm].")]
                [Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		public double Length
		{
			get
			{
				return _fieldLength;
			}
			set
			{
				// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Writing such
				// a value onto a matching field returns here with no service call and no rollback
				// entry.
				if (_fieldLength.Equals(value))
				{
					return;                       
				}
				// Each successful write commits its own transaction scope; when the retries run
				// out, the scope still commits but the field keeps its old value.
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					int additionalRetryAttempts = 0;
					lock (LockObject)
					{
						while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
                                    continue;
                                }

								// The order is service call, then RollbackManager records the old
								// value under PlacementPositionInspection_Length, then the field
								// changes. If the call throws, neither the field nor the rollback
								// log has changed.
								GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldLength, PropertyId.PlacementPositionInspection_Length, this);
                                _fieldLength = value;
                                SessionInstance.IsServiceAlive = true;                  
                                break;
							}
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                            }
							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}
							catch (Exception e)
							{
                                Logger.DoLog("PlacementPositionInspection:double Length: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
        /// <summary>
        /// Same write-through pattern as Length; the old value is recorded under
        /// PlacementPositionInspection_Width so IUndo.Undo can restore it.
        /// </summary>
        [RangeValue(0, 9999)]
		[Documentation(@"Width of the inspection area in [mm].")]
                [Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		public double Width
		{
			get
			{
				return _fieldWidth;
			}
			set
			{
				// Equal values, with the same NaN and signed-zero rule as Length, skip the service
				// call entirely.
				if (_fieldWidth.Equals(value))
				{
					return;                       
				}
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					int additionalRetryAttempts = 0;
					lock (LockObject)
					{
						while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
                                    continue;
                                }

								GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldWidth, PropertyId.PlacementPositionInspection_Width, this);
                                _fieldWidth = value;
                                SessionInstance.IsServiceAlive = true;                  
                                break;
							}
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                            }
							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}
							catch (Exception e)
							{
                                Logger.DoLog("PlacementPositionInspection:double Width: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Same write-through pattern as Length, recorded under
		/// PlacementPositionInspection_OffsetX. There is no RangeValue attribute here, so negative
		/// offsets carry no range metadata.
		/// </summary>
		[Documentation(@"Offset in X of the inspection area, relative to the placement position in [mm].")]
                [Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		public double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				if (_fieldOffsetX.Equals(value))
				{
					return;                       
				}
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					int additionalRetryAttempts = 0;
					lock (LockObject)
					{
						while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
                                    continue;
                                }

								GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetX, PropertyId.PlacementPositionInspection_OffsetX, this);
                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;                  
                                break;
							}
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                            }
							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}
							catch (Exception e)
							{
                                Logger.DoLog("PlacementPositionInspection:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Same write-through pattern as OffsetX, recorded under
		/// PlacementPositionInspection_OffsetY for undo.
		/// </summary>
		[Documentation(@"Offset in Y of the inspection area, relative to the placement position in [mm].")]
                [Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		public double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				if (_fieldOffsetY.Equals(value))
				{
					return;                       
				}
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					int additionalRetryAttempts = 0;
					lock (LockObject)
					{
						while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
                                    continue;
                                }

								GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetY, PropertyId.PlacementPositionInspection_OffsetY, this);
                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;                  
                                break;
							}
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                            }
							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}
							catch (Exception e)
							{
                                Logger.DoLog("PlacementPositionInspection:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Same write-through pattern, recorded under PlacementPositionInspection_Omit. Setting the
		/// current flag value returns early with no service call.
		/// </summary>
		[Documentation(@"If omit is set, the inspection will be skipped.")]
                [Model(true)]
				[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool Omit
		{
			get
			{
				return _fieldOmit;
			}
			set
			{
				if (_fieldOmit.Equals(value))
				{
					return;                       
				}
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					int additionalRetryAttempts = 0;
					lock (LockObject)
					{
						while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
                                    continue;
                                }

								GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldOmit, PropertyId.PlacementPositionInspection_Omit, this);
                                _fieldOmit = value;
                                SessionInstance.IsServiceAlive = true;                  
                                break;
							}
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                            }
							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}
							catch (Exception e)
							{
                                Logger.DoLog("PlacementPositionInspection:bool Omit: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion primitive
		#region collection
		/// <summary>
		/// Returns the dictionary built by LoadData or an association-id constructor, or null
		/// before either has run. On non-resource objects, edits through it reach the service via
		/// the attached handlers.
		/// </summary>
		[Documentation(@"Contains the data, which was taught at the station.")]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [Model(true)]
            [CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject, PropertyId.CameraBlobCollection_Token1)]
            [CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Enum, PropertyId.CameraBlobCollection_Token2)]
            [CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CameraBlobCollection_Token3)]
            [PropertyStereoType(PropertyType.Collection)]
        public Architecture.Collections.DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob> CameraBlobs {
        get {
            return _fieldCameraBlobs;
        }
            }
		#endregion collection
		#region property
        /// <summary>
        /// Backed by no field: each get and set goes to the service. Model(false) sets it apart
        /// from the Model(true) properties that LoadData and the update notifications keep in
        /// fields.
        /// </summary>
        [Documentation(@"Length of the inspection area in [mm]. if not taught the property returns the length of the component shape")]
        [Model(false)]
		[RangeValue(0, 9999)]
		public double DisplayLength
		{
			get
			{
				// Stays 0 when SessionInstance is null or when the retries run out without a
				// successful call, so a returned 0 can also mean the service was not reached.
				double value = 0;
				int additionalRetryAttempts = 0;
				// With a null session, no lock is taken and no call is made; the default is
				// returned at once.
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
									continue;
								}

                                value = GetChannel().get_DisplayLength_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;                  
								break;
							}
							catch (CommunicationException ex)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}

							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}

							catch (Exception e)
							{
								Logger.DoLog("PlacementPositionInspection:double DisplayLength: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return value;
			}
			set
			{
				// Unlike Length, there is no equality short-cut and no rollback record: every
				// assignment is sent, and IUndo.Undo cannot revert it.
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					int additionalRetryAttempts = 0;
					lock (LockObject)
					{
						while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
									continue;
								}

                                GetChannel().set_DisplayLength_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;                  
                                break;
							}
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                            }
							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("PlacementPositionInspection:double DisplayLength: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
        /// <summary>
        /// Same service-only pattern as DisplayLength, applied to the width.
        /// </summary>
        [Documentation(@"Width of the inspection area in [mm].")]
        [Model(false)]
		[RangeValue(0, 9999)]
		public double DisplayWidth
		{
			get
			{
				// Returned unchanged, as 0, when there is no session or the attempts run out.
				double value = 0;
				int additionalRetryAttempts = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
									continue;
								}

                                value = GetChannel().get_DisplayWidth_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;                  
								break;
							}
							catch (CommunicationException ex)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}

							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}

							catch (Exception e)
							{
								Logger.DoLog("PlacementPositionInspection:double DisplayWidth: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return value;
			}
			// Like the DisplayLength setter, every write goes to the service, and no local state
			// or undo record changes.
			set
			{
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					int additionalRetryAttempts = 0;
					lock (LockObject)
					{
						while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
									continue;
								}

                                GetChannel().set_DisplayWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;                  
                                break;
							}
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                            }
							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("PlacementPositionInspection:double DisplayWidth: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
        /// <summary>
        /// Read-only and asked of the service on every access. It is false on a null session or
        /// when the retries run out, which looks the same as the service answering false.
        /// </summary>
        [Model(false)]
		public bool TeachDataAvailable
		{
			get
			{
				bool value = false;
				int additionalRetryAttempts = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
									continue;
								}

                                value = GetChannel().get_TeachDataAvailable_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;                  
								break;
							}
							catch (CommunicationException ex)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}

							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}

							catch (Exception e)
							{
								Logger.DoLog("PlacementPositionInspection:bool TeachDataAvailable: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return value;
			}
		}
        /// <summary>
        /// Read-write but service-only, like the Display properties. The getter falls back to
        /// false, and a write leaves no local state and no undo record.
        /// </summary>
        [Model(false)]
		public bool Inspect
		{
			get
			{
				bool value = false;
				int additionalRetryAttempts = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
									continue;
								}

                                value = GetChannel().get_Inspect_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;                  
								break;
							}
							catch (CommunicationException ex)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}

							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}

							catch (Exception e)
							{
								Logger.DoLog("PlacementPositionInspection:bool Inspect: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return value;
			}
			set
			{
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					int additionalRetryAttempts = 0;
					lock (LockObject)
					{
						while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
									continue;
								}

                                GetChannel().set_Inspect_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;                  
                                break;
							}
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                            }
							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("PlacementPositionInspection:bool Inspect: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion property

		#endregion properties

        /// <summary>
        /// Sends (Int32)_aid to the service with the same retry loop as the other calls, but
        /// without a transaction scope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementPositionInspection.OnUpdatedAssociation()");
            }

            int additionalRetryAttempts = 0;
            lock (LockObject)
            {
                while (additionalRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref additionalRetryAttempts);
                            continue;
                        }
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref additionalRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("PlacementPositionInspection.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Looked up from SessionManager on every call, keyed by the contract name and this
        /// object's current session; nothing is cached in the object.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPlacementPositionInspection GetChannel()
        {
            return (SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPlacementPositionInspection>("IPlacementPositionInspection", SessionInstance));
        }

        /// <summary>
        /// IProxy access to the same service channel that the members of this class use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #region IObject members
   
        /// <summary>
        /// Create notifications for the CameraBlobs association go to the dictionary proxy; any
        /// other association id falls through to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            if (notificationCreate.AID_Int == (int) AssociationId.PlacementPositionInspection_m_spCameraBlobs)
            {
                _fieldCameraBlobs.ProcessCreateNotification(notificationCreate);
                return;
            }

     
            OnCustomProcessCreateNotification(notificationCreate); // Call the method for custom members.
        }

        /// <summary>
        /// The dictionary gets the first chance at a sub-object deletion. A true result means it
        /// held that OID, and the custom hook is then not asked.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            if (_fieldCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
               return true;
            }
	    
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid); // Call the method for custom members.
    	}


        /// <summary>
        /// Applies pushed property changes packet by packet: known ids update their field through
        /// SetVersionAndUpdate along with the packet version, and unknown ids go to the custom
        /// hook. NewValue is unboxed directly, so it must hold exactly a double, or a bool for
        /// Omit. A boxed int would throw InvalidCastException. No rollback entry is recorded here.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
           foreach (var packet in notificationUpdate.Packets)
           {
               int version = packet.Version;
               switch((PropertyId)packet.PropertyId_Int)
               {
                case PropertyId.PlacementPositionInspection_Length:
                    SetVersionAndUpdate((PropertyId)packet.PropertyId_Int, version, ref _fieldLength, (double)packet.NewValue);
                    break;
                case PropertyId.PlacementPositionInspection_Width:
                    SetVersionAndUpdate((PropertyId)packet.PropertyId_Int, version, ref _fieldWidth, (double)packet.NewValue);
                    break;
                case PropertyId.PlacementPositionInspection_OffsetX:
                    SetVersionAndUpdate((PropertyId)packet.PropertyId_Int, version, ref _fieldOffsetX, (double)packet.NewValue);
                    break;
                case PropertyId.PlacementPositionInspection_OffsetY:
                    SetVersionAndUpdate((PropertyId)packet.PropertyId_Int, version, ref _fieldOffsetY, (double)packet.NewValue);
                    break;
                case PropertyId.PlacementPositionInspection_Omit:
                    SetVersionAndUpdate((PropertyId)packet.PropertyId_Int, version, ref _fieldOmit, (bool)packet.NewValue);
                    break;
                default:
                    OnCustomProcessUpdateNotification(packet); // Call the method for custom members.
                    break;
                } 
            }
        }

        /// <summary>
        /// The int overload widens to long, which keeps every int value, so it returns the same
        /// result as the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper: it delegates to InternalFindObject and logs the outcome in finally. If
        /// the search throws, objResult is still null, so "did not find" is logged before the
        /// exception is rethrown.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objResult = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementPositionInspection[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                objResult = this.InternalFindObject(nOid);

            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementPositionInspection.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objResult != null)
                {
                    Logger.DoLog("PlacementPositionInspection[{2}].FindObject({0}) found object type: {1}", nOid,
                            objResult.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PlacementPositionInspection[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return objResult;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same wrapper pattern as FindObject, around InternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objResult = null;
            if (Logger.IsDebugEnabled)
            {
            Logger.DoLog("Starting PlacementPositionInspection[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try {                objResult = this.InternalFindObjectDeep(nOid);                
            }             catch (Exception e)
            {
            Logger.DoLog("PlacementPositionInspection.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
            throw ;
            }             finally {                if (objResult != null) {
                    Logger.DoLog("PlacementPositionInspection[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objResult.GetType().Name,OID_Long);
                } else {
                    Logger.DoLog("PlacementPositionInspection[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }            }
            return objResult;        }


        /// <summary>
        /// A null dictionary is rejected before any logging. The finally block logs the count even
        /// when the internal call throws; the count then shows what was added before the failure.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,System.Collections.Generic.Dictionary<ServerObjectBase, Int32> dictServerObjects){            if (dictServerObjects == null)
            {
            	throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled) {                Logger.DoLog("Starting PlacementPositionInspection[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded,nHierarchyLevel, OID_Long);            }
            try {                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,dictServerObjects);

                return;            }             catch (Exception e)
            {
            Logger.DoLog("PlacementPositionInspection.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw ;
            }             finally {                Logger.DoLog("PlacementPositionInspection[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel,OID_Long,dictServerObjects.Count);            }        }
        /// <summary>
        /// Rejects null; otherwise InternalGetChildSubObjects appends this object and the
        /// sub-objects it reaches to the caller's list.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects){            if (childObjects == null)
            {
            	throw new ArgumentNullException("childObjects");
            }

            try {                this.InternalGetChildSubObjects(childObjects);                
            }             catch (Exception e)
            {
            Logger.DoLog("PlacementPositionInspection.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw ;
            }        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Same wrapper pattern as FindObject, around InternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objResult = null;
            if (Logger.IsDebugEnabled)
            {
            Logger.DoLog("Starting PlacementPositionInspection[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try {                objResult = this.InternalFindServerObject(nServerObjectId);                
            }             catch (Exception e)
            {
            Logger.DoLog("PlacementPositionInspection.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
            throw ;
            }             finally {                if (objResult != null) {
                    Logger.DoLog("PlacementPositionInspection[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objResult.GetType().Name,OID_Long);
                } else {
                    Logger.DoLog("PlacementPositionInspection[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }            }
            return objResult;        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Same wrapper pattern, but the result is a bool, and the finally block logs it even when
        /// the internal check throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid) {
            bool isReferenced = false;
            if (Logger.IsDebugEnabled) {                Logger.DoLog("Starting PlacementPositionInspection[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);            }

            try {                isReferenced = this.InternalIsReferencedInHierarchy(nOid);                
            }             catch (Exception e)
            {
            Logger.DoLog("PlacementPositionInspection.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
            throw ;
            }             finally {                Logger.DoLog("PlacementPositionInspection[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);            }
            return isReferenced;        }

        /// <summary>
        /// Reverts one property change recorded by a setter and reads only the first item of the
        /// operation. The recorded value is written back into the field with no service call: after
        /// Length goes from 10 to 25, the item holds 10, and Undo sets _fieldLength back to 10. Ids
        /// it doesn't know go to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
      {
          var item = operation[0];
          PropertyId pid = item.Id;
            object value = item.Value;
            switch (pid)
            {
    case PropertyId.PlacementPositionInspection_Length:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldLength + "] Orig Value = [" + value + "].", "Undo");
               // The current value is held in a local before the field is overwritten, so the two
               // can be swapped.
               var fieldLength = _fieldLength;
               _fieldLength = (double)value;
               value = fieldLength;
               break;
    case PropertyId.PlacementPositionInspection_Width:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldWidth + "] Orig Value = [" + value + "].", "Undo");
               var fieldWidth = _fieldWidth;
               _fieldWidth = (double)value;
               value = fieldWidth;
               break;
    case PropertyId.PlacementPositionInspection_OffsetX:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
               var fieldOffsetX = _fieldOffsetX;
               _fieldOffsetX = (double)value;
               value = fieldOffsetX;
               break;
    case PropertyId.PlacementPositionInspection_OffsetY:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
               var fieldOffsetY = _fieldOffsetY;
               _fieldOffsetY = (double)value;
               value = fieldOffsetY;
               break;
    case PropertyId.PlacementPositionInspection_Omit:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldOmit + "] Orig Value = [" + value + "].", "Undo");
               var fieldOmit = _fieldOmit;
               _fieldOmit = (bool)value;
               value = fieldOmit;
               break;
                default:
                    value = OnCustomUndo(pid, value);
                    break;
            }
        }

        #endregion IObject members

        #region internal IObject members

        #region Find

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Search order: this object, then the dictionary proxy itself, then whatever the
        /// dictionary finds among its entries, then the custom hook. The first hit is returned, and
        /// null means nothing matched.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            Architecture.Interfaces.IObject objResult;
            try
            {
                if (OID_Long == nOid)
                {
                    objResult = this;
                    return objResult;
                }

                Architecture.Interfaces.IObject childOrType;
                if (_fieldCameraBlobs != null)
                {
                    if (_fieldCameraBlobs.OID_Long == nOid)
                    {
                        objResult = _fieldCameraBlobs;
                        return objResult;
                    }				

                    childOrType = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCameraBlobs).InternalFindObject(nOid);
                    if (childOrType != null)
                    {
                        objResult = childOrType;
                        return objResult;
                    }
                }

                childOrType = OnInternalFindObject(nOid);
                objResult = childOrType; // Call the method for custom members.
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementPositionInspection.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            return objResult;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but it delegates to the dictionary's deep search.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                Architecture.Interfaces.IObject childOrType = null;

                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldCameraBlobs != null)
                {
                    if (_fieldCameraBlobs.OID_Long == nOid)
                    {
                        return _fieldCameraBlobs;
                    }
				
                    childOrType = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCameraBlobs).InternalFindObjectDeep(nOid);
                    if (childOrType != null)
                    {
                        return childOrType;
                    }
                }

                childOrType = OnInternalFindObjectDeep(nOid);
                return childOrType; // Call the method for custom members.
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementPositionInspection.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This object's own OID is not compared here; only the dictionary's search and the custom
        /// hook are asked.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                Architecture.Interfaces.IObject childOrType = null;

                if (_fieldCameraBlobs != null)
                {				
                    childOrType = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCameraBlobs).InternalFindServerObject(nServerObjectId);
                    if (childOrType != null)
                    {
                        return childOrType;
                    }
                }

                childOrType = OnInternalFindServerObject(nServerObjectId);
                return childOrType; // Call the method for custom members.
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementPositionInspection.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion Find

        #region GetChildren

        /// <summary>
        /// The level is raised by one before descending. A call with nHierarchyLevel 2 passes 3 to
        /// the dictionary and the custom hook, while the caller's value stays 2 because the
        /// parameter is passed by value. Resource dictionaries are skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try {
                nHierarchyLevel++;
                if (_fieldCameraBlobs != null && !_fieldCameraBlobs.IsResourceObject) {                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); // Call the method for custom members.
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementPositionInspection.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, so it comes before its descendants. It then descends into the
        /// dictionary unless that is a resource or named object, and finally calls the custom hook.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try {                childObjects.Add(this);

                if (_fieldCameraBlobs != null && !_fieldCameraBlobs.IsResourceObject && !_fieldCameraBlobs.IsNamedObject) {                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCameraBlobs).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects); // Call the method for custom members.
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementPositionInspection.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion GetChildren

        #region IsReferenced
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true if the OID is this object's, the dictionary proxy's, anything found inside
        /// the dictionary, or if the custom hook says so. The checks run in that order and stop at
        /// the first hit.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldCameraBlobs != null)
                {
                    if (_fieldCameraBlobs.OID_Long == nOid)
                    {
                        return true;
                    }				

                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCameraBlobs).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid); // Call the method for custom members.
            }
            catch (Exception e)
            {
                Logger.DoLog("PlacementPositionInspection.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion IsReferenced

        #endregion internal IObject members
    }
}
