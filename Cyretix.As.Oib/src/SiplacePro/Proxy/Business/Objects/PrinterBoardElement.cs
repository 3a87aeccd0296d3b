/*
 * Keeps a local copy of one element that links to a printer board and holds three settings: board
 * side, a manual-orientation flag and a custom orientation. State arrives through LoadData, from a
 * data object or from server update notifications. Each property setter sends the change to a
 * remote channel inside a transaction scope and the object's lock, retrying on communication and
 * socket errors. It then records the old value with RollbackManager so IUndo.Undo can swap it
 * back. The board link is stored as an OID in a Coupler and resolved to an object only when first
 * needed; the search and hierarchy methods check this object, then the board, then the On...
 * hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable so the element can be written and read back; on reading back,
	/// IDeserializationCallback reattaches it to a session and its parents, since those links are
	/// not restored by the field data alone.
	/// </summary>
	[Serializable]
	public sealed class PrinterBoardElement : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Holds the OID of the referenced printer board; its IsLoaded flag decides whether there
		/// is a reference to resolve at all, and an OID of 0 is written when the reference is
		/// cleared.
		/// </summary>
		private readonly Architecture.Objects.Coupler _fieldPrinterBoardId = new Architecture.Objects.Coupler();

		/// <summary>
		/// Resolved board object, filled lazily from _fieldPrinterBoardId; null means either no
		/// reference or not resolved yet, so readers must check the Coupler before treating null as
		/// empty.
		/// </summary>
		private PrinterBoard _fieldPrinterBoard;

		/// <summary>
		/// Runs once the whole object graph has been read back, so the session and parents can be
		/// set while all referenced objects already exist.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static cache, and only when a session is
			// available.
			if ((_session != null) && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			SetParentsAfterDeserialization();
		}

		#region Contructors
		/// <summary>
		/// Creates a new element on the server through the session's default SessionInstance and
		/// loads the data the server returns.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBoardElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterBoardElement() {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting PrinterBoardElement()");
			}

			// The counter is passed by ref to the helper methods, which advance it; the loop stops
			// once it reaches the session's MaxNumberOfRetryAttempts.
			int nRetries = 0;

			// The lock keeps a create or property call from running at the same time as LoadData
			// or another setter on this object.
			lock (LockObject) {
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts) {
					try {
						// check alive when there are too many unanswered requests
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							// When the service is not marked alive and the session is not
							// initializing, a liveness check runs first; continue then re-tests
							// the loop condition with the updated counter instead of calling the
							// channel.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}

						// Create returns the data for the new element, and LoadData takes its OID
						// and caches the object.
						LoadData(GetChannel().Create());
						// Marking the service alive after a successful call lets later calls skip
						// the liveness check.
						SessionInstance.IsServiceAlive = true;
						return;
					} catch (System.ServiceModel.CommunicationException ex) {
						// Communication and socket failures are handed to the helper, which
						// updates the counter, and the loop tries again; any other exception is
						// logged and rethrown with its stack trace intact.
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					} catch (System.Net.Sockets.SocketException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					} catch (Exception ex) {
						Logger.DoLog("PrinterBoardElement(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Same create-and-load sequence as the parameterless constructor, but against the session
		/// passed to the base class, so several sessions can be used side by side.
		/// </summary>
		public PrinterBoardElement(Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterBoardElement()");
			}

			var nRetries = 0; 

			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        // check alive when there are too many unanswered requests
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }
						
                        LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PrinterBoardElement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Wraps data already received from the server under a parent; the parent is set before
		/// LoadData runs and before the object is added to the parent's sub-object cache.
		/// </summary>
		internal PrinterBoardElement(DataBiz.PrinterBoardElement data, IObject parent, Session session)
			: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the constructor above, with a different second flag to SetParent, and it also
		/// keeps the association id that OnUpdatedAssociation later sends to the server.
		/// </summary>
		internal PrinterBoardElement(DataBiz.PrinterBoardElement data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Contructors

		/// <summary>
		/// Builds the element from a server create notification, which carries no data object, so
		/// the object type is set here. Property values come only from the optional update packet
		/// inside the notification; any property not in it keeps its field default.
		/// </summary>
		internal PrinterBoardElement(
			IObject parent,
			NotificationCreateSubObject notificationCreate,
			Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PrinterBoardElement);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Marked loaded by hand because LoadData is not called on this path.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an element with only an association id; all four properties keep their defaults
		/// (board side Top, flag false, orientation Default_0, no board) until set or updated.
		/// </summary>
		internal PrinterBoardElement(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PrinterBoardElement);

			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Data of any other type makes the cast yield null and is ignored silently.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var subTypeData = data as DataBiz.PrinterBoardElement;
			if (subTypeData != null)
			{
				LoadData(subTypeData);
			}
		}

		/// <summary>
		/// Copies a data object into this proxy under the lock. A resource object that is already
		/// loaded is left untouched, so neither LoadData nor Reload changes it.
		/// </summary>
		internal void LoadData(DataBiz.PrinterBoardElement data)
		{
			lock (LockObject)
			{
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading PrinterBoardElement with OID: {0}", data.OID_Long);
				// IsLoaded stays false if anything below throws, so a failed load is not reported
				// as loaded.
				IsLoaded = false;
				// A negative OID is looked up in the session's map and replaced by the mapped
				// value; for example -5 with MapOids[-5] = 1234 becomes 1234. The data object
				// itself is changed, and a negative OID with no entry is kept as is.
				if( (data.OID_Long < 0 ) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)) )
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);

				base.LoadData(data);

				// Registered in the cache before the fields are copied, so the object can be found
				// by OID while the rest of the load runs.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);


				// The ints are cast to enums with no range check; a value outside the enum becomes
				// an unnamed enum value rather than an error.
				_fieldBoardSide = (Types.BoardSide)data.BoardSide_Int;
				_fieldSetOrientationManually = data.SetOrientationManually;
				_fieldCustomBoardOrientation = (PrinterBoardOrientation)data.CustomBoardOrientation_Int;
				_fieldPrinterBoardId.SetOID(data.PrinterBoard_Long, SessionInstance);
				// Cleared so the next access resolves the board again from the OID set on the line
				// before.
				_fieldPrinterBoard = null;

				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ObjectType.PrinterBoardElement);

				// The hook runs before IsLoaded is set, so it sees the object as still loading.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches fresh data for this element by OID, parent and server object id, using the same
		/// retry loop as the constructors.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterBoardElement.Reload()");
			}

			int nRetries = 0;

			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        // check alive when there are too many unanswered requests
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }
						
                        // The result goes through LoadData, so it has no effect on a loaded
                        // resource object.
                        var obj = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						
                        LoadData(obj);
						SessionInstance.IsServiceAlive = true;
						
                        return;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PrinterBoardElement.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Reference property: the value lives on the server as an OID and is shown here as a
		/// resolved PrinterBoard object.
		/// </summary>
		[Model(
			bReadOnly: true)]
		[Documentation("Reference to the PrinterBoard which is used on one conveyor lane.")]
		[PropertyStereoType(
			PropertyType.Coupler)]
		[TypeConverter(
			typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue(null)]
		public PrinterBoard PrinterBoard
		{
			get
			{
				try
				{
					// Resolves the board from the Coupler on first access and caches it; with no
					// reference loaded it returns null without calling the helper.
					if( (_fieldPrinterBoard == null ) && (_fieldPrinterBoardId.IsLoaded) )
					{
						_fieldPrinterBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(SessionInstance, _fieldPrinterBoardId);
					}
					return _fieldPrinterBoard;
				}
				catch (Exception ex)
				{
					// Failures while resolving are logged under this property's name and rethrown.
					Logger.DoLog("PrinterBoardElement:ProxyBiz.PrinterBoard PrinterBoard: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			// Sends a new board reference, or null to clear it, to the server and then updates the
			// local copy.
			set
			{
				// Editor may not write null pointers to value type.
				if (((_fieldPrinterBoard != null) && _fieldPrinterBoard.Equals(value)) || ((_fieldPrinterBoardId.IsLoaded == false) && (value == null)))
				{
					return;
				}

				// Runs before any server call, so a failure here leaves both server and local
				// state unchanged.
				ValidateObjectSessionInstances(value);

				// The scope is committed only after the retry loop ends normally; an exception
				// leaves it to be disposed without Commit.
				using (var xact = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// check alive when there are too many unanswered requests
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }
								
                                if (value != null)
								{
									// Server first, then the Coupler, then the rollback entry with
									// the previous board, then the cache; if the server call
									// throws, no local state has changed.
									GetChannel().set_PrinterBoardRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									_fieldPrinterBoardId.SetOID(value.OID_Long, SessionInstance);
									RollbackManager.Set(_fieldPrinterBoard, PropertyId.PrinterBoardElement_PrinterBoardRef, this);
									_fieldPrinterBoard = value;
								}
								else
								{
									// Clearing uses a separate channel method with a null
									// argument, and the Coupler OID is set to 0.
									GetChannel().set_PrinterBoard_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									_fieldPrinterBoardId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldPrinterBoard, PropertyId.PrinterBoardElement_PrinterBoardRef, this);
									_fieldPrinterBoard = null;
								}

								SessionInstance.IsServiceAlive = true;
								// break rather than return, so the loop exits and xact.Commit
								// still runs.
								break;
							}
							catch(System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("PrinterBoardElement:ProxyBiz.PrinterBoard PrinterBoard: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					xact.Commit();
				}
			}
		}

		/// <summary>
		/// Starts as Top, which matches the DefaultValue attribute and is the value kept when no
		/// data or packet sets it.
		/// </summary>
		private Types.BoardSide _fieldBoardSide = Types.BoardSide.Top;

		[Model(
			bReadOnly: true)]
		[Documentation("Boardside of the PrinterBoard which should be produced.")]
		[PropertyStereoType(
			PropertyType.Primitive)]
		[DefaultValue(Types.BoardSide.Top)]
		public Types.BoardSide BoardSide
		{
			get
			{
				return _fieldBoardSide;
			}
			set
			{
				// An equal value returns early with no transaction and no server call.
				if (_fieldBoardSide.Equals(value))
				{
					return;
				}

				using (var xact = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
							    // check alive when there are too many unanswered requests
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }                                
								
                                // The enum is sent to the server as its int value.
                                GetChannel().set_BoardSide_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
							    // The old value is recorded before the field is overwritten;
							    // IUndo.Undo restores it from that record.
							    RollbackManager.Set(_fieldBoardSide, PropertyId.PrinterBoardElement_BoardSide, this);
								_fieldBoardSide = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch(System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("PrinterBoardElement:ProxyBizTypes.BoardSide BoardSide: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit is reached only after a successful call has set the field and ended
					// the loop with break.
					xact.Commit();
				}
			}
		}

		/// <summary>
		/// Defaults to false, matching its DefaultValue attribute.
		/// </summary>
		private bool _fieldSetOrientationManually;

		[Model(
			bReadOnly: true)]
		[Documentation("Enables the custom (manual) setting of the printer board orientation.")]
		[PropertyStereoType(
			PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool SetOrientationManually
		{
			get
			{
				return _fieldSetOrientationManually;
			}
			set
			{
				// An equal value returns early with no transaction and no server call.
				if (_fieldSetOrientationManually.Equals(value))
				{
					return;
				}

				using (var xact = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
							    // check alive when there are too many unanswered requests
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }                        				
								
                                GetChannel().set_SetOrientationManually_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							    // The old flag is recorded before the field is overwritten, after
							    // the server has accepted the new value.
							    RollbackManager.Set(_fieldSetOrientationManually, PropertyId.PrinterBoardElement_SetOrientationManually, this);
								_fieldSetOrientationManually = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch(System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("PrinterBoardElement:bool SetOrientationManually: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					xact.Commit();
				}
			}
		}

		/// <summary>
		/// Starts as Default_0, matching its DefaultValue attribute.
		/// </summary>
		private PrinterBoardOrientation _fieldCustomBoardOrientation = PrinterBoardOrientation.Default_0;

		[Model(
			bReadOnly: true)]
		[Documentation("Defines the orientation of the printer board in case it is set manually (not derived from the placer board).")]
		[PropertyStereoType(
			PropertyType.Primitive)]
		[DefaultValue(PrinterBoardOrientation.Default_0)]
		public PrinterBoardOrientation CustomBoardOrientation
		{
			get
			{
				return _fieldCustomBoardOrientation;
			}
			set
			{
				// An equal value returns early with no transaction and no server call.
				if (_fieldCustomBoardOrientation.Equals(value))
				{
					return;
				}

				using (var xact = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
							    // check alive when there are too many unanswered requests
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }                      				
								
                                // The enum is sent as an int; the field changes only after the
                                // server call returns.
                                GetChannel().set_CustomBoardOrientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
							    RollbackManager.Set(_fieldCustomBoardOrientation, PropertyId.PrinterBoardElement_CustomBoardOrientation, this);
								_fieldCustomBoardOrientation = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch(System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("PrinterBoardElement:ProxyBizTypes.PrinterBoardOrientation CustomBoardOrientation: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					xact.Commit();
				}
			}
		}

		/// <summary>
		/// Tells the server that this element's association changed, sending the stored association
		/// id as an int, with the same retry loop as the other server calls.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterBoardElement.OnUpdatedAssociation()");
			}

			int nRetries = 0; 

			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// check alive when there are too many unanswered requests
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }
						
                        // ServerObjectId is passed as both the first and the third argument, with
                        // ParentId_Long between them.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
						
                        SessionInstance.IsServiceAlive = true;
						
                        return;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PrinterBoardElement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		// Get the channel
		private IPrinterBoardElement GetChannel()
		{
			// The channel is looked up by interface name and session on every call, not cached, so
			// each retry pass asks SessionManager again.
			return SessionManager.GetChannel<IPrinterBoardElement>("IPrinterBoardElement", SessionInstance);
		}

		/// <summary>
		/// Exposes the same channel the property setters use.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId) notificationCreate.AID_Int;

			// Handling of the create notification is left entirely to the hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Deletion is left to the hook, which also decides the return value.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies server-side changes packet by packet in arrival order. Each known property
		/// passes its field by ref, with the packet version, to a helper that writes it directly,
		/// with no channel call and no rollback entry. NewValue is unboxed, so the boxed type must
		/// match exactly: a board reference must arrive as a long, not an int.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (var p in notificationUpdate.Packets)
			{
				int nPacketVersion = p.Version;

				switch ((PropertyId) p.PropertyId_Int)
				{
					case PropertyId.PrinterBoardElement_PrinterBoardRef:
						// The reference helper gets both the cached object and the Coupler, so the
						// OID and the resolved board can be updated together.
						this.SetVersionAndUpdateReference(PropertyId.PrinterBoardElement_PrinterBoardRef, nPacketVersion, ref _fieldPrinterBoard, _fieldPrinterBoardId, (long) p.NewValue);
						break;

					case PropertyId.PrinterBoardElement_BoardSide:
						this.SetVersionAndUpdate(PropertyId.PrinterBoardElement_BoardSide, nPacketVersion, ref _fieldBoardSide, (Types.BoardSide) p.NewValue);
						break;

					case PropertyId.PrinterBoardElement_SetOrientationManually:
						this.SetVersionAndUpdate(PropertyId.PrinterBoardElement_SetOrientationManually, nPacketVersion, ref _fieldSetOrientationManually, (bool) p.NewValue);
						break;

					case PropertyId.PrinterBoardElement_CustomBoardOrientation:
						this.SetVersionAndUpdate(PropertyId.PrinterBoardElement_CustomBoardOrientation, nPacketVersion, ref _fieldCustomBoardOrientation, (PrinterBoardOrientation) p.NewValue);
						break;

					default:
						// Packets for properties this class does not know go to the custom hook.
						OnCustomProcessUpdateNotification(p);
						break;
				}
			}
		}

		/// <param name="nOid">OID of the object you are looking for.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int is widened to long without loss and passed to the long overload.
			return FindObject((long)nOid);
		}

		/// <param name="nOid">OID of the object you are looking for.</param>
		public override IObject FindObject(long nOid)
		{
			// Stays null if the search throws, so the finally block then logs "did not find" even
			// though an exception is on its way out.
			IObject iObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterBoardElement[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				// Only this object and the hook are checked, not the referenced board;
				// FindObjectDeep also searches the board.
				iObject = InternalFindObject(nOid);
				return iObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardElement.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (iObject != null)
				{
					Logger.DoLog("PrinterBoardElement[{2}].FindObject({0}) found object type: {1}", nOid, iObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PrinterBoardElement[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		/// <param name="nOid">OID of the object you are looking for.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// The int is widened to long without loss.
			return FindObjectDeep((long)nOid);
		}

		/// <param name="nOid">OID of the object you are looking for.</param>
		public override IObject FindObjectDeep(long nOid)
		{
			// As in FindObject, an exception leaves this null and the finally block logs it as not
			// found.
			IObject iObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterBoardElement[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				iObject = InternalFindObjectDeep(nOid);
				return iObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardElement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (iObject != null)
				{
					Logger.DoLog("PrinterBoardElement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, iObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PrinterBoardElement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		/// <param name="bOnlyIncludeLoaded">Indicates whether only already loaded objects are to be included.</param>
		/// <param name="nHierarchyLevel">Indicates the hierarchy level starting with zero ( =  representation of the called object).</param>
		/// <param name="dictServerObjects">Dictionary of all relevant objects. Empty at call. The child nodes are inserted with the matching hierarchy level.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// Checked before logging, because the finally block reads dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterBoardElement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				// The caller's level is passed unchanged; the internal method adds one for the
				// board.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardElement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("PrinterBoardElement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <param name="childObjects">A list of all sub objects (including this object) and all of its children on server side in a flat list.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// Fills the list with this object and whatever the hook adds.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardElement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <param name="nServerObjectId">OID of the object you are looking for.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// The int is widened to long without loss.
			return FindServerObject((long)nServerObjectId);
		}

		/// <param name="nServerObjectId">OID of the object you are looking for.</param>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject iObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterBoardElement[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				// Matches against the referenced board's OID; see InternalFindServerObject.
				iObject = InternalFindServerObject(nServerObjectId);
				return iObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardElement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (iObject != null)
				{
					Logger.DoLog("PrinterBoardElement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, iObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PrinterBoardElement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}

		/// <param name="nOid">Reference OID.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// The int is widened to long without loss.
			return IsReferencedInHierarchy((long)nOid);
		}
	
		/// <param name="nOid">Reference OID.</param>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// Starts false, so an exception is logged as a false result in the finally block.
			bool bFound = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterBoardElement[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				bFound = InternalIsReferencedInHierarchy(nOid);
				return bFound;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardElement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("PrinterBoardElement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
			}
		}

		/// <summary>
		/// Restores one property from the first entry of the operation, touching only local fields;
		/// no server call is made. The restored value is cast from object, so it must be a boxed
		/// value of the property's own type; a null for BoardSide, the flag or the orientation
		/// would throw on unboxing.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty oPrimitiveValue = operation[0];
			PropertyId propId = oPrimitiveValue.Id;
			object oldValue = oPrimitiveValue.Value;

			switch (propId)
			{
				case PropertyId.PrinterBoardElement_PrinterBoardRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + (_fieldPrinterBoard == null ? null : _fieldPrinterBoard.ToString()) + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
					// The board and its Coupler are restored together, with the Coupler set to the
					// OID of the restored board or to 0 when it is null, so later lazy resolution
					// stays in step with the cached object.
					var tempPrinterBoard = _fieldPrinterBoard;
					_fieldPrinterBoard = (PrinterBoard) oldValue;
					if (_fieldPrinterBoard != null)
					{
						_fieldPrinterBoardId.SetOID(_fieldPrinterBoard.OID_Long, SessionInstance);
					}
					else
					{
						_fieldPrinterBoardId.SetOID(0L, SessionInstance);
					}

					oldValue = tempPrinterBoard;
					break;

				case PropertyId.PrinterBoardElement_BoardSide:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldBoardSide.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
					var tempBoardSide = _fieldBoardSide;
					_fieldBoardSide = (Types.BoardSide) oldValue;
					oldValue = tempBoardSide;
					break;

				case PropertyId.PrinterBoardElement_SetOrientationManually:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldSetOrientationManually.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
					var tempSetOrientationManually = _fieldSetOrientationManually;
					_fieldSetOrientationManually = (bool) oldValue;
					oldValue = tempSetOrientationManually;
					break;

				case PropertyId.PrinterBoardElement_CustomBoardOrientation:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldCustomBoardOrientation.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
					var tempCustomBoardOrientation = _fieldCustomBoardOrientation;
					_fieldCustomBoardOrientation = (PrinterBoardOrientation) oldValue;
					oldValue = tempCustomBoardOrientation;
					break;

				default:
					// Properties not handled here are passed to the custom undo hook with the
					// recorded value.
					oldValue = OnCustomUndo(propId, oldValue);
					break;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Returns this object on an OID match, otherwise whatever the hook finds; the referenced
		/// board is not searched.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardElement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Searches this object, then the referenced board, then the board's own hierarchy, then
		/// the hook. The board is resolved first if needed, so a deep search can load it from the
		/// server.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject iObject = null;
				if (OID_Long == nOid)
				{
					return this;
				}

				if ((_fieldPrinterBoard == null) && (_fieldPrinterBoardId.IsLoaded))
				{
					_fieldPrinterBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(SessionInstance, _fieldPrinterBoardId);
				}

				if(_fieldPrinterBoard != null)
				{
					// For example, searching for the board's own OID returns the board here
					// without descending into it.
					if (_fieldPrinterBoard.OID_Long == nOid)
					{
						return _fieldPrinterBoard;
					}

					iObject = ((InternalIObject)_fieldPrinterBoard).InternalFindObjectDeep(nOid);
					if(iObject != null)
					{
						return iObject;
					}
				}

				iObject = OnInternalFindObjectDeep(nOid);
				return iObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardElement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// Compares against the Coupler's OID, so a match is found even before the board
				// has been resolved, and resolution happens only on a match.
				if( (_fieldPrinterBoardId.IsLoaded) && (_fieldPrinterBoardId.OID) == nServerObjectId )
				{
					if (_fieldPrinterBoard == null)
					{
						_fieldPrinterBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(SessionInstance, _fieldPrinterBoardId);
					}

					// The board is resolved by this point, since the Coupler was loaded and the
					// helper has just been called if needed.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPrinterBoard.ObjectType);
					return _fieldPrinterBoard;
				}

				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardElement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Collects server objects reachable through the board reference into the dictionary, each
		/// with its level.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Raised before use, so the board is recorded one level below the caller; called
				// with 0, the board is stored at 1.
				nHierarchyLevel++;

				// When only loaded objects are wanted, an unresolved board is skipped instead of
				// being loaded.
				if (!bOnlyIncludeLoaded && (_fieldPrinterBoard == null) && (_fieldPrinterBoardId.IsLoaded))
				{
					_fieldPrinterBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(SessionInstance, _fieldPrinterBoardId);
				}

				// The board is added only if it reports itself as a server object, and its subtree
				// is searched only in that case.
				if ((_fieldPrinterBoard != null) && (_fieldPrinterBoard.IsServerObject))
				{
					// An object already in the dictionary keeps its first level, but the recursive
					// call below still runs.
					if (!dictServerObjects.ContainsKey(_fieldPrinterBoard))
					{
						dictServerObjects.Add(_fieldPrinterBoard, nHierarchyLevel);
					}

					((InternalIObject)_fieldPrinterBoard).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The hook gets the raised level, the same one used for the board.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardElement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This element adds itself first and the hook adds the rest; the referenced board
				// is not added here, because it is collected by InternalGetChildServerObjects
				// instead.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardElement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Checks this object, then the board and its hierarchy, then the hook. Unlike
		/// InternalFindObjectDeep it does not resolve the board, so a reference that has not been
		/// resolved yet is not followed.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}

				if (_fieldPrinterBoard != null)
				{
					if (_fieldPrinterBoard.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldPrinterBoard).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardElement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
