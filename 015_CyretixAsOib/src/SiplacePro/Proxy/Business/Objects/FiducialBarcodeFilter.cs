/*
 * Keeps a client-side copy of a barcode filter held on a remote service: two strings (Start, Stop)
 * and two integers (Offset, Length). Each remote call in the class (the four public constructors,
 * Reload, the four property setters and OnUpdatedAssociation) runs the same loop under LockObject.
 * If the session says the service is down and it is not initializing, it first forces a liveness
 * check. Otherwise it calls the channel from GetChannel, marks the service alive and leaves the
 * loop. Communication and socket errors go to ReliableChannelHelper, and any other exception is
 * logged and rethrown. Server data reaches the fields and the session caches through LoadData,
 * update notifications overwrite single fields, and IUndo.Undo swaps a field back to the value the
 * setters recorded in RollbackManager.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;

using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using MasterDataContracts=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using MasterServiceContracts=Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ResourceHandling=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ResourceHandling;
using Architecture=Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Architecture_Types=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Attributes=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyJobManager=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.JobManager;
using Types=Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Utilities=Cyretix.As.Oib.Common.Utilities;
using Misc=Cyretix.As.Oib.Common.Types;
using NotificationArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Constants;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Holds no sub-objects of its own, so the lookup and child-collection overrides below check
	/// only this object's OID and pass everything else to the base class hooks.
	/// </summary>
	[System.Serializable()]
	public sealed class FiducialBarcodeFilter : NonServerObjectBase , IDeserializationCallback, IProxy, Architecture.Interfaces.IUndo
	{
		#region [DebuggerDisplay]
		
		#endregion

		/// <summary>
		/// Local copies of the server values, written by LoadData, by a setter after its remote
		/// call succeeds, by update notifications and by Undo. The getters return these fields
		/// without contacting the server.
		/// </summary>
		private int _fieldOffset;
		private int _fieldLength;
		/// <summary>
		/// Start as empty strings, matching the DefaultValue attributes on Start and Stop, until a
		/// load or notification replaces them.
		/// </summary>
		private string _fieldStart = "";
		private string _fieldStop = "";
		#region Constructors

		#region Single SPI constructors
		/// <summary>
		/// Takes no session argument, so it uses whatever SessionInstance the parameterless base
		/// construction leaves. The session overload below is otherwise identical.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialBarcodeFilter(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialBarcodeFilter(string strStart , string strStop , System.Nullable<int> nOffset , System.Nullable<int> nLength)
		{
			using(new Utilities.Log4NetRuntimeContextScope("FiducialBarcodeFilter"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeFilter(strStart,strStop,nOffset,nLength)");
				}

				// The creation runs inside the session's TransactionScope. Commit is reached once
				// the retry loop ends, either through break or because the counter hit the limit.
				// A rethrown exception leaves the scope without reaching Commit.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					// Call constructor with initial data
					int nRetryCounter = 0;
					lock (LockObject)
					{
						// Nothing in this loop increments the counter. Only ReliableChannelHelper,
						// which receives it by ref, can move it. The loop therefore ends on a
						// successful break, on a rethrow, or when the helper pushes the counter to
						// MaxNumberOfRetryAttempts.
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								// While the service is flagged dead outside initialization, no
								// create call is made. The pass only probes liveness, and the next
								// pass retries.
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
								}
								else
								{
									MasterDataContracts.FiducialBarcodeFilter data = new MasterDataContracts.FiducialBarcodeFilter();
									{
										
										// A null string or an empty nullable leaves that contract
										// field at the contract's own default. For example,
										// passing (null, "X", 5, null) sends only Stop and Offset.
										if (strStart != null) data.Start = strStart;
										if (strStop != null) data.Stop = strStop;
										if (nOffset.HasValue) data.Offset = nOffset.Value;
										if (nLength.HasValue) data.Length = nLength.Value;
									}
									// The server answers with the created object's data. LoadData
									// then assigns the OID, fills the four fields and registers
									// this instance in the session cache.
									LoadData(GetChannel().CreateWithInitialData(data));
									// Marking the service alive lets the next remote call skip the
									// liveness probe.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								// Only communication and socket failures are treated as retryable.
								// Any other exception type falls through to the logging branch and
								// is rethrown unchanged.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
							}
							catch (System.Exception e)
							{
								Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter(string strStart,string strStop,int? nOffset,int? nLength): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					
					
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region Multi SPI constructors
		/// <summary>
		/// Same creation path as the obsolete overload, but the session is passed explicitly to the
		/// base class, so SessionInstance is the given session.
		/// </summary>
		public FiducialBarcodeFilter(string strStart , string strStop , System.Nullable<int> nOffset , System.Nullable<int> nLength , ProxyArch.Session session) : base(session)
		{
			using(new Utilities.Log4NetRuntimeContextScope("FiducialBarcodeFilter"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeFilter(strStart,strStop,nOffset,nLength)");
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					// Call constructor with initial data
					int nRetryCounter = 0;
					lock (LockObject)
					{
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
								}
								else
								{
									MasterDataContracts.FiducialBarcodeFilter data = new MasterDataContracts.FiducialBarcodeFilter();
									{
										
										if (strStart != null) data.Start = strStart;
										if (strStop != null) data.Stop = strStop;
										if (nOffset.HasValue) data.Offset = nOffset.Value;
										if (nLength.HasValue) data.Length = nLength.Value;
									}
									LoadData(GetChannel().CreateWithInitialData(data));
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
							}
							catch (System.Exception e)
							{
								Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter(string strStart,string strStop,int? nOffset,int? nLength, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					
					
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region [OnDeserialization]
		/// <summary>
		/// Handles special actions when deserializing
		/// </summary>
		/// <param name="sender">The sender.</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The object is bound to the session used for deserialization before any cache work,
			// because the cache belongs to that session. Resource objects are re-registered in the
			// static cache under their OID, and only then are parent links rebuilt.
			SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Single SPI constructors
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialBarcodeFilter(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialBarcodeFilter() 
		{
			using(new Utilities.Log4NetRuntimeContextScope("FiducialBarcodeFilter()"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeFilter()");
				}

				// Call constructor with initial data
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
							}
							else
							{
								// Create takes no arguments, so every value, OID included, comes
								// from the server's reply.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
						}
						catch (System.Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				
			}
		}
		#endregion

		#region Multi SPI constructors
		/// <summary>
		/// Explicit-session counterpart of the parameterless constructor, with the same retry loop
		/// and no transaction.
		/// </summary>
		public FiducialBarcodeFilter(ProxyArch.Session session) : base(session)
		{
			using(new Utilities.Log4NetRuntimeContextScope("FiducialBarcodeFilter(ProxyArch.Session session)"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeFilter()");
				}

				// Call constructor with initial data
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
							}
							else
							{
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
						}
						catch (System.Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				
			}
		}
		#endregion

		/// <summary>
		/// Builds a proxy from data the server has already sent as part of a parent. The parent is
		/// set before LoadData, and registration in the parent's sub-object cache happens last,
		/// once the OID is known.
		/// </summary>
		internal FiducialBarcodeFilter(MasterDataContracts.FiducialBarcodeFilter data, Architecture.Interfaces.IObject parent , ProxyArch.Session session) : base(session) 
		{
			SetParent(parent);
			LoadData(data);
			
			// Add to server object sub-object cache
			AddToServerObjectSubObjectCache(parent);
			
		}

		/// <summary>
		/// Like the constructor above, but it also stores the association id before registering in
		/// the parent's cache. OnUpdatedAssociation later sends that id to the server.
		/// </summary>
		internal FiducialBarcodeFilter(MasterDataContracts.FiducialBarcodeFilter data, Architecture.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Session session) : base(session)
		{
			SetParent(parent, false);
			LoadData(data);

			// Add to server object sub-object cache
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a create notification rather than contract data, so LoadData is not called.
		/// The object type is set explicitly, and field values come only from an embedded update
		/// notification if one is present. Otherwise the fields keep their initial values.
		/// </summary>
		internal FiducialBarcodeFilter(Architecture.Interfaces.IObject parent, NotificationArch.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false);
			UpdateObjectType(Types.ObjectType.FiducialBarcodeFilter);
			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			// Add to server object sub-object cache
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a placeholder that knows only its parent and association. The fields stay at
		/// their initializers ("" and 0), yet IsLoaded is still set to true.
		/// </summary>
		internal FiducialBarcodeFilter(Architecture.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Session session): base(session)
		{
			SetParent(parent, false);
			this.UpdateObjectType(Types.ObjectType.FiducialBarcodeFilter);
			this._aid = aid;
			IsLoaded = true;
			
			// Add to server object sub-object cache
			AddToServerObjectSubObjectCache(parent);
		}


		#endregion

		#region [Loaders]

		/// <summary>
		/// Accepts base contract data and loads it only when it is actually this filter's contract
		/// type. Any other type is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			MasterDataContracts.FiducialBarcodeFilter detailedData = data as MasterDataContracts.FiducialBarcodeFilter;
			if(detailedData != null)
				LoadData(detailedData);
		}

		// from contract:
		internal void LoadData(MasterDataContracts.FiducialBarcodeFilter data) 
		{
			// Runs under the same LockObject the remote calls use, so a load cannot interleave
			// with a setter or reload on another thread.
			lock (this.LockObject)
			{
				// Avoid re-loading the object
				if (IsLoaded && IsResourceObject)
				{
					// A resource object that has already loaded is never overwritten. A Reload on
					// such an object fetches data but leaves its fields unchanged.
					return;
				}
				
				Common.Proxy.Logging.Logger.DoLog("Loading FiducialBarcodeFilter with OID: {0}", data.OID_Long);
				
				// IsLoaded stays false for the whole load, so the guard above does not block a
				// load that is still running.
				this.IsLoaded = false;
			
				// A negative OID that has a mapping in the session's MapOids is replaced by the
				// mapped value, and the incoming contract object is changed too. For example, if
				// data.OID_Long is -5 and MapOids[-5] is 1200, SetOid receives 1200.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				
				// If we got sub-classed draw back to load base object...
				if (data != null)
					base.LoadData(data);

				// Load myself to cache (need to do this after object loaded, because this is the time we know the OID and we need the OID to identify object) 
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				#region LoadData
				// Fields are assigned directly, not through the property setters. A load therefore
				// makes no server call and adds no rollback entry.
				this._fieldStart = data.Start;
				this._fieldStop = data.Stop;
				this._fieldOffset = data.Offset;
				this._fieldLength = data.Length;
				#endregion
				
				// Resource objects also go into the static non-server cache, in addition to the
				// newly-created cache entry made above.
				if (IsResourceObject) 
				{
				    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(Types.ObjectType.FiducialBarcodeFilter);
				OnLoadDataComplete(data);
				// Set only after OnLoadDataComplete, so the resource-object guard sees true only
				// for a fully loaded object.
				this.IsLoaded = true;
			}
		}

		#region [Reload]

		#region Without Parameters
		/// <summary>
		/// Reloads the object from the server.
		/// </summary>
		public override void Reload()
		{
			// Fetches current data by OID, parent id and server object id, then passes it through
			// LoadData. That means the resource-object guard and OID mapping apply here as well.
			using(new Utilities.Log4NetRuntimeContextScope("Reload"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeFilter.Reload()");
				}
				
				// Call AMI
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
							}
							else
							{
								// Reload_Long returns fresh contract data. It is applied before
								// the service is marked alive, so an exception inside LoadData is
								// treated like any other failure.
								MasterDataContracts.FiducialBarcodeFilter data = GetChannel().Reload_Long(OID_Long, ParentId_Long, this.ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
						}
						catch (System.Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				
			}
		}
		#endregion

		#endregion
		#endregion
		#region Attributes

			
		#region Attribute Start
		/// <summary>
		/// The attributes are metadata only. The setter below does not check the RangeValue limit
		/// itself.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[Documentation("Start sequence")]
		[RangeValue(200)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[Model(true)]
		public string Start
		{
			get
			{
				return _fieldStart;
			}
			#region Setter
			set
			{
				using(new Utilities.Log4NetRuntimeContextScope("set_string Start"))
				{
					// Setting the current value returns at once, with no transaction, no server
					// call and no rollback entry.
					if (_fieldStart.Equals(value))
						return;

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						// AMI call
						int nRetryCounter = 0;
						lock (LockObject)
						{
							while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
									}
									else
									{
										// The server is updated first. Only after it succeeds is
										// the old value recorded for rollback and the local field
										// changed, so a failed call leaves both untouched.
										GetChannel().set_Start_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// Records the value before the change under this
										// property's id. IUndo.Undo later receives it and swaps it
										// back into _fieldStart.
										this.RollbackManager.Set(_fieldStart, Types.PropertyId.FiducialBarcodeFilter_Start, this);
										_fieldStart = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
								}
								catch (System.Exception e)
								{
									Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter:string Start: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						
						
						// Committed after the loop ends, whether or not the server call ever
						// succeeded within the retry limit.
						transactionScope.Commit();
					}
				}
				
				
			}
			#endregion
		}
		#endregion

		#region Attribute Stop
		/// <summary>
		/// Metadata only, as for Start. The setter enforces neither the range nor the default.
		/// </summary>
		[Attributes.RangeValue(200)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("Stop sequence")]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[Model(true)]
		public string Stop
		{
			get
			{
				return _fieldStop;
			}
			#region Setter
			set
			{
				using(new Utilities.Log4NetRuntimeContextScope("set_string Stop"))
				{
					// An unchanged value returns early without any remote call.
					if (_fieldStop.Equals(value))
						return;

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						// AMI call
						int nRetryCounter = 0;
						lock (LockObject)
						{
							while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
									}
									else
									{
										// Same order as the Start setter: server call, then
										// rollback entry with the old value, then the local field.
										GetChannel().set_Stop_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										this.RollbackManager.Set(_fieldStop, Types.PropertyId.FiducialBarcodeFilter_Stop, this);
										_fieldStop = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
								}
								catch (System.Exception e)
								{
									Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter:string Stop: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						
						
						transactionScope.Commit();
					}
				}
				
				
			}
			#endregion
		}
		#endregion

		#region Attribute Offset
		/// <summary>
		/// The declared range 0 to 200 is not enforced by this setter. Any int reaches the server
		/// call.
		/// </summary>
		[Attributes.RangeValue(0,200)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Offset")]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[Model(true)]
		public int Offset
		{
			get
			{
				return _fieldOffset;
			}
			#region Setter
			set
			{
				using(new Utilities.Log4NetRuntimeContextScope("set_int Offset"))
				{
					// Compares as int values, so setting the same number skips the remote call.
					if (_fieldOffset.Equals(value))
						return;

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						// AMI call
						int nRetryCounter = 0;
						lock (LockObject)
						{
							while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
									}
									else
									{
										// The server call happens before the rollback entry and
										// the field assignment. A thrown error leaves _fieldOffset
										// as it was.
										GetChannel().set_Offset_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										this.RollbackManager.Set(_fieldOffset, Types.PropertyId.FiducialBarcodeFilter_Offset, this);
										_fieldOffset = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
								}
								catch (System.Exception e)
								{
									Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter:int Offset: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						
						
						transactionScope.Commit();
					}
				}
				
				
			}
			#endregion
		}
		#endregion

		#region Attribute Length
		/// <summary>
		/// Same metadata pattern as Offset, with no range check in the setter.
		/// </summary>
		[Attributes.RangeValue(0,200)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Length")]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[Model(true)]
		public int Length
		{
			get
			{
				return _fieldLength;
			}
			#region Setter
			set
			{
				using(new Utilities.Log4NetRuntimeContextScope("set_int Length"))
				{
					if (_fieldLength.Equals(value))
						return;

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						// AMI call
						int nRetryCounter = 0;
						lock (LockObject)
						{
							while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
									}
									else
									{
										// As in the other setters, the server is updated first,
										// then the rollback entry, then _fieldLength.
										GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										this.RollbackManager.Set(_fieldLength, Types.PropertyId.FiducialBarcodeFilter_Length, this);
										_fieldLength = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
								}
								catch (System.Exception e)
								{
									Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter:int Length: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						
						
						transactionScope.Commit();
					}
				}
				
				
			}
			#endregion
		}
		#endregion

		#endregion
		#region Methods

		/// <summary>
		/// Sends the association id currently held in _aid to the server as an int, using the same
		/// retry loop as the setters but without a transaction.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using(new Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeFilter.OnUpdatedAssociation()");
				}
				
				
				// AMI call
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
							}
							else
							{
								// The association id set by the internal constructors is the value
								// sent here.
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,e,SessionInstance);
						}
						catch (System.Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				
			}
		}
		

		#region [IProxy]
		/// <summary>
		/// Looks up the channel for this contract through SessionManager on every call, keyed by
		/// the contract name and the current session.
		/// </summary>
		private MasterServiceContracts.IFiducialBarcodeFilter GetChannel()
		{
			return (MasterServiceContracts.IFiducialBarcodeFilter)SessionManager.GetChannel<MasterServiceContracts.IFiducialBarcodeFilter>("IFiducialBarcodeFilter", SessionInstance);
		}

		/// <summary>
		/// Exposes the same channel through the IProxy interface.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region [ProcessNotifcations]
		internal override void ProcessCreateNotification(NotificationArch.NotificationCreateSubObject notificationCreate)
		{
			Types.AssociationId aid = (Types.AssociationId)notificationCreate.AID_Int;
			// Create notifications are handled entirely by the custom hook. Nothing in this class
			// reads the association id after it is cast.
			OnCustomProcessCreateNotification(notificationCreate);
		}
		
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		internal override void ProcessUpdateNotification(NotificationArch.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order. For the same property, a later packet is handled after
			// an earlier one.
			foreach (NotificationArch.NotificationUpdatePacket notification in notificationUpdate.Packets)
			{
				int version = notification.Version;
				// Known property ids write straight into their field through SetVersionAndUpdate,
				// together with the packet's version. Unknown ids go to the custom hook. A
				// NewValue of the wrong type would throw InvalidCastException at the cast.
				switch((Types.PropertyId)notification.PropertyId_Int)
				{
					case Types.PropertyId.FiducialBarcodeFilter_Start:
						SetVersionAndUpdate(Types.PropertyId.FiducialBarcodeFilter_Start, version, ref _fieldStart, (string)notification.NewValue);
						break;
					case Types.PropertyId.FiducialBarcodeFilter_Stop:
						SetVersionAndUpdate(Types.PropertyId.FiducialBarcodeFilter_Stop, version, ref _fieldStop, (string)notification.NewValue);
						break;
					case Types.PropertyId.FiducialBarcodeFilter_Offset:
						SetVersionAndUpdate(Types.PropertyId.FiducialBarcodeFilter_Offset, version, ref _fieldOffset, (int)notification.NewValue);
						break;
					case Types.PropertyId.FiducialBarcodeFilter_Length:
						SetVersionAndUpdate(Types.PropertyId.FiducialBarcodeFilter_Length, version, ref _fieldLength, (int)notification.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(notification);
						break;
				}
				
			}
		}
		#endregion

		[Obsolete("Please use the new overloaded method which uses OID of type long."),]
		public override Architecture.Interfaces.IObject FindObject(int nOid) 
		{
			// The int overload only widens to long. This holds for every obsolete int overload in
			// the class.
			return FindObject((long)nOid);
		}

		public override Architecture.Interfaces.IObject FindObject(long nOid) 
		{
			Architecture.Interfaces.IObject foundObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeFilter[{1}]:FindObject({0})", nOid , OID_Long);
			}
			try 
			{
				// Lookups go through InternalFindObject, which checks this object's own OID before
				// asking the hook.
				foundObject = this.InternalFindObject(nOid);
				return foundObject;
			} 
			catch (System.Exception e) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally 
			{
				// The finally block logs on every exit. After an exception foundObject is still
				// null, so the log reports "did not find".
				if (foundObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter[{2}].FindObject({0}) found object type: {1}", nOid , foundObject.GetType().Name , OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter[{1}].FindObject({0}) did not find Object", nOid , OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long."),]
		public override Architecture.Interfaces.IObject FindObjectDeep(int nOid) 
		{
			return FindObjectDeep((long)nOid);
		}

		public override Architecture.Interfaces.IObject FindObjectDeep(long nOid) 
		{
			using(new Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				Architecture.Interfaces.IObject foundObject = null;
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeFilter[{1}]:FindObjectDeep({0})", nOid , OID_Long);
				}
				try 
				{
					// Same as FindObject, but the deep search hook runs when the OID is not this
					// object's.
					foundObject = this.InternalFindObjectDeep(nOid);
					return foundObject;
				} 
				catch (System.Exception e) 
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
				finally 
				{
					if (foundObject != null)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter[{2}].FindObjectDeep({0}) found object type: {1}", nOid , foundObject.GetType().Name , OID_Long);
					}
					else
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter[{1}].FindObjectDeep({0}) did not find Object", nOid , OID_Long);
					}
				}
				
			}
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) 
		{
			using(new Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check comes before the try because the finally block reads
				// dictServerObjects.Count and would throw on null.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeFilter[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded , nHierarchyLevel , OID_Long);
				}
				try 
				{
					this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					return;
				} 
				catch (System.Exception e) 
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
				finally 
				{
					// Logs the dictionary's total count, which includes entries the caller had
					// added before this call.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded , nHierarchyLevel , OID_Long , dictServerObjects.Count);
				}
			}
		}

		public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects) 
		{
			// Checked up front, so a null list fails before this object is added to it.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			
			try 
			{
				this.InternalGetChildSubObjects(childObjects);
				return;
			} 
			catch (System.Exception e) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long."),]
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) 
		{
			return FindServerObject((long)nServerObjectId);
		}

		public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) 
		{
			Architecture.Interfaces.IObject foundObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeFilter[{1}]:FindServerObject({0})", nServerObjectId , OID_Long);
			}
			try 
			{
				// No self comparison happens here or in InternalFindServerObject, so the result
				// depends entirely on the base hook.
				foundObject = this.InternalFindServerObject(nServerObjectId);
				return foundObject;
			} 
			catch (System.Exception e) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally 
			{
				if (foundObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId , foundObject.GetType().Name , OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter[{1}].FindServerObject({0}) did not find Object", nServerObjectId , OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long."),]
		public override bool IsReferencedInHierarchy(int nOid) 
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy(long nOid) 
		{
			using(new Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool fRetVal = false;
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeFilter[{1}]:IsReferencedInHierarchy({0})", nOid , OID_Long);
				}
				try 
				{
					// The result is true at once when nOid is this object's own OID. Otherwise the
					// base hook decides.
					fRetVal = InternalIsReferencedInHierarchy(nOid);
					return fRetVal;
				} 
				catch (System.Exception e) 
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
				finally 
				{
					// Logs on every exit. After an exception fRetVal is still false and is logged
					// as such.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid , fRetVal , OID_Long);
				}
			}
		}

		#region [IUndo]
		
		void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
		{
			// Only the first property of the operation is used. Any further entries are ignored
			// here.
			Architecture.Rollback.UndoProperty rollbackedProperty = operation[0];
			Types.PropertyId ePropertyId = rollbackedProperty.Id;
			object oValue = rollbackedProperty.Value;
			// Each known case swaps the stored value into the field locally, with no server call.
			// For example, if _fieldOffset is 7 and the rollback entry holds 3, Offset becomes 3.
			// Unknown property ids go to OnCustomUndo.
			switch(ePropertyId)
			{
				case Types.PropertyId.FiducialBarcodeFilter_Start:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] "+"PropertyId [" + ePropertyId.ToString() + "] "+"Value ] [" + _fieldStart + "] "+"Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
					string RF_Start = _fieldStart;
					// A null rollback value is accepted for the strings and makes the field null.
					_fieldStart = (string)oValue;
					oValue = RF_Start;
					break;
				case Types.PropertyId.FiducialBarcodeFilter_Stop:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] "+"PropertyId [" + ePropertyId.ToString() + "] "+"Value ] [" + _fieldStop + "] "+"Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
					string RF_Stop = _fieldStop;
					_fieldStop = (string)oValue;
					oValue = RF_Stop;
					break;
				case Types.PropertyId.FiducialBarcodeFilter_Offset:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] "+"PropertyId [" + ePropertyId.ToString() + "] "+"Value ] [" + _fieldOffset + "] "+"Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
					object RF_Offset = _fieldOffset;
					// Unboxing requires the stored object to be an int. A null or another type
					// throws at this cast.
					_fieldOffset = (int)oValue;
					oValue = RF_Offset;
					break;
				case Types.PropertyId.FiducialBarcodeFilter_Length:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] "+"PropertyId [" + ePropertyId.ToString() + "] "+"Value ] [" + _fieldLength + "] "+"Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
					object RF_Length = _fieldLength;
					_fieldLength = (int)oValue;
					oValue = RF_Length;
					break;
				default:
					oValue = OnCustomUndo(ePropertyId, oValue);
					break;
			}
		}
		#endregion

		[Obsolete("Please use the new overloaded method which uses OID of type long."),]
		public override Architecture.Interfaces.IObject InternalFindObject(int nOid) 
		{
			return InternalFindObject((long)nOid);
		}

		public override Architecture.Interfaces.IObject InternalFindObject(long nOid) 
		{
			try 
			{
				// A match on this object's own OID returns the instance itself, and the hook is
				// never consulted.
				if (OID_Long == nOid)
				{
					return this;
				}
				
				return OnInternalFindObject(nOid);
			} 
			catch (System.Exception e) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long."),]
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) 
		{
			return InternalFindObjectDeep((long)nOid);
		}

		public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) 
		{
			try 
			{
				// The deep variant makes the same self check before handing off to the deep search
				// hook.
				if (OID_Long == nOid)
				{
					return this;
				}
				
				return OnInternalFindObjectDeep(nOid);
			} 
			catch (System.Exception e) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long."),]
		public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) 
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) 
		{
			try 
			{
				return OnInternalFindServerObject(nServerObjectId);
			} 
			catch (System.Exception e) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) 
		{
			try 
			{
				// The level is raised by one before the hook sees it. A call with level 0 passes 1
				// to OnInternalGetChildServerObjects.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} 
			catch (System.Exception e) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects) 
		{
			try 
			{
				// This object is added before its children, so the list starts with the parent and
				// is followed by whatever the hook appends.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			} 
			catch (System.Exception e) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long."),]
		public override bool InternalIsReferencedInHierarchy(int nOid) 
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		public override bool InternalIsReferencedInHierarchy(long nOid) 
		{

			try 
			{
				// An object always counts as referenced in its own hierarchy, so the hook runs
				// only for other OIDs.
				if (OID_Long == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			} 
			catch (System.Exception e) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeFilter.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
	}
}
