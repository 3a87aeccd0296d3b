/*
 * Keeps a client-side copy of a board picture object whose real state lives on a remote service,
 * reached through a typed IBoardDIB channel that is looked up from the session on every call.
 * Constructors ask the service to create the object, and the returned data contract is fed into
 * LoadData, which fills the cached fields, resolves the parameter sub-object and registers the
 * instance in the session caches. Each public setter sends its change to the service first, then
 * records the old value with RollbackManager and updates the field, all inside a TransactionScope
 * and the shared LockObject. IUndo.Undo later swaps recorded values back locally. Notification
 * handlers apply creates, deletes and updates pushed by the server, while the Find and GetChild
 * methods walk the blob reference and the parameter sub-object.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ServiceModel;

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;

	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Contr = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;

	/// <summary>
	/// Serializable, so the runtime calls OnDeserialization after a graph is rebuilt; that callback
	/// rebinds the instance to a session and restores its cache entries and parent links.
	/// </summary>
	[Serializable]
	public sealed class BoardDIB : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo 
	{
		/// <summary>
		/// Holds only the OID of the referenced blob. The Blob getter and the Find methods turn it
		/// into a live object on demand and store that object in _fieldBlob.
		/// </summary>
		private readonly Architecture.Objects.Coupler _fieldBlobId = new Architecture.Objects.Coupler();
		/// <summary>
		/// Lazily resolved blob instance for the coupler above. LoadData resets it to null, so the
		/// next read resolves it again from the coupler.
		/// </summary>
		private Blob _fieldBlob = null;
		/// <summary>
		/// Owned sub-object. It is parented to this instance and added to its sub-object cache,
		/// unlike the blob, which is only referenced by OID.
		/// </summary>
		private StreamWrapper _fieldXMLBoardDIBParams = null;
		private double _fieldShearX = 0;
		private double _fieldShearY = 0;
		/// <summary>
		/// The scale fields start at 100 to match their DefaultValue attributes, while shear,
		/// rotation and offsets start at 0; LoadData overwrites all of these with the server's
		/// values.
		/// </summary>
		private double _fieldScaleX = 100;
		private double _fieldScaleY = 100;
		private double _fieldRotate = 0;
		private double _fieldImageOffsetX = 0;
		private double _fieldImageOffsetY = 0;
		/// <summary>
		/// Starts as an empty string, but LoadData and update notifications may store null here,
		/// which is why the setter compares with the static string.Equals.
		/// </summary>
		private string _fieldOriginalFileName = "";

		/// <summary>
		/// Creates the object on the service with optional initial values, using the session chosen
		/// by the parameterless base constructor. Only non-null arguments are copied into the
		/// outgoing contract; the others keep whatever the contract type sets by default.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardDIB(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BoardDIB(Blob objBlob, StreamWrapper objXMLBoardDIBParams, double? dShearX, double? dShearY, double? dScaleX, double? dScaleY, double? dRotate, double? dImageOffsetX, double? dImageOffsetY, string strOriginalFileName)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardDIB(objBlob==null?0:objBlob.OID,objXMLBoardDIBParams==null?0:objXMLBoardDIBParams.OID,dShearX,dShearY,dScaleX,dScaleY,dRotate,dImageOffsetX,dImageOffsetY,strOriginalFileName)");
			}
			
			// The transaction is committed only after the retry loop has ended and the lock has
			// been released. If an exception escapes, the using block disposes the scope without a
			// commit.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				// The attempt counter is shared with ReliableChannelHelper by reference. The loop
				// ends through break on success, through a rethrow, or once the counter reaches
				// MaxNumberOfRetryAttempts.
				int attempts = 0;
				lock (LockObject)
				{
					// Each pass either performs the create call, when the service is known to be
					// alive or the session is still initializing, or asks the helper to probe the
					// service and count the attempt.
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the session is initializing, the call goes ahead even if the
							// service has not yet been marked alive.
							if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
							{
								// The outgoing contract carries only what the caller supplied. For
								// example, passing dShearX = 2.5 and dScaleX = null sends ShearX
								// 2.5 and leaves ScaleX at the contract's own value.
								Contracts.Data.Business.Objects.BoardDIB dataToSend = new Contracts.Data.Business.Objects.BoardDIB();
								// Referenced and aggregated objects travel by OID alone. The blob
								// is sent as a bare long, and the parameters as a new
								// StreamWrapper contract that holds just the OID.
								if (objBlob != null)		dataToSend.Blob_Long = objBlob.OID_Long;
								if (objXMLBoardDIBParams != null)		dataToSend.XMLBoardDIBParams = new Contracts.Data.Business.Objects.StreamWrapper()	{ OID_Long = objXMLBoardDIBParams.OID_Long	};
								if (dShearX != null) dataToSend.ShearX = dShearX.Value;
								if (dShearY != null) dataToSend.ShearY = dShearY.Value;
								if (dScaleX != null) dataToSend.ScaleX = dScaleX.Value;
								if (dScaleY != null) dataToSend.ScaleY = dScaleY.Value;
								if (dRotate != null) dataToSend.Rotate = dRotate.Value;
								if (dImageOffsetX != null) dataToSend.ImageOffsetX = dImageOffsetX.Value;
								if (dImageOffsetY != null) dataToSend.ImageOffsetY = dImageOffsetY.Value;
								if (strOriginalFileName != null) dataToSend.OriginalFileName = strOriginalFileName;

								//construct object on server
								LoadData(GetChannel().CreateWithInitialData(dataToSend));
								// A successful round trip marks the service alive, so later calls
								// on this session take the direct branch and skip the liveness
								// probe.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							// Reached only when the service is not known to be alive. The helper
							// probes it and may advance the attempt counter, and then the loop
							// tries again.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						}
						catch (CommunicationException exc)
						{
							// Channel-level failures are passed to the helper, which adjusts the
							// attempt counter so that the loop can retry instead of failing at
							// once.
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
						}
						catch (Exception exc)
						{
							// Any other exception is logged and rethrown at once, with no retry.
							// The rethrow leaves the lock, and the transaction scope is disposed
							// without a commit.
							Logger.DoLog("BoardDIB(ProxyBiz.Blob objBlob,ProxyBiz.StreamWrapper objXMLBoardDIBParams,double? dShearX,double? dShearY,double? dScaleX,double? dScaleY,double? dRotate,double? dImageOffsetX,double? dImageOffsetY,string strOriginalFileName): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}

				// Commit the transaction.
				trans.Commit();
			}	// dispose TransactionScope
		}

		/// <summary>
		/// Same creation path as the obsolete overload, but bound to the session passed in, which
		/// lets the object be used when more than one session exists.
		/// </summary>
		public BoardDIB(Blob objBlob, StreamWrapper objXMLBoardDIBParams, double? dShearX, double? dShearY, double? dScaleX, double? dScaleY, double? dRotate, double? dImageOffsetX, double? dImageOffsetY, string strOriginalFileName, Architecture.Objects.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardDIB(objBlob==null?0:objBlob.OID,objXMLBoardDIBParams==null?0:objXMLBoardDIBParams.OID,dShearX,dShearY,dScaleX,dScaleY,dRotate,dImageOffsetX,dImageOffsetY,strOriginalFileName)");
			}
			
			// Uses the same transaction, lock and retry pattern as the overload above, applied to
			// this explicit session.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int attempts = 0;
				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
							{
								// Builds the contract exactly as in the obsolete overload. Null
								// arguments stay unset, and references are sent by OID.
								Contracts.Data.Business.Objects.BoardDIB dataToSend = new Contracts.Data.Business.Objects.BoardDIB();
								if (objBlob != null)		dataToSend.Blob_Long = objBlob.OID_Long;
								if (objXMLBoardDIBParams != null)		dataToSend.XMLBoardDIBParams = new Contracts.Data.Business.Objects.StreamWrapper()	{ OID_Long = objXMLBoardDIBParams.OID_Long	};
								if (dShearX != null) dataToSend.ShearX = dShearX.Value;
								if (dShearY != null) dataToSend.ShearY = dShearY.Value;
								if (dScaleX != null) dataToSend.ScaleX = dScaleX.Value;
								if (dScaleY != null) dataToSend.ScaleY = dScaleY.Value;
								if (dRotate != null) dataToSend.Rotate = dRotate.Value;
								if (dImageOffsetX != null) dataToSend.ImageOffsetX = dImageOffsetX.Value;
								if (dImageOffsetY != null) dataToSend.ImageOffsetY = dImageOffsetY.Value;
								if (strOriginalFileName != null) dataToSend.OriginalFileName = strOriginalFileName;

								//construct object on server
								LoadData(GetChannel().CreateWithInitialData(dataToSend));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							// Probes the service when it is neither alive nor initializing; the
							// loop then retries with the counter the helper may have advanced.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
						}
						catch (Exception exc)
						{
							// Non-communication errors are logged under this overload's signature
							// and propagate without a retry.
							Logger.DoLog("BoardDIB(ProxyBiz.Blob objBlob,ProxyBiz.StreamWrapper objXMLBoardDIBParams,double? dShearX,double? dShearY,double? dScaleX,double? dScaleY,double? dRotate,double? dImageOffsetX,double? dImageOffsetY,string strOriginalFileName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}

				// Commit the transaction.
				trans.Commit();
			}	// dispose TransactionScope
			
		}

		/// <summary>
		/// Runs after deserialization. The object is first attached to the session reserved for
		/// deserialization, so the cache and parent calls that follow operate on a session.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

			// Only resource objects go back into the static non-server cache, keyed by their OID,
			// which mirrors the registration LoadData performs.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, once the session and the cache entry are in place.
			SetParentsAfterDeserialization();
		}
		
		/// <summary>
		/// Creates a default object on the service with no initial data, on the session chosen by
		/// the base constructor, and loads the server's reply. No TransactionScope wraps this
		/// create.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardDIB(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BoardDIB()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardDIB()");
			}
			
			int attempts = 0;
			lock (LockObject)
			{
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
						{
							//construct object on server
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("BoardDIB(): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Same default create as above, bound to an explicit session.
		/// </summary>
		public BoardDIB(Architecture.Objects.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardDIB()");
			}
			
			int attempts = 0;
			lock (LockObject)
			{
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
						{
							//construct object on server
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("BoardDIB(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Wraps data that has already arrived from the server, so no service call is made. The
		/// parent is set before LoadData runs, and the instance joins the parent's sub-object cache
		/// only after it is loaded.
		/// </summary>
		internal BoardDIB(Contracts.Data.Business.Objects.BoardDIB data, IObject parent, Architecture.Objects.Session session)
			: base(session)
		{
			// The first flag passed to SetParent is true here, whereas every other internal
			// constructor passes false.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the constructor above, but it also records the association id that
		/// OnUpdatedAssociation later reports to the service.
		/// </summary>
		internal BoardDIB(Contracts.Data.Business.Objects.BoardDIB data, IObject parent, AssociationId aid, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the object from a create notification rather than a data contract. The base
		/// constructor receives the notification, the type is fixed, and any bundled update packets
		/// are applied before IsLoaded is set.
		/// </summary>
		internal BoardDIB(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BoardDIB);

			// A create notification may carry no update; in that case the fields keep their
			// initial defaults, such as 100 for the scales.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			//made it to the end, must be loaded now.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an empty, already loaded placeholder for the given parent and association,
		/// without any server data or service call.
		/// </summary>
		internal BoardDIB(IObject parent, AssociationId aid, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BoardDIB);
			_aid = aid;

			//made it to the end, must be loaded now.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Entry point used by base-class code that holds a contract typed only as ObjectBase.
		/// Contracts of any other concrete type are ignored silently.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contr.BoardDIB dataContract = data as Contr.BoardDIB;
			if (dataContract != null)
			{
				LoadData(dataContract);
			}
		}

		/// <summary>
		/// Copies a server contract into this proxy under the object lock. It is used by the
		/// constructors, by Reload and by LoadDataFromBase, and IsLoaded stays false until every
		/// step has finished.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.BoardDIB data)
		{
			lock (LockObject)
			{
				// An already loaded resource object is never overwritten. A Reload of such an
				// object therefore fetches data from the service but changes no fields.
				if (IsLoaded && IsResourceObject)
				{
					//No need to load resource objects that are already loaded.
					return;
				}

				// This log call runs on every load, not only when debug logging is enabled.
				Logger.DoLog("Loading BoardDIB with OID: {0}", data.OID_Long);

				//mark as not loaded so that the underlying objects know that they are
				//not associated with the parent.
				IsLoaded = false;

				// dont remap newly created objects if they belong to a global static cache
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// Negative OIDs are treated as temporary ids of newly created objects and are
					// swapped for the session's mapped id when one exists. For example, data OID
					// -5 with MapOids[-5] = 1234 makes this proxy take OID 1234, and the contract
					// itself is changed too.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				//set the OID
				SetOid(data.OID_Long);

				//this sets the associationIndexes
				base.LoadData(data);

				// this allows us to have all static non-server objects loaded on the client as if the server
				// restart has occurred.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				//fields
				_fieldShearX = data.ShearX;
				// Plain values are copied as sent. No range check is made against the RangeValue
				// attributes on the properties.
				_fieldShearY = data.ShearY;
				_fieldScaleX = data.ScaleX;
				_fieldScaleY = data.ScaleY;
				_fieldRotate = data.Rotate;
				_fieldImageOffsetX = data.ImageOffsetX;
				_fieldImageOffsetY = data.ImageOffsetY;
				// This may store null if the contract carries no name, since nothing here
				// substitutes the empty-string default.
				_fieldOriginalFileName = data.OriginalFileName;

				//couplers
				_fieldBlobId.SetOID(data.Blob_Long, SessionInstance);

				//set the server object reference fields to null
				_fieldBlob = null;

				// the sub-objects
				if (data.XMLBoardDIBParams != null)
				{
					// The existing sub-object is reused only when both its OID and its object type
					// match the incoming data; otherwise a fresh instance is fetched or created
					// and parented to this object.
					if (_fieldXMLBoardDIBParams != null 
						&& _fieldXMLBoardDIBParams.OID_Long == data.XMLBoardDIBParams.OID_Long
						&& (int)_fieldXMLBoardDIBParams.ObjectType == data.XMLBoardDIBParams.ObjectType_Int)
					{
						_fieldXMLBoardDIBParams.LoadData(data.XMLBoardDIBParams);
					}
					else
					{
						// Creates or looks up the StreamWrapper proxy for the incoming contract,
						// attaching it to this object under the parameters association.
						_fieldXMLBoardDIBParams = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper,StreamWrapper>(SessionInstance, data.XMLBoardDIBParams, this, AssociationId.BoardDIB_m_spXMLBoardDIBParams, false);									
					}
				}
				else
				{
					// Clearing the field here keeps a reload without parameters from leaving an
					// old sub-object attached.
					_fieldXMLBoardDIBParams = null; // could have been set non null in a previous load
				}

				// Resource objects are also placed in the static non-server cache, and that is
				// what makes the early return at the top of this method apply to later loads.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ObjectType.BoardDIB);
				// The hook runs before IsLoaded turns true, so any custom load logic still sees
				// the object as loading.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches fresh data for this OID, parent and server object from the service and passes it
		/// through LoadData while the same lock is held, retrying communication failures like the
		/// constructors do.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardDIB.Reload()");
			}
			
			int attempts = 0;
			lock (LockObject)
			{
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
						{
							Contracts.Data.Business.Objects.BoardDIB data = 
								GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId );

							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("BoardDIB.Reload(): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
			}
		}

		/// <summary>
		///Blob containing bitmap. A blob is a large binary file for storing different image types. 
		///Use this type of link to maintain a live connection to a particular blob object.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[Documentation("Blob containing bitmap. A blob is a large binary file for storing different image types. " + 
		" Use this type of link to maintain a live connection to a particular blob object.")]
		[PropertyStereoType(PropertyType.Reference)]
		public Blob Blob
		{
			// Resolves the blob lazily from the coupler on first read and caches the instance. The
			// getter returns null when the coupler holds no loaded OID.
			get
			{
				try
				{
					if (_fieldBlob == null && _fieldBlobId.IsLoaded)
					{
						_fieldBlob = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldBlobId);
					}
					return _fieldBlob;
				}
				catch (Exception exc)
				{
					Logger.DoLog("BoardDIB:ProxyBiz.Blob Blob: Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
			// Changes which blob is referenced. The change goes to the service first, then the
			// coupler and cached instance are updated, and the old instance is recorded for undo.
			set
			{
				// The && binds tighter than the ||. The setter therefore returns early when the
				// cached blob equals the new value, or when nothing is referenced and null is
				// assigned. If the coupler is loaded but not yet resolved, assigning the same blob
				// still makes a service call.
				if (_fieldBlob != null && _fieldBlob.Equals(value)
					|| !_fieldBlobId.IsLoaded && value == null)
				{
					return; //nothing to do.
				}

				// verify the objects session instances are the same.
				ValidateObjectSessionInstances(value);

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									if (value != null)
									{
										// A non-null blob is sent by OID through set_BlobRef_Long,
										// whereas clearing goes through set_Blob_Long with null.
										GetChannel().set_BlobRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										_fieldBlobId.SetOID(value.OID_Long, SessionInstance);
										// The previous cached instance, possibly null when it was
										// never resolved, is handed to RollbackManager before the
										// field is overwritten; IUndo.Undo later restores it.
										RollbackManager.Set(_fieldBlob, PropertyId.BoardDIB_Blob, this);
										_fieldBlob = value;
									}
									else
									{
										GetChannel().set_Blob_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										// OID 0 is what this class uses for "no blob" in the
										// coupler. Undo stores 0 in the same way when it restores
										// a null blob.
										_fieldBlobId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldBlob, PropertyId.BoardDIB_Blob, this);
										_fieldBlob = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							catch (CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("BoardDIB:ProxyBiz.Blob Blob: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}

					// Commit the transaction.
					trans.Commit();
				}	// dispose TransactionScope
			}
		}

		/// <summary>
		///Binary stream of parameters/ extended data. For internal use only.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[Documentation("Binary stream of parameters/ extended data. For internal use only.")]
		[PropertyStereoType(PropertyType.Aggregate)]
		public StreamWrapper XMLBoardDIBParams
		{
			// Returns the cached sub-object directly. Unlike Blob, it is never resolved lazily,
			// because LoadData and the notifications set it in full.
			get
			{
				return _fieldXMLBoardDIBParams;
			}
			set
			{
				// Returns early only when the current sub-object equals the new value. Assigning
				// null when the field is already null still makes a service call.
				if (_fieldXMLBoardDIBParams != null && _fieldXMLBoardDIBParams.Equals(value))
				{
					return; //nothing to do.
				}

				// verify the objects session instances are the same.
				ValidateObjectSessionInstances(value);

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									//remove from cache if still set
									if (_fieldXMLBoardDIBParams != null && _fieldXMLBoardDIBParams != value)
									{
										_fieldXMLBoardDIBParams.RemoveFromSubObjectCacheAndSetParentNull();
									}

									if (value != null)
									{
										// The service receives only the new sub-object's OID.
										// Locally, the sub-object is then parented to this object
										// and cached as its child, so that the Find and GetChild
										// walks can reach it.
										GetChannel().set_XMLBoardDIBParams_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										RollbackManager.Set(_fieldXMLBoardDIBParams, PropertyId.BoardDIB_XMLBoardDIBParams, this);
										_fieldXMLBoardDIBParams = value;
										_fieldXMLBoardDIBParams.SetParent(this, false, true);
										_fieldXMLBoardDIBParams.AddToServerObjectSubObjectCache(this);
									}
									else
									{
										// Clearing sends null to the service and records the old
										// sub-object for undo; Undo reattaches that sub-object if
										// the change is rolled back.
										GetChannel().set_XMLBoardDIBParams_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										RollbackManager.Set(_fieldXMLBoardDIBParams, PropertyId.BoardDIB_XMLBoardDIBParams, this);
										_fieldXMLBoardDIBParams = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							catch (CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("BoardDIB:ProxyBiz.StreamWrapper XMLBoardDIBParams: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}

					// Commit the transaction.
					trans.Commit();
				}	// dispose TransactionScope
			}
		}

		/// <summary>
		///The Shear value in the X direction. This will present the BoardDIB (picture) with a sheared effect in the drawing engine (or equivalent).
		/// </summary>
		[RangeValue(-1000,1000)]
		[DefaultValue(0)]
		[Model(true)]
		[Documentation("The Shear value in the X direction. This will present the BoardDIB (picture) with a " +
			"sheared effect in the drawing engine (or equivalent).")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ShearX
		{
			get
			{
				return _fieldShearX;
			}
			// Every primitive setter follows the same order: the service call, then the rollback
			// record of the old value, then the field update. A failure on the service call leaves
			// both the field and the rollback log unchanged.
			set
			{
				// double.Equals is used instead of ==. Setting 0.0 when the field holds -0.0 is
				// therefore a no-op, and so is setting NaN over NaN, which == would treat as a
				// change.
				if (_fieldShearX.Equals(value))
				{
					return; //nothing to do.
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// No range check happens here, so the RangeValue limits of
									// -1000 to 1000 are not enforced by this proxy before the
									// value is sent.
									GetChannel().set_ShearX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The old value is boxed and stored under the ShearX property
									// id, which IUndo.Undo uses to pick the field it restores.
									RollbackManager.Set(_fieldShearX, PropertyId.BoardDIB_ShearX, this);
									_fieldShearX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							catch (CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("BoardDIB:double ShearX: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}

					// Commit the transaction.
					trans.Commit();
				}	// dispose TransactionScope
			}
		}

		/// <summary>
		///The Shear value in the Y direction. This will present the BoardDIB (picture) with a sheared effect in the drawing engine (or equivalent).
		/// </summary>
		[RangeValue(-1000,1000)]
		[DefaultValue(0)]
		[Model(true)]
		[Documentation("The Shear value in the Y direction. This will present the BoardDIB (picture) with a " +
			"sheared effect in the drawing engine (or equivalent).")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ShearY
		{
			get
			{
				return _fieldShearY;
			}
			set
			{
				// Same no-op rule as ShearX: only a value that double.Equals reports as different
				// reaches the service.
				if (_fieldShearY.Equals(value))
				{
					return; //nothing to do.
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									GetChannel().set_ShearY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldShearY, PropertyId.BoardDIB_ShearY, this);
									_fieldShearY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							catch (CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("BoardDIB:double ShearY: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}

					// Commit the transaction.
					trans.Commit();
				}	// dispose TransactionScope
			}
		}

		/// <summary>
		///The Scale value in the X direction. This will present the BoardDIB (picture) with this scaling factor (shrink or enlarge the picture) in the drawing engine (or equivalent).
		/// </summary>
		[RangeValue(1,1000)]
		[DefaultValue(100)]
		[Model(true)]
		[Documentation("The Scale value in the X direction. This will present the BoardDIB (picture) with this scaling factor " +
			"(shrink or enlarge the picture) in the drawing engine (or equivalent).")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ScaleX
		{
			get
			{
				return _fieldScaleX;
			}
			set
			{
				// The scales start at 100 locally. Setting 100 on a freshly created object whose
				// server data also says 100 causes no service call.
				if (_fieldScaleX.Equals(value))
				{
					return; //nothing to do.
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// Any double is forwarded, including values below the
									// attribute's minimum of 1; the proxy leaves range handling to
									// the service.
									GetChannel().set_ScaleX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldScaleX, PropertyId.BoardDIB_ScaleX, this);
									_fieldScaleX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							catch (CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("BoardDIB:double ScaleX: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}

					// Commit the transaction.
					trans.Commit();
				}	// dispose TransactionScope
			}
		}

		/// <summary>
		///The Scale value in the Y direction. This will present the BoardDIB (picture) with this scaling factor (shrink or enlarge the picture) in the drawing engine (or equivalent).
		/// </summary>
		[RangeValue(1,1000)]
		[DefaultValue(100)]
		[Model(true)]
		[Documentation("The Scale value in the Y direction. This will present the BoardDIB (picture) with this scaling factor " +
			"(shrink or enlarge the picture) in the drawing engine (or equivalent).")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ScaleY
		{
			get
			{
				return _fieldScaleY;
			}
			set
			{
				if (_fieldScaleY.Equals(value))
				{
					return; //nothing to do.
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// Mirrors ScaleX: the service call is made first, then the
									// rollback record of the old value, then the field update.
									GetChannel().set_ScaleY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldScaleY, PropertyId.BoardDIB_ScaleY, this);
									_fieldScaleY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							catch (CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("BoardDIB:double ScaleY: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}

					// Commit the transaction.
					trans.Commit();
				}	// dispose TransactionScope
			}
		}

		/// <summary>
		///Rotate
		/// </summary>
		[RangeValue(0.0d,359.9d)]
		[DefaultValue(0)]
		[Model(true)]
		[Documentation("Rotate")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Rotate
		{
			get
			{
				return _fieldRotate;
			}
			set
			{
				// The RangeValue attribute states 0.0 to 359.9, but this setter does not wrap or
				// clamp. For example, 360 is sent as 360.
				if (_fieldRotate.Equals(value))
				{
					return; //nothing to do.
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// The rotation is sent through its own channel method;
									// RollbackManager then records the old rotation under the
									// Rotate property id.
									GetChannel().set_Rotate_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldRotate, PropertyId.BoardDIB_Rotate, this);
									_fieldRotate = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							catch (CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("BoardDIB:double Rotate: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}

					// Commit the transaction.
					trans.Commit();
				}	// dispose TransactionScope
			}
		}

		/// <summary>
		///The Image Offset value in the X direction. This will present the BoardDIB (picture) with an offset from the Board in the drawing engine (or equivalent).
		/// </summary>
		[RangeValue(-1000,1000)]
		[DefaultValue(0)]
		[Model(true)]
		[Documentation("The Image Offset value in the X direction. This will present the BoardDIB (picture) with an " +
			"offset from the Board in the drawing engine (or equivalent).")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ImageOffsetX
		{
			get
			{
				return _fieldImageOffsetX;
			}
			set
			{
				// Offsets follow the same pattern as shear, sending the value unchanged and
				// recording the previous one for undo.
				if (_fieldImageOffsetX.Equals(value))
				{
					return; //nothing to do.
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									GetChannel().set_ImageOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldImageOffsetX, PropertyId.BoardDIB_ImageOffsetX, this);
									_fieldImageOffsetX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							catch (CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("BoardDIB:double ImageOffsetX: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}

					// Commit the transaction.
					trans.Commit();
				}	// dispose TransactionScope
			}
		}

		/// <summary>
		///The Image Offset value in the Y direction. This will present the BoardDIB (picture) with an offset from the Board in the drawing engine (or equivalent).
		/// </summary>
		[RangeValue(-1000,1000)]
		[DefaultValue(0)]
		[Model(true)]
		[Documentation("The Image Offset value in the Y direction. This will present the BoardDIB (picture) with an " +
			"offset from the Board in the drawing engine (or equivalent).")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ImageOffsetY
		{
			get
			{
				return _fieldImageOffsetY;
			}
			set
			{
				// As with ImageOffsetX, a value equal to the current one returns before any
				// transaction is opened.
				if (_fieldImageOffsetY.Equals(value))
				{
					return; //nothing to do.
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									GetChannel().set_ImageOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldImageOffsetY, PropertyId.BoardDIB_ImageOffsetY, this);
									_fieldImageOffsetY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							catch (CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("BoardDIB:double ImageOffsetY: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}

					// Commit the transaction.
					trans.Commit();
				}	// dispose TransactionScope
			}
		}

		/// <summary>
		///The property stores the orginal file name (full path) for history purposes only. It is not used for any business rules, etc.
		/// </summary>
		[RangeValue(256)]
		[DefaultValue("")]
		[Model(true)]
		[Documentation("The property stores the orginal file name (full path) for history purposes only. It is not used for any business rules, etc.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public string OriginalFileName
		{
			get
			{
				return _fieldOriginalFileName;
			}
			set
			{
				// The static string.Equals is used, so a null current value from the server, the
				// notification path or undo is compared safely.
				if (string.Equals(_fieldOriginalFileName, value))
				{
					return; //nothing to do.
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// The value is sent as given, including null. The RangeValue
									// of 256 is not checked here.
									GetChannel().set_OriginalFileName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOriginalFileName, PropertyId.BoardDIB_OriginalFileName, this);
									_fieldOriginalFileName = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							catch (CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("BoardDIB:string OriginalFileName: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}

					// Commit the transaction.
					trans.Commit();
				}	// dispose TransactionScope
			}
		}

		/// <summary />
		protected override void OnUpdatedAssociation()
		{
			// Tells the service that this object's association changed by sending the stored
			// association id as an int. It is retried on communication errors, but no
			// TransactionScope is used.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardDIB.OnUpdatedAssociation()");
			}
			
			int attempts = 0;
			lock (LockObject)
			{
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
						{
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
					}
					catch (CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("BoardDIB.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// The channel is looked up by interface name for this object's session on every call, so a
		/// replaced channel in the session is picked up without any state kept here.
		/// </summary>
		private IBoardDIB GetChannel()
		{
			return SessionManager.GetChannel<IBoardDIB>("IBoardDIB", SessionInstance);
		}

		/// <summary>
		/// Exposes the same typed channel through the IProxy interface as an untyped object.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// Handles a create notification for a sub-object. One fixed association number routes to
		/// the parameter sub-object, and every other number goes to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			if (notificationCreate.AID_Int == 307)
			{
				//this association does not support chaining
				if (_fieldXMLBoardDIBParams == null || _fieldXMLBoardDIBParams.OID_Long == 0)
				{
					_fieldXMLBoardDIBParams = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(SessionInstance, notificationCreate, this);
				}
			}
			else
			{
                //there are no chained subobjects in this class
                OnCustomProcessCreateNotification(notificationCreate);
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Only the parameter sub-object can be matched here. When its OID equals the deleted
			// one, it is removed from the named server parent's collection, if there is such a
			// parent, and the field is cleared.
			if (_fieldXMLBoardDIBParams != null
				&& ((IObject)_fieldXMLBoardDIBParams).OID_Long == nDeleteSubObjectOid)
			{
				
				// remove from server object collections if present
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldXMLBoardDIBParams);
				}

				_fieldXMLBoardDIBParams = null;
				// Returning true reports the delete as handled by this object. Otherwise the
				// custom hook decides the result.
				return true;
			}

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies each packet in order, so a later packet for the same property overrides an
		/// earlier one. Each known property id updates its field through the versioned base
		/// helpers.
		/// </summary>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;

				switch ((PropertyId)packet.PropertyId_Int)
				{
					// The blob packet carries an OID that must be a boxed long, because unboxing
					// with (long) throws InvalidCastException for any other boxed type. The helper
					// updates both the coupler and the cached instance.
					case PropertyId.BoardDIB_BlobRef: //coupler only
						SetVersionAndUpdateReference<Blob>(PropertyId.BoardDIB_BlobRef, version, ref _fieldBlob, _fieldBlobId, (long)packet.NewValue);
						break;
					case PropertyId.BoardDIB_XMLBoardDIBParams: //aggregate
						// The parameters packet is cast directly to a StreamWrapper proxy, so it
						// is expected to hold an object rather than an OID.
						SetVersionAndUpdate(PropertyId.BoardDIB_XMLBoardDIBParams, version, ref _fieldXMLBoardDIBParams, (StreamWrapper)packet.NewValue);
						break;
					case PropertyId.BoardDIB_ShearX:
						// The double casts are unboxing conversions as well, so a packet holding a
						// boxed float or int here would throw rather than convert.
						SetVersionAndUpdate(PropertyId.BoardDIB_ShearX, version, ref _fieldShearX, (double)packet.NewValue);
						break;
					case PropertyId.BoardDIB_ShearY:
						SetVersionAndUpdate(PropertyId.BoardDIB_ShearY, version, ref _fieldShearY, (double)packet.NewValue);
						break;
					case PropertyId.BoardDIB_ScaleX:
						SetVersionAndUpdate(PropertyId.BoardDIB_ScaleX, version, ref _fieldScaleX, (double)packet.NewValue);
						break;
					case PropertyId.BoardDIB_ScaleY:
						SetVersionAndUpdate(PropertyId.BoardDIB_ScaleY, version, ref _fieldScaleY, (double)packet.NewValue);
						break;
					case PropertyId.BoardDIB_Rotate:
						SetVersionAndUpdate(PropertyId.BoardDIB_Rotate, version, ref _fieldRotate, (double)packet.NewValue);
						break;
					case PropertyId.BoardDIB_ImageOffsetX:
						SetVersionAndUpdate(PropertyId.BoardDIB_ImageOffsetX, version, ref _fieldImageOffsetX, (double)packet.NewValue);
						break;
					case PropertyId.BoardDIB_ImageOffsetY:
						SetVersionAndUpdate(PropertyId.BoardDIB_ImageOffsetY, version, ref _fieldImageOffsetY, (double)packet.NewValue);
						break;
					case PropertyId.BoardDIB_OriginalFileName:
						SetVersionAndUpdate(PropertyId.BoardDIB_OriginalFileName, version, ref _fieldOriginalFileName, (string)packet.NewValue);
						break;
					// Unknown property ids are passed on to the custom hook rather than dropped.
					default:
						//Call method for other class versions
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int overloads widen to long, which never changes the value, and delegate to the
			// long versions.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Recursively walks through each object to obtain the ProxyBiz object associated with the supplied oid.
		/// </summary>
		/// <param name="nOid">The object id to seek</param>
		/// <returns>The ProxyBiz object associated with the supplied oid if found, null otherwise</returns>
		public override IObject FindObject(long nOid)
		{
			// Wraps InternalFindObject with logging. The finally block logs either the found type
			// or a miss, and it also logs a miss when an exception is propagating.
			IObject objectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardDIB[{1}]:FindObject({0})", nOid, OID_Long);
			}
			
			try
			{
				objectFound = InternalFindObject(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("BoardDIB.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog("BoardDIB[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("BoardDIB[{1}].FindObject({0}) did not find Object", nOid, OID_Long);

				}
			}

			return objectFound;
		}

		/// <summary />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Recursively walks through each object to obtain the ProxyBiz object associated with the supplied oid.  This
		/// is the "slower" version of FindObject(nOid), but can find object that are not yet loaded.
		/// </summary>
		/// <param name="nOid">The object id to seek</param>
		/// <returns>The ProxyBiz object associated with the supplied oid if found, null otherwise</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			// Same wrapper as FindObject, but it calls the deep search, which may resolve the blob
			// reference from its OID along the way.
			IObject objectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardDIB[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			
			try
			{
				objectFound = InternalFindObjectDeep(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("BoardDIB.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog("BoardDIB[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("BoardDIB[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);

				}
			}

			return objectFound;
		}
		
		/// <summary />
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary is rejected before any logging or traversal starts.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardDIB[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("BoardDIB.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				// The count is logged in finally, so it also reports the partial size if the
				// traversal throws.
				Logger.DoLog("BoardDIB[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);

			}
		}
		
		/// <summary />
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// The list is checked for null first; the internal walk then appends this object and
			// its child sub-objects.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("BoardDIB.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Used to verify if an object is referenced in the hierarchy.
		/// </summary>
		/// <param name="nServerObjectId">OID of Server Object</param>
		/// <returns>The server object if found</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			// Logs the outcome of the server-object search in the same way FindObject does.
			IObject objectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardDIB[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			
			try
			{
				objectFound = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exc)
			{
				Logger.DoLog("BoardDIB.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog("BoardDIB[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("BoardDIB[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);

				}
			}

			return objectFound;
		}

		/// <summary />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Used to verify if an object is referenced in the hierarchy.
		/// </summary>
		/// <param name="nOid">OID of the object to verify</param>
		/// <returns>True if object is referenced in hierarchy, otherwise false.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// Result starts false, so if an exception propagates, the finally block logs false.
			bool result = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardDIB[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			
			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("BoardDIB.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				Logger.DoLog("BoardDIB[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);

			}

			return result;
		}

		/// <summary>
		/// Reverts one recorded property change on the local proxy only, with no channel call. The
		/// recorded value is swapped into the matching field.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is read; its Id selects the field and its
			// Value is the value to restore.
			UndoProperty top = operation[0];
			PropertyId propertyId = top.Id;
			object currentValue = top.Value;



			switch (propertyId)
			{
				// Restores the blob instance and realigns the coupler with it: a restored blob
				// sets the coupler to its OID, and a restored null sets it to 0.
				case PropertyId.BoardDIB_Blob:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBlob + "] Orig Value = [" + currentValue + "].", "Undo");
					Blob previousBlob = _fieldBlob;
					_fieldBlob = (Blob)currentValue;
					if (_fieldBlob != null)
					{
						_fieldBlobId.SetOID(_fieldBlob.OID_Long, SessionInstance);
					}
					else
					{
						_fieldBlobId.SetOID(0, SessionInstance);
					}
					currentValue = previousBlob;
					break;
				case PropertyId.BoardDIB_XMLBoardDIBParams:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldXMLBoardDIBParams + "] Orig Value = [" + currentValue + "].", "Undo");
					// A different current sub-object is detached before the recorded one is
					// reattached as a child and returned to the sub-object cache, which mirrors
					// what the setter does.
					if (_fieldXMLBoardDIBParams != null && _fieldXMLBoardDIBParams != (StreamWrapper)currentValue)
					{
						_fieldXMLBoardDIBParams.RemoveFromSubObjectCacheAndSetParentNull();
					}
					StreamWrapper previousXMLBoardDIBParams = _fieldXMLBoardDIBParams;
					_fieldXMLBoardDIBParams = (StreamWrapper)currentValue;
					if (_fieldXMLBoardDIBParams != null)
					{
						_fieldXMLBoardDIBParams.SetParent(this, false, true);
						_fieldXMLBoardDIBParams.AddToServerObjectSubObjectCache(this);
					}
					currentValue = previousXMLBoardDIBParams;
					break;
				// The primitive cases unbox the recorded value into the field. The recorded value
				// must be a boxed double, which holds because the setters store the double field
				// itself.
				case PropertyId.BoardDIB_ShearX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldShearX + "] Orig Value = [" + currentValue + "].", "Undo");
					double prevShearX = _fieldShearX;
					_fieldShearX = (double)currentValue;
					currentValue = prevShearX;
					break;
				case PropertyId.BoardDIB_ShearY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldShearY + "] Orig Value = [" + currentValue + "].", "Undo");
					double prevShearY = _fieldShearY;
					_fieldShearY = (double)currentValue;
					currentValue = prevShearY;
					break;
				case PropertyId.BoardDIB_ScaleX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldScaleX + "] Orig Value = [" + currentValue + "].", "Undo");
					double prevScaleX = _fieldScaleX;
					_fieldScaleX = (double)currentValue;
					currentValue = prevScaleX;
					break;
				case PropertyId.BoardDIB_ScaleY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldScaleY + "] Orig Value = [" + currentValue + "].", "Undo");
					double prevScaleY = _fieldScaleY;
					_fieldScaleY = (double)currentValue;
					currentValue = prevScaleY;
					break;
				case PropertyId.BoardDIB_Rotate:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRotate + "] Orig Value = [" + currentValue + "].", "Undo");
					double prevRotate = _fieldRotate;
					_fieldRotate = (double)currentValue;
					currentValue = prevRotate;
					break;
				case PropertyId.BoardDIB_ImageOffsetX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldImageOffsetX + "] Orig Value = [" + currentValue + "].", "Undo");
					double prevImageOffsetX = _fieldImageOffsetX;
					_fieldImageOffsetX = (double)currentValue;
					currentValue = prevImageOffsetX;
					break;
				case PropertyId.BoardDIB_ImageOffsetY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldImageOffsetY + "] Orig Value = [" + currentValue + "].", "Undo");
					double prevImageOffsetY = _fieldImageOffsetY;
					_fieldImageOffsetY = (double)currentValue;
					currentValue = prevImageOffsetY;
					break;
				case PropertyId.BoardDIB_OriginalFileName:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOriginalFileName + "] Orig Value = [" + currentValue + "].", "Undo");
					string prevOriginalFileName = _fieldOriginalFileName;
					_fieldOriginalFileName = (string)currentValue;
					currentValue = prevOriginalFileName;
					break;
				// Property ids not listed here go to the custom undo hook.
				default:
					currentValue = OnCustomUndo(propertyId, currentValue);
					break;
			}
		}

		/// <summary />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary />
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// The shallow search checks this object and the parameter sub-object tree only.
				// The blob reference is skipped here; FindObjectDeep covers it.
				if (OID_Long == nOid)
				{
					return this;
				}
				IObject result = null;
				if (_fieldXMLBoardDIBParams != null) {
					if (_fieldXMLBoardDIBParams.OID_Long == nOid) {
						return _fieldXMLBoardDIBParams;
					}

					// The search descends into the sub-object's own tree and returns the first
					// match found.
					result = _fieldXMLBoardDIBParams.InternalFindObject(nOid);
					if (result != null)
					{
						return result;
					}
				}
                // When neither this object nor the sub-object tree matches, the custom hook gives
                // the final answer, which may be null.
                return OnInternalFindObject(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("BoardDIB.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary />
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject result = null;

				if (OID_Long == nOid)
				{
					return this;
				}

				// The deep search resolves an unresolved blob from its coupler, so the search
				// itself can create and cache the blob instance.
				if (_fieldBlob == null && _fieldBlobId.IsLoaded)
				{
					_fieldBlob = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldBlobId);
				}
				if (_fieldBlob != null)
				{
					if (_fieldBlob.OID_Long == nOid)
					{
						return _fieldBlob;
					}

					// The blob's own hierarchy is searched before the parameter sub-object, so a
					// match under the blob wins.
					result =  _fieldBlob.InternalFindObjectDeep(nOid);
					if (result != null)
					{
						return result;
					}
				}
				if (_fieldXMLBoardDIBParams != null) {
					if (_fieldXMLBoardDIBParams.OID_Long == nOid) {
						return _fieldXMLBoardDIBParams;
					}

					result = _fieldXMLBoardDIBParams.InternalFindObjectDeep(nOid);
					if (result != null)
					{
						return result;
					}
				}
                // The hook is consulted last, after this object, the blob and the parameters have
                // all missed.
                result = OnInternalFindObjectDeep(nOid);
                return result;
			}
			catch (Exception exc)
			{
				Logger.DoLog("BoardDIB.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary />
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject result = null;

				// The coupler's OID is compared before any object is resolved, so a search for
				// another id never resolves the blob.
				if (_fieldBlobId.IsLoaded && _fieldBlobId.OID == nServerObjectId)
				{
					if (_fieldBlob == null)
					{
						_fieldBlob = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldBlobId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldBlob.ObjectType);
					return _fieldBlob;
				}
				// Server objects can also sit below the parameter sub-object, so its tree is
				// searched next.
				if (_fieldXMLBoardDIBParams != null) {
					result = _fieldXMLBoardDIBParams.InternalFindServerObject(nServerObjectId);
					if (result != null)
					{
						return result;
					}
				}
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
			}
			catch (Exception exc)
			{
				Logger.DoLog("BoardDIB.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary />
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are recorded one level below the caller. For example, a call with level
				// 0 stores the blob at level 1 and passes 1 down to its children.
				nHierarchyLevel++;

				// When only loaded objects are requested, an unresolved blob is left unresolved
				// and so is skipped below.
				if ((!bOnlyIncludeLoaded) && _fieldBlob == null && _fieldBlobId.IsLoaded)
				{
					_fieldBlob = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldBlobId);
				}
				if (_fieldBlob != null && _fieldBlob.IsServerObject)
				{
					// An already recorded blob keeps its first level, but its children are still
					// traversed again at the current level.
					if (!dictServerObjects.ContainsKey(_fieldBlob))
					{
						dictServerObjects.Add(_fieldBlob, nHierarchyLevel);
					}
					_fieldBlob.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// A resource sub-object is not descended into, so server objects below shared
				// resources are left out.
				if (_fieldXMLBoardDIBParams != null && !_fieldXMLBoardDIBParams.IsResourceObject)
				{
					_fieldXMLBoardDIBParams.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("BoardDIB.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary />
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, which gives the list a parent-first
				// order.
				childObjects.Add(this);

				// Resource and named sub-objects are excluded from the descent and appear only
				// through their own owners.
				if (_fieldXMLBoardDIBParams != null && !_fieldXMLBoardDIBParams.IsResourceObject && !_fieldXMLBoardDIBParams.IsNamedObject)
				{
					_fieldXMLBoardDIBParams.InternalGetChildSubObjects(childObjects);
				}
                OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("BoardDIB.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary />
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}

				// This check uses only an already resolved blob; unlike the deep search, it never
				// resolves the coupler, so an unresolved reference counts as not found here.
				if (_fieldBlob != null)
				{
					if (_fieldBlob.OID_Long == nOid)
					{
						return true;
					}
					
					//check the hierarchy.
					if (_fieldBlob.InternalIsReferencedInHierarchy(nOid)) 
					{
						return true;
					}
				}
				// The parameter sub-object's OID is checked before its own hierarchy is searched.
				if (_fieldXMLBoardDIBParams != null) {
					if (_fieldXMLBoardDIBParams.OID_Long == nOid) {
						return true;
					}

					//check the hierarchy.
					if (_fieldXMLBoardDIBParams.InternalIsReferencedInHierarchy(nOid)) 
					{
						return true;
					}
				}
                // The custom hook gives the final answer when neither the blob nor the parameters
                // reference the OID.
                return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("BoardDIB.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
	}
}
