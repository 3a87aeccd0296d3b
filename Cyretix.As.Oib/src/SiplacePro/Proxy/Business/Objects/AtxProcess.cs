/*
 * Keeps a client-side copy of one process record and forwards each change to it to a remote
 * service channel of type IAtxProcess. The record holds a composite Common sub-object and twelve
 * numeric settings. LoadData fills all of them from a data contract. Each property setter first
 * writes its single value to the service, then hands the old value to RollbackManager, and only
 * then updates the local field. Server create, update and delete notifications change the same
 * fields, and IUndo.Undo swaps a field back to a stored value. Remote calls run under LockObject
 * inside a retry loop that checks SessionInstance.IsServiceAlive and lets ReliableChannelHelper
 * advance a shared attempt counter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using AtxProcessData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AtxProcess;
using AtxCommonData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AtxCommon;
using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using NotificationCreateSubObject = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject;
using NotificationUpdate = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate;
using NotificationUpdatePacket = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket;
using IAtxProcess = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAtxProcess;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// AtxProcess
	[Serializable()]
	public  sealed class AtxProcess : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Composite sub-object, null whenever the last loaded data had no Common. LoadData reuses
		/// the existing instance when OID and object type match. The create notification fills it
		/// only when it is null or has OID 0, and the delete notification clears it.
		/// </summary>
		AtxCommon _fieldCommon;
		/// <summary>
		/// Has no initializer, so it starts at 0, which is the DefaultValue declared on Pressure.
		/// It is declared apart from the other numeric fields but is loaded, updated and undone
		/// like them.
		/// </summary>
		double _fieldPressure;
		
		/// Ensure multi-threading session's access in Silverlight custom deserialization scenario
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Attaches the deserialized object to the session used for deserialization before
			// anything else runs, since the cache registration below goes through _session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			
			// Only resource objects are put back into the static non-server cache, keyed by
			// OID_Long. Without a session this step is skipped, but parents are still set
			// afterwards.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			
			// Set the Parent fields in sub ServerObjectBase typed fields.
			SetParentsAfterDeserialization();
			
		}
		/// <summary>
		/// Initial values match the DefaultValue attributes on the properties: PrintDeposits 1,
		/// FrontSpeed and RearSpeed 10. They hold only until LoadData overwrites every one of them.
		/// </summary>
		int _fieldPrintDeposits = 1;
		int _fieldFrontSpeed = 10;
		int _fieldRearSpeed = 10;
		/// <summary>
		/// The four Advanced speeds start at 100 and the four Advanced pressures at 2, matching
		/// their DefaultValue attributes and lying inside the declared ranges of 2 to 300 and 0 to
		/// 4.
		/// </summary>
		double _fieldAdvancedFwdStartSpeed = 100;
		double _fieldAdvancedFwdEndSpeed = 100;
		double _fieldAdvancedFwdStartPressure = 2;
		double _fieldAdvancedFwdEndPressure = 2;
		double _fieldAdvancedRwdStartSpeed = 100;
		double _fieldAdvancedRwdEndSpeed = 100;
		double _fieldAdvancedRwdStartPressure = 2;
		double _fieldAdvancedRwdEndPressure = 2;
		
		
		/// Constructor. 
		/// Only to be used in non-multisession
		/// scenarios.
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use AtxProcess(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AtxProcess()
		{
			// Asks the service to create a new record and loads the returned data into this
			// object. This form passes no session to the base class, so it uses whatever
			// SessionInstance the base class provides.
			using (new Log4NetRuntimeContextScope("AtxProcess()"))
			{
			// The start message is built only when debug logging is on; the error message below is
			// logged regardless.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AtxProcess()");
			}
            

            // Attempt counter shared with ReliableChannelHelper by reference. The loop body never
            // increments it itself, so only the helper calls can move it toward
            // MaxNumberOfRetryAttempts.
            int numberOfRetryAttempt = 0;
            // Holds LockObject for the whole retry sequence, so a concurrent setter, Reload or
            // LoadData on this instance waits. LoadData takes the same lock again, which the
            // reentrant Monitor lock permits.
            lock (this.LockObject)
            {
            	// If the limit is reached without a successful call, the constructor returns
            	// normally without having loaded any data.
            	while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            	{
            	    try
            	    {                
                      // When the session believes the service is down and is not initializing, no
                      // call is attempted. The helper checks the connection and may change the
                      // counter, and the loop then tries again.
                      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
                      }
                      else
                      {
                        // Create returns the data contract of the new record. LoadData then sets
                        // the OID, registers the object in the session cache and copies every
                        // field.
                        LoadData(GetChannel().Create());
                        // A successful round trip marks the service alive again for every object
                        // that shares this session.
                        SessionInstance.IsServiceAlive = true;
                        return;
                      }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        // Communication and socket failures are treated as retryable: the helper
                        // receives the counter and the session, and the loop continues.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
                    }
                    catch(Exception ex) 
                    {
                      // Any other exception is logged and rethrown unchanged, ending the retry
                      // loop at once.
                      Logger.DoLog("AtxProcess(): Got exception!", Logger.LogLevel.Error, ex);
                      throw;
                    }
            	        
            	}
            }
			}
		}
		
		/// Constructor.
		public AtxProcess(Session session) : base(session)
		{
			// Same create-and-load sequence as the parameterless constructor, but with the session
			// passed explicitly to the base class.
			using (new Log4NetRuntimeContextScope("AtxProcess(ProxyArch.Session session)"))
			{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AtxProcess()");
			}
            

            // The limit is read from the session on every pass, so a change to
            // MaxNumberOfRetryAttempts takes effect in the middle of the loop.
            int numberOfRetryAttempt = 0;
            lock (this.LockObject)
            {
            	while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            	{
            	    try
            	    {                
                      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
                      }
                      else
                      {
                        // Unlike the internal constructors, no parent is set on this path; the
                        // object is identified only by the OID that LoadData assigns.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                      }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
                    }
                    catch(Exception ex) 
                    {
                      // The log text names the session overload, so failures from the two public
                      // constructors can be told apart.
                      Logger.DoLog("AtxProcess(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                      throw;
                    }
            	        
            	}
            }
			}
			
		}
		
		/// <summary>
		/// Builds a proxy from data already received as part of a parent's data, without any
		/// service call. SetParent runs before LoadData, and the object joins the parent's
		/// sub-object cache only after its OID is known.
		/// </summary>
		internal AtxProcess(AtxProcessData data,IObject parent, Session session) : base(session)
		{



			SetParent(parent,true,true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor except that SetParent gets false as its second argument
		/// and the association id is kept in _aid, which OnUpdatedAssociation later sends to the
		/// service.
		/// </summary>
		internal AtxProcess(AtxProcessData data, IObject parent, AssociationId aid, Session session) : base(session)
		{



			SetParent(parent,false,true);
			LoadData(data);
			// _aid is set before AddToServerObjectSubObjectCache runs, so it is already present
			// when the object enters the cache.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates the proxy from a server create notification instead of a data contract. No
		/// LoadData runs, so the numeric fields keep their initial defaults unless the embedded
		/// update notification carries values for them.
		/// </summary>
		internal AtxProcess(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
            SetParent(parent, false, true);
            // The object type is set explicitly because LoadData, which normally sets it, is not
            // called on this path.
            UpdateObjectType(ObjectType.AtxProcess);
			// The update part is optional; without it every field stays at its initializer value,
			// for example FrontSpeed 10 and Pressure 0.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Marked loaded only after the notification values have been applied.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an empty proxy bound to a parent and an association, with no data and no service
		/// call. All numeric fields keep their initializer defaults and Common stays null.
		/// </summary>
		internal AtxProcess(IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.AtxProcess);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Lets base-class code load data typed as ObjectBase. Data of any other concrete type is
		/// ignored without an error and leaves the object unchanged.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data)
		{
			AtxProcessData dataObject = data as AtxProcessData;
			if (dataObject != null)
			{
				LoadData(dataObject);
			}
		}

		/// <summary>
		/// Copies one data contract into this proxy under LockObject. It is the common sink for the
		/// public constructors, Reload and the first two internal constructors, and its step order
		/// keeps the final OID in place before any cache registration.
		/// </summary>
		internal void LoadData(AtxProcessData data)
		{
			lock (LockObject)
			{
				// Because of this early return, Reload on a loaded resource object still fetches
				// data from the service but leaves the fields as they are.
				if (IsLoaded && IsResourceObject) return; // We don't need to change the Resource objects if they are already instantiated.

				Logger.DoLog("Loading AtxProcess with OID: {0}", data.OID_Long);
					
				// Cleared during the copy and set again at the end; if any step below throws, the
				// object stays marked as not loaded.
				IsLoaded = false;
				
				// Negative OIDs are translated through the session's MapOids table. For example,
				// data arriving with OID -7, where MapOids maps -7 to 4021, is rewritten to 4021
				// on the data object itself before SetOid. A negative OID that is missing from the
				// table is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) )
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				
				SetOid(data.OID_Long);
				
				// The base part is loaded after SetOid, so it already sees the final OID.
				base.LoadData(data);
                
				// Registered as newly created under the final OID before the fields are copied.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				
				
				// Every numeric field is replaced unconditionally. Unlike the setters, this path
				// makes no service call and records nothing with RollbackManager.
				_fieldPrintDeposits = data.PrintDeposits;
				_fieldFrontSpeed = data.FrontSpeed;
				_fieldRearSpeed = data.RearSpeed;
				_fieldPressure = data.Pressure;
				_fieldAdvancedFwdStartSpeed = data.AdvancedFwdStartSpeed;
				_fieldAdvancedFwdEndSpeed = data.AdvancedFwdEndSpeed;
				_fieldAdvancedFwdStartPressure = data.AdvancedFwdStartPressure;
				_fieldAdvancedFwdEndPressure = data.AdvancedFwdEndPressure;
				_fieldAdvancedRwdStartSpeed = data.AdvancedRwdStartSpeed;
				_fieldAdvancedRwdEndSpeed = data.AdvancedRwdEndSpeed;
				_fieldAdvancedRwdStartPressure = data.AdvancedRwdStartPressure;
				_fieldAdvancedRwdEndPressure = data.AdvancedRwdEndPressure;
				// Common has three outcomes. No data clears it. Data with the same OID and object
				// type reloads the existing instance in place. Anything else obtains an instance
				// through ObjectInstanceHelper under association AtxProcess_m_spCommon, with this
				// object as parent.
				if (data.Common != null)
				{
					// The existing instance's type enum is compared with the integer type carried
					// in the data, so a match on OID alone is not enough for reuse.
					if (_fieldCommon != null && _fieldCommon.OID_Long == data.Common.OID_Long && _fieldCommon.ObjectType == (ObjectType)data.Common.ObjectType_Int)
					{
						_fieldCommon.LoadData(data.Common);
					}
					else
						_fieldCommon = ObjectInstanceHelper.GetOrCreateNonserver<AtxCommonData, AtxCommon>(
							this.SessionInstance, data.Common, this, AssociationId.AtxProcess_m_spCommon, false);
				}
				else
					_fieldCommon = null;
				// Resource objects are also put into the static cache; this and the early return
				// above are the only points where IsResourceObject changes the load.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				// The type is fixed before OnLoadDataComplete runs and before the object is marked
				// loaded.
				UpdateObjectType(ObjectType.AtxProcess);

				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}
		
		/// Invokes the 'Reload' operation.
		public override void Reload()
		{
			// Fetches the current data for this record from the service by its OID, parent id and
			// server object id, and loads it under the same lock and retry rules as construction.
			using (new Log4NetRuntimeContextScope("Reload"))
			{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AtxProcess.Reload()");
			}
            

            int numberOfRetryAttempt = 0;
            lock (this.LockObject)
            {
            	while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            	{
            	    try
            	    {                
                      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
                      }
                      else
                      {
                        // The service result goes through LoadData, so a negative OID in it is
                        // mapped again and Common is reused or replaced by the rules described
                        // there.
                        AtxProcessData retData = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
                        LoadData(retData);
                        SessionInstance.IsServiceAlive = true;
                        return;
                      }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
                    }
                    catch(Exception ex) 
                    {
                      Logger.DoLog("AtxProcess.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                      throw;
                    }
            	        
            	}
            }
			}
			
		}
		
		/// Get and set methods for every database column
		
		/// Common
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		public  AtxCommon Common { get { return _fieldCommon; } }
		
		/// PrintDeposits
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(1,50)]
		[DefaultValue((int)1)]
		public  int PrintDeposits
		{
			// Returns the cached value; reading never contacts the service.
			get { return _fieldPrintDeposits; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_int PrintDeposits"))
				{
				// A value equal to the current one returns at once, with no transaction, service
				// call or rollback entry. The RangeValue of 1 to 50 is not checked here; a value
				// of 0 or 60, for example, is passed to the service as given.
				if (_fieldPrintDeposits.Equals(value)) return;
				// The transaction scope wraps the whole attempt. Commit is reached only when the
				// loop ends without an exception; an exception leaves the scope disposed without
				// Commit.
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
				int numberOfRetryAttempt = 0;
				// The lock keeps the service write, the rollback record and the field update of
				// one setter from interleaving with another call on this instance.
				lock (this.LockObject)
				{
					while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
						// While the session reports the service down and is not initializing, no
						// write is tried; the helper checks the connection and the loop repeats.
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
						}
						else
								{
						// The remote write comes first. If it throws, neither the rollback record
						// nor the local field has been touched.
						GetChannel().set_PrintDeposits_Long(OID_Long,ParentId_Long,ServerObjectId,value);
						// The old value is handed to RollbackManager before the field is
						// overwritten, because this line reads the field. IUndo.Undo below handles
						// the same PropertyId.
						RollbackManager.Set(_fieldPrintDeposits, PropertyId.AtxProcess_PrintDeposits, this);
						_fieldPrintDeposits = value;
						SessionInstance.IsServiceAlive = true;
						// Uses break rather than return, so control still reaches tx.Commit.
						break;
						}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
						// A retryable failure leaves the field unchanged, and the next pass
						// repeats the whole write.
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
						}
						catch(Exception ex) 
						{
						Logger.DoLog("AtxProcess:int PrintDeposits: Got exception!", Logger.LogLevel.Error, ex);
						throw;
						}
					}
				}
				// The loop also ends here when the attempt limit is reached; in that case the
				// field still holds its old value.
				tx.Commit();
				}
				}
			}
		}
		/// FrontSpeed
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(2,300)]
		[DefaultValue((int)10)]
		public  int FrontSpeed
		{
			get { return _fieldFrontSpeed; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_int FrontSpeed"))
				{
				// Follows the same pattern as PrintDeposits: equal values return early, and the
				// declared range of 2 to 300 is left to the service.
				if (_fieldFrontSpeed.Equals(value)) return;
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
				int numberOfRetryAttempt = 0;
				lock (this.LockObject)
				{
					while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
						}
						else
								{
						// Service write first, then the rollback record of the old value, then the
						// local field. Any other order would either lose the old value or leave a
						// changed field after a failed call.
						GetChannel().set_FrontSpeed_Long(OID_Long,ParentId_Long,ServerObjectId,value);
						RollbackManager.Set(_fieldFrontSpeed, PropertyId.AtxProcess_FrontSpeed, this);
						_fieldFrontSpeed = value;
						SessionInstance.IsServiceAlive = true;
						// Leaves the loop without returning, so the transaction is committed.
						break;
						}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
						}
						catch(Exception ex) 
						{
						Logger.DoLog("AtxProcess:int FrontSpeed: Got exception!", Logger.LogLevel.Error, ex);
						throw;
						}
					}
				}
				tx.Commit();
				}
				}
			}
		}
		/// RearSpeed
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(2,300)]
		[DefaultValue((int)10)]
		public  int RearSpeed
		{
			get { return _fieldRearSpeed; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_int RearSpeed"))
				{
				// An unchanged RearSpeed costs no service call; for example, setting 10 on a fresh
				// object returns here at once.
				if (_fieldRearSpeed.Equals(value)) return;
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
				int numberOfRetryAttempt = 0;
				lock (this.LockObject)
				{
					while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
						}
						else
								{
						// A failure here propagates before RollbackManager.Set, so the rollback
						// record is never written for a write the service rejected.
						GetChannel().set_RearSpeed_Long(OID_Long,ParentId_Long,ServerObjectId,value);
						RollbackManager.Set(_fieldRearSpeed, PropertyId.AtxProcess_RearSpeed, this);
						_fieldRearSpeed = value;
						SessionInstance.IsServiceAlive = true;
						break;
						}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
						}
						catch(Exception ex) 
						{
						Logger.DoLog("AtxProcess:int RearSpeed: Got exception!", Logger.LogLevel.Error, ex);
						throw;
						}
					}
				}
				tx.Commit();
				}
				}
			}
		}
		/// Pressure
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0,4)]
		[DefaultValue((double)0)]
		public  double Pressure
		{
			get { return _fieldPressure; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double Pressure"))
				{
				// double.Equals is used for the early return, so setting 2.0 while the field holds
				// 2.0 does nothing, and NaN counts as equal to NaN.
				if (_fieldPressure.Equals(value)) return;
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
				int numberOfRetryAttempt = 0;
				lock (this.LockObject)
				{
					while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
						}
						else
								{
						// The declared range of 0 to 4 is not enforced before this call; the raw
						// double is sent.
						GetChannel().set_Pressure_Long(OID_Long,ParentId_Long,ServerObjectId,value);
						RollbackManager.Set(_fieldPressure, PropertyId.AtxProcess_Pressure, this);
						_fieldPressure = value;
						SessionInstance.IsServiceAlive = true;
						break;
						}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
						}
						catch(Exception ex) 
						{
						Logger.DoLog("AtxProcess:double Pressure: Got exception!", Logger.LogLevel.Error, ex);
						throw;
						}
					}
				}
				tx.Commit();
				}
				}
			}
		}
		/// AdvancedFwdStartSpeed
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(2,300)]
		[DefaultValue((double)100)]
		public  double AdvancedFwdStartSpeed
		{
			get { return _fieldAdvancedFwdStartSpeed; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double AdvancedFwdStartSpeed"))
				{
				// Returns early for an equal double; any other value, in range or not, enters the
				// transaction.
				if (_fieldAdvancedFwdStartSpeed.Equals(value)) return;
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
				int numberOfRetryAttempt = 0;
				lock (this.LockObject)
				{
					while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
						}
						else
								{
						// Same write, record and assign order as the other setters, keyed by
						// PropertyId.AtxProcess_AdvancedFwdStartSpeed.
						GetChannel().set_AdvancedFwdStartSpeed_Long(OID_Long,ParentId_Long,ServerObjectId,value);
						RollbackManager.Set(_fieldAdvancedFwdStartSpeed, PropertyId.AtxProcess_AdvancedFwdStartSpeed, this);
						_fieldAdvancedFwdStartSpeed = value;
						SessionInstance.IsServiceAlive = true;
						break;
						}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
						}
						catch(Exception ex) 
						{
						Logger.DoLog("AtxProcess:double AdvancedFwdStartSpeed: Got exception!", Logger.LogLevel.Error, ex);
						throw;
						}
					}
				}
				tx.Commit();
				}
				}
			}
		}
		/// AdvancedFwdEndSpeed
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(2,300)]
		[DefaultValue((double)100)]
		public  double AdvancedFwdEndSpeed
		{
			get { return _fieldAdvancedFwdEndSpeed; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double AdvancedFwdEndSpeed"))
				{
				// Equal values skip the transaction entirely, so no rollback entry is created for
				// them.
				if (_fieldAdvancedFwdEndSpeed.Equals(value)) return;
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
				int numberOfRetryAttempt = 0;
				lock (this.LockObject)
				{
					while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
						}
						else
								{
						// The rollback entry uses PropertyId.AtxProcess_AdvancedFwdEndSpeed, which
						// Undo matches to restore this field.
						GetChannel().set_AdvancedFwdEndSpeed_Long(OID_Long,ParentId_Long,ServerObjectId,value);
						RollbackManager.Set(_fieldAdvancedFwdEndSpeed, PropertyId.AtxProcess_AdvancedFwdEndSpeed, this);
						_fieldAdvancedFwdEndSpeed = value;
						SessionInstance.IsServiceAlive = true;
						break;
						}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
						}
						catch(Exception ex) 
						{
						Logger.DoLog("AtxProcess:double AdvancedFwdEndSpeed: Got exception!", Logger.LogLevel.Error, ex);
						throw;
						}
					}
				}
				tx.Commit();
				}
				}
			}
		}
		/// AdvancedFwdStartPressure
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0,4)]
		[DefaultValue((double)2)]
		public  double AdvancedFwdStartPressure
		{
			get { return _fieldAdvancedFwdStartPressure; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double AdvancedFwdStartPressure"))
				{
				// Equality is checked before the lock is taken, against the field as it is at that
				// moment.
				if (_fieldAdvancedFwdStartPressure.Equals(value)) return;
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
				int numberOfRetryAttempt = 0;
				lock (this.LockObject)
				{
					while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
						}
						else
								{
						// Only after this call returns is the old pressure recorded and replaced.
						GetChannel().set_AdvancedFwdStartPressure_Long(OID_Long,ParentId_Long,ServerObjectId,value);
						RollbackManager.Set(_fieldAdvancedFwdStartPressure, PropertyId.AtxProcess_AdvancedFwdStartPressure, this);
						_fieldAdvancedFwdStartPressure = value;
						SessionInstance.IsServiceAlive = true;
						break;
						}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
						}
						catch(Exception ex) 
						{
						Logger.DoLog("AtxProcess:double AdvancedFwdStartPressure: Got exception!", Logger.LogLevel.Error, ex);
						throw;
						}
					}
				}
				tx.Commit();
				}
				}
			}
		}
		/// AdvancedFwdEndPressure
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0,4)]
		[DefaultValue((double)2)]
		public  double AdvancedFwdEndPressure
		{
			get { return _fieldAdvancedFwdEndPressure; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double AdvancedFwdEndPressure"))
				{
				// Same early return on equality; the range of 0 to 4 is left to the service.
				if (_fieldAdvancedFwdEndPressure.Equals(value)) return;
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
				int numberOfRetryAttempt = 0;
				lock (this.LockObject)
				{
					while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
						}
						else
								{
						// A communication or socket error here sends the loop back to the alive
						// check without recording anything.
						GetChannel().set_AdvancedFwdEndPressure_Long(OID_Long,ParentId_Long,ServerObjectId,value);
						RollbackManager.Set(_fieldAdvancedFwdEndPressure, PropertyId.AtxProcess_AdvancedFwdEndPressure, this);
						_fieldAdvancedFwdEndPressure = value;
						SessionInstance.IsServiceAlive = true;
						break;
						}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
						}
						catch(Exception ex) 
						{
						Logger.DoLog("AtxProcess:double AdvancedFwdEndPressure: Got exception!", Logger.LogLevel.Error, ex);
						throw;
						}
					}
				}
				tx.Commit();
				}
				}
			}
		}
		/// AdvancedRwdStartSpeed
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(2,300)]
		[DefaultValue((double)100)]
		public  double AdvancedRwdStartSpeed
		{
			get { return _fieldAdvancedRwdStartSpeed; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double AdvancedRwdStartSpeed"))
				{
				// Returns early for an unchanged value, avoiding the service round trip.
				if (_fieldAdvancedRwdStartSpeed.Equals(value)) return;
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
				int numberOfRetryAttempt = 0;
				lock (this.LockObject)
				{
					while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
						}
						else
								{
						// Write, record and assign follow the same order as in every setter of
						// this class.
						GetChannel().set_AdvancedRwdStartSpeed_Long(OID_Long,ParentId_Long,ServerObjectId,value);
						RollbackManager.Set(_fieldAdvancedRwdStartSpeed, PropertyId.AtxProcess_AdvancedRwdStartSpeed, this);
						_fieldAdvancedRwdStartSpeed = value;
						SessionInstance.IsServiceAlive = true;
						break;
						}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
						}
						catch(Exception ex) 
						{
						Logger.DoLog("AtxProcess:double AdvancedRwdStartSpeed: Got exception!", Logger.LogLevel.Error, ex);
						throw;
						}
					}
				}
				tx.Commit();
				}
				}
			}
		}
		/// AdvancedRwdEndSpeed
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(2,300)]
		[DefaultValue((double)100)]
		public  double AdvancedRwdEndSpeed
		{
			get { return _fieldAdvancedRwdEndSpeed; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double AdvancedRwdEndSpeed"))
				{
				// Equality short-circuits before any transaction is opened.
				if (_fieldAdvancedRwdEndSpeed.Equals(value)) return;
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
				int numberOfRetryAttempt = 0;
				lock (this.LockObject)
				{
					while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
						}
						else
								{
						// The rollback entry is keyed by PropertyId.AtxProcess_AdvancedRwdEndSpeed
						// for Undo.
						GetChannel().set_AdvancedRwdEndSpeed_Long(OID_Long,ParentId_Long,ServerObjectId,value);
						RollbackManager.Set(_fieldAdvancedRwdEndSpeed, PropertyId.AtxProcess_AdvancedRwdEndSpeed, this);
						_fieldAdvancedRwdEndSpeed = value;
						SessionInstance.IsServiceAlive = true;
						break;
						}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
						}
						catch(Exception ex) 
						{
						Logger.DoLog("AtxProcess:double AdvancedRwdEndSpeed: Got exception!", Logger.LogLevel.Error, ex);
						throw;
						}
					}
				}
				tx.Commit();
				}
				}
			}
		}
		/// AdvancedRwdStartPressure
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0,4)]
		[DefaultValue((double)2)]
		public  double AdvancedRwdStartPressure
		{
			get { return _fieldAdvancedRwdStartPressure; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double AdvancedRwdStartPressure"))
				{
				// Unchanged values return here; others enter the lock and retry loop.
				if (_fieldAdvancedRwdStartPressure.Equals(value)) return;
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
				int numberOfRetryAttempt = 0;
				lock (this.LockObject)
				{
					while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
						}
						else
								{
						// The field is updated only after the service accepts the value.
						GetChannel().set_AdvancedRwdStartPressure_Long(OID_Long,ParentId_Long,ServerObjectId,value);
						RollbackManager.Set(_fieldAdvancedRwdStartPressure, PropertyId.AtxProcess_AdvancedRwdStartPressure, this);
						_fieldAdvancedRwdStartPressure = value;
						SessionInstance.IsServiceAlive = true;
						break;
						}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
						}
						catch(Exception ex) 
						{
						Logger.DoLog("AtxProcess:double AdvancedRwdStartPressure: Got exception!", Logger.LogLevel.Error, ex);
						throw;
						}
					}
				}
				tx.Commit();
				}
				}
			}
		}
		/// AdvancedRwdEndPressure
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0,4)]
		[DefaultValue((double)2)]
		public  double AdvancedRwdEndPressure
		{
			get { return _fieldAdvancedRwdEndPressure; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double AdvancedRwdEndPressure"))
				{
				// Same early return for an equal value as in the other pressure setters.
				if (_fieldAdvancedRwdEndPressure.Equals(value)) return;
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
				int numberOfRetryAttempt = 0;
				lock (this.LockObject)
				{
					while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
						}
						else
								{
						// Last of the twelve setters; like the others, it records the old value
						// through RollbackManager before assigning the new one.
						GetChannel().set_AdvancedRwdEndPressure_Long(OID_Long,ParentId_Long,ServerObjectId,value);
						RollbackManager.Set(_fieldAdvancedRwdEndPressure, PropertyId.AtxProcess_AdvancedRwdEndPressure, this);
						_fieldAdvancedRwdEndPressure = value;
						SessionInstance.IsServiceAlive = true;
						break;
						}
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
						}
						catch(Exception ex) 
						{
						Logger.DoLog("AtxProcess:double AdvancedRwdEndPressure: Got exception!", Logger.LogLevel.Error, ex);
						throw;
						}
					}
				}
				// Committed only after the loop exits without an exception.
				tx.Commit();
				}
				}
			}
		}
		
		/// <summary>
		/// Tells the service that this object's association has changed, under the same lock and
		/// retry rules as the setters but with no transaction scope.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AtxProcess.OnUpdatedAssociation()");
			}
            

            int numberOfRetryAttempt = 0;
            lock (this.LockObject)
            {
            	while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            	{
            	    try
            	    {                
                      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt);					
                      }
                      else
                      {
                        // Passes ServerObjectId as both the first and third arguments, along with
                        // ParentId_Long, and sends _aid cast to int; _aid is only assigned by the
                        // association-aware constructors.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId,ParentId_Long,ServerObjectId,(int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                      }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, sockEx, SessionInstance);
                    }
                    catch(Exception ex) 
                    {
                      Logger.DoLog("AtxProcess.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                      throw;
                    }
            	        
            	}
            }
			}
		}

		/// <summary>
		/// Resolves the IAtxProcess channel from SessionManager by name and session on every call,
		/// so each retry pass asks the session again.
		/// </summary>
		private IAtxProcess GetChannel()
		{
		return SessionManager.GetChannel<IAtxProcess>("IAtxProcess", SessionInstance);
		}
		
		/// <summary>
		/// Exposes the same channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
		return GetChannel();
		}

		/// <summary>
		/// Handles a server notification that a sub-object was created. Only the Common association
		/// is handled here; all other association ids go to OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
            switch (notificationCreate.AID_Int)
            {
				case (int)AssociationId.AtxProcess_m_spCommon:
					// An existing Common with a nonzero OID is kept and the notification is
					// ignored; only a missing Common or one with OID 0 is replaced.
					if (_fieldCommon == null || _fieldCommon.OID_Long == 0)
					_fieldCommon = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AtxCommon>(SessionInstance, notificationCreate, this);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		
		
		
		/// <summary>
		/// Returns true when the deleted OID belongs to Common, after detaching it from the named
		/// server parent if there is one and clearing the field. Otherwise the custom hook decides
		/// the result.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldCommon != null && _fieldCommon.OID_Long == nDeleteSubObjectOid)
			{
				// Without a named server parent, the field is cleared without any RemoveSubObject
				// call.
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldCommon);
				_fieldCommon = null;
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies the packets of an update notification in order. A packet for a property id not
		/// listed here goes to OnCustomProcessUpdateNotification, and the remaining packets are
		/// still applied.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// The packet version goes to SetVersionAndUpdate together with the field passed by
				// reference, which lets that method write the field directly.
				Int32 propertyVersion = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
				case PropertyId.AtxProcess_Common:
					// Common is taken from the packet by a reference cast, so a NewValue of
					// another type throws InvalidCastException.
					SetVersionAndUpdate<AtxCommon>(PropertyId.AtxProcess_Common, propertyVersion, ref _fieldCommon, (AtxCommon)packet.NewValue);
					break;
				case PropertyId.AtxProcess_PrintDeposits:
					// The int casts are unboxing conversions, so NewValue must be a boxed int for
					// these three properties.
					SetVersionAndUpdate<int>(PropertyId.AtxProcess_PrintDeposits, propertyVersion, ref _fieldPrintDeposits, (int)packet.NewValue);
					break;
				case PropertyId.AtxProcess_FrontSpeed:
					SetVersionAndUpdate<int>(PropertyId.AtxProcess_FrontSpeed, propertyVersion, ref _fieldFrontSpeed, (int)packet.NewValue);
					break;
				case PropertyId.AtxProcess_RearSpeed:
					SetVersionAndUpdate<int>(PropertyId.AtxProcess_RearSpeed, propertyVersion, ref _fieldRearSpeed, (int)packet.NewValue);
					break;
				case PropertyId.AtxProcess_Pressure:
					// Unboxing to double fails for a boxed int. For example, a Pressure packet
					// carrying the int 2 throws InvalidCastException instead of becoming 2.0.
					SetVersionAndUpdate<double>(PropertyId.AtxProcess_Pressure, propertyVersion, ref _fieldPressure, (double)packet.NewValue);
					break;
				case PropertyId.AtxProcess_AdvancedFwdStartSpeed:
					SetVersionAndUpdate<double>(PropertyId.AtxProcess_AdvancedFwdStartSpeed, propertyVersion, ref _fieldAdvancedFwdStartSpeed, (double)packet.NewValue);
					break;
				case PropertyId.AtxProcess_AdvancedFwdEndSpeed:
					SetVersionAndUpdate<double>(PropertyId.AtxProcess_AdvancedFwdEndSpeed, propertyVersion, ref _fieldAdvancedFwdEndSpeed, (double)packet.NewValue);
					break;
				case PropertyId.AtxProcess_AdvancedFwdStartPressure:
					SetVersionAndUpdate<double>(PropertyId.AtxProcess_AdvancedFwdStartPressure, propertyVersion, ref _fieldAdvancedFwdStartPressure, (double)packet.NewValue);
					break;
				case PropertyId.AtxProcess_AdvancedFwdEndPressure:
					SetVersionAndUpdate<double>(PropertyId.AtxProcess_AdvancedFwdEndPressure, propertyVersion, ref _fieldAdvancedFwdEndPressure, (double)packet.NewValue);
					break;
				case PropertyId.AtxProcess_AdvancedRwdStartSpeed:
					SetVersionAndUpdate<double>(PropertyId.AtxProcess_AdvancedRwdStartSpeed, propertyVersion, ref _fieldAdvancedRwdStartSpeed, (double)packet.NewValue);
					break;
				case PropertyId.AtxProcess_AdvancedRwdEndSpeed:
					SetVersionAndUpdate<double>(PropertyId.AtxProcess_AdvancedRwdEndSpeed, propertyVersion, ref _fieldAdvancedRwdEndSpeed, (double)packet.NewValue);
					break;
				case PropertyId.AtxProcess_AdvancedRwdStartPressure:
					SetVersionAndUpdate<double>(PropertyId.AtxProcess_AdvancedRwdStartPressure, propertyVersion, ref _fieldAdvancedRwdStartPressure, (double)packet.NewValue);
					break;
				case PropertyId.AtxProcess_AdvancedRwdEndPressure:
					SetVersionAndUpdate<double>(PropertyId.AtxProcess_AdvancedRwdEndPressure, propertyVersion, ref _fieldAdvancedRwdEndPressure, (double)packet.NewValue);
					break;
					
				default:
					OnCustomProcessUpdateNotification(packet);
					break;
				}
			}
		}
		
		
		
		/// FindObject. Returns a IObject that is 
		/// associated with the Object that has 
		/// been asked for. 
		/// The method looks in all loaded associations.
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widens the int OID to long and uses the long overload; every int value fits in a
			// long, so nothing is lost.
			return FindObject((long)nOid);
		}
		
		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs the outcome on every exit,
		/// including after an exception, when retObj is still null and the message reports that
		/// nothing was found.
		/// </summary>
		public override  IObject FindObject(long nOid)
		{
			IObject retObj = null;
			if (Logger.IsDebugEnabled)
			{
			Logger.DoLog("Starting AtxProcess[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				retObj = InternalFindObject(nOid);
				return retObj;
			}
			catch(Exception ex) 
			{
				Logger.DoLog("AtxProcess.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retObj != null)
				{
					Logger.DoLog("AtxProcess[{2}].FindObject({0}) found object type: {1}", nOid, retObj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("AtxProcess[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		
		/// FindObjectDeep. Returns a IObject that is 
		/// associated with the Object that has 
		/// been asked for. 
		/// The method looks in all loaded associations (deep into the loaded objects).
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// Delegates to the long overload after widening.
			return FindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Differs from FindObject in searching through InternalFindObjectDeep and in running
		/// inside a named log context.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
			IObject retObj = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AtxProcess[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			try
			{
				retObj = InternalFindObjectDeep(nOid);
				return retObj;
			}
			catch(Exception ex) 
			{
				Logger.DoLog("AtxProcess.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retObj != null)
				{
					Logger.DoLog("AtxProcess[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("AtxProcess[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			}
		}
		
		/// GetChildServerObjects. Returns a List<IObject> that 
		/// include all associated ServerObjects for 
		/// this object. 
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
			Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
			// The null check comes before logging and the try block, so a null dictionary throws
			// ArgumentNullException without the finally block's log line.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AtxProcess[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try
			{
				// Results are added to the caller's dictionary; nothing is returned.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex) 
			{
				Logger.DoLog("AtxProcess.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count logged includes any entries the caller put in before the call.
				Logger.DoLog("AtxProcess[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, 
					nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
			}
		}
		
		/// GetChildSubObjects. Returns a List<IObject> that 
		/// include all associated SubObjects for 
		/// this object including itself.
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// A null list throws before the search. Items are appended to the caller's list,
			// starting with this object itself.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex) 
			{
				Logger.DoLog("AtxProcess.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// FindServerObject. Returns a object of type ServerObjectBase that has a ServerObject_ID.
		/// This can be used to find objects that do not contain a server reference to their own. 
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// The int id is widened and passed to the long overload.
			return FindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
		/// Unlike FindObject, this search does not compare this object's own OID; see
		/// InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retObj = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AtxProcess[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				retObj = InternalFindServerObject(nServerObjectId);
				return retObj;
			}
			catch(Exception ex) 
			{
				Logger.DoLog("AtxProcess.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retObj != null)
				{
					Logger.DoLog("AtxProcess[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId,
						retObj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("AtxProcess[{1}].FindServerObject({0}) did not find Object", nServerObjectId, 
						OID_Long);
				}
			}
		}

		/// IsReferencedInHierarchy. Looks into the current loaded cache if this object
		/// has an association to a object with the same OID.
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// The int OID is widened and passed to the long overload.
			return IsReferencedInHierarchy((long)nOid);
		}
		
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
			// Starts false, so if the internal check throws, the finally log reports false.
			bool isAssoc = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AtxProcess[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			try
			{
				isAssoc = InternalIsReferencedInHierarchy(nOid);
				return isAssoc;
			}
			catch(Exception ex) 
			{
				Logger.DoLog("AtxProcess.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("AtxProcess[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isAssoc, OID_Long);
			}
			}
		}
		
		/// <summary>
		/// Reverts one property to the value stored in the first entry of the undo operation,
		/// changing only the local field with no service call. Entries beyond index 0 are not read
		/// here.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// The stored value is later unboxed to the field's type, so a PrintDeposits entry must
			// hold a boxed int and a pressure entry a boxed double.
			UndoProperty undoProperty = operation[0]; 
			PropertyId propId = undoProperty.Id;
			object    oldValue = undoProperty.Value;
			switch (propId)
			{
				case PropertyId.AtxProcess_PrintDeposits:
				{
				// Written before the swap, so the log shows both the current value and the value
				// being restored.
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + 
						propId.ToString() + "] Value ] [" + _fieldPrintDeposits.ToString() + "] Orig Value = [" +oldValue + "].", 
						"Undo");
				int temp = _fieldPrintDeposits;
				// Example: after PrintDeposits was set from 3 to 5, the stored 3 is written back
				// and 5 becomes the local oldValue.
				_fieldPrintDeposits = (int)oldValue;
				oldValue = temp;
				}
				break; 
				case PropertyId.AtxProcess_FrontSpeed:
				{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + 
						propId.ToString() + "] Value ] [" + _fieldFrontSpeed.ToString() + "] Orig Value = [" +oldValue + "].", 
						"Undo");
				int temp = _fieldFrontSpeed;
				_fieldFrontSpeed = (int)oldValue;
				oldValue = temp;
				}
				break; 
				case PropertyId.AtxProcess_RearSpeed:
				{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + 
						propId.ToString() + "] Value ] [" + _fieldRearSpeed.ToString() + "] Orig Value = [" +oldValue + "].", 
						"Undo");
				int temp = _fieldRearSpeed;
				_fieldRearSpeed = (int)oldValue;
				oldValue = temp;
				}
				break; 
				case PropertyId.AtxProcess_Pressure:
				{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + 
						propId.ToString() + "] Value ] [" + _fieldPressure.ToString() + "] Orig Value = [" +oldValue + "].", 
						"Undo");
				double temp = _fieldPressure;
				_fieldPressure = (double)oldValue;
				oldValue = temp;
				}
				break; 
				case PropertyId.AtxProcess_AdvancedFwdStartSpeed:
				{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + 
						propId.ToString() + "] Value ] [" + _fieldAdvancedFwdStartSpeed.ToString() + "] Orig Value = [" +oldValue + "].", 
						"Undo");
				double temp = _fieldAdvancedFwdStartSpeed;
				_fieldAdvancedFwdStartSpeed = (double)oldValue;
				oldValue = temp;
				}
				break; 
				case PropertyId.AtxProcess_AdvancedFwdEndSpeed:
				{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + 
						propId.ToString() + "] Value ] [" + _fieldAdvancedFwdEndSpeed.ToString() + "] Orig Value = [" +oldValue + "].", 
						"Undo");
				double temp = _fieldAdvancedFwdEndSpeed;
				_fieldAdvancedFwdEndSpeed = (double)oldValue;
				oldValue = temp;
				}
				break; 
				case PropertyId.AtxProcess_AdvancedFwdStartPressure:
				{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + 
						propId.ToString() + "] Value ] [" + _fieldAdvancedFwdStartPressure.ToString() + "] Orig Value = [" +oldValue + "].", 
						"Undo");
				double temp = _fieldAdvancedFwdStartPressure;
				_fieldAdvancedFwdStartPressure = (double)oldValue;
				oldValue = temp;
				}
				break; 
				case PropertyId.AtxProcess_AdvancedFwdEndPressure:
				{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + 
						propId.ToString() + "] Value ] [" + _fieldAdvancedFwdEndPressure.ToString() + "] Orig Value = [" +oldValue + "].", 
						"Undo");
				double temp = _fieldAdvancedFwdEndPressure;
				_fieldAdvancedFwdEndPressure = (double)oldValue;
				oldValue = temp;
				}
				break; 
				case PropertyId.AtxProcess_AdvancedRwdStartSpeed:
				{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + 
						propId.ToString() + "] Value ] [" + _fieldAdvancedRwdStartSpeed.ToString() + "] Orig Value = [" +oldValue + "].", 
						"Undo");
				double temp = _fieldAdvancedRwdStartSpeed;
				_fieldAdvancedRwdStartSpeed = (double)oldValue;
				oldValue = temp;
				}
				break; 
				case PropertyId.AtxProcess_AdvancedRwdEndSpeed:
				{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + 
						propId.ToString() + "] Value ] [" + _fieldAdvancedRwdEndSpeed.ToString() + "] Orig Value = [" +oldValue + "].", 
						"Undo");
				double temp = _fieldAdvancedRwdEndSpeed;
				_fieldAdvancedRwdEndSpeed = (double)oldValue;
				oldValue = temp;
				}
				break; 
				case PropertyId.AtxProcess_AdvancedRwdStartPressure:
				{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + 
						propId.ToString() + "] Value ] [" + _fieldAdvancedRwdStartPressure.ToString() + "] Orig Value = [" +oldValue + "].", 
						"Undo");
				double temp = _fieldAdvancedRwdStartPressure;
				_fieldAdvancedRwdStartPressure = (double)oldValue;
				oldValue = temp;
				}
				break; 
				case PropertyId.AtxProcess_AdvancedRwdEndPressure:
				{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + 
						propId.ToString() + "] Value ] [" + _fieldAdvancedRwdEndPressure.ToString() + "] Orig Value = [" +oldValue + "].", 
						"Undo");
				double temp = _fieldAdvancedRwdEndPressure;
				_fieldAdvancedRwdEndPressure = (double)oldValue;
				oldValue = temp;
				}
				break; 
				default:
				// An id not handled by this class reaches the hook instead of throwing.
				oldValue = OnCustomUndo(propId, oldValue); //Pull down the propertyId if not one of the allready supported ones
				break;
			}
		}		
			
		/// InternalFindObject. Returns a IObject that is 
		/// associated with the Object that has
		/// been asked for by this actual instance. 
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		
		/// <summary>
		/// Search order: this object, then Common itself, then Common's own search, then the
		/// OnInternalFindObject hook. The first hit wins.
		/// </summary>
		public override  IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}

				IObject retval = null;
				if (_fieldCommon != null)
				{
					if (_fieldCommon.OID_Long == nOid)
						return _fieldCommon;
					// A null result from Common's search falls through to the hook rather than
					// ending the search.
					retval = _fieldCommon.InternalFindObject(nOid);
					if (retval != null)
					{
						return retval;
					}
				}

				retval = OnInternalFindObject(nOid);
				return retval;
			}
			catch(Exception ex) 
			{
				Logger.DoLog("AtxProcess.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// InternalFindObjectDeep. Returns a IObject that is 
		/// associated with the Object that has 
		/// been asked for by this actual instance. 
		/// The Method also searches into subobject.
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Same order as InternalFindObject, but Common is searched with its deep variant.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
             	IObject retval = null;
            
				if (OID_Long == nOid)
				{
					return this;
				}

				if (_fieldCommon != null)
				{
					if (_fieldCommon.OID_Long == nOid)
						return _fieldCommon;
					retval = _fieldCommon.InternalFindObjectDeep(nOid);
					if (retval != null)
					{
						return retval;
					}
				}

				retval = OnInternalFindObjectDeep(nOid);
				return retval;
			}
			catch(Exception ex) 
			{
				Logger.DoLog("AtxProcess.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// InternalFindServerObject. Returns a object of type ServerObjectBase that has a ServerObject_ID.
		/// This can be used to find objects that do not contain a server reference to their own. 
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
		/// This object's own OID is not compared here. The search goes to Common first, then to the
		/// OnInternalFindServerObject hook, whose result is returned even when it is null.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				if (_fieldCommon != null)
				{
					IObject retval;
					retval = _fieldCommon.InternalFindServerObject(nServerObjectId);
					if (retval != null)
					{
						return retval;
					}
				}
				IObject ret = OnInternalFindServerObject(nServerObjectId);
				return ret;//I am a pure non-serverobject with no other non-serverobjects or serverobject
			}
			catch(Exception ex) 
			{
				Logger.DoLog("AtxProcess.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// Internal representation of GetChildServerObjects. See description for this method.
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
			Dictionary< ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
			// The level is raised once before descending, so when a caller passes 0, Common and
			// the hook both receive 1.
			nHierarchyLevel++;
			// A Common that is a resource object is skipped, so its server objects are not
			// collected.
			if (_fieldCommon != null && !_fieldCommon.IsResourceObject)
			{
				_fieldCommon.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex) 
			{
				Logger.DoLog("AtxProcess.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// Internal representation of GetChildSubObjects. See description for this method.
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
			// This object is always added first, even when Common is skipped.
			childObjects.Add(this);
			// Common is descended into only when it is neither a resource object nor a named
			// object.
			if (_fieldCommon != null && !_fieldCommon.IsResourceObject && !_fieldCommon.IsNamedObject)
			{
				_fieldCommon.InternalGetChildSubObjects(childObjects);
			}
			OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex) 
			{
				Logger.DoLog("AtxProcess.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}



		/// InternalIsReferencedInHierarchy. Internal representation of IsReferencedInHierarchy. See description for this method.
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// The int OID is widened and passed to the long overload.
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Returns true for this object's own OID, for Common's OID, or when Common's subtree or
		/// the hook reports a match. It returns false only when all of these fail.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}

				if (_fieldCommon != null)
				{
					if (_fieldCommon.OID_Long == nOid)
						return true;
					if (_fieldCommon.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex) 
			{
				Logger.DoLog("AtxProcess.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

	}
}
