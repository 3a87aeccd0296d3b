/*
 * Implements a client-side proxy for a line device whose state lives in a remote service reached
 * through the ILineDevice channel. Nearly every remote call locks LockObject, retries up to the
 * session's MaxNumberOfRetryAttempts, hands communication and socket failures to
 * ReliableChannelHelper, and logs and rethrows anything else. Writes also run inside a
 * TransactionScope and record old values with RollbackManager for IUndo.Undo. Server data enters
 * through LoadData or ProcessUpdateNotification, which set the species, sync the assignment list
 * and reset reference OIDs so the getters resolve objects lazily. The search and collect methods
 * visit children in one fixed order.
 */
using System;
using System.Collections.Generic;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using DataContractNotification = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ConveyorLaneAssignment = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorLaneAssignment;
using ConveyorLaneAssignmentDataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment;
using ConveyorLaneAssignmentCollection = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorLaneAssignment>;
using StationInLine = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationInLine;
using StationInLineDataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine;
using PrinterInLine = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterInLine;
using PrinterInLineDataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine;
using GenericDeviceInLine = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericDeviceInLine;
using GenericDeviceInLineDataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine;
using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using InspectionSystemInLine = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystemInLine;
using InspectionSystemInLineDataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine;
using LineSlot = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot;
using LineSlotDataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class LineDevice : ProxyArch.BaseClasses.NonServerObjectBase
	{
		#region construction/destruction

		/// <summary>&lt;summary&gt;Constructor.&lt;/summary&gt;</summary>
		///  
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineDevice(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LineDevice(DataContractBizTypes.DeviceInLineSpecies? objDeviceInLineSpecies,ProxyBiz.StationInLine objStationInLineRef,ProxyBiz.PrinterInLine objPrinterInLineRef,ProxyBiz.GenericDeviceInLine objGenericDeviceInLineRef)

		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting LineDevice((DataContractBizTypes.DeviceInLineSpecies)(int)objDeviceInLineSpecies,objStationInLineRef==null?0:objStationInLineRef.OID,objPrinterInLineRef==null?0:objPrinterInLineRef.OID,objGenericDeviceInLineRef==null?0:objGenericDeviceInLineRef.OID)");
			}

			// This overload has no base(session) call, so SessionInstance comes from the base
			// class's parameterless constructor. The TransactionScope wraps the remote create, and
			// Commit is reached only if the lock block is left without an exception.
			using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				// LockObject serialises this proxy's remote calls. LoadData, called inside this
				// block, takes the same lock again, which a C# lock held by the same thread
				// permits.
				lock (LockObject)
				{
					// The retry count is advanced by the ReliableChannelHelper calls passed "ref
					// retryCount". If those calls never advance it, the loop does not end unless the
					// create succeeds or an unexpected exception escapes.
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// If the session reports the service down and is not initializing,
							// this iteration only probes liveness and then restarts with continue.
							// The create call is therefore not sent while the service is marked
							// down.
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
								continue;
							}

							// A fresh contract is filled only from the arguments that were
							// supplied. A null species or a null reference leaves the matching
							// contract member at its default value.
							DataContractBiz.LineDevice objDataContract = new DataContractBiz.LineDevice();

							if (objDeviceInLineSpecies != null)
							{
								// The nullable enum is sent as its underlying integer.
								objDataContract.DeviceInLineSpecies_Int = ((int)objDeviceInLineSpecies);
							}

							if (objStationInLineRef != null)
							{
								objDataContract.StationInLineRef_Long = objStationInLineRef.OID_Long;
								// Besides the referenced object's own OID, the OID of its
								// ServerParent goes into the matching ServerOID member, with 0
								// written when the object has no server parent.
								objDataContract.StationInLineRef_ServerOID_Long = (objStationInLineRef.ServerParent == null) ? 0 : objStationInLineRef.ServerParent.OID_Long;
							}

							if (objPrinterInLineRef != null)
							{
								objDataContract.PrinterInLineRef_Long = objPrinterInLineRef.OID_Long;
								objDataContract.PrinterInLineRef_ServerOID_Long = (objPrinterInLineRef.ServerParent == null) ? 0 : objPrinterInLineRef.ServerParent.OID_Long;
							}

							if (objGenericDeviceInLineRef != null)
							{
								objDataContract.GenericDeviceInLineRef_Long = objGenericDeviceInLineRef.OID_Long;
								// This constructor takes no inspection-system argument, so
								// InspectionSystemInLineRef_Long is left at its default in the
								// contract.
								objDataContract.GenericDeviceInLineRef_ServerOID_Long = (objGenericDeviceInLineRef.ServerParent == null) ? 0 : objGenericDeviceInLineRef.ServerParent.OID_Long;
							}

							// CreateWithInitialData returns the server's version of the new
							// object, and LoadData copies it into this proxy, which sets the OID
							// and registers the proxy in the object cache. The service is marked
							// alive and the loop is left only after both steps have returned.
							LoadData(GetChannel().CreateWithInitialData(objDataContract));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							// These two exception types are absorbed rather than rethrown. Control
							// returns to the while condition, which decides whether another
							// attempt is made.
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException se)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception is logged and rethrown at once. Leaving the
							// using block this way disposes the scope without Commit.
							Common.Proxy.Logging.Logger.DoLog("LineDevice(ProxyBizTypes.DeviceInLineSpecies? objDeviceInLineSpecies,ProxyBiz.StationInLine objStationInLineRef,ProxyBiz.PrinterInLine objPrinterInLineRef,ProxyBiz.GenericDeviceInLine objGenericDeviceInLineRef): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}

		/// <summary>&lt;summary&gt;Constructor.&lt;/summary&gt;</summary>
		public LineDevice(DataContractBizTypes.DeviceInLineSpecies? objDeviceInLineSpecies,ProxyBiz.StationInLine objStationInLineRef,ProxyBiz.PrinterInLine objPrinterInLineRef,ProxyBiz.GenericDeviceInLine objGenericDeviceInLineRef, ProxyArch.Objects.Session session): base(session)
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting LineDevice((DataContractBizTypes.DeviceInLineSpecies)(int)objDeviceInLineSpecies,objStationInLineRef==null?0:objStationInLineRef.OID,objPrinterInLineRef==null?0:objPrinterInLineRef.OID,objGenericDeviceInLineRef==null?0:objGenericDeviceInLineRef.OID)");
			}

			// This is the same create sequence as the obsolete overload, but base(session) binds
			// SessionInstance to the given session first. The lock, the retry limit and the
			// channel therefore all come from that session.
			using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
								continue;
							}

							DataContractBiz.LineDevice objDataContract = new DataContractBiz.LineDevice();

							if (objDeviceInLineSpecies != null)
							{
								objDataContract.DeviceInLineSpecies_Int = ((int)objDeviceInLineSpecies);
							}

							if (objStationInLineRef != null)
							{
								objDataContract.StationInLineRef_Long = objStationInLineRef.OID_Long;
								objDataContract.StationInLineRef_ServerOID_Long = (objStationInLineRef.ServerParent == null) ? 0 : objStationInLineRef.ServerParent.OID_Long;
							}

							if (objPrinterInLineRef != null)
							{
								objDataContract.PrinterInLineRef_Long = objPrinterInLineRef.OID_Long;
								objDataContract.PrinterInLineRef_ServerOID_Long = (objPrinterInLineRef.ServerParent == null) ? 0 : objPrinterInLineRef.ServerParent.OID_Long;
							}

							if (objGenericDeviceInLineRef != null)
							{
								objDataContract.GenericDeviceInLineRef_Long = objGenericDeviceInLineRef.OID_Long;
								objDataContract.GenericDeviceInLineRef_ServerOID_Long = (objGenericDeviceInLineRef.ServerParent == null) ? 0 : objGenericDeviceInLineRef.ServerParent.OID_Long;
							}

							// GetChannel asks SessionManager for the channel again on each attempt
							// rather than keeping one channel across retries.
							LoadData(GetChannel().CreateWithInitialData(objDataContract));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException se)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("LineDevice(ProxyBizTypes.DeviceInLineSpecies? objDeviceInLineSpecies,ProxyBiz.StationInLine objStationInLineRef,ProxyBiz.PrinterInLine objPrinterInLineRef,ProxyBiz.GenericDeviceInLine objGenericDeviceInLineRef, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}
		#endregion construction/destruction

		#region implement structured callbacks

		/// <summary>&lt;summary&gt;Lane Assignment of the first device lane before the line conveyor lane containing the given section.&lt;/summary&gt;</summary>
		/// <param name="sectionLaneId" >The section lane index.</param>
		private void OnSetLaneAssignmentOfFirstDeviceLaneBusinessRuleCheck(int sectionLaneId)
		{
			// Called by SetLaneAssignmentOfFirstDeviceLane only after its transaction has been
			// committed, so BusinessRuleReload runs after the server-side rule change.
			BusinessRuleReload();
		}


		/// <summary>
		/// Because the class implements IDeserializationCallback, the runtime calls this after the
		/// whole serialized object graph has been deserialized.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The special deserialization session is attached first, so the cache registration and
			// parent fix-up below have a session to work with.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects are put back into the static non-server cache, keyed by
			// OID_Long, and only when a session is present.
			if ((_session != null) && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, after the object is back in the cache.
			SetParentsAfterDeserialization();
		}


		/// <summary>&lt;summary&gt;Constructor.&lt;/summary&gt;</summary>
		///  
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineDevice(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LineDevice()
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting LineDevice()");
			}

			// Unlike the constructors that take initial data, the parameterless ones open no
			// TransactionScope, so the create call is sent outside any transaction.
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
			
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							continue;
						}

						// Create takes no arguments, so the server supplies every initial value.
						// LoadData then copies the returned contract into this proxy.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException se)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("LineDevice(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>&lt;summary&gt;Constructor.&lt;/summary&gt;</summary>
		public LineDevice(ProxyArch.Objects.Session session): base(session)
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting LineDevice()");
			}

			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
			
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							continue;
						}

						// Same as the obsolete parameterless constructor, except that
						// SessionInstance is the session passed to base(session).
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException se)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("LineDevice(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Builds a proxy from data already fetched, without any remote call. The parent is set
		/// before LoadData runs, and the object joins the parent's server-object sub-object cache
		/// last.
		/// </summary>
		internal LineDevice(DataContractBiz.LineDevice data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session): base(session)
		{
			// Create instance and set members
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor, but for an object reached through an association.
		/// SetParent receives false as its first flag, and the association id is stored in _aid
		/// after loading; OnUpdatedAssociation later sends that value to the server.
		/// </summary>
		internal LineDevice(DataContractBiz.LineDevice data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session): base(session)
		{
			// Create instance and set members
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds a proxy from a server create notification instead of a data contract, so LoadData
		/// never runs. The base constructor receives the notification, and any update packets it
		/// carries are applied through ProcessUpdateNotification.
		/// </summary>
		internal LineDevice(ProxyArch.Interfaces.IObject parent, DataContractNotification.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session): base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.LineDevice);
			// Create instance and set members
			if (notificationCreate.NotificationUpdate != null)
			{
				// This runs before the assignment list exists. That works because
				// ProcessUpdateNotification touches only the species and reference fields, never
				// the list.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The list is created empty and bound to the LineDevice_m_spConveyorLaneAssignments
			// association. The five change handlers are attached so that later local edits to the
			// list become channel calls.
			this._fieldConveyorLaneAssignments = new ProxyArch.Collections.ListProxy<Business.Objects.ConveyorLaneAssignment>(SessionInstance, this, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false, false);
			_fieldConveyorLaneAssignments.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsAdding);
			_fieldConveyorLaneAssignments.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsRemoving);
			_fieldConveyorLaneAssignments.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsClearing);
			_fieldConveyorLaneAssignments.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsSwapping);
			_fieldConveyorLaneAssignments.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsMoving);
			// Marked as loaded even though only the notification's packets were applied. The
			// reference getters fetch anything that is still missing when they are read.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an empty, loaded proxy for an association slot with no data and no remote call.
		/// Because LoadData is not run, it wires the list handlers itself and stores the
		/// association id.
		/// </summary>
		internal LineDevice(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session): base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.LineDevice);
			this._fieldConveyorLaneAssignments = new ProxyArch.Collections.ListProxy<Business.Objects.ConveyorLaneAssignment>(SessionInstance, this, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false, false);
			_fieldConveyorLaneAssignments.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsAdding);
			_fieldConveyorLaneAssignments.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsRemoving);
			_fieldConveyorLaneAssignments.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsClearing);
			_fieldConveyorLaneAssignments.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsSwapping);
			_fieldConveyorLaneAssignments.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsMoving);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>&lt;summary&gt;Sets values based on internal details about the object.&lt;/summary&gt;</summary>
		///  
		internal sealed override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			DataContractBiz.LineDevice objData = data as DataContractBiz.LineDevice;
			if (objData != null)
			{
				LoadData(objData);
			}
		}
		/// <summary>&lt;summary&gt;Sets values based on internal details about the object.&lt;/summary&gt;</summary>
		internal void LoadData(DataContractBiz.LineDevice data)
		{
			// The object lock is held for the whole load, so getters and setters on this proxy,
			// which take the same lock, never run while the proxy is half filled.
			lock (LockObject)
			{
				// A resource object that is already loaded ignores every later load, so its fields
				// keep their first values. Non-resource objects are reloaded each time.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

                Common.Proxy.Logging.Logger.DoLog("Loading LineDevice with OID: {0}", data.OID_Long);
				// IsLoaded stays false for the duration of the load and becomes true again only at
				// the end. If any step below throws, the proxy is left marked as not loaded.
				IsLoaded = false;
				// Negative OIDs are looked up in the session's MapOids and replaced when a mapping
				// exists, and the contract itself is changed too. Example: data.OID_Long = -3 with
				// MapOids[-3] = 1205 gives this proxy OID 1205, while -3 with no entry stays -3.
				if (data.OID_Long < 0)
				{
					if( SessionInstance.MapOids.ContainsKey (data.OID_Long) )
					{
						data.OID_Long = SessionInstance.MapOids[data.OID_Long];
					}
				}
				// SetOid runs before base.LoadData and the cache registration, so both of them see
				// the final OID.
				SetOid(data.OID_Long);
				base.LoadData(data);
				// On every load the proxy is registered under its OID as a newly created
				// non-server object. Resource objects are also added to the static cache further
				// down.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				// The species integer is cast straight to the enum without any range check, so
				// whatever value the server sends is kept as it is.
				this._fieldDeviceInLineSpecies = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies)(data.DeviceInLineSpecies_Int));
				
				// This branch handles the first load, when the list does not exist yet. Resource
				// objects get a list with no association id and no change handlers, so local edits
				// to that list make no channel calls. Other objects get the association-bound list
				// with all five handlers.
				if (this._fieldConveyorLaneAssignments == null)
				{
					if ( IsResourceObject)
					{
						_fieldConveyorLaneAssignments = new ProxyArch.Collections.ListProxy<Business.Objects.ConveyorLaneAssignment>(SessionInstance, this, false, false);
					}
					else
					{
						this._fieldConveyorLaneAssignments = new ProxyArch.Collections.ListProxy<Business.Objects.ConveyorLaneAssignment>(SessionInstance, this, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false, false);
						_fieldConveyorLaneAssignments.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsAdding);
						_fieldConveyorLaneAssignments.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsRemoving);
						_fieldConveyorLaneAssignments.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsClearing);
						_fieldConveyorLaneAssignments.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsSwapping);
						_fieldConveyorLaneAssignments.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnConveyorLaneAssignmentsMoving);
					}

					if (data.ConveyorLaneAssignments != null)
					{
						foreach (DataContractBiz.ConveyorLaneAssignment item in data.ConveyorLaneAssignments)
						{
							// Each incoming item is resolved through ObjectInstanceHelper with the
							// list itself, cast to IObject, as parent rather than this device. It
							// is then appended with AddInternal at position -1.
							Business.Objects.ConveyorLaneAssignment objTmp = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ConveyorLaneAssignmentDataContract, ConveyorLaneAssignment>(SessionInstance, item, (ProxyArch.Interfaces.IObject)_fieldConveyorLaneAssignments, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false);
							_fieldConveyorLaneAssignments.AddInternal(objTmp, -1);
						}
					}
				}
				else
				{
					// Later loads keep the existing list object and reconcile its contents. A null
					// list in the data empties the local list; otherwise a new ordered list is
					// built and applied with SyncInternal.
					if (data.ConveyorLaneAssignments != null)
					{
						// GetNewIndexesAndObjects returns a map from a position in the incoming
						// data to an existing proxy that can be reused for that position.
						Dictionary<long, ConveyorLaneAssignment> newIndexesAndObjects = ProxyArch.Collections.CollectionHelper	.GetNewIndexesAndObjects<ConveyorLaneAssignmentDataContract,ConveyorLaneAssignment>(this._fieldConveyorLaneAssignments, data.ConveyorLaneAssignments);

						List<ConveyorLaneAssignment> newList = new List<ConveyorLaneAssignment>(data.ConveyorLaneAssignments.Count);
						int count = 0;
						foreach(ConveyorLaneAssignmentDataContract item in data.ConveyorLaneAssignments)
						{
							ConveyorLaneAssignment objTmp = null;
							
							// count is the item's position in the incoming data. A proxy found for
							// that position is refreshed in place with LoadData; any other item is
							// fetched or created. Example: three incoming items with reusable
							// proxies at positions 0 and 2 give [reused0, resolved1, reused2].
							if (newIndexesAndObjects.ContainsKey(count))
							{
								objTmp = newIndexesAndObjects[count];
								objTmp.LoadData(item);
							}
							else
							{
								// Items with no reusable proxy are resolved as on the first load,
								// with the list as parent and the same association id.
								objTmp = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ConveyorLaneAssignmentDataContract, ConveyorLaneAssignment>(SessionInstance, item, (ProxyArch.Interfaces.IObject)_fieldConveyorLaneAssignments, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false);
							}
							newList.Add(objTmp);
							count++;
						}

						// SyncInternal receives the complete new order in a single call rather
						// than item by item.
						_fieldConveyorLaneAssignments.SyncInternal(newList);
					}
					else
					{
						// A null list from the server counts as empty, so the local items are
						// dropped through ClearInternal.
						_fieldConveyorLaneAssignments.ClearInternal();
					}
				}

				// From the data, each reference keeps only its OID. The resolved object field is
				// set to null so the next getter call looks the object up again, in the cache or
				// on the server, against the new OID.
				this._fieldStationInLineRefId.SetOID(data.StationInLineRef_Long, this.SessionInstance);
				this._fieldStationInLineRef = null;
				this._fieldPrinterInLineRefId.SetOID(data.PrinterInLineRef_Long, this.SessionInstance);
				this._fieldPrinterInLineRef = null;
				this._fieldGenericDeviceInLineRefId.SetOID(data.GenericDeviceInLineRef_Long, this.SessionInstance);
				this._fieldGenericDeviceInLineRef = null;
				this._fieldInspectionSystemInLineRefId.SetOID(data.InspectionSystemInLineRef_Long, this.SessionInstance);
				this._fieldInspectionSystemInLineRef = null;

				// Resource objects also go into the static non-server cache, the same registration
				// that OnDeserialization repeats after deserialization.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				// The object type, the completion hook and the loaded flag are set last, after
				// every field holds the new data. OnLoadDataComplete receives the raw contract.
				UpdateObjectType(ProxyTypes.ObjectType.LineDevice);
				OnLoadDataComplete(data);
				IsLoaded = true;
				
			}
		}
		#endregion construction/destruction

		#region public methods

		public override void  Reload()
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting LineDevice.Reload()");
			}

			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
			
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							continue;
						}

						// Reload_Long identifies this object by its OID, its parent id and its
						// owning server object, and the result goes through the usual LoadData.
						// For a resource object that is already loaded, LoadData returns at once,
						// so reloading changes nothing locally.
						DataContractBiz.LineDevice objData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(objData);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException se)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("LineDevice.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion public methods

		#region collection methods

		/// <summary>
		/// Attached to ListAdding on non-resource lists. Each list handler makes one channel call
		/// inside its own TransactionScope and lock, with no retry loop. A communication exception
		/// therefore propagates out of the handler and the scope is disposed without Commit. Every
		/// handler returns -1 in all cases.
		/// </summary>
		private long OnConveyorLaneAssignmentsAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long oid = -1;
			using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// The session check on the added item runs before the lock is taken and before
				// anything is sent.
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					// The server receives the added item's OID, not a position.
					GetChannel().ConveyorLaneAssignmentsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ConveyorLaneAssignment)(args.Item)).OID_Long);
				}
				scope.Commit();
			}
			return oid;
		}

		private long OnConveyorLaneAssignmentsRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long oid = -1;
			using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// A removal is identified by the item's index in ConveyorLaneAssignments
					// rather than by its OID. That index is read from the local list at the moment
					// the handler runs.
					GetChannel().ConveyorLaneAssignmentsRemove_Long(OID_Long, ParentId_Long, ServerObjectId,ConveyorLaneAssignments.IndexOf(((ConveyorLaneAssignment)(args.Item))));
				}
				scope.Commit();
			}
			return oid;
		}

		private long OnConveyorLaneAssignmentsClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long oid = -1;
			using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// A clear carries no item information; the whole remote collection is emptied
					// by one call.
					GetChannel().ConveyorLaneAssignmentsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				scope.Commit();
			}
			return oid;
		}

		private long OnConveyorLaneAssignmentsSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long oid = -1;
			using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// A swap sends the two positions from the event arguments, Value1 and Value2,
					// unchanged.
					GetChannel().ConveyorLaneAssignmentsSwap_Long(OID_Long, ParentId_Long, ServerObjectId,args.Value1,args.Value2);
				}
				scope.Commit();
			}
			return oid;

		}

		private long OnConveyorLaneAssignmentsMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long oid = -1;
			using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// A move also forwards Value1 and Value2 exactly as given. Their roles are set
					// by the list that raises the event, not by this handler.
					GetChannel().ConveyorLaneAssignmentsMove_Long(OID_Long, ParentId_Long, ServerObjectId,args.Value1,args.Value2);
				}
				scope.Commit();
			}
			return oid;
		}

		#endregion collection methods

		#region properties
		
		/// <summary>
		///  Mapping of conveyor lanes of the device to the line conveyor lanes 
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))] 
		[Architecture.Attributes.Documentation(@"Mapping of conveyor lanes of the device to the line conveyor lanes")]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.CollectionType("ConveyorLaneAssignment", Architecture.Attributes.CollectionTypeAttribute.PartType.Key,1, ProxyTypes.ObjectStereotype.Object,ProxyTypes.PropertyId.ConveyorLaneAssignmentCollection_Token1)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		public ProxyArch.Collections.ListProxy<ConveyorLaneAssignment> ConveyorLaneAssignments
		{
   			get
   			{
				// Returns the list as it currently stands, with no remote call. It is null until
				// LoadData or an internal constructor creates it.
				return _fieldConveyorLaneAssignments;
   			}
        }
		/// <summary>
		///  Specifies which kind of device is referenced 
		/// </summary>
		[System.ComponentModel.DefaultValue((ProxyBizTypes.DeviceInLineSpecies.Undefined))] 
		[Architecture.Attributes.Documentation(@"Specifies which kind of device is referenced")]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public  DataContractBizTypes.DeviceInLineSpecies DeviceInLineSpecies
		{
			get
			{
				return this._fieldDeviceInLineSpecies;
			}
			set
			{
				// Setting the current value again does nothing: no transaction is opened and no
				// remote call is made.
				if (this._fieldDeviceInLineSpecies.Equals(value))
				{
					return;
				}
		
				using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									continue;
								}
						
								// The server is updated first. RollbackManager and the field
								// change only after that call returns, so a failed attempt leaves
								// local state untouched and the next attempt sends the same value.
								GetChannel().set_DeviceInLineSpecies_Int_Long(OID_Long, ParentId_Long, ServerObjectId,((int)(value)));
								// The old species is recorded before the assignment, so IUndo.Undo
								// later receives the previous value, not the new one.
								RollbackManager.Set(this._fieldDeviceInLineSpecies, ProxyTypes.PropertyId.LineDevice_DeviceInLineSpecies, this);
								this._fieldDeviceInLineSpecies = value;
								// The service is marked alive only after both the server call and
								// the local change have completed.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("LineDevice:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>
		///  Reference to a station in line. 
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))] 
		[Architecture.Attributes.Documentation(@"Reference to a station in line.")]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Reference)]
		public  ProxyBiz.StationInLine StationInLineRef
		{
			get
			{
				// Even a read goes through the retry loop, because resolving the reference may
				// require a server call.
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
								continue;
							}

							// A reference that was resolved earlier is returned as it is, without
							// consulting the cache or the server.
							if (this._fieldStationInLineRef != null)
							{
								break;
							}

							// When the coupler holds an OID, the object cache is tried first. If
							// GetSubObject returns null, control falls through to the server call
							// below.
							if (this._fieldStationInLineRefId.IsLoaded)
							{
								this._fieldStationInLineRef = this.SessionInstance.ObjectCache.GetSubObject<ProxyBiz.StationInLine>(_fieldStationInLineRefId.OID, false);
							}

							// The server is asked only when there is no OID or the cache had no
							// object. A null answer leaves the field null, so this call returns
							// null and the next read asks the server again.
							if (_fieldStationInLineRefId.IsEmpty || this._fieldStationInLineRef == null )
							{
								DataContractBiz.StationInLine objData = GetChannel().get_StationInLineRefNi_Long(OID_Long, ParentId_Long, ServerObjectId);
								// A completed Ni call counts as proof that the service is alive,
								// even when it returns null.
								SessionInstance.IsServiceAlive = true;
								if (objData != null)
								{
									// The coupler takes the OID the server returned. The object is
									// then resolved or created with this proxy and
									// ServerParentNamed as context, and later reads are served
									// from the field.
									this._fieldStationInLineRefId.SetOID(objData.OID_Long, this.SessionInstance);
									this._fieldStationInLineRef = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBiz.StationInLine, ProxyBiz.StationInLine>(SessionInstance, objData, this, ServerParentNamed);
								}
							}
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException se)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("LineDevice:ProxyBiz.StationInLine StationInLineRef: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				// The field is read after the lock has been released. If the loop ended without a
				// successful call, this may still be null.
				return this._fieldStationInLineRef;
			}
			set
			{
				// Returns early when the new value equals the current object, or when no OID is
				// loaded and null is being set. Because && binds tighter than ||, the test reads
				// (field not null and equal) or (coupler not loaded and value null). Example: with
				// the field null, a coupler holding OID 40 and a null value, the setter continues
				// and clears the remote reference.
				if ((this._fieldStationInLineRef != null) && this._fieldStationInLineRef.Equals(value) || (this._fieldStationInLineRefId.IsLoaded == false && value == null))
				{
					return;
				}
		
				// This also runs for null, before the transaction opens, so the session check
				// happens before any remote call.
				ValidateObjectSessionInstances(value);
				
				using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									continue;
								}

								if (value != null)
								{
									// If to be compatible with legacy behaviour, we cannot check the reference directly and have to set it as ListItemProxy
									// with the given Oid and without checking if it is actually existing!
									if ((OID_Long < 0) && (ServerObjectId == 0))
									{
										// For a proxy with a negative OID and no server object id,
										// the referenced object's ServerObjectId is sent in place
										// of this object's own. In every other case this object's
										// ServerObjectId is used.
										GetChannel().set_StationInLineRefRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
									}
									else
									{
										GetChannel().set_StationInLineRefRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									}

									// Local state changes only after the remote set returns. The
									// coupler gets the new OID, the previous object is recorded
									// for rollback, and then the field is replaced.
									this._fieldStationInLineRefId.SetOID(value.OID_Long, this.SessionInstance);
									RollbackManager.Set(this._fieldStationInLineRef, ProxyTypes.PropertyId.LineDevice_StationInLineRef, this);
									this._fieldStationInLineRef = value;
								}
								else
								{
									// A null value uses the separate set_StationInLineRef_Long
									// call with a null long? rather than the Ref variant, which
									// needs a target OID.
									GetChannel().set_StationInLineRef_Long(OID_Long, ParentId_Long, ServerObjectId, default(long?));// Set the remote reference to null.
									this._fieldStationInLineRefId.SetOID(0, this.SessionInstance);
									RollbackManager.Set(this._fieldStationInLineRef, ProxyTypes.PropertyId.LineDevice_StationInLineRef, this);
									// The old referenced object is removed from the named server
									// parent's sub-objects only after RollbackManager has received
									// it. Undo later reattaches such an object with SetParent and
									// the sub-object cache.
									if (ServerParentNamed != null)
									{
										ServerParentNamed.RemoveSubObject(this._fieldStationInLineRef);
									}

									this._fieldStationInLineRef = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("LineDevice:ProxyBiz.StationInLine StationInLineRef: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>
		///  Reference to a printer in line. 
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))] 
		[Architecture.Attributes.Documentation(@"Reference to a printer in line.")]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Reference)]
		public  ProxyBiz.PrinterInLine PrinterInLineRef
		{
			// Resolves lazily in the same order as StationInLineRef: first the cached field, then
			// the object cache by coupler OID, then the server through
			// get_PrinterInLineRefNi_Long.
			get
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
								continue;
							}

							if (this._fieldPrinterInLineRef != null)
							{
								break;
							}

							if (this._fieldPrinterInLineRefId.IsLoaded)
							{
								this._fieldPrinterInLineRef = this.SessionInstance.ObjectCache.GetSubObject<ProxyBiz.PrinterInLine>(_fieldPrinterInLineRefId.OID, false);
							}

							if (_fieldPrinterInLineRefId.IsEmpty || this._fieldPrinterInLineRef == null )
							{
								// Asked only when the coupler is empty or the cache lookup failed.
								// A null result leaves the printer reference unresolved until the
								// next read.
								DataContractBiz.PrinterInLine objData = GetChannel().get_PrinterInLineRefNi_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								if (objData != null)
								{
									this._fieldPrinterInLineRefId.SetOID(objData.OID_Long, this.SessionInstance);
									this._fieldPrinterInLineRef = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBiz.PrinterInLine, ProxyBiz.PrinterInLine>(SessionInstance, objData, this, ServerParentNamed);
								}
							}
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException se)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("LineDevice:ProxyBiz.PrinterInLine PrinterInLineRef: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				return this._fieldPrinterInLineRef;
			}
			set
			{
				// Follows the same early-return rule as the station setter, with the printer's
				// field and coupler.
				if ((this._fieldPrinterInLineRef != null) && this._fieldPrinterInLineRef.Equals(value) || (this._fieldPrinterInLineRefId.IsLoaded == false && value == null))
				{
					return;
				}
		
				ValidateObjectSessionInstances(value);
				
				using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									continue;
								}

								if (value != null)
								{
									// If to be compatible with legacy behaviour, we cannot check the reference directly and have to set it as ListItemProxy
									// with the given Oid and without checking if it is actually existing!
									if ((OID_Long < 0) && (ServerObjectId == 0))
									{
										// Uses the same substitution as the station setter: when
										// this proxy has a negative OID and no server object id,
										// the printer's ServerObjectId is sent.
										GetChannel().set_PrinterInLineRefRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
									}
									else
									{
										GetChannel().set_PrinterInLineRefRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									}

									// The coupler, the rollback record and the field are updated
									// in that order, and only after the channel call succeeds.
									this._fieldPrinterInLineRefId.SetOID(value.OID_Long, this.SessionInstance);
									RollbackManager.Set(this._fieldPrinterInLineRef, ProxyTypes.PropertyId.LineDevice_PrinterInLineRef, this);
									this._fieldPrinterInLineRef = value;
								}
								else
								{
									// Clearing goes through the non-Ref call with a null long?,
									// then resets the coupler to OID 0 before the old printer is
									// recorded and detached.
									GetChannel().set_PrinterInLineRef_Long(OID_Long, ParentId_Long, ServerObjectId, default(long?));// Set the remote reference to null.
									this._fieldPrinterInLineRefId.SetOID(0, this.SessionInstance);
									RollbackManager.Set(this._fieldPrinterInLineRef, ProxyTypes.PropertyId.LineDevice_PrinterInLineRef, this);
									if (ServerParentNamed != null)
									{
										ServerParentNamed.RemoveSubObject(this._fieldPrinterInLineRef);
									}

									this._fieldPrinterInLineRef = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("LineDevice:ProxyBiz.PrinterInLine PrinterInLineRef: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>
		///  Reference to a generic device in line. 
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))] 
		[Architecture.Attributes.Documentation(@"Reference to a generic device in line.")]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Reference)]
		public  ProxyBiz.GenericDeviceInLine GenericDeviceInLineRef
		{
			// This getter has the same three-step lookup as the other reference getters, applied
			// to the generic device reference.
			get
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
								continue;
							}

							if (this._fieldGenericDeviceInLineRef != null)
							{
								break;
							}

							if (this._fieldGenericDeviceInLineRefId.IsLoaded)
							{
								this._fieldGenericDeviceInLineRef = this.SessionInstance.ObjectCache.GetSubObject<ProxyBiz.GenericDeviceInLine>(_fieldGenericDeviceInLineRefId.OID, false);
							}

							if (_fieldGenericDeviceInLineRefId.IsEmpty || this._fieldGenericDeviceInLineRef == null )
							{
								// The Ni call returns the generic device contract or null; only a
								// non-null answer updates the coupler and the field.
								DataContractBiz.GenericDeviceInLine objData = GetChannel().get_GenericDeviceInLineRefNi_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								if (objData != null)
								{
									this._fieldGenericDeviceInLineRefId.SetOID(objData.OID_Long, this.SessionInstance);
									this._fieldGenericDeviceInLineRef = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBiz.GenericDeviceInLine, ProxyBiz.GenericDeviceInLine>(SessionInstance, objData, this, ServerParentNamed);
								}
							}
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException se)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("LineDevice:ProxyBiz.GenericDeviceInLine GenericDeviceInLineRef: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				return this._fieldGenericDeviceInLineRef;
			}
			set
			{
				// Uses the same early-return rule and the same session check as the other
				// reference setters.
				if ((this._fieldGenericDeviceInLineRef != null) && this._fieldGenericDeviceInLineRef.Equals(value) || (this._fieldGenericDeviceInLineRefId.IsLoaded == false && value == null))
				{
					return;
				}
		
				ValidateObjectSessionInstances(value);
				
				using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									continue;
								}

								if (value != null)
								{
									// If to be compatible with legacy behaviour, we cannot check the reference directly and have to set it as ListItemProxy
									// with the given Oid and without checking if it is actually existing!
									if ((OID_Long < 0) && (ServerObjectId == 0))
									{
										// The negative-OID substitution of ServerObjectId applies
										// to generic device references as well.
										GetChannel().set_GenericDeviceInLineRefRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
									}
									else
									{
										GetChannel().set_GenericDeviceInLineRefRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									}

									this._fieldGenericDeviceInLineRefId.SetOID(value.OID_Long, this.SessionInstance);
									RollbackManager.Set(this._fieldGenericDeviceInLineRef, ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef, this);
									this._fieldGenericDeviceInLineRef = value;
								}
								else
								{
									GetChannel().set_GenericDeviceInLineRef_Long(OID_Long, ParentId_Long, ServerObjectId, default(long?));// Set the remote reference to null.
									this._fieldGenericDeviceInLineRefId.SetOID(0, this.SessionInstance);
									RollbackManager.Set(this._fieldGenericDeviceInLineRef, ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef, this);
									if (ServerParentNamed != null)
									{
										// The old generic device is removed from
										// ServerParentNamed's sub-objects only when a named server
										// parent exists; otherwise only the field is cleared.
										ServerParentNamed.RemoveSubObject(this._fieldGenericDeviceInLineRef);
									}

									this._fieldGenericDeviceInLineRef = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("LineDevice:ProxyBiz.GenericDeviceInLine GenericDeviceInLineRef: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>
		///  Reference to an inspection system in line. 
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))] 
		[Architecture.Attributes.Documentation(@"Reference to an inspection system in line.")]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Reference)]
		public  ProxyBiz.InspectionSystemInLine InspectionSystemInLineRef
		{
			// The inspection system reference has no constructor parameter, so besides LoadData
			// and notifications, this getter's server call and the setter are how it gets a value.
			get
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
								continue;
							}

							if (this._fieldInspectionSystemInLineRef != null)
							{
								break;
							}

							if (this._fieldInspectionSystemInLineRefId.IsLoaded)
							{
								this._fieldInspectionSystemInLineRef = this.SessionInstance.ObjectCache.GetSubObject<ProxyBiz.InspectionSystemInLine>(_fieldInspectionSystemInLineRefId.OID, false);
							}

							if (_fieldInspectionSystemInLineRefId.IsEmpty || this._fieldInspectionSystemInLineRef == null )
							{
								// Reached only when the coupler is empty or the cache had no
								// object for its OID.
								DataContractBiz.InspectionSystemInLine objData = GetChannel().get_InspectionSystemInLineRefNi_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								if (objData != null)
								{
									this._fieldInspectionSystemInLineRefId.SetOID(objData.OID_Long, this.SessionInstance);
									this._fieldInspectionSystemInLineRef = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBiz.InspectionSystemInLine, ProxyBiz.InspectionSystemInLine>(SessionInstance, objData, this, ServerParentNamed);
								}
							}
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException se)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("LineDevice:ProxyBiz.InspectionSystemInLine InspectionSystemInLineRef: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				return this._fieldInspectionSystemInLineRef;
			}
			set
			{
				// Uses the same early-return rule as the other reference setters, with the
				// inspection system field and coupler.
				if ((this._fieldInspectionSystemInLineRef != null) && this._fieldInspectionSystemInLineRef.Equals(value) || (this._fieldInspectionSystemInLineRefId.IsLoaded == false && value == null))
				{
					return;
				}
		
				ValidateObjectSessionInstances(value);
				
				using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									continue;
								}

								if (value != null)
								{
									// If to be compatible with legacy behaviour, we cannot check the reference directly and have to set it as ListItemProxy
									// with the given Oid and without checking if it is actually existing!
									if ((OID_Long < 0) && (ServerObjectId == 0))
									{
										// The negative-OID substitution applies here too, sending
										// the inspection system's ServerObjectId in place of this
										// proxy's own.
										GetChannel().set_InspectionSystemInLineRefRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
									}
									else
									{
										GetChannel().set_InspectionSystemInLineRefRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									}

									this._fieldInspectionSystemInLineRefId.SetOID(value.OID_Long, this.SessionInstance);
									RollbackManager.Set(this._fieldInspectionSystemInLineRef, ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef, this);
									this._fieldInspectionSystemInLineRef = value;
								}
								else
								{
									GetChannel().set_InspectionSystemInLineRef_Long(OID_Long, ParentId_Long, ServerObjectId, default(long?));// Set the remote reference to null.
									this._fieldInspectionSystemInLineRefId.SetOID(0, this.SessionInstance);
									RollbackManager.Set(this._fieldInspectionSystemInLineRef, ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef, this);
									if (ServerParentNamed != null)
									{
										// The old inspection system is detached from the named
										// server parent after its value has been handed to
										// RollbackManager.
										ServerParentNamed.RemoveSubObject(this._fieldInspectionSystemInLineRef);
									}

									this._fieldInspectionSystemInLineRef = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("LineDevice:ProxyBiz.InspectionSystemInLine InspectionSystemInLineRef: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>
		/// Excluded from the model attributes and not cached: each read asks the server for the
		/// parent slot again.
		/// </summary>
		[Architecture.Attributes.Model(false)]
		public  ProxyBiz.LineSlot ParentSlot
		{
			get
			{
				Business.Objects.LineSlot obj = null;
				DataContractBiz.LineSlot objData = null;
				
				int retryCount = 0;
				// With no session, the getter skips the loop and returns null without any remote
				// call.
				if (this.SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									continue;
								}

								objData = GetChannel().get_ParentSlotNi_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("LineDevice:ProxyBiz.LineSlot ParentSlot: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				if (objData != null)
				{
					// The slot proxy is resolved outside the lock, only when the server returned
					// data, with this device as its parent object. A null answer or an exhausted
					// retry loop gives null.
					obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.LineSlot, ProxyBiz.LineSlot>(SessionInstance, objData, (ProxyArch.Interfaces.IObject)this, true);
				}
				return obj;
			}
		}
		[Architecture.Attributes.Model(false)]
		public  int LowestLaneID
		{
			get
			{
				// 0 is returned when there is no session or when the loop ends without a server
				// answer.
				int laneId = 0;
				int retryCount = 0;
				if (this.SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									continue;
								}

								// The value is computed by the server on every read; nothing is
								// cached locally.
								laneId = GetChannel().get_LowestLaneID_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("LineDevice:int LowestLaneID: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return laneId;
			}
		}

		#endregion properties

		#region public business rules

		public void SetLaneAssignmentOfFirstDeviceLane(int sectionLaneId)
		{
			try
			{
				// The lane id is passed to the server unchanged.
				int oidSectionLaneId = sectionLaneId;
				using(ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							// The inner try has no general catch. Any other exception leaves the
							// loop and the using block at once, skipping Commit, and the outer
							// catch logs and rethrows it.
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									continue;
								}
						
								// The rule runs on the server and changes nothing locally; local
								// state is refreshed by the reload hook called after the commit.
								GetChannel().SetLaneAssignmentOfFirstDeviceLane_Long(OID_Long, ParentId_Long, ServerObjectId,oidSectionLaneId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
							}
						}
					}
					scope.Commit();
				}
				// The hook runs after Commit and outside the lock, and only when no exception was
				// thrown.
				OnSetLaneAssignmentOfFirstDeviceLaneBusinessRuleCheck(sectionLaneId);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.SetLaneAssignmentOfFirstDeviceLane(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion public business rules

		#region Architecture framework
		
		protected sealed override void OnUpdatedAssociation()
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting LineDevice.OnUpdatedAssociation()");
			}

			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{

						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							continue;
						}

						// Sends the stored association id as an int. Within this class, _aid is
						// set only by the two constructors that take an AssociationId.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException se)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, this.SessionInstance);
					}
					catch (Exception ex)
					{
						 Common.Proxy.Logging.Logger.DoLog("LineDevice.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Gets the service channel for this object from the session.
		/// </summary>
		private Contracts.Service.Business.Objects.ILineDevice GetChannel()
		{
			// Looks the channel up through SessionManager on every call, keyed by the name
			// ILineDevice and this proxy's SessionInstance.
			return (Contracts.Service.Business.Objects.ILineDevice)Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.ILineDevice>("ILineDevice", this.SessionInstance);
		}

		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			// Exposes the same channel through IProxy, typed as object.
			return this.GetChannel();
		}
		/// <summary>&lt;summary&gt;Creates the sub object according to the given creation notification.&lt;/summary&gt;</summary>
		///   
		/// <param name="notificationCreate">&lt;para&gt;The &lt;see cref="Architecture.Notifications.NotificationCreateSubObject"/&gt; instance containing the information about the child instance to create.&lt;/para&gt;</param>
		internal sealed override void ProcessCreateNotification(DataContractNotification.NotificationCreateSubObject notificationCreate)
		{

			// Only creations for the conveyor lane assignment association are handled here, by the
			// list itself. Every other association id goes to OnCustomProcessCreateNotification.
			if (notificationCreate.AID_Int ==(int)ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments)
			{
				_fieldConveyorLaneAssignments.ProcessCreateNotification(notificationCreate);
				return;
			}
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>&lt;summary&gt;Deletes the sub object according to the given delete notification.&lt;/summary&gt;</summary>
		///  
		/// <param name="nDeleteSubObjectOid">&lt;para&gt;The OID of the instance to delete.&lt;/para&gt;</param>
		/// <returns>&lt;para&gt;True if the subobject was found and deleted otherwise false.&lt;/para&gt;</returns>
		internal sealed override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The list gets the first chance at a deletion. Only when it reports no match does the
			// custom hook decide the result.
			if (this._fieldConveyorLaneAssignments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>&lt;summary&gt;Updates the object according to the given update notification.&lt;/summary&gt;</summary>
		/// <param name="notificationUpdate">&lt;para&gt;The &lt;see cref="Architecture.Notifications.NotificationUpdate"/&gt; instance containing the information about the object to update.&lt;/para&gt;</param>
		internal sealed override void ProcessUpdateNotification(DataContractNotification.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order they arrive, and each one names a single property.
			// The packet's version is passed along with the new value to the update helpers.
			foreach(DataContractNotification.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int notificationVersion = packet.Version;

				switch ((ProxyTypes.PropertyId)(packet.PropertyId_Int))
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_DeviceInLineSpecies:
					// The species arrives as an object and is cast straight to the enum before it
					// is stored.
					this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_DeviceInLineSpecies, notificationVersion, ref this._fieldDeviceInLineSpecies, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies)(packet.NewValue)));
					break;
case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_StationInLineRef:
					// Reference packets carry the target's OID as a long. The helper receives the
					// cached field by ref together with the coupler.
					this.SetVersionAndUpdateReference<StationInLine>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_StationInLineRef, notificationVersion, ref this._fieldStationInLineRef, _fieldStationInLineRefId, ((long)(packet.NewValue)));
					break;
case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_PrinterInLineRef:
					this.SetVersionAndUpdateReference<PrinterInLine>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_PrinterInLineRef, notificationVersion, ref this._fieldPrinterInLineRef, _fieldPrinterInLineRefId, ((long)(packet.NewValue)));
					break;
case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_GenericDeviceInLineRef:
					this.SetVersionAndUpdateReference<GenericDeviceInLine>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_GenericDeviceInLineRef, notificationVersion, ref this._fieldGenericDeviceInLineRef, _fieldGenericDeviceInLineRefId, ((long)(packet.NewValue)));
					break;
case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_InspectionSystemInLineRef:
					this.SetVersionAndUpdateReference<InspectionSystemInLine>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_InspectionSystemInLineRef, notificationVersion, ref this._fieldInspectionSystemInLineRef, _fieldInspectionSystemInLineRefId, ((long)(packet.NewValue)));
					break;
					default:
						// Property ids this class does not handle are passed to the custom hook
						// rather than dropped.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}	}

		

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <summary>
		/// Finds the object with the given OID.
		/// </summary>
		/// <param name="nOid">The OID of the object to find.</param>
		/// <returns>The found object or null.</returns>
		public override Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// Widens the int OID and forwards it to the long overload; every int overload below
			// works the same way.
			return FindObject((long)nOid);
		}



		/// <summary>
		/// Finds the object with the given parent hierarchy.
		/// </summary>
		///  
		/// <param name="nOid">
		///    &lt;para&gt;The OID of the object to find.&lt;/para&gt;
		/// </param>
		/// <returns>The found object or null.</returns>
		public override Architecture.Interfaces.IObject FindObject(long nOid)
		{
			// Wraps InternalFindObject with logging. The outcome is logged in finally whether or
			// not an object was found, and exceptions are logged and rethrown.
			ProxyArch.Interfaces.IObject foundObject = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting " + this.GetType().Name + "[{1}]:FindObject({0})", nOid,OID_Long);
			}
			
			try
			{
				foundObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
                    Common.Proxy.Logging.Logger.DoLog("" + this.GetType().Name + "[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name,OID_Long);
				}
				else
				{
                    Common.Proxy.Logging.Logger.DoLog("" + this.GetType().Name + "[{1}].FindObject({0}) did not find Object", nOid,OID_Long);
				}
			}
			return foundObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <summary>&lt;summary&gt;Finds the object with the given hierarchy and returns the object or null if the Oid was not found..&lt;/summary&gt;</summary>
		///  
		/// <param name="nOid">&lt;para&gt;The OID of the object to find.&lt;/para&gt;</param>
		/// <returns>The object with the given Oid or null.</returns>
		public sealed override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		public sealed override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
			ProxyArch.Interfaces.IObject retVal = null;
			try
			{
				// The search order is this object, the list object, the list's contents, then each
				// non-null reference by its own OID and then its children, and finally
				// OnInternalFindObject; the first match wins. Example: if the printer reference
				// and a list item both had OID 7, the list item would be returned.
				if (this.OID_Long == nOid) return this;
				ProxyArch.Interfaces.IObject checkObject = null;
				if (this._fieldConveyorLaneAssignments != null)
				{
					if (this._fieldConveyorLaneAssignments.OID_Long == nOid) return this._fieldConveyorLaneAssignments;
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldConveyorLaneAssignments).InternalFindObject(nOid);
					if (checkObject != null) return checkObject;
				}
				// References that have not been resolved are null here and are skipped, so only
				// objects already loaded through the getters or notifications take part in the
				// search.
				if (this._fieldStationInLineRef != null)
				{
					if (this._fieldStationInLineRef.OID_Long == nOid) return this._fieldStationInLineRef;
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldStationInLineRef).InternalFindObject(nOid);
					if (checkObject != null) return checkObject;
				}
				if (this._fieldPrinterInLineRef != null)
				{
					if (this._fieldPrinterInLineRef.OID_Long == nOid) return this._fieldPrinterInLineRef;
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldPrinterInLineRef).InternalFindObject(nOid);
					if (checkObject != null) return checkObject;
				}
				if (this._fieldGenericDeviceInLineRef != null)
				{
					if (this._fieldGenericDeviceInLineRef.OID_Long == nOid) return this._fieldGenericDeviceInLineRef;
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldGenericDeviceInLineRef).InternalFindObject(nOid);
					if (checkObject != null) return checkObject;
				}
				if (this._fieldInspectionSystemInLineRef != null)
				{
					if (this._fieldInspectionSystemInLineRef.OID_Long == nOid) return this._fieldInspectionSystemInLineRef;
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldInspectionSystemInLineRef).InternalFindObject(nOid);
					if (checkObject != null) return checkObject;
				}
				// The custom hook runs only when no child matched, and its result, which may be
				// null, is returned.
				checkObject = OnInternalFindObject(nOid);
				retVal = checkObject;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			return retVal;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <summary>
		/// Finds the object with the given parent hierarchy.
		/// </summary>
		/// <param name="nOid">The OID of the object to find.</param>
		/// <returns>The found object or null.</returns>
		public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}



		public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			ProxyArch.Interfaces.IObject foundObject = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting " + this.GetType().Name + "[{1}]:FindObjectDeep({0})", nOid,OID_Long);
			}
			
			try
			{
				// Same logging wrapper as FindObject, around InternalFindObjectDeep.
				foundObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
                    Common.Proxy.Logging.Logger.DoLog("" + this.GetType().Name + "[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name,OID_Long);
				}
				else
				{
                    Common.Proxy.Logging.Logger.DoLog("" + this.GetType().Name + "[{1}].FindObjectDeep({0}) did not find Object", nOid,OID_Long);
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Collects the server objects below this object into the given dictionary.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If true, only loaded objects are collected.</param>
		/// <param name="nHierarchyLevel">The hierarchy level.</param>
		/// <param name="dictServerObjects">The dictionary that receives the server objects.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The dictionary must be supplied because results are added to it. The final log line
			// reports its Count, which includes any entries that were already there before the
			// call.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting " + this.GetType().Name + "[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
                Common.Proxy.Logging.Logger.DoLog("" + this.GetType().Name + "[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Collects this object and its child subobjects into the given list.
		/// </summary>
		/// <param name="childObjects">The list that receives the objects.</param>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// The caller supplies the list, and objects are appended to whatever it already holds.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <summary>
		/// Finds the object with the given hierarchy and returns the object or null if the Oid was not found..
		/// </summary>
		/// <param name="nOid">The OID of the object to find.</param>
		/// <returns>The object with the given Oid or null.</returns>
		public sealed override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		public sealed override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject checkObject = null;
				// Uses the same order as InternalFindObject, but each child runs a deep search.
				if (this.OID_Long == nOid) return this;
				if (this._fieldConveyorLaneAssignments != null)
				{
					if (this._fieldConveyorLaneAssignments.OID_Long == nOid) return this._fieldConveyorLaneAssignments;
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldConveyorLaneAssignments).InternalFindObjectDeep(nOid);
					if (checkObject != null) return checkObject;
				}
				if (this._fieldStationInLineRef != null)
				{
					if (this._fieldStationInLineRef.OID_Long == nOid) return this._fieldStationInLineRef;
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldStationInLineRef).InternalFindObjectDeep(nOid);
					if (checkObject != null) return checkObject;
				}
				if (this._fieldPrinterInLineRef != null)
				{
					if (this._fieldPrinterInLineRef.OID_Long == nOid) return this._fieldPrinterInLineRef;
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldPrinterInLineRef).InternalFindObjectDeep(nOid);
					if (checkObject != null) return checkObject;
				}
				if (this._fieldGenericDeviceInLineRef != null)
				{
					if (this._fieldGenericDeviceInLineRef.OID_Long == nOid) return this._fieldGenericDeviceInLineRef;
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldGenericDeviceInLineRef).InternalFindObjectDeep(nOid);
					if (checkObject != null) return checkObject;
				}
				if (this._fieldInspectionSystemInLineRef != null)
				{
					if (this._fieldInspectionSystemInLineRef.OID_Long == nOid) return this._fieldInspectionSystemInLineRef;
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldInspectionSystemInLineRef).InternalFindObjectDeep(nOid);
					if (checkObject != null) return checkObject;
				}
				checkObject = OnInternalFindObjectDeep(nOid);
				return checkObject;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <summary>
		/// Finds the object with the given server object id.
		/// </summary>
		/// <param name="nServerObjectId">The server object id of the object to find.</param>
		/// <returns>The found object or null.</returns>
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}



		/// <summary>
		/// Finds the object with the given server object id.
		/// </summary>
		///  
		/// <param name="nServerObjectId">
		///    &lt;para&gt;The server object id of the object to find.&lt;/para&gt;
		/// </param>
		/// <returns>The found object or null.</returns>
		public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyArch.Interfaces.IObject foundObject = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting " + this.GetType().Name + "[{1}]:FindServerObject({0})", nServerObjectId,OID_Long);
			}
			
			try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
                    Common.Proxy.Logging.Logger.DoLog("" + this.GetType().Name + "[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name,OID_Long);
				}
				else
				{
                    Common.Proxy.Logging.Logger.DoLog("" + this.GetType().Name + "[{1}].FindServerObject({0}) did not find Object", nServerObjectId,OID_Long);
				}
			}
			return foundObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <summary>
		/// States if a child object is referenced directly or indirectly in the object hierarchy.
		/// </summary>
		/// <param name="nOid">The OID of the object to check.</param>
		/// <returns>True if the object is referenced in the hierarchy otherwise false.</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool isReferenced = false;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting " + this.GetType().Name + "[{1}]:IsReferencedInHierarchy({0})", nOid,OID_Long);
			}

			try
			{
				isReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
                Common.Proxy.Logging.Logger.DoLog("" + this.GetType().Name + "[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
			}
			return isReferenced;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <summary>
		/// Finds the object with the given server object id.
		/// </summary>
		/// <param name="nServerObjectId">The object id of the object to find.</param>
		/// <returns>The object with the given Oid or null.</returns>
		public sealed override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		public sealed override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject checkObject = null;
				// Unlike the OID searches, this one does not compare an id of this object and
				// never returns this. It asks only the children and then the custom hook.
				if (this._fieldConveyorLaneAssignments != null)
				{
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldConveyorLaneAssignments).InternalFindServerObject(nServerObjectId);
					if (checkObject != null) return checkObject;
				}
				if (this._fieldStationInLineRef != null)
				{
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldStationInLineRef).InternalFindServerObject(nServerObjectId);
					if (checkObject != null) return checkObject;
				}
				if (this._fieldPrinterInLineRef != null)
				{
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldPrinterInLineRef).InternalFindServerObject(nServerObjectId);
					if (checkObject != null) return checkObject;
				}
				if (this._fieldGenericDeviceInLineRef != null)
				{
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldGenericDeviceInLineRef).InternalFindServerObject(nServerObjectId);
					if (checkObject != null) return checkObject;
				}
				if (this._fieldInspectionSystemInLineRef != null)
				{
					checkObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldInspectionSystemInLineRef).InternalFindServerObject(nServerObjectId);
					if (checkObject != null) return checkObject;
				}
				checkObject = OnInternalFindServerObject(nServerObjectId);
				return checkObject;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>&lt;summary&gt;Recursively inserts all objects into the provided dictionary that have an Oid and are server objects.&lt;/summary&gt;</summary>
		/// <param name="bOnlyIncludeLoaded">&lt;para&gt;If true, only loaded objects are returned. If false, also some not loaded (empty) instances may be in the dictionary that is returned.&lt;/para&gt;</param>
		/// <param name="nHierarchyLevel">&lt;para&gt;The hierarchy level.&lt;/para&gt;</param>
		/// <param name="dictServerObjects">&lt;para&gt;The dictionary that receives the server objects as keys.&lt;/para&gt;</param>
		public sealed override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once for all children, so every child receives the caller's
				// level plus one. Example: when called with 2, each child receives 3. The
				// parameter is a copy, so the caller's value does not change.
				nHierarchyLevel++;
				// Resource objects are skipped, so nothing beneath a resource object is collected.
				if (this._fieldConveyorLaneAssignments != null && !this._fieldConveyorLaneAssignments.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldConveyorLaneAssignments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (this._fieldStationInLineRef != null && !this._fieldStationInLineRef.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldStationInLineRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (this._fieldPrinterInLineRef != null && !this._fieldPrinterInLineRef.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldPrinterInLineRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (this._fieldGenericDeviceInLineRef != null && !this._fieldGenericDeviceInLineRef.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldGenericDeviceInLineRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (this._fieldInspectionSystemInLineRef != null && !this._fieldInspectionSystemInLineRef.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldInspectionSystemInLineRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>&lt;summary&gt;Recurs the child subobjects.&lt;/summary&gt;</summary>
		public sealed override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list comes out in pre-order:
				// this device, then the assignments' subtree, then each reference's subtree.
				childObjects.Add(this);
				// Named objects are skipped as well as resource objects, unlike
				// InternalGetChildServerObjects, which skips only resource objects.
				if (this._fieldConveyorLaneAssignments != null && !this._fieldConveyorLaneAssignments.IsResourceObject && !this._fieldConveyorLaneAssignments.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldConveyorLaneAssignments).InternalGetChildSubObjects(childObjects);
				}
				if (this._fieldStationInLineRef != null && !this._fieldStationInLineRef.IsResourceObject && !this._fieldStationInLineRef.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldStationInLineRef).InternalGetChildSubObjects(childObjects);
				}
				if (this._fieldPrinterInLineRef != null && !this._fieldPrinterInLineRef.IsResourceObject && !this._fieldPrinterInLineRef.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldPrinterInLineRef).InternalGetChildSubObjects(childObjects);
				}
				if (this._fieldGenericDeviceInLineRef != null && !this._fieldGenericDeviceInLineRef.IsResourceObject && !this._fieldGenericDeviceInLineRef.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldGenericDeviceInLineRef).InternalGetChildSubObjects(childObjects);
				}
				if (this._fieldInspectionSystemInLineRef != null && !this._fieldInspectionSystemInLineRef.IsResourceObject && !this._fieldInspectionSystemInLineRef.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldInspectionSystemInLineRef).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <summary>&lt;summary&gt;States if a child object is referenced directly or indirectly in the object hierarchy (e.g. contained in a list or referenced in a child list).&lt;/summary&gt;</summary>
		/// <param name="nOid">&lt;para&gt;The OID of the object to check.&lt;/para&gt;</param>
		/// <returns>&lt;para&gt;True if the object is referenced in the hierarchy otherwise false.&lt;/para&gt;</returns>
		public sealed override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}



		public sealed override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Returns true as soon as any OID matches, checking children in the same order as
				// InternalFindObject; otherwise the custom hook decides.
				if (this.OID_Long == nOid) return true;
				if (this._fieldConveyorLaneAssignments != null)
				{
					if (this._fieldConveyorLaneAssignments.OID_Long == nOid) return true;
					if (((ProxyArch.Interfaces.InternalIObject)this._fieldConveyorLaneAssignments).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if (this._fieldStationInLineRef != null)
				{
					if (this._fieldStationInLineRef.OID_Long == nOid) return true;
					if (((ProxyArch.Interfaces.InternalIObject)this._fieldStationInLineRef).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if (this._fieldPrinterInLineRef != null)
				{
					if (this._fieldPrinterInLineRef.OID_Long == nOid) return true;
					if (((ProxyArch.Interfaces.InternalIObject)this._fieldPrinterInLineRef).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if (this._fieldGenericDeviceInLineRef != null)
				{
					if (this._fieldGenericDeviceInLineRef.OID_Long == nOid) return true;
					if (((ProxyArch.Interfaces.InternalIObject)this._fieldGenericDeviceInLineRef).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if (this._fieldInspectionSystemInLineRef != null)
				{
					if (this._fieldInspectionSystemInLineRef.OID_Long == nOid) return true;
					if (((ProxyArch.Interfaces.InternalIObject)this._fieldInspectionSystemInLineRef).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("LineDevice.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion Architecture framework

		#region private methods

		/// <summary>
		/// Undo the specified operation.
		/// </summary>
		/// <param name="operation">The UndoOperation to undo</param>
	    void ProxyArch.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
	    {
			// Only the first property of the operation is undone. Its value is whatever
			// RollbackManager.Set recorded before the change.
			Architecture.Rollback.UndoProperty prop = operation[0];
			ProxyTypes.PropertyId id = prop.Id;
			object oldValue = prop.Value;
			switch (id)
			{
				case ProxyTypes.PropertyId.LineDevice_DeviceInLineSpecies:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + (id).ToString() + "] Value ] [" + (this._fieldDeviceInLineSpecies).ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
				// The species is swapped back by plain assignment, with no channel call in this
				// method.
				object p1DeviceInLineSpecies = this._fieldDeviceInLineSpecies;
				this._fieldDeviceInLineSpecies = (Business.Types.DeviceInLineSpecies)oldValue;
				oldValue = p1DeviceInLineSpecies;
				break;
case ProxyTypes.PropertyId.LineDevice_StationInLineRef:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + (id).ToString() + "] Value ] [" + ((this._fieldStationInLineRef != null) ? this._fieldStationInLineRef.ToString() : null) + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
				// The current reference is detached from the sub-object cache and its parent
				// cleared only when it is a different instance from the one being restored, so
				// undoing to the same instance keeps it attached.
				if (this._fieldStationInLineRef != null && !object.ReferenceEquals(this._fieldStationInLineRef, (Business.Objects.StationInLine)oldValue))
				{
					this._fieldStationInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
				}
				Business.Objects.StationInLine p1StationInLineRef = this._fieldStationInLineRef;
				this._fieldStationInLineRef = (Business.Objects.StationInLine)oldValue;
				// A restored non-null reference is re-parented to this device and put back into
				// the sub-object cache, matching the removal the setter performs when it clears a
				// reference.
				if (this._fieldStationInLineRef != null)
				{
					this._fieldStationInLineRef.SetParent(this, false, true);
					this._fieldStationInLineRef.AddToServerObjectSubObjectCache(this);
				}
				oldValue = p1StationInLineRef;
				break;
case ProxyTypes.PropertyId.LineDevice_PrinterInLineRef:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + (id).ToString() + "] Value ] [" + ((this._fieldPrinterInLineRef != null) ? this._fieldPrinterInLineRef.ToString() : null) + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
				// Uses the same detach-then-reattach steps as the station case, for the printer
				// reference.
				if (this._fieldPrinterInLineRef != null && !object.ReferenceEquals(this._fieldPrinterInLineRef, (Business.Objects.PrinterInLine)oldValue))
				{
					this._fieldPrinterInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
				}
				Business.Objects.PrinterInLine p1PrinterInLineRef = this._fieldPrinterInLineRef;
				this._fieldPrinterInLineRef = (Business.Objects.PrinterInLine)oldValue;
				if (this._fieldPrinterInLineRef != null)
				{
					this._fieldPrinterInLineRef.SetParent(this, false, true);
					this._fieldPrinterInLineRef.AddToServerObjectSubObjectCache(this);
				}
				oldValue = p1PrinterInLineRef;
				break;
case ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + (id).ToString() + "] Value ] [" + ((this._fieldGenericDeviceInLineRef != null) ? this._fieldGenericDeviceInLineRef.ToString() : null) + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
				// Uses the same steps for the generic device reference; a null old value simply
				// leaves the field null.
				if (this._fieldGenericDeviceInLineRef != null && !object.ReferenceEquals(this._fieldGenericDeviceInLineRef, (Business.Objects.GenericDeviceInLine)oldValue))
				{
					this._fieldGenericDeviceInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
				}
				Business.Objects.GenericDeviceInLine p1GenericDeviceInLineRef = this._fieldGenericDeviceInLineRef;
				this._fieldGenericDeviceInLineRef = (Business.Objects.GenericDeviceInLine)oldValue;
				if (this._fieldGenericDeviceInLineRef != null)
				{
					this._fieldGenericDeviceInLineRef.SetParent(this, false, true);
					this._fieldGenericDeviceInLineRef.AddToServerObjectSubObjectCache(this);
				}
				oldValue = p1GenericDeviceInLineRef;
				break;
case ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + (id).ToString() + "] Value ] [" + ((this._fieldInspectionSystemInLineRef != null) ? this._fieldInspectionSystemInLineRef.ToString() : null) + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
				// Uses the same steps for the inspection system reference.
				if (this._fieldInspectionSystemInLineRef != null && !object.ReferenceEquals(this._fieldInspectionSystemInLineRef, (Business.Objects.InspectionSystemInLine)oldValue))
				{
					this._fieldInspectionSystemInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
				}
				Business.Objects.InspectionSystemInLine p1InspectionSystemInLineRef = this._fieldInspectionSystemInLineRef;
				this._fieldInspectionSystemInLineRef = (Business.Objects.InspectionSystemInLine)oldValue;
				if (this._fieldInspectionSystemInLineRef != null)
				{
					this._fieldInspectionSystemInLineRef.SetParent(this, false, true);
					this._fieldInspectionSystemInLineRef.AddToServerObjectSubObjectCache(this);
				}
				oldValue = p1InspectionSystemInLineRef;
				break;
				default:
					// Property ids this class does not handle are passed to OnCustomUndo.
					oldValue = OnCustomUndo(id, oldValue);
					break;
			}
		}

		#endregion private methods

	} // end class LineDevice
} // end namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
