/*
 * Client-side proxy for a barcode record held by a remote service: each instance mirrors three
 * string values (filter, range end and barcode string) and forwards creation, reload, property
 * writes and the filter and name operations to an IBarcode channel obtained from the session.
 * Every remote call runs under LockObject inside the same retry loop, which checks service
 * liveness first, passes communication and socket failures to ReliableChannelHelper and logs and
 * rethrows anything else. Property writes go to the server first, then record the old value with
 * RollbackManager, then update the local field, all inside a TransactionScope committed
 * afterwards. Server notifications, undo and deserialization change the same fields directly
 * without a remote call, and the find and hierarchy methods check this object's own OID before
 * delegating to base-class hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
        /// <summary>
        /// Serializable so the proxy can be persisted and rebuilt; after binary deserialization,
        /// IDeserializationCallback.OnDeserialization attaches it to a session again.
        /// </summary>
        [Serializable]
	public sealed class Barcode : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{	
		
		
		
		#region Fields
		
		/// <summary>
		/// Local copies of the server values. They start as empty strings so the setters' Equals
		/// comparison has a non-null receiver before the first load. LoadData, update notifications
		/// and Undo overwrite them without going through the setters.
		/// </summary>
		private string _fieldBarcodeString = "";
		private string _fieldFilter = "";
		private string _fieldBarcodeRangeEnd = "";		
		#endregion	
		
		#region Constructors
		/// <summary>
		/// Uses the base class's parameterless constructor, so SessionInstance is whatever that
		/// constructor provides; the Obsolete message limits this form to a single adapter
		/// connection.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Barcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Barcode(string strFilter, string strBarcodeRangeEnd, string strBarcodeString)
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode(strFilter,strBarcodeRangeEnd,strBarcodeString)");
			}

			// The scope wraps the whole retry loop and is committed only after the loop ends. An
			// exception rethrown from the general catch leaves the using block without reaching
			// Commit.
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// retry counts attempts and is passed by reference to ReliableChannelHelper, which
				// may change it. The loop ends through break after a successful call, or when
				// retry reaches SessionInstance.MaxNumberOfRetryAttempts.
				int retry = 0;
				
				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the service is marked down and the session is not initializing,
							// no call is attempted. ForceCheckAlive is given the counter, and
							// continue goes back to the loop condition, so the retry limit is
							// checked again.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{                            
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}
							
							// Null arguments are skipped, so the data object keeps whatever
							// default its own type gives those fields. An empty string, by
							// contrast, is sent as it is.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode();														
                                                        if (strFilter!=null)
							{
								data.Filter = strFilter;
							}
                                                        if (strBarcodeRangeEnd!=null)
							{
								data.BarcodeRangeEnd = strBarcodeRangeEnd;
							}
                                                        if (strBarcodeString!=null)
							{
								data.BarcodeString = strBarcodeString;
							}
							// The server creates the record from the initial data and returns it;
							// LoadData then copies the returned values, including the OID, into
							// this proxy.
							LoadData(GetChannel().CreateWithInitialData(data));
							
							// A successful round trip marks the service alive again, so later
							// calls skip the liveness check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(CommunicationException commException)
						{
							// Communication and socket failures are not rethrown here. The helper
							// receives the counter and the session, and the loop tries again while
							// the count stays below the limit.
							ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
						}
						catch(SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception is logged and rethrown at once. This ends the
							// loop without a retry and skips ts.Commit.
							Logger.DoLog("Barcode(string strFilter,string strBarcodeRangeEnd,string strBarcodeString): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				ts.Commit();
			}
		}
		
		/// <summary>
		/// Same creation sequence as the obsolete overload, but base(session) binds the proxy to
		/// the given session. SessionInstance, the channel and the caches all come from that
		/// session.
		/// </summary>
		public Barcode(string strFilter, string strBarcodeRangeEnd, string strBarcodeString, ProxyArch.Session session) : base(session)
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode(strFilter,strBarcodeRangeEnd,strBarcodeString)");
			}

			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				int retry = 0;
				
				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{                            
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
								continue;
							}
							
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode();														
                                                        if (strFilter!=null)
							{
								data.Filter = strFilter;
							}
                                                        if (strBarcodeRangeEnd!=null)
							{
								data.BarcodeRangeEnd = strBarcodeRangeEnd;
							}
                                                        if (strBarcodeString!=null)
							{
								data.BarcodeString = strBarcodeString;
							}
							LoadData(GetChannel().CreateWithInitialData(data));
							
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(CommunicationException commException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
						}
						catch(SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Barcode(string strFilter,string strBarcodeRangeEnd,string strBarcodeString, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				ts.Commit();
			}
		}
		#endregion

		#region Business Rules methods
		/// <summary>
		/// Each business-rule hook ignores its arguments and calls BusinessRuleReload after a
		/// successful server-side operation. The local fields are therefore refreshed from the
		/// server rather than patched here.
		/// </summary>
		private void OnSetFilterAtBusinessRuleCheck(int index, string newChar)
		{
			this.BusinessRuleReload();
		}
		private void OnSetFilterValidAtBusinessRuleCheck(int index)
		{
			this.BusinessRuleReload();
		}
		private void OnSetFilterInvalidAtBusinessRuleCheck(int index)
		{
			this.BusinessRuleReload();
		}
		private void OnSetValidNameBusinessRuleCheck(string barcodeString)
		{
			this.BusinessRuleReload();
		}
			private void OnBusinessRuleCheckSetBarcodeString()
	{
		this.BusinessRuleReload();
	}
		#endregion

		#region Constructors
		/// <summary>
		/// Runs after binary deserialization. The proxy is first attached to the session reserved
		/// for deserialization, and only then is any cache or parent work done.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			#region Member Assignment
			this.SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, keyed by the long OID;
            // the null check covers the case where no session was set.
            if (this._session != null && this.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
			// Parent links are restored last, once the session is in place.
			this.SetParentsAfterDeserialization();
			#endregion
		}

		/// <summary>
		/// Asks the server for a new record with default values through Create. Unlike the string
		/// overload, this call has no TransactionScope around it.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Barcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Barcode()
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode()");
			}

			int retry = 0;
			
			lock (LockObject)
			{
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{                            
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						
						LoadData(GetChannel().Create());
						
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(CommunicationException commException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
					}
					catch(SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Barcode(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Session-bound form of the parameterless constructor; its debug log text is the same as
		/// the obsolete one's.
		/// </summary>
		public Barcode(ProxyArch.Session session) : base(session)
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode()");
			}

			int retry = 0;
			
			lock (LockObject)
			{
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{                            
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						
						LoadData(GetChannel().Create());
						
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(CommunicationException commException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
					}
					catch(SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Barcode(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Wraps data already fetched from the server as a child of parent, with no remote call. It
		/// passes true as the second SetParent argument, where the other internal constructors pass
		/// false.
		/// </summary>
		internal Barcode(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode data, IObject parent, ProxyArch.Session session) : base(session)
		{
			SetParent(parent, true, true);
			this.LoadData(data);
			// Runs after LoadData, so by this point SetOid has already set the OID from data.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor, but it also stores the association id that
		/// OnUpdatedAssociation later sends to the server.
		/// </summary>
		internal Barcode(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
		{
			SetParent(parent, false, true);
			this.LoadData(data);
			this._aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds a proxy from a create notification. The base constructor receives the
		/// notification, the object type is set explicitly, and any update packets bundled with it
		/// are applied through ProcessUpdateNotification before IsLoaded is set. Field values
		/// therefore come from the packets rather than from LoadData.
		/// </summary>
		internal Barcode(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.Barcode);
			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a proxy for an association with no remote call. IsLoaded is set even though no
		/// data was loaded, so the fields keep their empty-string defaults until a notification or
		/// Reload fills them.
		/// </summary>
		internal Barcode(IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Barcode);
			this._aid = aid;
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Type-checked entry point from the base class: data of any other type is ignored
		/// silently, with no exception.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode loadData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode;
			if (loadData != null)
			{
				this.LoadData(loadData);
			}
		}
                
		/// <summary>
		/// Copies server data into this proxy under LockObject, so it cannot interleave with a
		/// setter or a retry loop on the same object.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode data)
		{
			lock(LockObject)
			{
				// A resource object that is already loaded is never overwritten, so Reload and
				// repeated loads leave its values as they are.
				if (this.IsLoaded && this.IsResourceObject)
				{
					return;
				}

                                Logger.DoLog("Loading Barcode with OID: {0}", data.OID_Long);
				// IsLoaded stays false while the fields are being replaced and becomes true only
				// at the end; an exception in between leaves it false.
				this.IsLoaded = false;

				// A negative OID found in the session's MapOids is swapped for the mapped value
				// before SetOid. For example, data with OID -5 and MapOids[-5] = 1234 ends up with
				// OID 1234, and the data object itself is changed as well.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);
				base.LoadData(data);

				// The proxy is registered in the newly-created cache under its final OID, before
				// the fields are copied.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                                this._fieldFilter = data.Filter;
                                this._fieldBarcodeRangeEnd = data.BarcodeRangeEnd;
                                this._fieldBarcodeString = data.BarcodeString;
				// Resource objects are also put in the static cache, the same cache that
				// OnDeserialization fills.
				if (this.IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}
				this.UpdateObjectType(ObjectType.Barcode);
				// OnLoadDataComplete runs after all fields and the object type are set, so it sees
				// the complete state.
				this.OnLoadDataComplete(data);
				this.IsLoaded = true;
			}
		}		
		#endregion


		#region Methods		
		/// <summary>
		/// Fetches the current server copy and passes it through LoadData. For a resource object
		/// that is already loaded, LoadData returns early and the fetched values are dropped.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode.Reload()");
			}

			int retry = 0;
			
			lock (LockObject)
			{
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{                            
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						
						// OID_Long, ParentId_Long and ServerObjectId together identify the record;
						// the setters and operations below pass the same three ids.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(data);
						
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(CommunicationException commException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
					}
					catch(SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Barcode.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}		
		#endregion
		
		#region Properties
		
		[RangeValue(40)]
        [DefaultValue("")]
        [Documentation("A filter is a pattern through which data is passed.  Use the Filter property to use portions of existing barcodes.  The filter may only contain any combination of 1' and 0's that is equal to the length of the BarcodeString property.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string Filter
		{
			get
			{  
				return this._fieldFilter;
			}
			// Setter sequence: equal values return early, with no transaction and no server call.
			// Otherwise the server is called first, and only after that call succeeds is the old
			// value handed to RollbackManager and the field changed.
			set
			{                
				if (this._fieldFilter.Equals(value))
				{
					return;
				}
                                
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int retry = 0;

					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{                            
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);                            
									continue;
								}
                                
                                                                // If this call throws, neither the rollback record
                                                                // nor the field has changed, so a retried attempt
                                                                // starts from the same local state.
                                                                GetChannel().set_Filter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								
								// The old value is recorded before the field is overwritten, so
								// IUndo.Undo can later restore it under PropertyId.Barcode_Filter.
								RollbackManager.Set(this._fieldFilter, PropertyId.Barcode_Filter, this);
                                this._fieldFilter	= value;                            
								
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (CommunicationException commException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Barcode:string Filter: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
        }
                
        [RangeValue(40)]
        [DefaultValue("")]
        [Documentation("User can assign a barcode range to a Board.  Thus, all individual boards which have a barcode from this range are manufactured according to the specifications for the board to which this range is assigned")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string BarcodeRangeEnd
		{
			get
			{  
				return this._fieldBarcodeRangeEnd;
			}
			// Same order as the Filter setter: server write, rollback record of the old value
			// under PropertyId.Barcode_BarcodeRangeEnd, then the field, inside one committed
			// TransactionScope.
			set
			{                
				if (this._fieldBarcodeRangeEnd.Equals(value))
				{
					return;
				}
                                
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int retry = 0;

					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{                            
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);                            
									continue;
								}
                                
                                                                GetChannel().set_BarcodeRangeEnd_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								
								RollbackManager.Set(this._fieldBarcodeRangeEnd, PropertyId.Barcode_BarcodeRangeEnd, this);
                                this._fieldBarcodeRangeEnd	= value;                            
								
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (CommunicationException commException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Barcode:string BarcodeRangeEnd: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
        }
                
		[Model(true)]
		public string BarcodeString
		{
			get
			{  
				return this._fieldBarcodeString;
			}
			// Same write sequence as the other two setters, followed by a business-rule reload
			// once the transaction has been committed.
			set
			{                
				if (this._fieldBarcodeString.Equals(value))
				{
					return;
				}
                                
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int retry = 0;

					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{                            
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);                            
									continue;
								}
                                
                                                                GetChannel().set_BarcodeString_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								
								// The old barcode string is recorded under
								// PropertyId.Barcode_BarcodeString, the id that IUndo.Undo
								// switches on to restore it.
								RollbackManager.Set(this._fieldBarcodeString, PropertyId.Barcode_BarcodeString, this);
                                this._fieldBarcodeString	= value;                            
								
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (CommunicationException commException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Barcode:string BarcodeString: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					// After Commit the scope closes and OnBusinessRuleCheckSetBarcodeString
					// reloads the object from the server. An unchanged value returned earlier, so
					// in that case no reload happens.
					ts.Commit();
				}OnBusinessRuleCheckSetBarcodeString();
			}
        }
        
		#endregion

		#region Miscellaneous Methods
				
			/// <summary>
			/// Sends barcodeString to the server's SetValidName operation and then reloads through
			/// the business-rule hook; no field is set here, so new values arrive only through that
			/// reload. The inner loop has no general catch, so other exceptions reach the outer
			/// catch, which logs and rethrows them and skips both Commit and the reload.
			/// </summary>
			public void SetValidName(string barcodeString)
			{
				try
				{
					string _barcodeString = barcodeString;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int retry = 0;

						lock (LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{                            
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
										continue;
									}

                                                                        GetChannel().SetValidName_Long(OID_Long, ParentId_Long, ServerObjectId, _barcodeString);	
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException commException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
								}
								catch (SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
								}
							}
						}
						
						ts.Commit();
					}
				
					this.OnSetValidNameBusinessRuleCheck(barcodeString);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Barcode.SetValidName(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			
			/// <summary>
			/// Read-only query for one index: it opens no TransactionScope, records nothing for
			/// rollback and triggers no reload.
			/// </summary>
			public void GetIfCharUsed(int index, out string pChar)
			{
				try
				{
					int _index = index;
					string _pChar = string.Empty;
					// pChar is assigned before the loop to satisfy the out rule and takes the
					// server value only after the loop. If the loop ends without a successful
					// call, the caller gets an empty string.
					pChar = string.Empty;

					int retry = 0;

					lock (LockObject)
					{
						while (retry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{                            
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									continue;
								}

                                                                GetChannel().GetIfCharUsed_Long(OID_Long, ParentId_Long, ServerObjectId, _index, out _pChar);	
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException commException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
							}
						}
					}
                    
                    pChar = _pChar;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Barcode.GetIfCharUsed(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			
			/// <summary>
			/// Changes one position of the filter on the server and then reloads. index and newChar
			/// are passed through unchanged, so any range check is left to the server.
			/// </summary>
			public void SetFilterAt(int index, string newChar)
			{
				try
				{
					int _index = index;
					string _newChar = newChar;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int retry = 0;

						lock (LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{                            
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
										continue;
									}

                                                                        GetChannel().SetFilterAt_Long(OID_Long, ParentId_Long, ServerObjectId, _index, _newChar);	
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException commException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
								}
								catch (SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
								}
							}
						}
						
						ts.Commit();
					}
				
					this.OnSetFilterAtBusinessRuleCheck(index, newChar);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Barcode.SetFilterAt(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			
			/// <summary>
			/// Same pattern as SetFilterAt, for marking the position at index valid; the local
			/// Filter field is updated only by the reload that follows.
			/// </summary>
			public void SetFilterValidAt(int index)
			{
				try
				{
					int _index = index;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int retry = 0;

						lock (LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{                            
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
										continue;
									}

                                                                        GetChannel().SetFilterValidAt_Long(OID_Long, ParentId_Long, ServerObjectId, _index);	
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException commException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
								}
								catch (SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
								}
							}
						}
						
						ts.Commit();
					}
				
					this.OnSetFilterValidAtBusinessRuleCheck(index);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Barcode.SetFilterValidAt(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			
			/// <summary>
			/// Counterpart to SetFilterValidAt for marking the position invalid, with the same
			/// order: server call, commit, then reload.
			/// </summary>
			public void SetFilterInvalidAt(int index)
			{
				try
				{
					int _index = index;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int retry = 0;

						lock (LockObject)
						{
							while (retry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{                            
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
										continue;
									}

                                                                        GetChannel().SetFilterInvalidAt_Long(OID_Long, ParentId_Long, ServerObjectId, _index);	
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException commException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
								}
								catch (SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
								}
							}
						}
						
						ts.Commit();
					}
				
					this.OnSetFilterInvalidAtBusinessRuleCheck(index);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Barcode.SetFilterInvalidAt(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}			
		#endregion

		#region Helper methods
		/// <summary>
		/// Tells the server that this object's association changed, sending the stored association
		/// id cast to int; no TransactionScope or rollback record is involved.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode.OnUpdatedAssociation()");
			}

			int retry = 0;
			
			lock (LockObject)
			{
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{                            
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)this._aid);
					
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(CommunicationException commException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, commException, SessionInstance);
					}
					catch(SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Barcode.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;						
					}
				}
			}
		}

		/// <summary>
		/// Looks the channel up by interface name for the current session on every call, so each
		/// retry attempt asks the session manager again instead of holding on to a channel from a
		/// failed attempt.
		/// </summary>
		private IBarcode GetChannel()
        {
            return SessionManager.GetChannel<IBarcode>("IBarcode", SessionInstance);
        }

		/// <summary>
		/// Exposes the same session channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return this.GetChannel();
		}

		/// <summary>
		/// Create notifications are handled entirely by OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;

			this.OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Sub-object delete notifications go straight to the custom hook, and its bool result is
		/// returned unchanged.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Packets are applied in list order. SetVersionAndUpdate receives each packet's version
		/// together with the matching field by reference.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;

				// Packets for the three known properties update the fields directly, bypassing the
				// setters, so there is no server call, rollback record or reload. NewValue is cast
				// to string, so a non-string value throws InvalidCastException. Any other
				// PropertyId goes to OnCustomProcessUpdateNotification.
				switch((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.Barcode_Filter:
						this.SetVersionAndUpdate(PropertyId.Barcode_Filter, version, ref this._fieldFilter, (string)packet.NewValue);
                                            break;
                                        case PropertyId.Barcode_BarcodeRangeEnd:
						this.SetVersionAndUpdate(PropertyId.Barcode_BarcodeRangeEnd, version, ref this._fieldBarcodeRangeEnd, (string)packet.NewValue);
                                            break;
                                        case PropertyId.Barcode_BarcodeString:
						this.SetVersionAndUpdate(PropertyId.Barcode_BarcodeString, version, ref this._fieldBarcodeString, (string)packet.NewValue);
                                            break;                
					default:
							this.OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>
		/// The int overloads widen the id to long and call the long version, so both forms share
		/// one code path.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
            return this.FindObject((long)nOid);
		}
		/// <summary>
		/// Logging wrapper around InternalFindObject. The finally block logs even when the search
		/// throws; obj is then still null, so the not-found message is written before the exception
		/// propagates.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject obj = null;
            
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{				
				obj = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
						Logger.DoLog("Barcode[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("Barcode[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}				
			}

			return obj;
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
            return this.FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same wrapper as FindObject, around InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject obj = null;
            
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{				
				obj = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
						Logger.DoLog("Barcode[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("Barcode[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}				
			}

			return obj;
		}
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// dictServerObjects is checked before anything else because the finally block reads
			// its Count; a null would otherwise turn that log line into a NullReferenceException.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
            
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			
			try
			{				
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("Barcode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		/// <summary>
		/// After the null check, InternalGetChildSubObjects adds this object and its sub-objects to
		/// the caller's list.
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
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}                  
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
            return this.FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Same wrapper pattern as FindObject, around InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject obj = null;
            
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{				
				obj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
						Logger.DoLog("Barcode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("Barcode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}				
			}

			return obj;
		}                               
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
            return this.IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Wrapper around InternalIsReferencedInHierarchy. res stays false if the check throws, and
		/// the finally block logs that value before the exception propagates.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool res = false;
            
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{				
				res = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("Barcode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, res, OID_Long);
			}

			return res;
		}
		/// <summary>
		/// Reverts one property with no server call: only the first entry of the operation is read,
		/// and the matching field is set directly to the recorded value. The log line shows both
		/// the current field value and the recorded one.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
		        switch(propertyId)
			{
				case PropertyId.Barcode_Filter:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() +
						"] Value ] [" + this._fieldFilter  + "] Orig Value = [" + ((value != null)?value.ToString():null) + "].", "Undo");
					string _fieldFilterTemp	= this._fieldFilter;
					this._fieldFilter = (string)value;
					value	= _fieldFilterTemp;
                                    break;
                                case PropertyId.Barcode_BarcodeRangeEnd:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() +
						"] Value ] [" + this._fieldBarcodeRangeEnd  + "] Orig Value = [" + ((value != null)?value.ToString():null) + "].", "Undo");
					string _fieldBarcodeRangeEndTemp	= this._fieldBarcodeRangeEnd;
					this._fieldBarcodeRangeEnd = (string)value;
					value	= _fieldBarcodeRangeEndTemp;
                                    break;
                                case PropertyId.Barcode_BarcodeString:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() +
						"] Value ] [" + this._fieldBarcodeString  + "] Orig Value = [" + ((value != null)?value.ToString():null) + "].", "Undo");
					string _fieldBarcodeStringTemp	= this._fieldBarcodeString;
					this._fieldBarcodeString = (string)value;
					value	= _fieldBarcodeStringTemp;
                                    break;                
                    // Property ids that Barcode does not own go to OnCustomUndo.
                    default:
                                value = this.OnCustomUndo(propertyId, value);
                            break;
		        }
        }
        
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
            return this.InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Matches this object's own OID first and otherwise defers to OnInternalFindObject.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
					if (this.OID_Long == nOid) return this;
				
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
            return this.InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same self-check as InternalFindObject before the deep hook is asked.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
					if (this.OID_Long == nOid) return this;
				
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
            return this.InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Unlike InternalFindObject, there is no own-OID check here; the search goes straight to
		/// OnInternalFindServerObject.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{				
				// The level is raised by one before delegating, so the hook sees the depth of this
				// object's children; a call with level 2, for example, passes 3 on. Only the local
				// copy changes.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}  
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
                // This object is added before its sub-objects, so the list is filled parent first.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}                                   
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
            return this.InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// A match on this object's own OID returns true without asking the hook.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
					if (this.OID_Long == nOid) return true;
				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion		
	}
}
