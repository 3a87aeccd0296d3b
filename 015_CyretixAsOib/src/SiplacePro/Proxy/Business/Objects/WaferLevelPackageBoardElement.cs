/*
 * Keeps a client-side copy of one wafer-level board element that lives on a remote service, and
 * sends every change to that service. The cached values are a grid board reference, the
 * orientation, two explicit offsets, two molding-centre offsets and four molding-fraction parts.
 * Each setter sends the new value over the channel before it updates its field. The call runs
 * inside a transaction scope and a retry loop under the instance lock, and the old value is
 * recorded so that Undo can swap it back. Update notifications from the server refresh the same
 * fields. Derived values such as offsets, dimensions and the recipe are fetched from the server on
 * every read. The lookup and recursion methods step from this element into the grid board it
 * references.
 */
using System;
using System.Collections.Generic;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractArchNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using DataContractArchBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using ServiceContract = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyArchSingleton = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Singleton;
using ProxyArchTransaction = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchInteractive = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interactive;
using ProxyArchConnect = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ServiceModel;
using System.ComponentModel;

using System.Diagnostics.CodeAnalysis;

using ProxyArchLog = Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArchUtilities = Cyretix.As.Oib.Common.Utilities;
using System.Net.Sockets;



namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using Log4NetContext = ProxyArchUtilities.Log4NetRuntimeContextScope;
	
	
	/// <summary>
	///  class WaferLevelPackageBoardElement.
	/// </summary>

	[Serializable]
	 public sealed class WaferLevelPackageBoardElement : ProxyArchBaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArchInterfaces.IProxy, ProxyArchInterfaces.IUndo
	{

		#region Private Variables
		#region Properties


		/// <summary>
		/// Holds the grid board's OID on its own, apart from the resolved object. IsLoaded on this
		/// coupler is what tells "no board referenced" apart from "board referenced but not yet
		/// resolved". The field is readonly, so LoadData, the setter, Undo and notifications all
		/// reset the same coupler instance rather than replacing it.
		/// </summary>
		private readonly ProxyArchObjects.Coupler _fieldGridBoardId = new ProxyArchObjects.Coupler();
		/// <summary>
		/// Resolved grid board, filled lazily from the coupler. Null is ambiguous: it means no
		/// board when the coupler is not loaded, and not yet resolved when it is. LoadData clears
		/// it on purpose so that the next read resolves it again.
		/// </summary>
		private GridBoard _fieldGridBoard;



		/// <summary>
		/// Filled in LoadData by casting the contract's int straight to the enum. The cast does not
		/// check that the number is a defined member, so an unknown int is kept as is.
		/// </summary>
		private ProxyBizTypes.BoardOrientation _fieldBoardOrientation;


		/// <summary>
		/// Cached X offset. It changes only through LoadData, a successful setter (after the server
		/// call), a versioned update notification or Undo.
		/// </summary>
		private double _fieldExplicitOffsetX;


		/// <summary>
		/// Cached Y offset, kept in step with the server by the same four paths as the X offset.
		/// </summary>
		private double _fieldExplicitOffsetY;


		/// <summary>
		/// Cached molding-centre X offset. Its getter reads this field without any server call.
		/// </summary>
		private double _fieldMoldingCenterOffsetX;


		/// <summary>
		/// Cached molding-centre Y offset, replaced together with the other cached values whenever
		/// LoadData runs.
		/// </summary>
		private double _fieldMoldingCenterOffsetY;


		/// <summary>
		/// Numerator of the X fraction. It starts at 0 until LoadData or a notification supplies
		/// the server's value.
		/// </summary>
		private double _fieldMoldingFactorNumeratorX;


		/// <summary>
		/// The denominator starts at 1, which matches the DefaultValue(1) on its property, while
		/// the numerator starts at 0. An object that is never loaded therefore reads 0 over 1.
		/// LoadData overwrites both fields.
		/// </summary>
		private double _fieldMoldingFactorDenominatorX = 1;


		/// <summary>
		/// Numerator of the Y fraction. It starts at 0, like its X counterpart.
		/// </summary>
		private double _fieldMoldingFactorNumeratorY;


		/// <summary>
		/// Y denominator, initialised to 1 for the same reason as the X denominator, and
		/// overwritten by LoadData.
		/// </summary>
		private double _fieldMoldingFactorDenominatorY = 1;
		#endregion Properties
		#endregion Private Variables

		#region Constructors

		/// <summary>
		/// Constructor for business object WaferLevelPackageBoardElement.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use WaferLevelPackageBoardElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public WaferLevelPackageBoardElement(GridBoard objGridBoard, ProxyBizTypes.BoardOrientation? objBoardOrientation, double? dExplicitOffsetX, double? dExplicitOffsetY, double? dMoldingCenterOffsetX, double? dMoldingCenterOffsetY, double? dMoldingFactorNumeratorX, double? dMoldingFactorDenominatorX, double? dMoldingFactorNumeratorY, double? dMoldingFactorDenominatorY)
		{

			// The logging scope wraps the whole constructor and is disposed on every exit path,
			// thrown exceptions included.
			using (new Log4NetContext("WaferLevelPackageBoardElement"))
			{
				// The debug text is a fixed literal: the argument values named in it are not
				// formatted into the message.
				if (ProxyArchLog.Logger.IsDebugEnabled)
				{
					ProxyArchLog.Logger.DoLog("Starting WaferLevelPackageBoardElement(objGridBoard==null?0:objGridBoard.OID,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,dExplicitOffsetX,dExplicitOffsetY,dMoldingCenterOffsetX,dMoldingCenterOffsetY,dMoldingFactorNumeratorX,dMoldingFactorDenominatorX,dMoldingFactorNumeratorY,dMoldingFactorDenominatorY)");
				}
				// The scope is opened before the lock and committed only after the retry loop
				// ends. When the rethrow below fires, control leaves through the scope's Dispose
				// without reaching Commit.
				using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
				{
					// Nothing in the loop body increments this counter. Only the helper calls that
					// take it by reference can move it towards MaxNumberOfRetryAttempts.
					int numberOfTries = 0;
					// LockObject serialises this create with every other server call made by the
					// same instance.
					lock (LockObject)
					{
						// The loop ends on the break after a successful create, or once the
						// counter reaches the limit. In the second case LoadData never ran, the
						// fields keep their initial values, and Commit below still executes.
						while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the service is marked dead and the session is not
								// initializing, a pass only checks liveness. The create call waits
								// for a later pass. During initialization the create is tried even
								// if the service is not marked alive.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
								}
								else
								{
									// A new contract object is built on every pass, so a retry
									// after a failed call starts again from a clean set of values.
									DataContractBiz.WaferLevelPackageBoardElement dataObject = new DataContractBiz.WaferLevelPackageBoardElement();
									// A null board leaves GridBoard_Long untouched, at whatever
									// the contract object starts with.
									if (objGridBoard != null)
										dataObject.GridBoard_Long = objGridBoard.OID_Long;
									// Only the arguments that have a value are copied. For
									// example, dExplicitOffsetX = null with dExplicitOffsetY = 2.5
									// sets only ExplicitOffsetY; ExplicitOffsetX keeps the
									// contract's own initial value.
									if (objBoardOrientation.HasValue)
										dataObject.BoardOrientation_Int = (int)objBoardOrientation.Value;
									if (dExplicitOffsetX.HasValue)
										dataObject.ExplicitOffsetX = (double)dExplicitOffsetX.Value;
									if (dExplicitOffsetY.HasValue)
										dataObject.ExplicitOffsetY = (double)dExplicitOffsetY.Value;
									if (dMoldingCenterOffsetX.HasValue)
										dataObject.MoldingCenterOffsetX = (double)dMoldingCenterOffsetX.Value;
									if (dMoldingCenterOffsetY.HasValue)
										dataObject.MoldingCenterOffsetY = (double)dMoldingCenterOffsetY.Value;
									if (dMoldingFactorNumeratorX.HasValue)
										dataObject.MoldingFactorNumeratorX = (double)dMoldingFactorNumeratorX.Value;
									if (dMoldingFactorDenominatorX.HasValue)
										dataObject.MoldingFactorDenominatorX = (double)dMoldingFactorDenominatorX.Value;
									if (dMoldingFactorNumeratorY.HasValue)
										dataObject.MoldingFactorNumeratorY = (double)dMoldingFactorNumeratorY.Value;
									if (dMoldingFactorDenominatorY.HasValue)
										dataObject.MoldingFactorDenominatorY = (double)dMoldingFactorDenominatorY.Value;
									// The server's reply is loaded instead of the arguments. OID,
									// orientation, offsets and the board coupler all come from
									// what the service returned.
									LoadData(GetChannel().CreateWithInitialData(dataObject));
									// A successful round trip marks the session alive again, so
									// later calls on any object of this session take the direct
									// path.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException exception)
							{
								// Communication faults are handed to the helper together with the
								// counter, and the loop then goes round again.
								ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
							}
							catch (SocketException exception)
							{
								// Socket faults are treated exactly like communication faults:
								// they are retried, not rethrown.
								ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
							}
							catch (Exception exception)
							{
								// Any other exception is logged and rethrown unchanged, without
								// retrying. The transaction scope is disposed without Commit.
								ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement(ProxyBiz.GridBoard objGridBoard,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dMoldingCenterOffsetX,double? dMoldingCenterOffsetY,double? dMoldingFactorNumeratorX,double? dMoldingFactorDenominatorX,double? dMoldingFactorNumeratorY,double? dMoldingFactorDenominatorY): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					// Commit runs after the lock has been released, once the loop has exited.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor for business object WaferLevelPackageBoardElement.
		/// </summary>
		public WaferLevelPackageBoardElement(GridBoard objGridBoard, ProxyBizTypes.BoardOrientation? objBoardOrientation, double? dExplicitOffsetX, double? dExplicitOffsetY, double? dMoldingCenterOffsetX, double? dMoldingCenterOffsetY, double? dMoldingFactorNumeratorX, double? dMoldingFactorDenominatorX, double? dMoldingFactorNumeratorY, double? dMoldingFactorDenominatorY, ProxyArchObjects.Session session)
			: base(session)
		{

			// Same flow as the session-less constructor. The difference is that base(session)
			// binds this instance to the given session first, so SessionInstance, the retry limit
			// and GetChannel all resolve against that session.
			using (new Log4NetContext("WaferLevelPackageBoardElement"))
			{
				if (ProxyArchLog.Logger.IsDebugEnabled)
				{
					ProxyArchLog.Logger.DoLog("Starting WaferLevelPackageBoardElement(objGridBoard==null?0:objGridBoard.OID,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,dExplicitOffsetX,dExplicitOffsetY,dMoldingCenterOffsetX,dMoldingCenterOffsetY,dMoldingFactorNumeratorX,dMoldingFactorDenominatorX,dMoldingFactorNumeratorY,dMoldingFactorDenominatorY)");
				}
				using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
				{
					int numberOfTries = 0;
					lock (LockObject)
					{
						// The retry limit is read from the bound session on every pass, not
						// captured once before the loop.
						while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
								}
								else
								{
									// This contract object is rebuilt on each pass as well, so a
									// retried create sends the same nullable-filtered values
									// again.
									DataContractBiz.WaferLevelPackageBoardElement dataObject = new DataContractBiz.WaferLevelPackageBoardElement();
									if (objGridBoard != null)
										dataObject.GridBoard_Long = objGridBoard.OID_Long;
									if (objBoardOrientation.HasValue)
										dataObject.BoardOrientation_Int = (int)objBoardOrientation.Value;
									if (dExplicitOffsetX.HasValue)
										dataObject.ExplicitOffsetX = (double)dExplicitOffsetX.Value;
									if (dExplicitOffsetY.HasValue)
										dataObject.ExplicitOffsetY = (double)dExplicitOffsetY.Value;
									if (dMoldingCenterOffsetX.HasValue)
										dataObject.MoldingCenterOffsetX = (double)dMoldingCenterOffsetX.Value;
									if (dMoldingCenterOffsetY.HasValue)
										dataObject.MoldingCenterOffsetY = (double)dMoldingCenterOffsetY.Value;
									if (dMoldingFactorNumeratorX.HasValue)
										dataObject.MoldingFactorNumeratorX = (double)dMoldingFactorNumeratorX.Value;
									if (dMoldingFactorDenominatorX.HasValue)
										dataObject.MoldingFactorDenominatorX = (double)dMoldingFactorDenominatorX.Value;
									if (dMoldingFactorNumeratorY.HasValue)
										dataObject.MoldingFactorNumeratorY = (double)dMoldingFactorNumeratorY.Value;
									if (dMoldingFactorDenominatorY.HasValue)
										dataObject.MoldingFactorDenominatorY = (double)dMoldingFactorDenominatorY.Value;
									// The create travels over the channel for the session passed
									// in, and the reply is loaded through LoadData as before.
									LoadData(GetChannel().CreateWithInitialData(dataObject));
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException exception)
							{
								ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
							}
							catch (SocketException exception)
							{
								ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
							}
							catch (Exception exception)
							{
								// The logged signature names the session parameter, which tells
								// this overload's failures apart from those of the session-less
								// one.
								ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement(ProxyBiz.GridBoard objGridBoard,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dMoldingCenterOffsetX,double? dMoldingCenterOffsetY,double? dMoldingFactorNumeratorX,double? dMoldingFactorDenominatorX,double? dMoldingFactorNumeratorY,double? dMoldingFactorDenominatorY, ProxyArch.Session session): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}



		/// <summary>
		/// Restores the runtime links after binary deserialization. The steps run in this order
		/// because the cache registration and the parent restoration both depend on the session
		/// that is set first.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// The special deserialization session is bound before anything reads _session or
			// SessionInstance.
			SetSessionInstance(ProxyArchObjects.Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static non-server cache, keyed by OID_Long. Other
			// instances are not registered here.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long,this);
			}
			// Parent links are restored last, after the session and the cache entry are in place.
			SetParentsAfterDeserialization();

		}

		#region intitial constructors

		/// <summary>
		/// Constructor for business object WaferLevelPackageBoardElement with no parameter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use WaferLevelPackageBoardElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public WaferLevelPackageBoardElement()
		{

			// Creates an empty element on the server with no initial values. Unlike the
			// initial-data constructors, it runs without a transaction scope, so there is no
			// Commit step.
			using (new Log4NetContext("WaferLevelPackageBoardElement()"))
			{
				if (ProxyArchLog.Logger.IsDebugEnabled)
				{
					ProxyArchLog.Logger.DoLog("Starting WaferLevelPackageBoardElement()");
				}

				int numberOfTries = 0;
				lock (LockObject)
				{
					while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
							}
							else
							{
								// Create returns the server's new object, and LoadData takes its
								// OID and default values from that object.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
						}
						catch (SocketException exception)
						{
							ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
						}
						catch (Exception exception)
						{
							ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Constructor for business object WaferLevelPackageBoardElement.
		/// </summary>
		public WaferLevelPackageBoardElement(ProxyArchObjects.Session session)
			: base(session)
		{

			// Session-bound form of the empty constructor. It follows the same retry loop against
			// the channel of the given session.
			using (new Log4NetContext("WaferLevelPackageBoardElement(ProxyArch.Session session)"))
			{
				if (ProxyArchLog.Logger.IsDebugEnabled)
				{
					ProxyArchLog.Logger.DoLog("Starting WaferLevelPackageBoardElement()");
				}

				int numberOfTries = 0;
				lock (LockObject)
				{
					while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
							}
							else
							{
								// As in the session-less form, the local state comes entirely from
								// the returned contract object.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
						}
						catch (SocketException exception)
						{
							ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
						}
						catch (Exception exception)
						{
							ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement(ProxyArch.Session session): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}
		#endregion


		#region Child Constructors

		/// <summary>
		/// Internal constructor for business object WaferLevelPackageBoardElement to create from data contract.
		/// </summary>
		internal WaferLevelPackageBoardElement(DataContractBiz.WaferLevelPackageBoardElement data, ProxyArchInterfaces.IObject parent, ProxyArchObjects.Session session)
			: base(session)
		{
			// The parent is set first and the data loaded next. Registration in the parent's
			// sub-object cache comes last, once SetOid inside LoadData has fixed this object's
			// identity.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Internal constructor for business object WaferLevelPackageBoardElement to create from data contract.
		/// </summary>
		internal WaferLevelPackageBoardElement(DataContractBiz.WaferLevelPackageBoardElement data, ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArchObjects.Session session)
			: base(session)
		{
			// Same order as the constructor above, with a different first flag to SetParent. The
			// association id is stored after loading and before cache registration.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Internal constructor for business object WaferLevelPackageBoardElement to create from a create notification.
		/// </summary>
		internal WaferLevelPackageBoardElement(ProxyArchInterfaces.IObject parent, DataContractArchNotifications.NotificationCreateSubObject notificationCreate, ProxyArchObjects.Session session)
			: base(session, notificationCreate)
		{
			// Built from a create notification without any server round trip. The fields change
			// only if the notification carries an update; otherwise they keep their initial values
			// (denominators 1, the rest 0), and the coupler is left unset.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.WaferLevelPackageBoardElement);
			if(notificationCreate.NotificationUpdate != null)
			{
			// Embedded update packets go through the same versioned handler as later
			// notifications.
			ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// The object counts as loaded even though no contract data was read.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Internal constructor for business object WaferLevelPackageBoardElement to create from data contract.
		/// </summary>
		internal WaferLevelPackageBoardElement(ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArchObjects.Session session)
			: base(session)
		{
			// Builds a placeholder with only parent, type and association id. It is marked loaded
			// with initial field values and no server contact.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.WaferLevelPackageBoardElement);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#endregion Constructors

		#region Internal Class Methods
		/// <summary>
		/// Bridges the base-typed load path to the typed LoadData. Null or a contract of any other
		/// type is ignored without an error, and the fields stay as they were.
		/// </summary>
		internal override void LoadDataFromBase(DataContractArchBaseClasses.ObjectBase data)
		{
			DataContractBiz.WaferLevelPackageBoardElement derivedObject = data as DataContractBiz.WaferLevelPackageBoardElement;
			if (derivedObject != null)
			{
				LoadData(derivedObject);
			}
		}

		/// <summary>
		/// Internal method to load the business object.
		/// </summary>
		internal void LoadData(DataContractBiz.WaferLevelPackageBoardElement data)
		{
			// The lock keeps a load from interleaving with a setter or getter running on another
			// thread.
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten. Reload on such an
				// object still calls the server, but the reply is discarded here.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				ProxyArchLog.Logger.DoLog("Loading WaferLevelPackageBoardElement with OID: {0}", data.OID_Long);
				// IsLoaded stays false for the whole load and becomes true only at the end. An
				// exception part-way through leaves it false.
				IsLoaded = false;

				// Negative OIDs are temporary ids that the session has mapped to a real one. For
				// example, data.OID_Long = -5 with MapOids[-5] = 1234 rewrites the contract to
				// 1234 before any use. A negative id with no mapping is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				// Runs after SetOid, so the base receives the already-mapped identity.
				base.LoadData(data); //for loading the notifications change info

				// Registered under the final OID, after the mapping step, so cache lookups use the
				// same id as the server.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldBoardOrientation = (ProxyBizTypes.BoardOrientation)data.BoardOrientation_Int;
				_fieldExplicitOffsetX = data.ExplicitOffsetX;
				_fieldExplicitOffsetY = data.ExplicitOffsetY;
				_fieldMoldingCenterOffsetX = data.MoldingCenterOffsetX;
				_fieldMoldingCenterOffsetY = data.MoldingCenterOffsetY;
				_fieldMoldingFactorNumeratorX = data.MoldingFactorNumeratorX;
				_fieldMoldingFactorDenominatorX = data.MoldingFactorDenominatorX;
				_fieldMoldingFactorNumeratorY = data.MoldingFactorNumeratorY;
				_fieldMoldingFactorDenominatorY = data.MoldingFactorDenominatorY;

			// The coupler takes the id from the data, and the resolved object is dropped on the
			// next line. The next GridBoard read therefore resolves afresh, even if the id did not
			// change.
			_fieldGridBoardId.SetOID(data.GridBoard_Long,SessionInstance);
			_fieldGridBoard = null;

				// Resource objects are additionally put in the static non-server cache, as in
				// OnDeserialization.
				if (IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);
				UpdateObjectType(ProxyTypes.ObjectType.WaferLevelPackageBoardElement);
				// The completion hook runs while IsLoaded is still false; the object is marked
				// loaded only after the hook returns.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Forces the object to be loaded or reloaded from the server. The object may have already been loaded but this always invokes loading from the server and overwrites the properties that are loaded locally with those from the server. (Internal method)
		/// </summary>
		public override void Reload()
		{
			// Re-reads the element from the server, addressed by OID, parent id and server object
			// id. It uses no transaction scope, and it uses the same alive check and retry loop as
			// the setters.
			using (new Log4NetContext("Reload"))
			{
				if (ProxyArchLog.Logger.IsDebugEnabled)
				{
					ProxyArchLog.Logger.DoLog("Starting WaferLevelPackageBoardElement.Reload()");
				}

				int numberOfTries = 0;
				lock (LockObject)
				{
					while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
							}
							else
							{
								DataContractBiz.WaferLevelPackageBoardElement dataObject = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								// Goes through LoadData, so the early return there also applies: a
								// loaded resource object keeps its current values.
								LoadData(dataObject);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
						}
						catch (SocketException exception)
						{
							ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
						}
						catch (Exception exception)
						{
							ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.Reload(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}
		#endregion Internal Class Methods

		#region Properties
		/// <summary>
		/// Reference to the grid board.
		/// </summary>
		[ProxyArchAttributes.Documentation(@"Reference to the grid board.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArchAttributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Coupler)]
		public GridBoard  GridBoard
		{
			get
			{
				using (new Log4NetContext("get_ProxyBiz.GridBoard GridBoard"))
				{
					try
					{

						// Resolution happens only when a board is referenced but not yet resolved.
						// With an unloaded coupler, the getter returns null without any lookup.
						if (_fieldGridBoard == null && _fieldGridBoardId.IsLoaded)
						{
							// The resolved board is cached. Later reads return it directly until
							// LoadData, the setter, Undo or a notification replaces it.
							_fieldGridBoard = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<GridBoard>(SessionInstance, _fieldGridBoardId);
						}

						return _fieldGridBoard;
					}
					catch (Exception exception)
					{
						ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:ProxyBiz.GridBoard GridBoard: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
			set
			{
				using (new Log4NetContext("set_ProxyBiz.GridBoard GridBoard"))
				{

					// The call is skipped when the same board is already resolved, or when nothing
					// is referenced and null is assigned. A board known only by id, not yet
					// resolved, always goes on to the server call.
					if ((_fieldGridBoard != null && _fieldGridBoard.Equals(value)) || (!_fieldGridBoardId.IsLoaded && value == null))
					{
						return;
					}
					// Called before the transaction opens, so a rejected board ends the setter
					// with no scope and no server traffic.
					ValidateObjectSessionInstances(value);
					using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
					{
						int numberOfTries = 0;
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										 // A board reference is sent by OID through the
										 // reference-specific channel call. The coupler and the
										 // cached object are updated only after that call returns.
										 if(value != null)
										{
										GetChannel().set_GridBoardRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);

										_fieldGridBoardId.SetOID(value.OID_Long,SessionInstance);
										// The old resolved board is recorded for rollback before
										// the field is overwritten on the next line, so Undo can
										// swap it back.
										RollbackManager.Set(_fieldGridBoard, ProxyTypes.PropertyId.WaferLevelPackageBoardElement_GridBoardRef, this);

										_fieldGridBoard = value;
										}
										else
										{
										// Clearing the reference sends null to the server, and the
										// coupler id is reset to 0, the same id Undo uses when it
										// restores a null board.
										GetChannel().set_GridBoard_Long(OID_Long, ParentId_Long, ServerObjectId, null);

										_fieldGridBoardId.SetOID(0,SessionInstance);
										RollbackManager.Set(_fieldGridBoard, ProxyTypes.PropertyId.WaferLevelPackageBoardElement_GridBoardRef, this);

										_fieldGridBoard = null;
										}
										
										// The alive flag is set on both branches, after the local
										// state has been updated.
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:ProxyBiz.GridBoard GridBoard: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						// As elsewhere, Commit is reached only when no exception escaped the retry
						// loop.
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Dictates how board will oriented during placement operations.
		/// </summary>
		[DefaultValue(ProxyBizTypes.BoardOrientation.Value0)]
		[ProxyArchAttributes.Documentation(@"Dictates how board will oriented during placement operations.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public ProxyBizTypes.BoardOrientation BoardOrientation
		{
			get
			{
				// Returns the cached enum without any server call, unlike the derived read-only
				// properties further down.
				return _fieldBoardOrientation;
				
			}
			set
			{
				using (new Log4NetContext("set_ProxyBizTypes.BoardOrientation BoardOrientation"))
				{

					// Assigning the current value returns before opening a transaction. There is
					// then no server call and no rollback entry.
					if(_fieldBoardOrientation.Equals(value))
					{
						return;
					}
					using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
					{
						int numberOfTries = 0;
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// The enum goes over the wire as its int value, the same
										// form that LoadData casts back from.
										GetChannel().set_BoardOrientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)(value));
										// The call order matters. The server is written first,
										// then the old value is recorded, then the field is
										// changed. A failed server call therefore leaves both the
										// field and the rollback log untouched.
										RollbackManager.Set(_fieldBoardOrientation, ProxyTypes.PropertyId.WaferLevelPackageBoardElement_BoardOrientation, this);

										_fieldBoardOrientation = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:ProxyBizTypes.BoardOrientation BoardOrientation: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Determines the geometrical offset of the board in X- direction.
		/// </summary>
		[DefaultValue(0)]
		[ProxyArchAttributes.Documentation(@"Determines the geometrical offset of the board in X- direction.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public double ExplicitOffsetX
		{
			get
			{
				return _fieldExplicitOffsetX;
				
			}
			set
			{
				using (new Log4NetContext("set_double ExplicitOffsetX"))
				{

					// double.Equals treats NaN as equal to NaN, and 0.0 as equal to -0.0.
					// Re-assigning NaN, or flipping the sign of zero, therefore never reaches the
					// server.
					if(_fieldExplicitOffsetX.Equals(value))
					{
						return;
					}
					using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
					{
						int numberOfTries = 0;
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// Every setter addresses the server with the same triple
										// of OID, parent id and server object id, followed by the
										// new value.
										GetChannel().set_ExplicitOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										// The value recorded here is the one Undo puts back. The
										// Undo case for this id swaps it with the current field.
										RollbackManager.Set(_fieldExplicitOffsetX, ProxyTypes.PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX, this);

										_fieldExplicitOffsetX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double ExplicitOffsetX: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						// Commit is outside the lock block, so the instance lock is already free
						// when the transaction commits.
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Determines the geometrical offset of the board in Y- direction.
		/// </summary>
		[DefaultValue(0)]
		[ProxyArchAttributes.Documentation(@"Determines the geometrical offset of the board in Y- direction.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public double ExplicitOffsetY
		{
			get
			{
				return _fieldExplicitOffsetY;
				
			}
			set
			{
				using (new Log4NetContext("set_double ExplicitOffsetY"))
				{

					// Same equality shortcut as the X offset, so setting an unchanged Y offset
					// costs nothing.
					if(_fieldExplicitOffsetY.Equals(value))
					{
						return;
					}
					using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
					{
						int numberOfTries = 0;
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// If this call throws something other than a communication
										// or socket fault, the two lines after it are skipped. The
										// field keeps its old value and the exception propagates.
										GetChannel().set_ExplicitOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										// Recorded once per successful write. Each distinct change
										// adds one rollback entry.
										RollbackManager.Set(_fieldExplicitOffsetY, ProxyTypes.PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY, this);

										_fieldExplicitOffsetY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double ExplicitOffsetY: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset of the molding center in X direction in [mm].
		/// </summary>
		[DefaultValue(0)]
		[ProxyArchAttributes.Documentation(@"Offset of the molding center in X direction in [mm].")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public double MoldingCenterOffsetX
		{
			get
			{
				return _fieldMoldingCenterOffsetX;
				
			}
			set
			{
				using (new Log4NetContext("set_double MoldingCenterOffsetX"))
				{

					// Unchanged values end the setter here, before any transaction or lock is
					// taken.
					if(_fieldMoldingCenterOffsetX.Equals(value))
					{
						return;
					}
					using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
					{
						int numberOfTries = 0;
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										// When the service is marked dead, this pass only checks
										// liveness. The write runs on a later pass, once the
										// session is alive or initializing again.
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// The cached field is updated only after the server has
										// accepted the value, so a reader never sees a value the
										// server did not take.
										GetChannel().set_MoldingCenterOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldMoldingCenterOffsetX, ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX, this);

										_fieldMoldingCenterOffsetX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double MoldingCenterOffsetX: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset of the molding center in Y direction in [mm].
		/// </summary>
		[DefaultValue(0)]
		[ProxyArchAttributes.Documentation(@"Offset of the molding center in Y direction in [mm].")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public double MoldingCenterOffsetY
		{
			get
			{
				return _fieldMoldingCenterOffsetY;
				
			}
			set
			{
				using (new Log4NetContext("set_double MoldingCenterOffsetY"))
				{

					// Same shortcut: an unchanged Y centre offset causes no server call and no
					// rollback entry.
					if(_fieldMoldingCenterOffsetY.Equals(value))
					{
						return;
					}
					using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
					{
						int numberOfTries = 0;
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// The new value is written to the server first; the local
										// copy follows on the line after the rollback entry.
										GetChannel().set_MoldingCenterOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldMoldingCenterOffsetY, ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY, this);

										_fieldMoldingCenterOffsetY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double MoldingCenterOffsetY: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Numerator of the molding factor fraction in [mm] X axis.
		/// </summary>
		[DefaultValue(0)]
		[ProxyArchAttributes.Documentation(@"Numerator of the molding factor fraction in [mm] X axis.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public double MoldingFactorNumeratorX
		{
			get
			{
				return _fieldMoldingFactorNumeratorX;
				
			}
			set
			{
				using (new Log4NetContext("set_double MoldingFactorNumeratorX"))
				{

					// Numerator and denominator are set independently. Changing a fraction from
					// 1/2 to 3/4 takes two setter calls, which means two server writes, two
					// rollback entries and two transactions.
					if(_fieldMoldingFactorNumeratorX.Equals(value))
					{
						return;
					}
					using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
					{
						int numberOfTries = 0;
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// Only the numerator is sent; the denominator is neither
										// read nor checked here.
										GetChannel().set_MoldingFactorNumeratorX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldMoldingFactorNumeratorX, ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX, this);

										_fieldMoldingFactorNumeratorX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorX: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Denominator of the molding factor fraction in [mm] X axis.
		/// </summary>
		[DefaultValue(1)]
		[ProxyArchAttributes.Documentation(@"Denominator of the molding factor fraction in [mm] X axis.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public double MoldingFactorDenominatorX
		{
			get
			{
				return _fieldMoldingFactorDenominatorX;
				
			}
			set
			{
				using (new Log4NetContext("set_double MoldingFactorDenominatorX"))
				{

					// No range check is made in this class: any double, zero and negatives
					// included, is forwarded unchanged.
					if(_fieldMoldingFactorDenominatorX.Equals(value))
					{
						return;
					}
					using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
					{
						int numberOfTries = 0;
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// The new denominator is sent on its own and is not
										// combined with the current numerator.
										GetChannel().set_MoldingFactorDenominatorX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldMoldingFactorDenominatorX, ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX, this);

										_fieldMoldingFactorDenominatorX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorDenominatorX: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Numerator of the molding factor fraction in [mm] Y axis.
		/// </summary>
		[DefaultValue(0)]
		[ProxyArchAttributes.Documentation(@"Numerator of the molding factor fraction in [mm] Y axis.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public double MoldingFactorNumeratorY
		{
			get
			{
				return _fieldMoldingFactorNumeratorY;
				
			}
			set
			{
				using (new Log4NetContext("set_double MoldingFactorNumeratorY"))
				{

					// Like the other primitive setters, the early exit depends only on
					// double.Equals against the cached Y numerator.
					if(_fieldMoldingFactorNumeratorY.Equals(value))
					{
						return;
					}
					using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
					{
						int numberOfTries = 0;
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// A successful write here does not change the micrometre
										// numerator cached nowhere in this class; that value is
										// always read fresh from the server.
										GetChannel().set_MoldingFactorNumeratorY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldMoldingFactorNumeratorY, ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY, this);

										_fieldMoldingFactorNumeratorY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorY: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Denominator of the molding factor fraction in [mm] Y axis.
		/// </summary>
		[DefaultValue(1)]
		[ProxyArchAttributes.Documentation(@"Denominator of the molding factor fraction in [mm] Y axis.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public double MoldingFactorDenominatorY
		{
			get
			{
				return _fieldMoldingFactorDenominatorY;
				
			}
			set
			{
				using (new Log4NetContext("set_double MoldingFactorDenominatorY"))
				{

					// Same shortcut: an unchanged Y denominator returns without any server call.
					if(_fieldMoldingFactorDenominatorY.Equals(value))
					{
						return;
					}
					using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
					{
						int numberOfTries = 0;
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// Any double, zero included, is forwarded, exactly as for
										// the X denominator.
										GetChannel().set_MoldingFactorDenominatorY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldMoldingFactorDenominatorY, ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY, this);

										_fieldMoldingFactorDenominatorY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorDenominatorY: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}



		/// <summary>
		/// Offset in X direction.
		/// </summary>
		[ProxyArchAttributes.Model(false)]
		public double OffsetX
		{
			// Derived on the server and never cached or recorded for rollback. The getter returns
			// 0 when there is no session, or when the loop ends without a successful call.
			get
			{
				using (new Log4NetContext("get_double OffsetX"))
				{
					double property = 0;
					int numberOfTries = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// Each read is a round trip, so reading this twice in a
										// row means two server calls.
										property = GetChannel().get_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double OffsetX: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return property;
				}
			}
		}

		/// <summary>
		/// Offset in Y direction.
		/// </summary>
		[ProxyArchAttributes.Model(false)]
		public double OffsetY
		{
			// Same pattern as OffsetX: a live read with no transaction, and 0 when no session is
			// bound.
			get
			{
				using (new Log4NetContext("get_double OffsetY"))
				{
					double property = 0;
					int numberOfTries = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// The result is assigned only on success; otherwise the
										// local default of 0 stays in place.
										property = GetChannel().get_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double OffsetY: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return property;
				}
			}
		}

		[ProxyArchAttributes.Model(false)]
		public int MoldingFactorX
		{
			// An int returned as is by the server. This class does not compute it from the cached
			// numerator and denominator.
			get
			{
				using (new Log4NetContext("get_int MoldingFactorX"))
				{
					int property = 0;
					int numberOfTries = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// Goes through the same alive check and retry loop as the
										// setters, under the instance lock.
										property = GetChannel().get_MoldingFactorX_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:int MoldingFactorX: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return property;
				}
			}
		}

		[ProxyArchAttributes.Model(false)]
		public int MoldingFactorY
		{
			// Mirror of MoldingFactorX for Y. It returns 0 when no session is bound or when no
			// call succeeds.
			get
			{
				using (new Log4NetContext("get_int MoldingFactorY"))
				{
					int property = 0;
					int numberOfTries = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										property = GetChannel().get_MoldingFactorY_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:int MoldingFactorY: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return property;
				}
			}
		}

		/// <summary>
		/// Numerator of the molding factor fraction in [µm] X axis.
		/// </summary>
		[ProxyArchAttributes.Documentation(@"Numerator of the molding factor fraction in [µm] X axis.")]
		[ProxyArchAttributes.Model(false)]
		public double MoldingFactorNumeratorXMicroMeter
		{
			// Exposes the X numerator as the server reports it in micrometres. The value is never
			// stored locally.
			get
			{
				using (new Log4NetContext("get_double MoldingFactorNumeratorXMicroMeter"))
				{
					// Starts at 0, which is also the result if no call succeeds.
					double property = 0;
					int numberOfTries = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										property = GetChannel().get_MoldingFactorNumeratorXMicroMeter_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorXMicroMeter: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return property;
				}
			}
			// Unlike the cached setters, this one has no equality shortcut, no local field and no
			// rollback entry. The cached MoldingFactorNumeratorX field is not touched here.
			set
			{
				using (new Log4NetContext("set_double MoldingFactorNumeratorXMicroMeter"))
				{
			
					// This setter also skips the null-session check that its getter makes.
					using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
					{
						int numberOfTries = 0;
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										GetChannel().set_MoldingFactorNumeratorXMicroMeter_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorXMicroMeter: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Numerator of the molding factor fraction in [µm] Y axis.
		/// </summary>
		[ProxyArchAttributes.Documentation(@"Numerator of the molding factor fraction in [µm] Y axis.")]
		[ProxyArchAttributes.Model(false)]
		public double MoldingFactorNumeratorYMicroMeter
		{
			// Y counterpart of the micrometre numerator, read live from the server each time.
			get
			{
				using (new Log4NetContext("get_double MoldingFactorNumeratorYMicroMeter"))
				{
					double property = 0;
					int numberOfTries = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										property = GetChannel().get_MoldingFactorNumeratorYMicroMeter_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorYMicroMeter: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return property;
				}
			}
			// Forwards the value to the server only. Nothing local changes, and Undo has no entry
			// to reverse.
			set
			{
				using (new Log4NetContext("set_double MoldingFactorNumeratorYMicroMeter"))
				{
			
					using (ProxyArchTransaction.TransactionScope ts = new ProxyArchTransaction.TransactionScope(SessionInstance))
					{
						int numberOfTries = 0;
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										GetChannel().set_MoldingFactorNumeratorYMicroMeter_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorYMicroMeter: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		[ProxyArchAttributes.Model(false)]
		public string AssembledPCBCountString
		{
			// A live read that returns null when no session is bound or when no call succeeds.
			get
			{
				using (new Log4NetContext("get_string AssembledPCBCountString"))
				{
					string property = null;
					int numberOfTries = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										property = GetChannel().get_AssembledPCBCountString_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:string AssembledPCBCountString: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return property;
				}
			}
		}

		[ProxyArchAttributes.Model(false)]
		public Recipe Recipe
		{
			// Fetches the recipe as contract data under the lock. It is turned into a proxy object
			// only after the lock is released.
			get
			{
				using (new Log4NetContext("get_ProxyBiz.Recipe Recipe"))
				{
					Recipe property = null;
					DataContractBiz.Recipe property_data = null;
					int numberOfTries = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										// Only the raw contract object is captured inside the
										// loop.
										property_data = GetChannel().get_RecipeNi_Long(OID_Long, ParentId_Long, ServerObjectId);

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:ProxyBiz.Recipe Recipe: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}

					// A null reply stays a null result; otherwise the session's helper returns the
					// existing proxy for that recipe or creates one.
					if (property_data != null)
					{
						property = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateServer<DataContractBiz.Recipe, Recipe>(SessionInstance, property_data);
					}
					return property;
				}
			}
		}

		[ProxyArchAttributes.Model(false)]
		public double XDimension
		{
			// A live read of a derived dimension; 0 when there is no session or no successful
			// call.
			get
			{
				using (new Log4NetContext("get_double XDimension"))
				{
					double property = 0;
					int numberOfTries = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										property = GetChannel().get_XDimension_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double XDimension: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return property;
				}
			}
		}

		[ProxyArchAttributes.Model(false)]
		public double YDimension
		{
			// Y counterpart of XDimension, with the same fallback to 0.
			get
			{
				using (new Log4NetContext("get_double YDimension"))
				{
					double property = 0;
					int numberOfTries = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
									}
									else
									{
										property = GetChannel().get_YDimension_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement:double YDimension: Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return property;
				}
			}
		}
		#endregion Properties

		#region Events
		/// <summary>
		/// Executed when the association to the parent changed.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// Sends the stored association id to the server as an int. This uses the retry loop
			// but no transaction scope.
			using (new Log4NetContext("OnUpdatedAssociation"))
			{
				if (ProxyArchLog.Logger.IsDebugEnabled)
				{
					ProxyArchLog.Logger.DoLog("Starting WaferLevelPackageBoardElement.OnUpdatedAssociation()");
				}

				int numberOfTries = 0;
				lock (LockObject)
				{
					while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArchConnect.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
							}
							else
							{
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
						}
						catch (SocketException exception)
						{
							ProxyArchConnect.ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, exception, SessionInstance);
						}
						catch (Exception exception)
						{
							ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.OnUpdatedAssociation(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}
		#endregion Events


		#region Private Class Methods

        /// <summary>
        /// Looks up the channel by contract name for the current session on every call. No channel
        /// is kept in this object.
        /// </summary>
        private ServiceContract.IWaferLevelPackageBoardElement GetChannel()
        {
            return ProxyArchConnect.SessionManager.GetChannel<ServiceContract.IWaferLevelPackageBoardElement>("IWaferLevelPackageBoardElement",SessionInstance);
        }
		#endregion Private Class Methods

		#region ProxyArchInterfaces.IProxy implementation
		/// <summary>
		/// Method to get the WCF Proxy object used for Client Server communication.
		/// Caution: In certain cases it is needed to relock the object returned from this call. For example in all non void methods or some property getter/setter
		/// </summary>
		object ProxyArchInterfaces.IProxy.GetProxy()
		{
			//lock object not needed to protect access to the channel
			return GetChannel();
		}
		#endregion ProxyArchInterfaces.IProxy implementation

		#region Notification Processing
		/// <summary>
		/// This method is called when a create notification is received for an object type that is parented by this class.
		/// </summary>
		internal override void ProcessCreateNotification(DataContractArchNotifications.NotificationCreateSubObject notificationCreate)
		{
			ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;

			// Handling is left entirely to the custom hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// This method is called when a delete subobject notification is received for an object that is a child of this object. I.E. This object is parented by the object being deleted.
		/// The object is already removed from the object cache. This method removes it from any object references that this object may have stored.
		/// The recursion is handled by the notification handler.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{

			// The result of the hook is returned as this method's answer.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(DataContractArchNotifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order received, and each one carries its own version into
			// the update helper.
			foreach (DataContractArchNotifications.NotificationUpdatePacket notificationPacket in notificationUpdate.Packets)
			{
				int nVersion = notificationPacket.Version;
				switch ((ProxyTypes.PropertyId)(notificationPacket.PropertyId_Int))
				{
					case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_GridBoardRef:
						// The reference update gets both the cached board (by reference) and the
						// coupler, together with the new id as Int64.
						SetVersionAndUpdateReference<GridBoard>(ProxyTypes.PropertyId.WaferLevelPackageBoardElement_GridBoardRef, nVersion, ref _fieldGridBoard, _fieldGridBoardId, (Int64)notificationPacket.NewValue); 
						break;
					case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_BoardOrientation:
						// The incoming value is cast to the enum without any range check, as in
						// LoadData.
						SetVersionAndUpdate<ProxyBizTypes.BoardOrientation>(ProxyTypes.PropertyId.WaferLevelPackageBoardElement_BoardOrientation, nVersion, ref _fieldBoardOrientation, (ProxyBizTypes.BoardOrientation)notificationPacket.NewValue); 
						break;
					case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX, nVersion, ref _fieldExplicitOffsetX, (double)notificationPacket.NewValue); 
						break;
					case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY, nVersion, ref _fieldExplicitOffsetY, (double)notificationPacket.NewValue); 
						break;
					case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX, nVersion, ref _fieldMoldingCenterOffsetX, (double)notificationPacket.NewValue); 
						break;
					case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY, nVersion, ref _fieldMoldingCenterOffsetY, (double)notificationPacket.NewValue); 
						break;
					case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX, nVersion, ref _fieldMoldingFactorNumeratorX, (double)notificationPacket.NewValue); 
						break;
					case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX, nVersion, ref _fieldMoldingFactorDenominatorX, (double)notificationPacket.NewValue); 
						break;
					case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY, nVersion, ref _fieldMoldingFactorNumeratorY, (double)notificationPacket.NewValue); 
						break;
					case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY, nVersion, ref _fieldMoldingFactorDenominatorY, (double)notificationPacket.NewValue); 
						break;
					default:
						// Unknown property ids go to the hook rather than being dropped.
						OnCustomProcessUpdateNotification(notificationPacket);
						break;
				}
			}
		}
		#endregion Notification Processing

		#region child object recursion methods
		/// <summary>
		/// Finds the server or subobject at any level below with an OID.
		/// </summary>
		/// <returns>The IObject instance whose OID is specified, otherwise null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject FindObject(int nOid)
		{
			return FindObject((Int64)nOid);
		}

		/// <summary>
		/// Finds the server or subobject at any level below with an OID.
		/// </summary>
		/// <returns>The IObject instance whose OID is specified, otherwise null.</returns>
		public override ProxyArchInterfaces.IObject FindObject(Int64 nOid)
		{
			// Wraps InternalFindObject with logging. The finally block runs after an exception as
			// well; the result is still null at that point, so "did not find" is logged before the
			// rethrow.
			ProxyArchInterfaces.IObject foundObject = null;
			if (ProxyArchLog.Logger.IsDebugEnabled)
			{
				ProxyArchLog.Logger.DoLog("Starting WaferLevelPackageBoardElement[{1}]:FindObject({0})", nOid , this.OID_Long);
			}
			try
			{
				foundObject = InternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.FindObject(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);

				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
				}
				else
				{
					ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}

			return foundObject;
		}

		/// <summary>
		/// Finds the objects that have dependencies to it, including also the dependencies of the objects themselves.
		/// </summary>
		/// <remarks>
		/// The search traverses the object model downwards to the sub objects and references of current object.
		/// It returns when it finds the object that matched the criteria or when it comes to leaf objects
		/// (Objects that doesn't have any Sub Objects or References).
		/// </remarks>
		/// <param name="nOid">
		/// Object identifier required to search.
		/// </param>
		/// <returns>
		/// IObject that matches the passed nOid by searching itself or sub objects and if not found repeatedly within its sub-objects recursively.
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Finds the objects that have dependencies to it, including also the dependencies of the objects themselves.
		/// </summary>
		/// <remarks>
		/// The search traverses the object model downwards to the sub objects and references of current object.
		/// It returns when it finds the object that matched the criteria or when it comes to leaf objects
		/// (Objects that doesn't have any Sub Objects or References).
		/// </remarks>
		/// <param name="nOid">
		/// Object identifier required to search.
		/// </param>
		/// <returns>
		/// IObject that matches the passed nOid by searching itself or sub objects and if not found repeatedly within its sub-objects recursively.
		/// </returns>
		public override ProxyArchInterfaces.IObject FindObjectDeep(Int64 nOid)
		{
			using (new Log4NetContext("FindObjectDeep"))
			{
				// Same wrapper shape for the deep search. The message in the finally block
				// reflects the found object, or its absence on error.
				ProxyArchInterfaces.IObject foundObject = null;
				if (ProxyArchLog.Logger.IsDebugEnabled)
				{
					ProxyArchLog.Logger.DoLog("Starting WaferLevelPackageBoardElement[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
				}
				try
				{
					foundObject = InternalFindObjectDeep(nOid);
				}
				catch (Exception exception)
				{
					ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.FindObjectDeep(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);

					throw;
				}
				finally
				{
					if (foundObject != null)
					{
						ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
					}
					else
					{
						ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
					}
				}
				return foundObject;
			}
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetContext("GetChildServerObjects"))
			{
				// The argument is checked before any logging, so a null dictionary fails at once.
				if (dictServerObjects == null)
				{
					ArgumentNullException exception = new ArgumentNullException("dictServerObjects");
					throw exception;
				}
				if (ProxyArchLog.Logger.IsDebugEnabled)
				{
					ProxyArchLog.Logger.DoLog("Starting WaferLevelPackageBoardElement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				}
				catch (Exception exception)
				{
					ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.GetChildServerObjects(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);

					throw;
				}
				finally
				{
					// The logged count covers the whole caller-owned dictionary, including entries
					// that were already in it before this call.
					ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Gets all child sub objects at all levels below this object.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
		{
			// Same early guard: a null list is rejected before the recursion starts.
			if (childObjects == null)
			{
				ArgumentNullException nATargumentNullException = new ArgumentNullException("childObjects");
				throw nATargumentNullException;
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.GetChildSubObjects(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);

				throw;
			}
		}

		/// <summary>
		/// Finds the ServerObject that matches the given serverobjectId.
		/// </summary>
		/// <param name="nServerObjectId">
		/// Server Object Identifier.
		/// </param>
		/// <returns>
		/// IObject matching the input Id.
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((Int64)nServerObjectId);
		}

		/// <summary>
		/// Finds the ServerObject that matches the given serverobjectId.
		/// </summary>
		/// <param name="nServerObjectId">
		/// Server Object Identifier.
		/// </param>
		/// <returns>
		/// IObject matching the input Id.
		/// </returns>
		public override ProxyArchInterfaces.IObject FindServerObject(Int64 nServerObjectId)
		{
			// Logging wrapper around InternalFindServerObject, with the same null-on-error message
			// in the finally block.
			ProxyArchInterfaces.IObject foundObject = null;
			if (ProxyArchLog.Logger.IsDebugEnabled)
			{
				ProxyArchLog.Logger.DoLog("Starting WaferLevelPackageBoardElement[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.FindServerObject(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);

				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long);
				}
				else
				{
					ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}

			return foundObject;
		}

		/// <summary>
		/// Determines if the object is referenced by another object within the owning server object.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}

		/// <summary>
		/// Determines if the object is referenced by another object within the owning server object.
		/// </summary>
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
			using (new Log4NetContext("IsReferencedInHierarchy"))
			{
				// bReferenced stays false when an exception occurs, so the finally block logs
				// false just before the rethrow.
				bool bReferenced = false;
				if (ProxyArchLog.Logger.IsDebugEnabled)
				{
					ProxyArchLog.Logger.DoLog("Starting WaferLevelPackageBoardElement[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
				}
				try
				{
					bReferenced = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception exception)
				{
					ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.IsReferencedInHierarchy(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);
					
					throw;
				}
				finally
				{
					ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, this.OID_Long);
				}
				return bReferenced;
			}
		}
		#endregion

		#region Undo Method

		void ProxyArchInterfaces.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
		{
			// Only the first property of the operation is applied.
			ProxyArchRollback.UndoProperty propertyValue = operation[0];
			ProxyTypes.PropertyId id = propertyValue.Id;
			object tempValue = propertyValue.Value;

			switch (id)
			{
			
				case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_GridBoardRef:
					ProxyArchLog.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + (_fieldGridBoard != null ? _fieldGridBoard.ToString() : null) + "] Orig Value = [" + (tempValue != null ? tempValue.ToString() : null) + "].", "Undo");

					// The resolved board and the coupler are swapped together, so the coupler's id
					// always matches the restored board, with 0 when that board is null.
					GridBoard tempGridBoard = _fieldGridBoard;
					_fieldGridBoard = (GridBoard)tempValue; 					
			if (_fieldGridBoard != null)
			{	
				_fieldGridBoardId.SetOID(_fieldGridBoard.OID_Long, SessionInstance); 
			}
			else
			{	
				_fieldGridBoardId.SetOID(0,SessionInstance);
			}
					tempValue = tempGridBoard;
					break;
				case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_BoardOrientation:
					ProxyArchLog.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldBoardOrientation.ToString() + "] Orig Value = [" + (tempValue != null ? tempValue.ToString() : null) + "].", "Undo");

					ProxyBizTypes.BoardOrientation tempBoardOrientation = _fieldBoardOrientation;
					// The stored value is cast back to the property's type and swapped with the
					// current field. The same pattern runs for each primitive case below.
					_fieldBoardOrientation = (ProxyBizTypes.BoardOrientation)tempValue; 					
					tempValue = tempBoardOrientation; 					
					break;
				case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX:
					ProxyArchLog.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldExplicitOffsetX.ToString() + "] Orig Value = [" + (tempValue != null ? tempValue.ToString() : null) + "].", "Undo");

					double tempExplicitOffsetX = _fieldExplicitOffsetX;
					_fieldExplicitOffsetX = (double)tempValue; 					
					tempValue = tempExplicitOffsetX; 					
					break;
				case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY:
					ProxyArchLog.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldExplicitOffsetY.ToString() + "] Orig Value = [" + (tempValue != null ? tempValue.ToString() : null) + "].", "Undo");

					double tempExplicitOffsetY = _fieldExplicitOffsetY;
					_fieldExplicitOffsetY = (double)tempValue; 					
					tempValue = tempExplicitOffsetY; 					
					break;
				case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX:
					ProxyArchLog.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMoldingCenterOffsetX.ToString() + "] Orig Value = [" + (tempValue != null ? tempValue.ToString() : null) + "].", "Undo");

					double tempMoldingCenterOffsetX = _fieldMoldingCenterOffsetX;
					_fieldMoldingCenterOffsetX = (double)tempValue; 					
					tempValue = tempMoldingCenterOffsetX; 					
					break;
				case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY:
					ProxyArchLog.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMoldingCenterOffsetY.ToString() + "] Orig Value = [" + (tempValue != null ? tempValue.ToString() : null) + "].", "Undo");

					double tempMoldingCenterOffsetY = _fieldMoldingCenterOffsetY;
					_fieldMoldingCenterOffsetY = (double)tempValue; 					
					tempValue = tempMoldingCenterOffsetY; 					
					break;
				case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX:
					ProxyArchLog.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMoldingFactorNumeratorX.ToString() + "] Orig Value = [" + (tempValue != null ? tempValue.ToString() : null) + "].", "Undo");

					double tempMoldingFactorNumeratorX = _fieldMoldingFactorNumeratorX;
					_fieldMoldingFactorNumeratorX = (double)tempValue; 					
					tempValue = tempMoldingFactorNumeratorX; 					
					break;
				case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX:
					ProxyArchLog.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMoldingFactorDenominatorX.ToString() + "] Orig Value = [" + (tempValue != null ? tempValue.ToString() : null) + "].", "Undo");

					double tempMoldingFactorDenominatorX = _fieldMoldingFactorDenominatorX;
					_fieldMoldingFactorDenominatorX = (double)tempValue; 					
					tempValue = tempMoldingFactorDenominatorX; 					
					break;
				case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY:
					ProxyArchLog.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMoldingFactorNumeratorY.ToString() + "] Orig Value = [" + (tempValue != null ? tempValue.ToString() : null) + "].", "Undo");

					double tempMoldingFactorNumeratorY = _fieldMoldingFactorNumeratorY;
					_fieldMoldingFactorNumeratorY = (double)tempValue; 					
					tempValue = tempMoldingFactorNumeratorY; 					
					break;
				case ProxyTypes.PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY:
					ProxyArchLog.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMoldingFactorDenominatorY.ToString() + "] Orig Value = [" + (tempValue != null ? tempValue.ToString() : null) + "].", "Undo");

					double tempMoldingFactorDenominatorY = _fieldMoldingFactorDenominatorY;
					_fieldMoldingFactorDenominatorY = (double)tempValue; 					
					tempValue = tempMoldingFactorDenominatorY; 					
					break;
				default:
					// Properties not listed above are handed to the custom undo hook.
					tempValue = OnCustomUndo(id, tempValue);
					break;
			}
		}
		#endregion Undo Methods

		#region Finding, Recursing Methods
		/// <summary>
		/// Finds the object that matches the given OID.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((Int64)nOid);
		}

		/// <summary>
		/// Finds the object that matches the given OID.
		/// </summary>
		public override ProxyArchInterfaces.IObject InternalFindObject(Int64 nOid)
		{
			//Objects propietary to this class has ONLY this case
			try
			{
				// Only this element itself is matched here; anything further is left to the hook.
				if (this.OID_Long == nOid)
					return this;

				return OnInternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.InternalFindObject(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);

				throw;
			}
		}

		/// <summary>
		/// Finds the objects that have dependencies to it, including also the dependencies of the objects themselves.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Finds the objects that have dependencies to it, including also the dependencies of the objects themselves.
		/// </summary>
		public override ProxyArchInterfaces.IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				ProxyArchInterfaces.IObject foundObject = null;
				if (this.OID_Long == nOid)
					return this;

				// The deep search resolves the board reference as a side effect, so the board
				// stays cached after the search.
				if (_fieldGridBoard == null && _fieldGridBoardId.IsLoaded)
				{
					_fieldGridBoard = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<GridBoard>(SessionInstance, _fieldGridBoardId);
				}
				if (_fieldGridBoard != null)
				{
					// The referenced board is checked directly before the search recurses into its
					// own references.
					if (_fieldGridBoard.OID_Long == nOid)
						return _fieldGridBoard;
					foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldGridBoard).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				// The hook is reached only when neither this element nor the board subtree
				// matched.
				foundObject = OnInternalFindObjectDeep(nOid);

				return foundObject;
			}
			catch (Exception exception)
			{
				ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.InternalFindObjectDeep(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);

				throw;
			}
		}
		
		/// <summary>
		/// Finds the ServerObject that matches the given serverobjectId.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}

		/// <summary>
		/// Finds the ServerObject that matches the given serverobjectId.
		/// </summary>
		public override ProxyArchInterfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				// Matching uses the coupler's id, so the board is resolved only when it is the one
				// being searched for.
				if (_fieldGridBoardId.IsLoaded && _fieldGridBoardId.OID == nServerObjectId)
				{
					if (_fieldGridBoard == null)
					{
						_fieldGridBoard = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<GridBoard>(SessionInstance, _fieldGridBoardId);
					}
					ProxyArchLog.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldGridBoard.ObjectType);
					return _fieldGridBoard;
				}

				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.InternalFindServerObject(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);

				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before anything is recorded. For example, a caller passing 0
				// gets the board added at level 1, and the hook also receives 1.
				nHierarchyLevel++;
				// Unresolved references are resolved only when the caller asks for more than the
				// objects already loaded.
				if (!bOnlyIncludeLoaded && _fieldGridBoard == null && _fieldGridBoardId.IsLoaded)
				{
					_fieldGridBoard = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<GridBoard>(SessionInstance, _fieldGridBoardId);
				}
				if(_fieldGridBoard != null && _fieldGridBoard.IsServerObject)
				{
					// A board that is already present keeps its first level, but its subtree is
					// still walked again.
					if (!dictServerObjects.ContainsKey(_fieldGridBoard))
						dictServerObjects.Add(_fieldGridBoard, nHierarchyLevel);
					((ProxyArchInterfaces.InternalIObject)_fieldGridBoard).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.InternalGetChildServerObjects(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);

				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
		{
			try
			{
				// Only this element is added. The grid board is a reference, not a sub-object, so
				// it is not listed here.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.InternalGetChildSubObjects(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);

				throw;
			}
		}

		/// <summary>
		/// Determines if the object is referenced by another object within the owning server object.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}

		/// <summary>
		/// Determines if the object is referenced by another object within the owning server object.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
					return true;
				// Unlike the deep search, this check does not resolve the coupler, so a board that
				// was never resolved is not examined.
				if (_fieldGridBoard != null)
				{
					if (_fieldGridBoard.OID_Long == nOid)
						return true;
					if (((ProxyArchInterfaces.InternalIObject)_fieldGridBoard).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				ProxyArchLog.Logger.DoLog("WaferLevelPackageBoardElement.InternalIsReferencedInHierarchy(): Got exception!", ProxyArchLog.Logger.LogLevel.Error, exception);

				throw; 
			}
		}
		#endregion Finding, Recursing Methods
	}
}
