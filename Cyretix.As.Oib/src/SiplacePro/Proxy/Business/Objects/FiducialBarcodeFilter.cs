/*
 * Client-side proxy for one barcode filter sub-object, keeping local copies of two strings (start,
 * stop) and two integers (offset, length) and sending setter changes to a remote service channel.
 * Creating constructors ask the service for a new object and pass its reply to LoadData, which
 * fixes the OID, registers the object in the session caches and copies the fields; other
 * constructors wrap data, notifications or an association id handed over by a parent. Setters
 * update the service first, then record the old value with RollbackManager and change the field,
 * so IUndo.Undo can put it back later. Remote calls share one retry loop under LockObject, bounded
 * by the session's MaxNumberOfRetryAttempts, with communication and socket failures routed to
 * ReliableChannelHelper. Update notifications overwrite fields through SetVersionAndUpdate, and
 * most find and hierarchy methods compare this object's own OID before delegating to base-class
 * hooks.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	
	using System.Runtime.Serialization;
	using System.IO;
	using System.Linq;
	
	using System.ComponentModel;
	using System.Net.Sockets;
	using System.ServiceModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	
	/// <summary>
	/// User Documentation Fof Sub Object : FiducialBarcodeFilter
	/// </summary>
	[Serializable()]
	public sealed class FiducialBarcodeFilter : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Local copies of the integer values; the getters return them without any service call, so
		/// they are only as fresh as the last load, setter call, update notification or undo.
		/// </summary>
		private int _fieldOffset;
		private int _fieldLength;
		/// <summary>
		/// Start and stop begin as empty strings, matching their DefaultValue attributes, so the
		/// setters' Equals comparison has an object to call on before any data is loaded.
		/// </summary>
		private string _fieldStart = "";
		private string _fieldStop = "";
		
		#region Constructors
		
		/// <summary>
		/// !This constructor only works when connecting to one SPI adapter. Please use FiducialBarcodeFilter(ProxyArch.Session session) if you are connecting to more than one adapter!
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialBarcodeFilter(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialBarcodeFilter(
			System.String strStart,
			System.String strStop,
			System.Int32? nOffset,
			System.Int32? nLength
			)
		{
			// Obsolete form: no session is passed to the base constructor, so SessionInstance is
			// whatever the parameterless base supplies rather than a session chosen by the caller.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter(strStart,strStop,nOffset,nLength)");
			
			// Commit is reached only if the retry loop exits without a rethrown exception; a
			// rethrow leaves the using block through Dispose without Commit.
			using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				int retryCount = 0;			
				// LockObject is held for the whole retry loop, remote calls included, so other
				// code locking the same object waits until creation finishes; LoadData locks it
				// again, which works because C# locks are re-entrant on the same thread.
				lock (LockObject)
				{
					// retryCount is changed only through the helper calls below, which take it by
					// reference; a successful pass leaves the loop through break.
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
	    			{
	        			try
	     				{
							// When the session marks the service as down and is not initializing,
							// no remote call is tried on this pass; ForceCheckAlive is called with
							// retryCount by reference instead, and the loop comes round again.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// Only non-null arguments are copied, so a null argument leaves
								// that member at the data contract's own default; for example
								// nOffset = null with nLength = 12 sends Length 12 and an
								// untouched Offset.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter();
								if (strStart != null)
									dataObject.Start = strStart;
								if (strStop != null)
									dataObject.Stop = strStop;
								if (nOffset != null)
									dataObject.Offset = nOffset.Value;
								if (nLength != null)
									dataObject.Length = nLength.Value;
								// The service creates the object from the initial data and returns
								// it, and LoadData turns that reply into this proxy's OID, cache
								// entries and field values.
								this.LoadData(GetChannel().CreateWithInitialData(dataObject));
								// A completed remote call shows the service is reachable, so the
								// session flag is set back to alive for later calls.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							// Communication and socket failures stay in the loop: the helper
							// receives retryCount by reference, and together with the loop bound
							// that decides how many more passes are made.
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
						}
						catch (System.Exception exception)
						{
							// Any other exception is logged and rethrown unchanged, ending the
							// loop without another attempt and skipping Commit.
							Logger.DoLog("FiducialBarcodeFilter(string strStart,string strStop,int? nOffset,int? nLength): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}
		/// <summary>
		/// Same creation path as the obsolete overload, but the caller's session goes to the base
		/// constructor, so SessionInstance, its retry limit and the channel lookup all refer to
		/// that session.
		/// </summary>
		public FiducialBarcodeFilter(
			System.String strStart,
			System.String strStop,
			System.Int32? nOffset,
			System.Int32? nLength,
			ProxyArch.Session session) : base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter(strStart,strStop,nOffset,nLength)");
			
			using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				int retryCount = 0;			
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
	    			{
	        			try
	     				{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter();
								if (strStart != null)
									dataObject.Start = strStart;
								if (strStop != null)
									dataObject.Stop = strStop;
								if (nOffset != null)
									dataObject.Offset = nOffset.Value;
								if (nLength != null)
									dataObject.Length = nLength.Value;
								this.LoadData(GetChannel().CreateWithInitialData(dataObject));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
						}
						catch (System.Exception exception)
						{
							Logger.DoLog("FiducialBarcodeFilter(string strStart,string strStop,int? nOffset,int? nLength, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}
	
		/// <summary>
		/// After deserialization the object is first attached to the session used for
		/// deserialization, because the cache check below reads _session; resource objects are then
		/// put into the static non-server cache under their OID, and parent links are rebuilt last.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			this.SetSessionInstance(Session.InitializingSessionForDeserialization);
			
			if (_session != null && this.IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			this.SetParentsAfterDeserialization();
		}
			
		/// <summary>
		/// Asks the service to create an object with no initial values; OID and fields come
		/// entirely from what Create returns, handled by LoadData inside the lock.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialBarcodeFilter(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialBarcodeFilter()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter()");
	
			int retryCount = 0;			
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
    			{
        			try
     				{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							this.LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
					}
					catch (SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
					}
					catch (System.Exception exception)
					{
						Logger.DoLog("FiducialBarcodeFilter(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}
		/// <summary>
		/// Session-specific form of the default creation; the retry loop is the same as in the
		/// other constructors.
		/// </summary>
		public FiducialBarcodeFilter(ProxyArch.Session session) : base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter()");
	
			int retryCount = 0;			
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
    			{
        			try
     				{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							this.LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
					}
					catch (SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
					}
					catch (System.Exception exception)
					{
						Logger.DoLog("FiducialBarcodeFilter(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}
	
		/// <summary>
		/// No service call is made here: the parent link is set, the supplied data is loaded, and
		/// only then is the object registered in the parent's sub-object cache.
		/// </summary>
		internal FiducialBarcodeFilter(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter data, IObject parent, Session session) : base(session)
		{
			this.SetParent(parent, true, true);
			this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}
	
		/// <summary>
		/// Same as the previous constructor except that the first SetParent flag is false and the
		/// association id is stored in _aid, which OnUpdatedAssociation later sends to the service.
		/// </summary>
		internal FiducialBarcodeFilter(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			this.SetParent(parent, false, true);
			this.LoadData(data);
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Built from a create notification without a data object: only the object type is set and
		/// any update packets carried by the notification are applied; fields with no packet keep
		/// their initial empty strings and zeros, and IsLoaded is set only after the packets.
		/// </summary>
		internal FiducialBarcodeFilter(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session,notificationCreate)
		{
			this.SetParent(parent, false, true);
			UpdateObjectType(ObjectType.FiducialBarcodeFilter);
	
			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Placeholder holding only parent, object type and association id; its fields keep their
		/// initial values and it is marked loaded without any data from the service.
		/// </summary>
		internal FiducialBarcodeFilter(IObject parent, AssociationId aid, Session session) : base(session)
		{
			this.SetParent(parent, false, true);
			UpdateObjectType(ObjectType.FiducialBarcodeFilter);
			this._aid = aid;
			IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		#endregion Constructors
		
		#region Data Initialization
		
		/// <summary>
		/// Bridge from the base class's generic data: in debug builds a wrong type trips the
		/// assertion, in release builds it is ignored and nothing is loaded.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			System.Diagnostics.Debug.Assert(data is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter);
			
			if (data is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter)
			{
				LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter)(data));
			}
		}
	
		/// <summary>
		/// Central loader used by the creating constructors, the data constructors, Reload and
		/// LoadDataFromBase; it runs entirely under LockObject.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter data)
		{
			lock (this.LockObject)
			{
				// An already loaded resource object returns here, so Reload on such an object
				// still contacts the service but leaves its fields unchanged.
				if (IsLoaded && this.IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading FiducialBarcodeFilter with OID: {0}", data.OID_Long);
	
				// IsLoaded stays false while the fields are replaced and becomes true only at the
				// end; if anything below throws, it remains false.
				this.IsLoaded = false;
			
				//--------------------- START OVERRIDE AREA ----------------------------
				//---------------------  END OVERRIDE AREA  ----------------------------
	
				//When a list object contains a(n) NEW object, the non-server cache uses a NEGATIVE number; however the NEW object sets its OID to ZERO when it is created.  It does
				//not know at that point it is part of a object list.  The Data Access Layer is smart enough to re-associate the NEW object with the list because the client
				//stores the temporary number in its cache.  When the Data Access Layer responds with the created data, OIDs are replaced with POSITIVE numbers.  The following
				//code uses this knowledge to map the new POSITIVE numbers provided by the Data Access Layer to the client cache so they are synchronized.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// For example, a map entry MapOids[-3] = 42 turns OID -3 into 42; a negative
					// OID with no map entry is kept as it is.
					data.OID_Long = (long)(SessionInstance.MapOids[data.OID_Long]);
				}
			
				// SetOid runs before the cache calls below, which key this object by OID_Long.
				this.SetOid(data.OID_Long);
	
				base.LoadData(data);
	
				// The object is registered in the newly-created non-server cache on every load,
				// before the field values are copied.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
				_fieldStart = data.Start; //base type: string
				_fieldStop = data.Stop; //base type: string
				_fieldOffset = data.Offset; //base type: int
				_fieldLength = data.Length; //base type: int
			
				if (IsResourceObject)
				{
					// Resource objects also go into the static non-server cache, the same cache
					// OnDeserialization fills.
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}
	
				UpdateObjectType(ObjectType.FiducialBarcodeFilter);
	
				// OnLoadDataComplete runs while the lock is still held and IsLoaded is still
				// false.
				this.OnLoadDataComplete(data);
	
				this.IsLoaded = true;
			}
		}

		/// <summary>
		/// Force the object to reload itself from the server to get updated info in case of out-of-sync errors.
		/// </summary>
		public override void Reload()
		{	
			// Fetches the current data by OID, parent id and server object id and replaces the
			// local state through LoadData, with the same retry and lock handling as the
			// constructors.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter.Reload()");
	
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
	    		{
	        		try
	     			{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter dataObject = GetChannel().Reload_Long(this.OID_Long,ParentId_Long,ServerObjectId);
							this.LoadData(dataObject);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
					}
					catch (SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
					}
					catch (System.Exception exception)
					{
						Logger.DoLog("FiducialBarcodeFilter.Reload(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
	
		}
		
		#endregion Data Initialization
		
		#region Properties
		/// <summary>
		/// Setter order: the service is updated first, then the old value is recorded for rollback,
		/// then the field changes; an exception from the service call leaves both the field and the
		/// rollback record untouched.
		/// </summary>
		[RangeValue(200)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("Start sequence")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.String Start
		{
			get { return _fieldStart; }
			set
			{
				// Equal values return at once with no service call and no rollback entry; setting
				// "AB" when Start is already "AB" does nothing.
				if (_fieldStart.Equals(value))
				{
					//unchanged, don't raise event
					return;
				}
	
				// The scope groups the server update with the rollback entry; Commit is reached
				// only when the loop ends without a rethrow.
				using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
		    			{
		        			try
		     				{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									//proxy notifies the server
									GetChannel().set_Start_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
		
									// The old value is given to RollbackManager together with this
									// object and the property id, which is what IUndo.Undo later
									// receives to restore it.
									RollbackManager.Set(_fieldStart, PropertyId.FiducialBarcodeFilter_Start, this);
									_fieldStart = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
							}
							catch (System.Exception exception)
							{
								Logger.DoLog("FiducialBarcodeFilter:string Start: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Stop uses the same sequence as Start: service update, rollback entry, then the field.
		/// </summary>
		[RangeValue(200)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("Stop sequence")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.String Stop
		{
			get { return _fieldStop; }
			set
			{
				// string.Equals(string) is ordinal and case-sensitive, so assigning "ab" over "AB"
				// counts as a change and reaches the service.
				if (_fieldStop.Equals(value))
				{
					//unchanged, don't raise event
					return;
				}
	
				using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
		    			{
		        			try
		     				{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									//proxy notifies the server
									GetChannel().set_Stop_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
		
									RollbackManager.Set(_fieldStop, PropertyId.FiducialBarcodeFilter_Stop, this);
									_fieldStop = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
							}
							catch (System.Exception exception)
							{
								Logger.DoLog("FiducialBarcodeFilter:string Stop: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Integer counterpart of the same setter pattern; the RangeValue attribute only annotates
		/// the property, and this setter makes no range check of its own.
		/// </summary>
		[RangeValue(0, 200)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Offset")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Int32 Offset
		{
			get { return _fieldOffset; }
			set
			{
				// Example: with Offset 5, assigning 5 returns here; assigning 6 calls
				// set_Offset_Long, records 5 for rollback and then stores 6.
				if (_fieldOffset.Equals(value))
				{
					//unchanged, don't raise event
					return;
				}
	
				using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
		    			{
		        			try
		     				{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									//proxy notifies the server
									GetChannel().set_Offset_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
		
									RollbackManager.Set(_fieldOffset, PropertyId.FiducialBarcodeFilter_Offset, this);
									_fieldOffset = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
							}
							catch (System.Exception exception)
							{
								Logger.DoLog("FiducialBarcodeFilter:int Offset: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Length repeats the Offset pattern for the second integer value.
		/// </summary>
		[RangeValue(0, 200)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Length")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Int32 Length
		{
			get { return _fieldLength; }
			set
			{
				if (_fieldLength.Equals(value))
				{
					//unchanged, don't raise event
					return;
				}
	
				using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
		    			{
		        			try
		     				{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									//proxy notifies the server
									GetChannel().set_Length_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
		
									// As with the other setters, the rollback entry is written
									// only after the service accepted the new value.
									RollbackManager.Set(_fieldLength, PropertyId.FiducialBarcodeFilter_Length, this);
									_fieldLength = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
							}
							catch (System.Exception exception)
							{
								Logger.DoLog("FiducialBarcodeFilter:int Length: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion Properties
	
		#region Methods
		
		/// <summary>
		/// Reports a changed association to the service, sending _aid as an integer, with the same
		/// retry and lock handling as the other remote calls.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{	
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter.OnUpdatedAssociation()");
	
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
	    		{
	        		try
	     			{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							GetChannel().AssociationChanged_Int_Long(this.ServerObjectId,this.ParentId_Long,this.ServerObjectId,(int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
					}
					catch (SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
					}
					catch (System.Exception exception)
					{
						Logger.DoLog("FiducialBarcodeFilter.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}
		
		/// <summary>
		/// The channel is looked up on every call by interface name and session rather than kept in
		/// a field, so each retry pass asks SessionManager again.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialBarcodeFilter GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialBarcodeFilter>("IFiducialBarcodeFilter",this.SessionInstance);
		}

		/// <summary>
		/// Exposes the service channel itself to code that works through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return this.GetChannel();
		}
		#endregion Methods
		
		#region Process Notifications
		
		/// <summary>
		/// Handling of create notifications is left entirely to OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
			
			//----------- START DEFAULT OVERRIDE AREA ----------
			
			OnCustomProcessCreateNotification(notificationCreate);
	
			//------------- END DEFAULT OVERRIDE AREA ----------
		
		}
		
		
		
		
		/// <summary>
		/// Deletion of sub-objects is decided by the custom hook, and its boolean result is
		/// returned as is.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			//----------- START DEFAULT OVERRIDE AREA ----------
				
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
				
			//------------- END DEFAULT OVERRIDE AREA ----------
		}
		
		
		
		/// <summary>
		/// Packets are applied in order; each PropertyId_Int is cast to PropertyId and matched
		/// against the four properties of this class, and any other id goes to the custom update
		/// hook.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{	
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				// The packet's version travels with the new value into SetVersionAndUpdate, which
				// writes the field through its ref argument.
				int propertyVersionNo = notificationUpdatePacket.Version;
				Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(notificationUpdatePacket.PropertyId_Int);
				switch (propertyId)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeFilter_Start:
						SetVersionAndUpdate(PropertyId.FiducialBarcodeFilter_Start, propertyVersionNo, ref _fieldStart, (string)notificationUpdatePacket.NewValue); //base type:String
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeFilter_Stop:
						SetVersionAndUpdate(PropertyId.FiducialBarcodeFilter_Stop, propertyVersionNo, ref _fieldStop, (string)notificationUpdatePacket.NewValue); //base type:String
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeFilter_Offset:
						// (int) on an object is an unboxing cast, so NewValue must be a boxed
						// Int32; any other boxed numeric type throws InvalidCastException.
						SetVersionAndUpdate(PropertyId.FiducialBarcodeFilter_Offset, propertyVersionNo, ref _fieldOffset, (int)notificationUpdatePacket.NewValue); //base type:Int32
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeFilter_Length:
						SetVersionAndUpdate(PropertyId.FiducialBarcodeFilter_Length, propertyVersionNo, ref _fieldLength, (int)notificationUpdatePacket.NewValue); //base type:Int32
						break;
					default:
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				}//switch
			}//foreacch
		}
		
		#endregion Process Notifications
		#region Object Finding		
		
		/// <summary>
		/// The int overloads widen the id to long, which never loses value, and forward to the long
		/// version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Wraps InternalFindObject with logging; the result is logged in the finally block, so
		/// when an exception occurs objectFound is still null and "did not find" is logged before
		/// the rethrow.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject objectFound = null;
			
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter[{1}]:FindObject({0})",nOid,OID_Long);
				
	        try
	    	{
				objectFound = InternalFindObject(nOid);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("FiducialBarcodeFilter.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
	        finally
		    {		
				if (objectFound != null)
				{
					Logger.DoLog("FiducialBarcodeFilter[{2}].FindObject({0}) found object type: {1}",nOid,objectFound.GetType().Name,OID_Long);
				}
				else
				{
					Logger.DoLog("FiducialBarcodeFilter[{1}].FindObject({0}) did not find Object",nOid,OID_Long);
				}
			}
			return objectFound;
		}//FindObject
	
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Same logging wrapper around the deep search.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject objectFound = null;
			
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter[{1}]:FindObjectDeep({0})",nOid,OID_Long);
				
	        try
	    	{
				objectFound = InternalFindObjectDeep(nOid);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("FiducialBarcodeFilter.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
	        finally
		    {		
				if (objectFound != null)
				{
					Logger.DoLog("FiducialBarcodeFilter[{2}].FindObjectDeep({0}) found object type: {1}",nOid,objectFound.GetType().Name,OID_Long);
				}
				else
				{
					Logger.DoLog("FiducialBarcodeFilter[{1}].FindObjectDeep({0}) did not find Object",nOid,OID_Long);
				}
			}
			return objectFound;
		}//FindObject
	
		/// <summary>
		/// The null check runs before logging; the final log reports dictServerObjects.Count, which
		/// also counts entries the caller placed in the dictionary before this call.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded,
													int nHierarchyLevel,
													Dictionary<ServerObjectBase,int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
	
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long);
			
	        try
	    	{
				InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("FiducialBarcodeFilter.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
	        finally
		    {
				Logger.DoLog("FiducialBarcodeFilter[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long,dictServerObjects.Count);
			}
		}
	
		/// <summary>
		/// A null list is rejected; otherwise this object and whatever the hook adds are appended
		/// to the caller's list.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{		
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			
	        try
	    	{
				InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("FiducialBarcodeFilter.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Same logging wrapper around InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject objectFound = null;
	
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter[{1}]:FindServerObject({0})",nServerObjectId,OID_Long);
			
	        try
	    	{
				objectFound = InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("FiducialBarcodeFilter.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
	        finally
		    {
				if (objectFound != null)
				{
					Logger.DoLog("FiducialBarcodeFilter[{2}].FindServerObject({0}) found object type: {1}",nServerObjectId,objectFound.GetType().Name,OID_Long);
				}
				else
				{
					Logger.DoLog("FiducialBarcodeFilter[{1}].FindServerObject({0}) did not find Object",nServerObjectId,OID_Long);
				}
			}
			return objectFound;
			
		}//FindServerObject
	
		#endregion Object Finding
	
		#region IsReferencedInHierarchy
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Logging wrapper; if the inner check throws, false is logged in the finally block before
		/// the exception is rethrown.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bIsReferencedInHierarchy = false;
			
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FiducialBarcodeFilter[{1}]:IsReferencedInHierarchy({0})",nOid,OID_Long);
			
	        try
	    	{
				bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("FiducialBarcodeFilter.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
	        finally
		    {
				Logger.DoLog("FiducialBarcodeFilter[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid,bIsReferencedInHierarchy,OID_Long);
			}
			return bIsReferencedInHierarchy;
			
		}//IsReferencedInHierarchy
	
		/// <summary>
		/// Only the first UndoProperty of the operation is read; for the four known ids the field
		/// is set straight to the stored value without any service call. Example: Offset is 7, the
		/// stored value is 3, and after Undo the field is 3.
		/// </summary>
		void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;
	
			switch(propertyId)
			{	
				case PropertyId.FiducialBarcodeFilter_Start:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldStart + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					string _fieldStartValue = this._fieldStart;
					this._fieldStart = (string)value;
					value = _fieldStartValue;
					break;
				case PropertyId.FiducialBarcodeFilter_Stop:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldStop + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					string _fieldStopValue = this._fieldStop;
					this._fieldStop = (string)value;
					value = _fieldStopValue;
					break;
				case PropertyId.FiducialBarcodeFilter_Offset:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffset.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					int _fieldOffsetValue = this._fieldOffset;
					// (int)value unboxes, so the stored value for Offset must be a boxed Int32.
					this._fieldOffset = (int)value;
					value = _fieldOffsetValue;
					break;
				case PropertyId.FiducialBarcodeFilter_Length:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldLength.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					int _fieldLengthValue = this._fieldLength;
					this._fieldLength = (int)value;
					value = _fieldLengthValue;
					break;
			
				default:
	    			// Ids not belonging to this class are passed to OnCustomUndo.
	    			value = OnCustomUndo(propertyId,value);
	    			break;
			}
		} //Undo
	 
	 
	
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Matches this object by its own OID; any other id is handed to OnInternalFindObject.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
	        try
	    	{
				if (OID_Long == nOid)
				{
					return this;
				}
								
				//--------------------- START OVERRIDE AREA ----------------------------
	
				return OnInternalFindObject(nOid);
	
				//---------------------  END OVERRIDE AREA  ----------------------------
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("FiducialBarcodeFilter.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}//InternalFindObject
	 
	 
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same self-check as InternalFindObject before the deep-search hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
	        try
	    	{
				if (OID_Long == nOid)
				{
					return this;
				}
								
				//--------------------- START OVERRIDE AREA ----------------------------
	
				return OnInternalFindObjectDeep(nOid);
	
				//---------------------  END OVERRIDE AREA  ----------------------------
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("FiducialBarcodeFilter.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}//InternalFindObjectDeep
	 
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Unlike the other searches, this makes no comparison with this object's own id and goes
		/// straight to the hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
	        try
	    	{
				//--------------------- START OVERRIDE AREA ----------------------------
	
				return OnInternalFindServerObject(nServerObjectId);
	
				//---------------------  END OVERRIDE AREA  ----------------------------
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("FiducialBarcodeFilter.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}//FindServerObject
	
	 
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
		{
	        try
	    	{
				// nHierarchyLevel is a value parameter, so the increment only affects what the
				// hook receives: called with 2, the hook gets 3 and the caller's variable stays 2.
				nHierarchyLevel++;
				//--------------------- START OVERRIDE AREA ----------------------------
				//---------------------  END OVERRIDE AREA  ----------------------------
	
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("FiducialBarcodeFilter.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}//InternalGetChildServerObjects
	 
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
	        try
	    	{
				// This object is added before the hook runs, so it comes before anything the hook
				// appends; no duplicate check is made.
				childObjects.Add(this);
	
				//--------------------- START OVERRIDE AREA ----------------------------
	
				OnInternalGetChildSubObjects(childObjects);
	
				//---------------------  END OVERRIDE AREA  ----------------------------
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("FiducialBarcodeFilter.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}//InternalGetChildSubObjects
		  
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
	        try
	    	{
				// A match on this object's own OID counts as referenced; otherwise the hook
				// decides.
				if (OID_Long == nOid)
				{
					return true;
				}
								
				//--------------------- START OVERRIDE AREA ----------------------------
	
				return OnInternalIsReferencedInHierarchy(nOid);
	
				//---------------------  END OVERRIDE AREA  ----------------------------
			}
			catch (System.Exception exception)
			{
				Logger.DoLog("FiducialBarcodeFilter.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}//InternalIsReferencedInHierarchy		
		#endregion IsReferencedInHierarchy
	}
}
#pragma warning restore 1591
