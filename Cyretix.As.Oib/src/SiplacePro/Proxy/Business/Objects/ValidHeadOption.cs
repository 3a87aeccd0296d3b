/*
 * Client-side proxy for one record that pairs a referenced attachable head type with an operation
 * mode, a star-axis angle value and a list of valid nozzle types, and sends every change to a
 * remote service channel. Public constructors ask the service to create the record, and LoadData
 * then copies the returned data contract into the fields. The internal constructors build the
 * proxy from loaded data or from create notifications instead. Property setters and list callbacks
 * call the channel under LockObject inside a session TransactionScope, and setters retry through
 * ReliableChannelHelper, record old values with RollbackManager for IUndo.Undo and update local
 * state only after the call succeeds. Incoming notifications patch fields directly, and the Find
 * and Internal methods walk the reference and the list by OID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ContractService = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Head
	/// <summary>
	/// Description of ValidHeadOption.
	/// </summary>
	[Serializable]
	public sealed class ValidHeadOption : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Private Fields

		/// <summary>
		/// Cached proxy for the referenced head type. Null means "not resolved yet", not
		/// necessarily "no reference": the getter and the deep searches rebuild it from
		/// _fieldAttachableHeadTypeId when that coupler is loaded.
		/// </summary>
		private AttachableHeadType _fieldAttachableHeadType;
		/// <summary>
		/// Held as the enum, but it travels to and from the service as an int
		/// (HeadOperationMode_Int), so every load, setter and notification path converts it.
		/// </summary>
		private DataContractBizTypes.HeadOperationMode _fieldHeadOperationMode;
		/// <summary>
		/// Local mirror of the service value. The setter changes it only after the channel call
		/// returns, and update notifications and Undo overwrite it directly.
		/// </summary>
		private double _fieldAngleConsumptionOnStarAxis;
		/// <summary>
		/// Null until LoadData or one of the notification constructors creates it. Non-resource
		/// instances subscribe the five On...ing handlers, so edits made through this list are
		/// forwarded to the service.
		/// </summary>
		private ProxyArch.Collections.ListProxy<ValidNozzleType> _fieldValidNozzleTypes;
		/// <summary>
		/// Holds only the OID of the referenced head type. It is readonly, so only its OID changes,
		/// through SetOID. Its IsLoaded flag controls whether the getter and searches try to
		/// resolve _fieldAttachableHeadType from it.
		/// </summary>
		private readonly Coupler _fieldAttachableHeadTypeId = new Coupler();



		#endregion

		#region Public Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <remarks>This constructor only works when connecting to one SPI adapter. Please use ValidHeadOption(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ValidHeadOption(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public ValidHeadOption(AttachableHeadType objAttachableHeadType, DataContractBizTypes.HeadOperationMode? objHeadOperationMode, double? dAngleConsumptionOnStarAxis)
		{
			// The logged text is a literal string, so parameter values are not formatted into it.
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidHeadOption(objAttachableHeadType==null?0:objAttachableHeadType.OID,(DataContractBizTypes.HeadOperationMode)(int)objHeadOperationMode,dAngleConsumptionOnStarAxis)");

            // Creation runs inside a session transaction. If an exception escapes the loop, Commit
            // at the end is skipped and the scope is disposed without committing.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // The loop never increments nCount itself. It changes only through the ref calls
                // to ReliableChannelHelper, so those calls decide how many retries happen before
                // the loop gives up.
                int nCount = 0;
                // Serialises this proxy's channel calls and field updates with the setters,
                // callbacks and LoadData, which all lock the same object.
                lock (LockObject)
				{
					while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// Each pass does one of two things: if the service is marked dead and the
						// session is not initializing, it only runs the alive check; otherwise it
						// performs the create and leaves the loop.
						try
						{
							// If we aren't connected to the service, try to reconnect.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
							else
							{
								// Only the arguments that are supplied are copied. A null argument
								// leaves the contract's default for that member, and the service
								// decides what the default means.
								DataContractBiz.ValidHeadOption datValidHeadOption = new DataContractBiz.ValidHeadOption();

								// The reference travels as an OID only. A head type proxy that is
								// not yet created on the server would send whatever OID it
								// currently holds.
								if (objAttachableHeadType != null) datValidHeadOption.AttachableHeadType_Long = objAttachableHeadType.OID_Long;

								// The nullable enum is sent as its int value. For example,
								// Undefined is sent as whatever integer that member has.
								if (objHeadOperationMode != null) datValidHeadOption.HeadOperationMode_Int = (int)objHeadOperationMode;

								if (dAngleConsumptionOnStarAxis != null) datValidHeadOption.AngleConsumptionOnStarAxis = (double)dAngleConsumptionOnStarAxis;

								// The service returns the created data, and LoadData assigns the
								// OID and fills every field and the nozzle list from it, so the
								// proxy mirrors the server rather than the arguments.
								LoadData(GetChannel().CreateWithInitialData(datValidHeadOption));

								// A successful call marks the service alive again, so later calls
								// skip the reconnect branch.
								SessionInstance.IsServiceAlive = true;

								// break rather than return, so that execution reaches ts.Commit
								// below.
								break;
							}
						}
						catch (CommunicationException ce)
						{
							// Communication failures are handed to the helper, which receives
							// nCount by ref, and the loop then tries again.
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ce, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException se)
                        {
                            // Socket errors take the same retry path as WCF communication errors.
                            ReliableChannelHelper.HandleCommunicationError(ref nCount, se, SessionInstance);
                        }
                        catch (Exception e)
						{
							// Any other exception is logged and rethrown at once, with no retry,
							// and the transaction is left uncommitted.
							Logger.DoLog("ValidHeadOption(ProxyBiz.AttachableHeadType objAttachableHeadType,ProxyBizTypes.HeadOperationMode? objHeadOperationMode,double? dAngleConsumptionOnStarAxis): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
                    }
                }
                // Also reached when the retry count runs out without success, in which case no
                // object was loaded.
                ts.Commit();
            }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <remarks>This constructor only works when connecting to one SPI adapter. Please use ValidHeadOption(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ValidHeadOption(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public ValidHeadOption()
		{
			// Same retry pattern as the constructor above, but it calls plain Create with no
			// initial data and no TransactionScope.
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidHeadOption()");

			int nCount = 0;
			lock (LockObject)
			{
				while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// If we aren't connected to the service, try to reconnect.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
						else
						{
							// The service picks every initial value. return leaves both the loop
							// and the lock.
							LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
						}
					}
					catch (CommunicationException ce)
					{
						// Retry bookkeeping is the same as in the other constructors.
						ReliableChannelHelper.HandleCommunicationError(ref nCount, ce, SessionInstance);
					}
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCount, se, SessionInstance);
                    }
					catch (Exception e)
					{
						// Non-communication errors abort construction.
						Logger.DoLog("ValidHeadOption(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
                }
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ValidHeadOption(ProxyArch.Objects.Session session)
			: base(session)
		{
			// base(session) binds this proxy to an explicit session, so SessionInstance,
			// LockObject and GetChannel all use that session, not the default one the obsolete
			// constructors rely on.
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidHeadOption()");

			int nCount = 0;
			lock (LockObject)
			{
				while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// If we aren't connected to the service, try to reconnect.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
						else
						{
							// Server-side creation with defaults, followed by a full LoadData of
							// the result.
							LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nCount, ce, SessionInstance);
					}
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCount, se, SessionInstance);
                    }
					catch (Exception e)
					{
						// Logged and rethrown with no retry.
						Logger.DoLog("ValidHeadOption(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
                }
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ValidHeadOption(AttachableHeadType objAttachableHeadType, DataContractBizTypes.HeadOperationMode? objHeadOperationMode, double? dAngleConsumptionOnStarAxis, ProxyArch.Objects.Session session)
			: base(session)
		{
			// Session-bound twin of the first constructor: the optional initial values are sent in
			// one CreateWithInitialData call inside a transaction.
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidHeadOption(objAttachableHeadType==null?0:objAttachableHeadType.OID,(DataContractBizTypes.HeadOperationMode)(int)objHeadOperationMode,dAngleConsumptionOnStarAxis)");

            // Uses the session passed to base, so the transaction belongs to that session.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int nCount = 0;
                lock (LockObject)
                {
                    while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If we aren't connected to the service, try to reconnect.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                            else
                            {
                                DataContractBiz.ValidHeadOption datValidHeadOption = new DataContractBiz.ValidHeadOption();

                                // The reference is passed by OID, the same as in the obsolete
                                // overload.
                                if (objAttachableHeadType != null) datValidHeadOption.AttachableHeadType_Long = objAttachableHeadType.OID_Long;

                                if (objHeadOperationMode != null) datValidHeadOption.HeadOperationMode_Int = (int)objHeadOperationMode;

                                if (dAngleConsumptionOnStarAxis != null) datValidHeadOption.AngleConsumptionOnStarAxis = (double)dAngleConsumptionOnStarAxis;

                                // LoadData overwrites local state with what the service returns.
                                LoadData(GetChannel().CreateWithInitialData(datValidHeadOption));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCount, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ValidHeadOption(ProxyBiz.AttachableHeadType objAttachableHeadType,ProxyBizTypes.HeadOperationMode? objHeadOperationMode,double? dAngleConsumptionOnStarAxis, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
				}
				// Commit runs after the lock is released.
				ts.Commit();
            }
        }
		#endregion

		#region Deserialization Handler Implementation
		/// <summary>
		/// Callback for deserialization
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// The deserialization session must be set first, because the cache registration below
			// depends on _session.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

			// Is this a resource object ?
			if (_session != null && IsResourceObject)
			{
				// Add it to Session cache
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parent links are rebuilt only after the session and cache are set up.
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Copy Constructor used during Loading the Class
		/// <summary>
		/// Only called during load
		/// </summary>
		internal ValidHeadOption(DataContractBiz.ValidHeadOption data, IObject parent, ProxyArch.Objects.Session session)
			: base(session)
		{
			// Runs during a load from the parent's data. The first SetParent flag is true here and
			// false in the AssociationId overload below.
			SetParent(parent, true, true);
			LoadData(data);
            // Registration happens after LoadData, so the cache sees the final OID.
            AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
		/// Only called during load
		/// </summary>
		internal ValidHeadOption(DataContractBiz.ValidHeadOption data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is stored after loading. OnUpdatedAssociation later sends it to
			// the service as an int.
			_aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
		#endregion

		#region Copy Constructor called on CreateNotification
		/// <summary>
		/// Called when being added to stored object with AssociationOwned.
		/// </summary>
		internal ValidHeadOption(IObject parent, DataContractArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
			: base(session, notificationCreate)
        {
			// Built from a create notification: the base receives the notification, and the type
			// is fixed before any update packets are applied.
			SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.ValidHeadOption);

            // The embedded update is applied before the list exists, so it can only change the
            // three scalar and reference fields handled in ProcessUpdateNotification.
            if (notificationCreate.NotificationUpdate != null) ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			// Same list setup as the non-resource branch of LoadData: tied to the nozzle-type
			// association and wired to the five handlers that forward edits.
			_fieldValidNozzleTypes = new ProxyArch.Collections.ListProxy<ValidNozzleType>(
				SessionInstance, this, AssociationId.ValidHeadOption_m_spValidNozzleTypes, false, false);

			_fieldValidNozzleTypes.ListAdding +=
				OnValidNozzleTypesAdding;
			_fieldValidNozzleTypes.ListRemoving +=
				OnValidNozzleTypesRemoving;
			_fieldValidNozzleTypes.ListClearing +=
				OnValidNozzleTypesClearing;
			_fieldValidNozzleTypes.ListSwapping +=
				OnValidNozzleTypesSwapping;
			_fieldValidNozzleTypes.ListMoving +=
				OnValidNozzleTypesMoving;
			// Marked loaded without any data contract. The scalar fields hold either their
			// defaults or whatever the update packet set.
			IsLoaded = true;
			// Registered with the parent's sub-object cache, as in the load constructors.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Called when being added to an object with AssociationRef
		/// </summary>
		internal ValidHeadOption(IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			// For reference associations no data is loaded at all: the fields keep their defaults,
			// and the coupler stays as constructed.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.ValidHeadOption);

				// Wired like the notification constructor, so edits through ValidNozzleTypes still
				// reach the service.
				_fieldValidNozzleTypes = new ProxyArch.Collections.ListProxy<ValidNozzleType>(
				SessionInstance, this, AssociationId.ValidHeadOption_m_spValidNozzleTypes, false, false);

			_fieldValidNozzleTypes.ListAdding +=
				OnValidNozzleTypesAdding;
			_fieldValidNozzleTypes.ListRemoving +=
				OnValidNozzleTypesRemoving;
			_fieldValidNozzleTypes.ListClearing +=
				OnValidNozzleTypesClearing;
			_fieldValidNozzleTypes.ListSwapping +=
				OnValidNozzleTypesSwapping;
			_fieldValidNozzleTypes.ListMoving +=
				OnValidNozzleTypesMoving;

			// Stored before IsLoaded is set and before the cache registration.
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region Loading Data
		/// <summary>
		/// Entry point from shared base-class code. Data of any other contract type is silently
		/// ignored.
		/// </summary>
		internal override void LoadDataFromBase(DataContractArch.BaseClasses.ObjectBase data)
		{
			var realData = data as DataContractBiz.ValidHeadOption;
			if (realData != null)
			{
				LoadData(realData);
			}
		}

		/// <summary>
		/// Copies a data contract into this proxy. The order matters: the OID is fixed, the base
		/// loads, the cache is updated, then the fields and the list are filled, and IsLoaded stays
		/// false until the end.
		/// </summary>
		internal void LoadData(DataContractBiz.ValidHeadOption data)
        {
            lock (LockObject)
            {
                // Do not reload when already loaded
                if (IsLoaded && IsResourceObject) return;

                Logger.DoLog("Loading ValidHeadOption with OID: {0}", data.OID_Long);

                // Cleared during the load so that code checking IsLoaded sees a half-filled proxy
                // as not loaded.
                IsLoaded = false; 

                // Replace a negative OID with the mapped OID if available
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The OID must be set before base.LoadData and before the cache registration,
                // which keys on OID_Long.
                SetOid(data.OID_Long);

                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// The int is cast without a range check, so an unknown number is kept as an
				// unnamed enum value.
				_fieldHeadOperationMode =
					(DataContractBizTypes.HeadOperationMode)data.HeadOperationMode_Int;
				_fieldAngleConsumptionOnStarAxis =
					data.AngleConsumptionOnStarAxis;

				// Only the OID is stored. The cached proxy is cleared so the next getter or deep
				// search resolves the head type for the new OID.
				_fieldAttachableHeadTypeId.SetOID(data.AttachableHeadType_Long, SessionInstance);
				_fieldAttachableHeadType = null;

				#region ValidNozzleTypes
				// Creates the list on first load. A resource instance gets a list with no
				// association id and no handlers, so its edits are not forwarded to the service.
				if (_fieldValidNozzleTypes == null)
				{
					if (IsResourceObject)
						_fieldValidNozzleTypes =
							new ProxyArch.Collections.ListProxy<ValidNozzleType>(SessionInstance, this, false, false);
					else
					{
						_fieldValidNozzleTypes =
							new ProxyArch.Collections.ListProxy<ValidNozzleType>(
							SessionInstance, this, AssociationId.ValidHeadOption_m_spValidNozzleTypes, false, false);

						_fieldValidNozzleTypes.ListAdding +=
							OnValidNozzleTypesAdding;
						_fieldValidNozzleTypes.ListRemoving +=
							OnValidNozzleTypesRemoving;
						_fieldValidNozzleTypes.ListClearing +=
							OnValidNozzleTypesClearing;
						_fieldValidNozzleTypes.ListSwapping +=
							OnValidNozzleTypesSwapping;
						_fieldValidNozzleTypes.ListMoving +=
							OnValidNozzleTypesMoving;
					}
					// A missing collection in the data leaves the new list empty.
					if (data.ValidNozzleTypes != null)
					{
						foreach (DataContractBiz.ValidNozzleType o in data.ValidNozzleTypes)
						{
							// Each entry is looked up or created as a non-server object under the
							// nozzle-type association, then appended with position -1.
							ValidNozzleType validNozzleTypesValue =
								ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.ValidNozzleType, ValidNozzleType>(
								SessionInstance, o, _fieldValidNozzleTypes, AssociationId.ValidHeadOption_m_spValidNozzleTypes, false);
							_fieldValidNozzleTypes.AddInternal(validNozzleTypesValue, -1);
						}
					}
				}
				else
				{
					// On reload, the existing list is synchronised rather than replaced, so
					// callers holding the list instance keep the same object.
					if (data.ValidNozzleTypes != null)
					{

						// The map is keyed by the incoming index. For example, with three incoming
						// entries and a map of {0, 2}, entries 0 and 2 reload their existing
						// proxies and entry 1 gets a new one.
						Dictionary<long, ValidNozzleType> dictNewIndexes =
							ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<DataContractBiz.ValidNozzleType, ValidNozzleType>(
								_fieldValidNozzleTypes, data.ValidNozzleTypes);

						List<ValidNozzleType> list =
							new List<ValidNozzleType>(
							data.ValidNozzleTypes.Count);

						// i is an int, and it widens to the map's long key in ContainsKey.
						int i = 0;
						foreach (DataContractBiz.ValidNozzleType o in data.ValidNozzleTypes)
						{
							ValidNozzleType validNozzleTypesValue = null;
							if (dictNewIndexes.ContainsKey(i))
							{
								validNozzleTypesValue = dictNewIndexes[i];
								// re-use of existing proxy:
								validNozzleTypesValue.LoadData(o);
							}
							else
							{
								// let Codegen create a new object with OID = 0
								validNozzleTypesValue =ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.ValidNozzleType, ValidNozzleType>(
									SessionInstance, o, _fieldValidNozzleTypes, AssociationId.ValidHeadOption_m_spValidNozzleTypes, false);
							}
							// The list keeps the incoming order, and SyncInternal then brings the
							// live list to exactly this sequence.
							list.Add(validNozzleTypesValue);
							i++;
						}

						_fieldValidNozzleTypes.SyncInternal(list);
					}
					else
					{
						// A null collection in the data empties the local list.
						_fieldValidNozzleTypes.ClearInternal();
					}
				}
				#endregion
				// Resource objects are also held in the session's static cache, so they can be
				// found by OID.
				if (IsResourceObject)
				{
					// Add it to Session cache
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

                UpdateObjectType(ProxyTypes.ObjectType.ValidHeadOption);

                // The completion hook runs while IsLoaded is still false and the lock is still
                // held.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
		#endregion

		#region Reload
		/// <summary>
		/// Reload of Data
		/// </summary>
		public override void Reload()
		{
			// Fetches fresh data by OID, parent id and server object id, then applies it through
			// LoadData, with the usual retry loop.
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidHeadOption.Reload()");

			int nCount = 0;
			lock (LockObject)
			{
				while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// If we aren't connected to the service, try to reconnect.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
						else
						{
							// Because of the guard in LoadData, a loaded resource object ignores
							// this data.
							DataContractBiz.ValidHeadOption data =
								GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nCount, ce, SessionInstance);
					}
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCount, se, SessionInstance);
                    }
					catch (Exception e)
					{
						// Non-communication errors are rethrown with no retry.
						Logger.DoLog("ValidHeadOption.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
                }
			}
		}
		#endregion

		#region Collection Container Callbacks

		#region OnValidNozzleTypesAdding
		/// <summary>
		/// Called when item is being added to collection
		/// </summary>
		private long OnValidNozzleTypesAdding(object sender,
			Architecture.Collections.ListChangeArgs args)
		{
			// The return value is always -1. These callbacks have no retry loop, so a channel
			// exception propagates and the transaction is not committed.
			long err = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // The item's session is checked outside the lock, before any channel call.
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // The added item is identified by its own OID.
                    GetChannel()
                        .ValidNozzleTypesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ValidNozzleType)args.Item).OID_Long);
                }

                ts.Commit();
            }

            return err;
		}
		#endregion

		#region OnValidNozzleTypesRemoving
		/// <summary>
		/// Called when item is being removed from collection
		/// </summary>
		private long OnValidNozzleTypesRemoving(object sender,
			Architecture.Collections.ListChangeArgs args)
		{
			// Same shape as the adding callback, with no session check.
			long err = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Removal is sent by position: the index of the item in ValidNozzleTypes when
                    // the event fires. An item not found there gives IndexOf -1, and -1 is what
                    // gets sent.
                    GetChannel()
                        .ValidNozzleTypesRemove_Long(OID_Long, ParentId_Long, ServerObjectId,
                                 ValidNozzleTypes.IndexOf((ValidNozzleType)args.Item));
                }

                ts.Commit();
            }

            return err;
		}
		#endregion

		#region OnValidNozzleTypesClearing
		/// <summary>
		/// Called when items are being cleared from collection
		/// </summary>
		private long OnValidNozzleTypesClearing(object sender,
			Architecture.Collections.ListChangeArgs args)
		{
			// Clears the whole server-side list in one call.
			long err = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel()
                        .ValidNozzleTypesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }

                ts.Commit();
            }

            return err;
		}
		#endregion

		#region OnValidNozzleTypesSwapping
		/// <summary>
		/// Called when an item is being swapped in collection
		/// </summary>
		private long OnValidNozzleTypesSwapping(object sender,
			Architecture.Collections.ListChangeArgs args)
		{
			// The two positions from the event arguments are passed through unchanged.
			long err = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel()
                        .ValidNozzleTypesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }

                ts.Commit();
            }

            return err;
		}
		#endregion

		#region OnValidNozzleTypesMoving
		/// <summary>
		/// Called when an item is being moved in collection
		/// </summary>
		private long OnValidNozzleTypesMoving(object sender,
			Architecture.Collections.ListChangeArgs args)
		{
			// The move positions are forwarded as given. Their order and meaning come from the
			// list implementation.
			long err = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel()
                        .ValidNozzleTypesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }

                ts.Commit();
            }

            return err;
		}
		#endregion

		#endregion

		#region Properties

        #region AttachableHeadType
		/// <summary>
		/// Gets/sets ProxyBiz.AttachableHeadType AttachableHeadType.
		/// </summary>
		[Documentation(@"Specifies the placement head for which the additional placement options are defined.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Coupler)]
		public AttachableHeadType AttachableHeadType
		{
			// Lazy resolution. Once cached, the proxy is returned until LoadData, the setter, Undo
			// or an update notification replaces it.
			get
			{
				try
				{
					// Lazy loading
					if ((_fieldAttachableHeadType == null) && _fieldAttachableHeadTypeId.IsLoaded)
					{
						// Resolved once per reset of the cache. If the coupler is not loaded, this
						// stays null and null is returned.
						_fieldAttachableHeadType =
							ObjectInstanceHelper.GetOrCreateServerFromCoupler<AttachableHeadType>(SessionInstance, _fieldAttachableHeadTypeId);
					}
					return _fieldAttachableHeadType;
				}
				catch (Exception e)
				{
					// Logged and rethrown to the caller.
					Logger.DoLog("ValidHeadOption:ProxyBiz.AttachableHeadType AttachableHeadType: Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			// The service is called first, and local state changes only after the call succeeds,
			// so a failed call leaves the proxy unchanged.
			set
			{
				// Do not set if value is identical (speed improvement)
				if (((_fieldAttachableHeadType != null) &&
					_fieldAttachableHeadType.Equals(value)) ||
					(!_fieldAttachableHeadTypeId.IsLoaded && (value == null)))
					return;

				// Runs before the transaction opens, and value may be null.
				ValidateObjectSessionInstances(value);

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int nCount = 0;
				lock (LockObject)
				{
						while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// If we aren't connected to the service, try to reconnect.
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
							else
							{
								// A non-null value is sent by OID through the ...Ref channel
								// method. Clearing uses a different method with a null argument.
								if (value != null)
								{
									GetChannel()
										.set_AttachableHeadTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									// The coupler and the cached proxy are updated together, so
									// the lazy getter and the searches stay consistent.
									_fieldAttachableHeadTypeId.SetOID(value.OID_Long, SessionInstance);
									// Records the previously cached proxy, which can be null if it
									// was never resolved, before the field is overwritten.
									// IUndo.Undo restores that value.
									RollbackManager.Set(_fieldAttachableHeadType, PropertyId.ValidHeadOption_AttachableHeadTypeRef,
													this);
								_fieldAttachableHeadType = value;
								}
								else
								{
									GetChannel().set_AttachableHeadType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									// OID 0 is what the coupler holds for "no reference".
									_fieldAttachableHeadTypeId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldAttachableHeadType, PropertyId.ValidHeadOption_AttachableHeadTypeRef,
													this);
									_fieldAttachableHeadType = null;
								}
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ce, SessionInstance);
							}
                                catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCount, se, SessionInstance);
                            }
							catch (Exception e)
							{
								Logger.DoLog("ValidHeadOption:ProxyBiz.AttachableHeadType AttachableHeadType: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
                        }
					}
                    // Also runs after the retries are exhausted, even if nothing was sent.
                    ts.Commit();
				}
			}
		}
		#endregion

        #region HeadOperationMode
		/// <summary>
		/// Gets/sets ProxyBizTypes.HeadOperationMode HeadOperationMode.
		/// </summary>
		[DefaultValue(DataContractBizTypes.HeadOperationMode.Undefined)]
		[Documentation(@"Operation mode the head has to be operated in when the proposed nozzles are used.")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		public DataContractBizTypes.HeadOperationMode HeadOperationMode
		{
			get
			{
				// Plain field read with no service call.
				return _fieldHeadOperationMode;
			}
			// Equal values return early with no channel traffic.
			set
			{
				// Do not set if value is identical (speed improvement)
				if (_fieldHeadOperationMode.Equals(value))
					return;
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nCount = 0;
				lock (LockObject)
				{
						while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// If we aren't connected to the service, try to reconnect.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
							else
							{
								// Sent as the enum's int value, matching HeadOperationMode_Int in
								// the data contract.
								GetChannel()
									.set_HeadOperationMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

								// The old value is recorded for undo before the field changes, and
								// only after the service accepted the new value.
								RollbackManager.Set(_fieldHeadOperationMode, PropertyId.ValidHeadOption_HeadOperationMode, this);
							_fieldHeadOperationMode = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ce, SessionInstance);
							}
                                catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCount, se, SessionInstance);
                            }
							catch (Exception e)
							{
								Logger.DoLog("ValidHeadOption:ProxyBizTypes.HeadOperationMode HeadOperationMode: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
                        }
					}
				ts.Commit();
            }
            }
		}
		#endregion

        #region AngleConsumptionOnStarAxis
		/// <summary>
		/// Gets/sets double AngleConsumptionOnStarAxis.
		/// </summary>
		[DefaultValue(0)]
		[Documentation(@"Describes how the angle, the component shape is consuming on the star axis. Used to transport the knowledge which neighbore segments have to be kept empty.")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		public double AngleConsumptionOnStarAxis
		{
			get
			{
				// Plain field read with no service call.
				return _fieldAngleConsumptionOnStarAxis;
			}
			// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting NaN
			// twice, or -0.0 over 0.0, returns early without calling the service.
			set
			{
				// Do not set if value is identical (speed improvement)
				if (_fieldAngleConsumptionOnStarAxis.Equals(value))
					return;
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nCount = 0;
				lock (LockObject)
				{
						while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// If we aren't connected to the service, try to reconnect.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
							else
							{
								// The value is sent as is, with no range check here.
								GetChannel()
									.set_AngleConsumptionOnStarAxis_Long(OID_Long, ParentId_Long, ServerObjectId, value);

								// Records the old value, then overwrites it, as in the other
								// setters.
								RollbackManager.Set(_fieldAngleConsumptionOnStarAxis, PropertyId.ValidHeadOption_AngleConsumptionOnStarAxis, this);
							_fieldAngleConsumptionOnStarAxis = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ce, SessionInstance);
							}
                                catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCount, se, SessionInstance);
                            }
							catch (Exception e)
							{
								Logger.DoLog("ValidHeadOption:double AngleConsumptionOnStarAxis: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
                        }
					}
				ts.Commit();
            }
            }
		}
		#endregion

        #region ValidNozzleTypes
		/// <summary>
		/// Gets ArchProxy.ListProxy collection for property: ValidNozzleTypes: Specifies all nozzle types which can be used for this head in the specified operation mode.
		/// </summary>
		[Documentation(@"Specifies all nozzle types which can be used for this head in the specified operation mode.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[CollectionType("ValidNozzleType", CollectionTypeAttribute.PartType.Key, 1,
			ObjectStereotype.Object, PropertyId.ValidNozzleTypeCollection_Token1)]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArch.Collections.ListProxy<ValidNozzleType> ValidNozzleTypes
		{
			get
			{
				// Returns the live list, which may be null until a load or a notification
				// constructor has created it.
				return _fieldValidNozzleTypes;
			}
		}
		#endregion

        #endregion

        #region OnUpdatedAssociation
		/// <summary>
		/// Tells the service that this object's association changed, sending the stored association
		/// id as an int. It uses the same retry loop as Reload.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
            if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidHeadOption.OnUpdatedAssociation()");

			int nCount = 0;
			lock (LockObject)
			{
				while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// If we aren't connected to the service, try to reconnect.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
						else
						{
							// Arguments are ServerObjectId, the parent id, ServerObjectId again
							// and the association id, in that order.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId,
													 ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nCount, ce, SessionInstance);
					}
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCount, se, SessionInstance);
                    }
					catch (Exception e)
					{
						Logger.DoLog("ValidHeadOption.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
                }
			}
		}
		#endregion

		#region GetChannel / GetProxy / GetContract
		/// <summary>
        /// Method to get the WCF channel for communication with the associated SPI adapter.
        /// </summary>
        /// <returns>The WCF channel for communication with the associated SPI adapter.</returns>
        private ContractService.Business.Objects.IValidHeadOption GetChannel()
		{
			// A channel is looked up for every call, by contract name and session, and is never
			// cached in this proxy.
			ContractService.Business.Objects.IValidHeadOption channelValidHeadOption =
				Architecture.Objects.SessionManager.GetChannel<ContractService.Business.Objects.IValidHeadOption>(
				"IValidHeadOption", SessionInstance);
			return channelValidHeadOption;
		}

		#region GetProxy / GetContract
		/// <summary>
		/// Exposes the same channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion
		#endregion

		#region ProcessAssociationChanged
		internal override void ProcessCreateNotification(DataContractArch.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Only create notifications for the nozzle-type association go to the list, and this
			// requires the list to exist. All others go to the custom hook.
			if (notificationCreate.AID_Int == (int)AssociationId.ValidHeadOption_m_spValidNozzleTypes)
			{
				_fieldValidNozzleTypes.ProcessCreateNotification(notificationCreate);
				return;
			}
			OnCustomProcessCreateNotification(notificationCreate);
		}
		#endregion

		#region ProcessDeleteSubObjectNotification
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The list gets the first chance to remove the OID. The hook is asked only if the list
			// did not claim it.
			if (_fieldValidNozzleTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion

		#region ProcessUpdateNotification
		internal override void ProcessUpdateNotification(DataContractArch.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order, and each is versioned with the packet's own Version.
			foreach (DataContractArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nNewVersion = packet.Version;

				// Each case casts NewValue with an unboxing cast, so the boxed type must match:
				// long for the reference, the enum or its int for the mode, and double for the
				// angle. Otherwise an InvalidCastException is thrown.
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.ValidHeadOption_AttachableHeadTypeRef:
						// Updates both the cached proxy and the coupler from the new OID.
						this.SetVersionAndUpdateReference(
							PropertyId.ValidHeadOption_AttachableHeadTypeRef,
							nNewVersion,
							ref _fieldAttachableHeadType, _fieldAttachableHeadTypeId, (long)packet.NewValue);
						break;
					case PropertyId.ValidHeadOption_HeadOperationMode:
						this.SetVersionAndUpdate<DataContractBizTypes.HeadOperationMode>(
							PropertyId.ValidHeadOption_HeadOperationMode,
							nNewVersion,
							ref _fieldHeadOperationMode, (DataContractBizTypes.HeadOperationMode)packet.NewValue);
						break;
					case PropertyId.ValidHeadOption_AngleConsumptionOnStarAxis:
						this.SetVersionAndUpdate<double>(
							PropertyId.ValidHeadOption_AngleConsumptionOnStarAxis,
							nNewVersion,
							ref _fieldAngleConsumptionOnStarAxis, (double)packet.NewValue);
						break;
					default:
						// Property ids not handled here go to the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion

		#region FindObject, FindObjectDeep, GetChildServerObjects, FindServerObject, IsReferencedInHierarchy and GetChildSubObjects
        #region FindObject
		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		/// <remarks>Please use the new overloaded method which uses OID of type long.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject FindObject(int nOid)
		{
			// The int OID widens to long with no loss.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			// Adds logging around InternalFindObject. The finally block runs even after an
			// exception, in which case objectFound is still null and "did not find" is logged.
			IObject objectFound = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidHeadOption[{1}]:FindObject({0})", nOid, OID_Long);
			try
			{
				objectFound = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("ValidHeadOption.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog("ValidHeadOption[{2}].FindObject({0}) found object type: {1}",
						nOid, objectFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ValidHeadOption[{1}].FindObject({0}) did not find Object",
						nOid, OID_Long);
				}
			}
			return objectFound;
		}
		#endregion

        #region FindObjectDeep
		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		/// <remarks>Please use the new overloaded method which uses OID of type long.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject FindObjectDeep(int nOid)
		{
			// Delegates to the long overload.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			// Same logging wrapper as FindObject, around the deep search, which also follows the
			// head type reference.
			IObject objectFound = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidHeadOption[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			try
			{
				objectFound = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("ValidHeadOption.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog("ValidHeadOption[{2}].FindObjectDeep({0}) found object type: {1}",
						nOid, objectFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ValidHeadOption[{1}].FindObjectDeep({0}) did not find Object",
						nOid, OID_Long);
				}
			}
			return objectFound;
		}
		#endregion

        #region GetChildServerObjects
		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		public override void GetChildServerObjects(
			bool bOnlyIncludeLoaded, int nHierarchyLevel,
			Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check runs before logging, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidHeadOption[{2}]:GetChildServerObjects({0},{1})",
					bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,
					dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("ValidHeadOption.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Reports the total dictionary size, including entries that were there before the
				// call.
				Logger.DoLog("ValidHeadOption[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
					bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		#endregion

		#region GetChildSubObjects
		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		/// <param name="childObjects">For internal use only</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Validated up front, so the internal walk can add to the list without checks.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("ValidHeadOption.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

        #region FindServerObject
		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		/// <remarks>Please use the new overloaded method which uses OID of type long.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			// Searches by server object id rather than OID, with the same logging pattern.
			IObject objectFound = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidHeadOption[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			try
			{
				objectFound = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("ValidHeadOption.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog("ValidHeadOption[{2}].FindServerObject({0}) found object type: {1}",
					nServerObjectId, objectFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ValidHeadOption[{1}].FindServerObject({0}) did not find Object",
					nServerObjectId, OID_Long);
				}
			}
			return objectFound;
		}
		#endregion

        #region IsReferencedInHierarchy
		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		/// <remarks>Please use the new overloaded method which uses OID of type long.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// If the internal check throws, the finally block logs false before the exception
			// propagates.
			bool bReferenced = false;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidHeadOption[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			try
			{
				bReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("ValidHeadOption.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("ValidHeadOption[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
			}
			return bReferenced;
		}
		#endregion

		#region IUndo Members

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property in the operation is used. It carries the id and the value to
			// restore.
			UndoProperty undoProp1 = operation[0];

			PropertyId epropid = undoProp1.Id;
			object value = undoProp1.Value;

			switch (epropid)
			{
				case PropertyId.ValidHeadOption_AttachableHeadTypeRef:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + epropid + "] Value ] [" +
							_fieldAttachableHeadType + "] Orig Value = [" + value + "].", "Undo");
					// Restores the cached proxy, then resyncs the coupler to its OID, or to 0 for
					// null. Nothing is sent to the service.
					AttachableHeadType oldvalue = _fieldAttachableHeadType;
					if (value != null)
						_fieldAttachableHeadType = (AttachableHeadType)value;
					else
						_fieldAttachableHeadType = null;

					if (_fieldAttachableHeadType != null)
                        _fieldAttachableHeadTypeId.SetOID(_fieldAttachableHeadType.OID_Long, SessionInstance);
					else
                        _fieldAttachableHeadTypeId.SetOID(0, SessionInstance);

					value = oldvalue;
				}
					break;
				case PropertyId.ValidHeadOption_HeadOperationMode:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + epropid + "] Value ] [" +
							_fieldHeadOperationMode + "] Orig Value = [" + value + "].", "Undo");
					// Unboxes to the enum, so the stored value must be a boxed HeadOperationMode,
					// which is what the setter records.
					object backVal = _fieldHeadOperationMode;
					_fieldHeadOperationMode = (DataContractBizTypes.HeadOperationMode)value;
					value = backVal;
				}
					break;
				case PropertyId.ValidHeadOption_AngleConsumptionOnStarAxis:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + epropid + "] Value ] [" +
							_fieldAngleConsumptionOnStarAxis + "] Orig Value = [" + value + "].", "Undo");
					object backVal = _fieldAngleConsumptionOnStarAxis;
					// Unboxes to double. The setter records the old double value.
					_fieldAngleConsumptionOnStarAxis = (double)value;
					value = backVal;
				}
					break;
				default:
					// Unknown property ids are handed to the custom undo hook.
					value = OnCustomUndo(epropid, value);
					break;
			}
		}

		#endregion

		#region Internal ... Methods
        #region InternalFindObject
		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		/// <remarks>Please use the new overloaded method which uses OID of type long.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject InternalFindObject(int nOid)
		{
			// Widening overload.
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			IObject objectFound;
			try
			{
				// Checks this object, then the list itself, then the list's contents, and finally
				// the hook. The head type reference is not searched here.
				if (OID_Long == nOid) return this;

				IObject searchedObject = null;

				if (_fieldValidNozzleTypes != null)
				{
					if (_fieldValidNozzleTypes.OID_Long == nOid)
						return _fieldValidNozzleTypes;

					// The list searches its own items for the OID.
					searchedObject = ((InternalIObject)_fieldValidNozzleTypes).InternalFindObject(nOid);
					if (searchedObject != null) return searchedObject;
				}
				searchedObject = OnInternalFindObject(nOid);
            objectFound = searchedObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("ValidHeadOption.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			return objectFound;
		}
		#endregion

        #region InternalFindObjectDeep
		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		/// <remarks>Please use the new overloaded method which uses OID of type long.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject objectFound = null;
				// The deep search also follows the head type reference. That reference is resolved
				// lazily, so a search can create its proxy as a side effect.
				if (OID_Long == nOid) return this;

				if ((_fieldAttachableHeadType == null) && _fieldAttachableHeadTypeId.IsLoaded)
				{
					_fieldAttachableHeadType =
						ObjectInstanceHelper.GetOrCreateServerFromCoupler<AttachableHeadType>(SessionInstance, _fieldAttachableHeadTypeId);
				}
				if (_fieldAttachableHeadType != null)
				{
					if (_fieldAttachableHeadType.OID_Long == nOid)
						return _fieldAttachableHeadType;
					// Recurses into the head type's own hierarchy before looking at the list.
					objectFound = ((InternalIObject)_fieldAttachableHeadType).InternalFindObjectDeep(nOid);
					if (objectFound != null)
						return objectFound;
				}

				if (_fieldValidNozzleTypes != null)
				{
					if (_fieldValidNozzleTypes.OID_Long == nOid)
						return _fieldValidNozzleTypes;
					objectFound = ((InternalIObject)_fieldValidNozzleTypes).InternalFindObjectDeep(nOid);
					if (objectFound != null)
						return objectFound;
				}
				// The hook is reached only if nothing matched above.
				objectFound = OnInternalFindObjectDeep(nOid);
				return objectFound;
			}
			catch (Exception e)
			{
				Logger.DoLog("ValidHeadOption.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

        #region InternalFindServerObject
		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		/// <remarks>Please use the new overloaded method which uses OID of type long.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject objectFound = null;
				// Matches on the coupler's OID, so no proxy is needed for the comparison. The
				// proxy is created only when the OID matches.
				if (_fieldAttachableHeadTypeId.IsLoaded && (_fieldAttachableHeadTypeId.OID == nServerObjectId))
				{
					if (_fieldAttachableHeadType == null)
					{
						_fieldAttachableHeadType =
							ObjectInstanceHelper.GetOrCreateServerFromCoupler<AttachableHeadType>(SessionInstance, _fieldAttachableHeadTypeId);
					}
					// Logs the type of the resolved proxy.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldAttachableHeadType.ObjectType);
					return _fieldAttachableHeadType;
				}
				if (_fieldValidNozzleTypes != null)
				{
					// Then searches the list's server objects, then the hook.
					objectFound = ((InternalIObject)_fieldValidNozzleTypes).InternalFindServerObject(nServerObjectId);
					if (objectFound != null)
						return objectFound;
				}
				objectFound = OnInternalFindServerObject(nServerObjectId);
				return objectFound;
			}
			catch (Exception e)
			{
				Logger.DoLog("ValidHeadOption.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

        #region InternalGetChildServerObjects
		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
			Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is increased before it is passed on, so children sit one level deeper.
				// For example, a call with 2 passes 3 to the list and the hook.
				nHierarchyLevel++;

				// Resource lists are skipped. Only the list and the hook are visited, not the head
				// type reference.
				if ((_fieldValidNozzleTypes != null) &&
					(!_fieldValidNozzleTypes.IsResourceObject))
					((InternalIObject)_fieldValidNozzleTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,
					dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("ValidHeadOption.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

        #region InternalGetChildSubObjects
		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added first, so parents come before their children in the result.
				childObjects.Add(this);
				// The list's sub-objects are added only if the list is neither a resource object
				// nor a named object.
				if ((_fieldValidNozzleTypes != null) &&
					(!_fieldValidNozzleTypes.IsResourceObject) &&
					(!_fieldValidNozzleTypes.IsNamedObject))
					((InternalIObject)_fieldValidNozzleTypes).InternalGetChildSubObjects(childObjects);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("ValidHeadOption.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

        #region InternalIsReferencedInHierarchy
		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		/// <remarks>Please use the new overloaded method which uses OID of type long.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Specialized Object Search Method
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Only an already cached head type proxy is checked. The coupler is not resolved
				// here, so a reference that is still unresolved is not examined.
				if (OID_Long == nOid) return true;

				if (_fieldAttachableHeadType != null)
				{
					if (_fieldAttachableHeadType.OID_Long == nOid) return true;
					if (((InternalIObject)_fieldAttachableHeadType).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if (_fieldValidNozzleTypes != null)
				{
					if (_fieldValidNozzleTypes.OID_Long == nOid) return true;
					if (((InternalIObject)_fieldValidNozzleTypes).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				// Falls back to the hook when neither the reference nor the list matches.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("ValidHeadOption.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
        #endregion
        #endregion
	}
	#endregion

}
