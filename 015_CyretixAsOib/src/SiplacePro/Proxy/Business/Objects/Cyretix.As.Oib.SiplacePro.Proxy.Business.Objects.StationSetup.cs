/*
 * Acts as a client-side proxy for a station setup, reading and writing its properties on a remote
 * service through the channel returned by GetChannel. The support-pin, placement-distribution,
 * pre-pick and fiducial properties keep a cached field. Their getters return that cache, and their
 * setters skip unchanged values, send the new value inside a TransactionScope while holding
 * LockObject, record the old value with RollbackManager and then update the cache. The station
 * type, camera, barcode and transport properties keep no cache and ask the server on each read.
 * Every remote call runs in the same retry loop, bounded by the session's
 * MaxNumberOfRetryAttempts, where ReliableChannelHelper deals with a dead service or a
 * communication failure and any other exception is logged and rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Factory;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Manager;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;	
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;

    		/// <summary>The C# wrapper of: StationSetup</summary>
		public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
		{
			#region Operations

		/// <summary>Gets or sets "Activates the usage of the support pin feature"</summary>
		/// <value>"Activates the usage of the support pin feature"</value>
						[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			[Documentation("Activates the usage of the support pin feature")]
		[DefaultValue(false)]
		public bool IsSupportPinModuleActive
		{
            get
            {
				// Returns the cached flag without contacting the server or taking the lock; in
				// this file the field changes only after the server has accepted a new value.
				return this._fieldIsSupportPinModuleActive;
			    }

			set
			{
								// The scope labels log output produced during this set and is
								// disposed when the setter leaves, including through the early
								// return just below.
								using (new Log4NetRuntimeContextScope("set_bool IsSupportPinModuleActive"))
				{
					// Assigning the value already cached returns before any transaction, lock or
					// server call, so writing false over false sends nothing and leaves nothing
					// for undo.
					if (this._fieldIsSupportPinModuleActive.Equals(value)) 
					{
						return;
					}
					
				// The transaction scope is opened before the lock is taken; if an exception
				// escapes the retry loop, the Commit at the end is never reached and the scope is
				// only disposed.
				using (var scope = new TransactionScope(this.SessionInstance))
				{
					// attemptIndex changes only inside the ReliableChannelHelper calls that take
					// it by ref; a successful send leaves it as it is and leaves the loop with
					// break.
					int attemptIndex = 0;
					// LockObject is held across the whole retry loop, so other code that locks it
					// (every property in this file does) cannot run its channel calls for this
					// object between this send and the cache update.
					lock (this.LockObject)
					{
						// With MaxNumberOfRetryAttempts at 3 and every attempt failing, the loop
						// runs until the helpers have brought attemptIndex to 3. With it at 0 the
						// body never runs, no server call is made and the cached field keeps its
						// old value.
						while (attemptIndex < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							// allow exception to propagate to callers as we may need local error handling
							try
							{
                                // Perform a instant check
                                // If the server is not alive
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // Double locked Reset - Check
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptIndex);
                                }
                                else
                                {

									// The object id, parent id and server object id are read into
									// locals, so the call below gets the values they have at this
									// attempt.
									long oidLongLocal = this.OID_Long;
									long parentIDLongLocal = this.ParentId_Long;
		       						long serverObjectIDLongLocal = this.ServerObjectId;

								try
								{
                                    // The bool is sent unchanged. If this call throws, control
                                    // jumps to the catch clauses and neither the rollback record
                                    // nor the cache update below takes place.
                                    this.GetChannel().set_IsSupportPinModuleActive_Long(oidLongLocal, parentIDLongLocal, serverObjectIDLongLocal, value);
									}
									finally
									{
                                    }
								// Set the field back
                                #region UndoManager
                                RollbackManager.Set(this._fieldIsSupportPinModuleActive, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_IsSupportPinModuleActive, this);
                                #endregion
								// The cache is written only after the server has accepted the
								// value and after the old value has gone to RollbackManager, so
								// the undo record holds the previous state and not the new one.
								this._fieldIsSupportPinModuleActive = value;
                                    // Marking the service alive lets the next call through any
                                    // property of this session go straight to the channel instead
                                    // of into the ForceCheckAlive branch.
                                    this.SessionInstance.IsServiceAlive = true;
								// After a success this break is the only way out; without it the
								// same value would be sent again on every remaining attempt.
								break;
							}
                            }
							catch (global::System.ServiceModel.CommunicationException eLocal)
		                    {
                                // A communication fault goes to the helper together with the
                                // counter and the session; the loop then tries again while the
                                // counter is below the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
						}
							catch (global::System.Net.Sockets.SocketException eLocal)
		                    {
                                // Socket errors are treated exactly like communication faults.
                                ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
							}
                            catch (global::System.Exception eLocal)
						    {
                                // Any other exception type is logged and rethrown with a bare
                                // throw, which keeps its original stack trace and ends the setter
                                // without Commit.
                                Logger.DoLog("StationSetup:bool IsSupportPinModuleActive: Got exception!", Logger.LogLevel.Error, eLocal);
							    throw;
						    }
						}
					}
					// Reached once the retry loop has been left without an exception escaping it.
					scope.Commit();
				}
			}
		}
			}
		
	    		/// <summary>Gets or sets "Controls the distribution of component placements in stations with more than one placement area."</summary>
		/// <value>"Controls the distribution of component placements in stations with more than one placement area."</value>
						[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			[Documentation("Controls the distribution of component placements in stations with more than one placement area.")]
		[DefaultValue(ComponentPlacementDistributionMode.Undefined)]
		public ComponentPlacementDistributionMode PlacementDistributionMode
		{
			get
			{
				// A plain read of the cached enum; unlike the setter it takes no lock and opens no
				// transaction.
				return this._fieldPlacementDistributionMode;
			    }

			set
			{
								// The label names this setter and its type, so its log lines can
								// be told apart from those of the other setters.
								using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ComponentPlacementDistributionMode PlacementDistributionMode"))
				{
					// Enum values are compared by value, so choosing the mode that is already
					// cached does nothing.
					if (this._fieldPlacementDistributionMode.Equals(value)) 
					{
						return;
					}
					
				using (var scope = new TransactionScope(this.SessionInstance))
				{
					int attemptIndex = 0;
					// This is the same lock used by every getter and setter here, so a server read
					// of another property of this object cannot overlap this send.
					lock (this.LockObject)
					{
						// If the service is flagged dead and the session is not initializing, an
						// attempt only calls ForceCheckAlive and sends nothing. The loop then
						// checks the counter again and sends the value on a later pass if the
						// service now counts as alive.
						while (attemptIndex < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							// allow exception to propagate to callers as we may need local error handling
							try
							{
                                // Perform a instant check
                                // If the server is not alive
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // Double locked Reset - Check
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptIndex);
                                }
                                else
                                {

									long oidLongLocal = this.OID_Long;
									long parentIDLongLocal = this.ParentId_Long;
		       						long serverObjectIDLongLocal = this.ServerObjectId;

								try
								{
                                    // The enum is cast to int for the wire, so the server receives
                                    // its underlying number; a member whose underlying value is 2
                                    // goes out as 2.
                                    this.GetChannel().set_PlacementDistributionMode_Int_Long(oidLongLocal, parentIDLongLocal, serverObjectIDLongLocal, (int) value);
									}
									finally
									{
                                    }
								// Set the field back
                                #region UndoManager
                                RollbackManager.Set(this._fieldPlacementDistributionMode, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_PlacementDistributionMode, this);
                                #endregion
								// From here on the getter returns the new mode without asking the
								// server again.
								this._fieldPlacementDistributionMode = value;
                                    this.SessionInstance.IsServiceAlive = true;
								break;
							}
                            }
							catch (global::System.ServiceModel.CommunicationException eLocal)
		                    {
                                // attemptIndex is passed by ref, so the helper decides how much
                                // this failure counts toward MaxNumberOfRetryAttempts.
                                ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
						}
							catch (global::System.Net.Sockets.SocketException eLocal)
		                    {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
							}
                            catch (global::System.Exception eLocal)
						    {
                                // The message names the property, so a failure of this setter can
                                // be told apart in the log from one in the pre-pick setter.
                                Logger.DoLog("StationSetup:ProxyBizTypes.ComponentPlacementDistributionMode PlacementDistributionMode: Got exception!", Logger.LogLevel.Error, eLocal);
							    throw;
						    }
						}
					}
					// Ends the transaction opened for this change before the log scope is
					// disposed.
					scope.Commit();
				}
			}
		}
			}
		
	    		/// <summary>Gets or sets "Defines how the pre pick of components is handled at the station"</summary>
		/// <value>"Defines how the pre pick of components is handled at the station"</value>
						[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			[Documentation("Defines how the pre pick of components is handled at the station")]
		[DefaultValue(StationPrePickMode.Default)]
		public StationPrePickMode PrePickMode
		{
			get
			{
				// Returns the cached pre-pick mode; because no channel is used, reading it does
				// not depend on the connection.
				return this._fieldPrePickMode;
			    }

			set
			{
								using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.StationPrePickMode PrePickMode"))
				{
					// Equal values return early, so RollbackManager only ever receives real
					// changes of this property.
					if (this._fieldPrePickMode.Equals(value)) 
					{
						return;
					}
					
				// Each real change gets its own transaction scope, created fresh for this setter
				// call.
				using (var scope = new TransactionScope(this.SessionInstance))
				{
					int attemptIndex = 0;
					lock (this.LockObject)
					{
						// Each pass does one thing: it checks liveness, sends the value, or
						// handles a failure. Only a send that returns normally breaks out.
						while (attemptIndex < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							// allow exception to propagate to callers as we may need local error handling
							try
							{
                                // Perform a instant check
                                // If the server is not alive
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // Double locked Reset - Check
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptIndex);
                                }
                                else
                                {

									long oidLongLocal = this.OID_Long;
									long parentIDLongLocal = this.ParentId_Long;
		       						long serverObjectIDLongLocal = this.ServerObjectId;

								try
								{
                                    // Uses the same int conversion as the placement mode; the
                                    // server receives the enum's numeric value.
                                    this.GetChannel().set_PrePickMode_Int_Long(oidLongLocal, parentIDLongLocal, serverObjectIDLongLocal, (int) value);
									}
									finally
									{
                                    }
								// Set the field back
                                #region UndoManager
                                RollbackManager.Set(this._fieldPrePickMode, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_PrePickMode, this);
                                #endregion
								// The cache is updated only on this success path, so a rethrown
								// exception leaves the previous mode readable.
								this._fieldPrePickMode = value;
                                    this.SessionInstance.IsServiceAlive = true;
								break;
							}
                            }
							catch (global::System.ServiceModel.CommunicationException eLocal)
		                    {
                                // The loop goes on after this call unless the counter has reached
                                // the session's limit.
                                ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
						}
							catch (global::System.Net.Sockets.SocketException eLocal)
		                    {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
							}
                            catch (global::System.Exception eLocal)
						    {
                                // The exception is logged at error level and then passed on to the
                                // caller unchanged.
                                Logger.DoLog("StationSetup:ProxyBizTypes.StationPrePickMode PrePickMode: Got exception!", Logger.LogLevel.Error, eLocal);
							    throw;
						    }
						}
					}
					// Ends the transaction for this change once the loop has been left normally.
					scope.Commit();
				}
			}
		}
			}
		
	    		/// <summary>Gets or sets "Activates the periodic measurement of fiducials in case the fiducial expiration time is set on a board side."</summary>
		/// <value>"Activates the periodic measurement of fiducials in case the fiducial expiration time is set on a board side."</value>
						[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			[Documentation("Activates the periodic measurement of fiducials in case the fiducial expiration time is set on a board side.")]
		[DefaultValue(false)]
		public bool ActivatePeriodicFiducialMeasurement
		{
            get
            {
				// Returns the cached fiducial flag that the setter below keeps in step with
				// successful server writes.
				return this._fieldActivatePeriodicFiducialMeasurement;
			    }

			set
			{
								using (new Log4NetRuntimeContextScope("set_bool ActivatePeriodicFiducialMeasurement"))
				{
					// No transaction is opened when the flag already has the requested value.
					if (this._fieldActivatePeriodicFiducialMeasurement.Equals(value)) 
					{
						return;
					}
					
				using (var scope = new TransactionScope(this.SessionInstance))
				{
					int attemptIndex = 0;
					// The lock makes this setter wait for any other call on this object that holds
					// LockObject.
					lock (this.LockObject)
					{
						while (attemptIndex < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							// allow exception to propagate to callers as we may need local error handling
							try
							{
                                // Perform a instant check
                                // If the server is not alive
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // Double locked Reset - Check
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptIndex);
                                }
                                else
                                {

									long oidLongLocal = this.OID_Long;
									long parentIDLongLocal = this.ParentId_Long;
		       						long serverObjectIDLongLocal = this.ServerObjectId;

								try
								{
                                    // The bool goes out unconverted, as for the support-pin flag;
                                    // a thrown exception skips everything up to the catch clauses.
                                    this.GetChannel().set_ActivatePeriodicFiducialMeasurement_Long(oidLongLocal, parentIDLongLocal, serverObjectIDLongLocal, value);
									}
									finally
									{
                                    }
								// Set the field back
                                #region UndoManager
                                RollbackManager.Set(this._fieldActivatePeriodicFiducialMeasurement, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement, this);
                                #endregion
								// The old flag was handed to RollbackManager just before this
								// assignment, which keeps the undo record pointing at the previous
								// value.
								this._fieldActivatePeriodicFiducialMeasurement = value;
                                    this.SessionInstance.IsServiceAlive = true;
								break;
							}
                            }
							catch (global::System.ServiceModel.CommunicationException eLocal)
		                    {
                                // Same retry handling as the other setters: the helper gets the
                                // counter by ref and may end the loop.
                                ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
						}
							catch (global::System.Net.Sockets.SocketException eLocal)
		                    {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
							}
                            catch (global::System.Exception eLocal)
						    {
                                // Only exceptions that are neither communication nor socket errors
                                // reach this point; they are logged and rethrown.
                                Logger.DoLog("StationSetup:bool ActivatePeriodicFiducialMeasurement: Got exception!", Logger.LogLevel.Error, eLocal);
							    throw;
						    }
						}
					}
					// Commits once the loop has been left without an exception.
					scope.Commit();
				}
			}
		}
			}
		
	    		/// <summary>Gets the StationType of this StationSetup</summary>
		/// <value>StationType of this StationSetup</value>
						[Model(false)]
			public StationType StationType
		{
			get 
            {
                // The getter has no cache; each read goes to the server under the lock and
                // converts the result afterwards.
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.StationType StationType"))
                {
                    // Stays null when there is no session, when the server returns null, or when
                    // the loop ends without a successful call.
                    StationType returnValue = null;
                    // Holds the contract-side object returned by the service until it is turned
                    // into a proxy below.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType resultLocal = null;

                    // Without a session no remote call is attempted and the getter returns null
                    // instead of throwing.
                    if (this.SessionInstance != null)
                    {
                        lock (this.LockObject)
                	{
                	   // The for loop has no increment, so attemptIndex changes only through the
                	   // helpers, just as in the setters' while loops.
                	   for (int attemptIndex = 0; attemptIndex < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                       // allow exception to propagate to callers as we may need local error handling
                       try
                       {
	                   // Perform a instant check
	                   // If the server is not alive
	                   if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
	                   {
	                   // Double locked Reset - Check
	                   ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptIndex);
	                   }
	                   else
	                   {
                           // The channel call returns a contract object and not a proxy; the
                           // conversion happens after the lock has been released.
                           resultLocal = this.GetChannel().get_StationTypeNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                           // A successful read also marks the service alive for later calls.
                           this.SessionInstance.IsServiceAlive = true;
                           break;
	                   }
                       }
	               catch (global::System.ServiceModel.CommunicationException eLocal)
		           {
                       ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
		           }
                   catch (global::System.Net.Sockets.SocketException eLocal)
		           {
                       ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
		           }
                   catch (global::System.Exception eLocal)
                   {
                       Logger.DoLog("StationSetup:ProxyBiz.StationType StationType: Got exception!", Logger.LogLevel.Error, eLocal);
                       throw;
                   }
                }
            }
                	}

                    // The comparison goes through the ObjectBase type, so operator resolution uses
                    // that static type; a null result skips the conversion and the property
                    // returns null.
                    if (resultLocal != (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase) null)
                    {
                        // GetOrCreateServer turns the contract object into the proxy StationType
                        // for this session; the generic arguments name the contract type as source
                        // and the proxy type as target.
                        returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType, StationType>(this.SessionInstance, resultLocal);
                    }

                    // The returned proxy comes from the helper and is not stored in any field of
                    // this object.
                    return returnValue;
                }
            }
			}
		
	    		/// <summary>Returns a static string Array of the allowed PCB Camera Names for this Station Setup</summary>
		/// <value>Returns a static string Array of the allowed PCB Camera Names for this Station Setup</value>
		[Documentation("Returns a static string Array of the allowed PCB Camera Names for this Station Setup")]
						[Model(false)]
			public System.Collections.ArrayList PCBCameraTypeNameList
		{
			get 
            {
                using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList PCBCameraTypeNameList"))
                {
                    // Null is returned when there is no session or no attempt succeeds; otherwise
                    // the list is whatever the channel returned, passed on as is.
                    System.Collections.ArrayList returnValue = null;

                    if (this.SessionInstance != null)
                    {
                        lock (this.LockObject)
                	{
                	   // Every access makes a fresh server read, so reading the list inside a loop
                	   // makes one remote call per read.
                	   for (int attemptIndex = 0; attemptIndex < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                       // allow exception to propagate to callers as we may need local error handling
                       try
                       {
	                   // Perform a instant check
	                   // If the server is not alive
	                   if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
	                   {
	                   // Double locked Reset - Check
	                   ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptIndex);
	                   }
	                   else
	                   {
                           // The list is returned directly from the channel with no conversion,
                           // unlike the StationType getter.
                           returnValue = this.GetChannel().get_PCBCameraTypeNameList_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                           this.SessionInstance.IsServiceAlive = true;
                           break;
	                   }
                       }
	               catch (global::System.ServiceModel.CommunicationException eLocal)
		           {
                       ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
		           }
                   catch (global::System.Net.Sockets.SocketException eLocal)
		           {
                       ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
		           }
                   catch (global::System.Exception eLocal)
                   {
                       // The general catch logs and rethrows, so a caller sees the original
                       // exception rather than a null list.
                       Logger.DoLog("StationSetup:System.Collections.ArrayList PCBCameraTypeNameList: Got exception!", Logger.LogLevel.Error, eLocal);
                       throw;
                   }
                }
            }
                	}
                    return returnValue;
                }
            }
			}
		
	    		/// <summary>The actual allowed type of PCB Camera at this Station Setup</summary>
		/// <value>The actual allowed type of PCB Camera at this Station Setup</value>
						[Model(false)]
			public string PCBCameraTypeName
		{
			get 
            {
                using (new Log4NetRuntimeContextScope("get_string PCBCameraTypeName"))
                {
                    // No field backs the camera type name; this getter always asks the server.
                    string returnValue = null;

                    if (this.SessionInstance != null)
                    {
                        lock (this.LockObject)
                	{
                	   for (int attemptIndex = 0; attemptIndex < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                       // allow exception to propagate to callers as we may need local error handling
                       try
                       {
	                   // Perform a instant check
	                   // If the server is not alive
	                   if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
	                   {
	                   // Double locked Reset - Check
	                   ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptIndex);
	                   }
	                   else
	                   {
                           // Reads the name currently stored on the server for this object's ids.
                           returnValue = this.GetChannel().get_PCBCameraTypeName_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                           this.SessionInstance.IsServiceAlive = true;
                           break;
	                   }
                       }
	               catch (global::System.ServiceModel.CommunicationException eLocal)
		           {
                       ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
		           }
                   catch (global::System.Net.Sockets.SocketException eLocal)
		           {
                       ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
		           }
                   catch (global::System.Exception eLocal)
                   {
                       Logger.DoLog("StationSetup:string PCBCameraTypeName: Got exception!", Logger.LogLevel.Error, eLocal);
                       throw;
                   }
                }
            }
                	}
                    return returnValue;
                }
            }
				set
			{
								// This setter has no equality check, so assigning the current name
								// still opens a transaction and makes a server call.
								using (new Log4NetRuntimeContextScope("set_string PCBCameraTypeName"))
				{
				
				using (var scope = new TransactionScope(this.SessionInstance))
				{
					// The same retry counter rules apply as in the setters of the cached
					// properties.
					int attemptIndex = 0;
					lock (this.LockObject)
					{
						while (attemptIndex < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							// allow exception to propagate to callers as we may need local error handling
							try
							{
                                // Perform a instant check
                                // If the server is not alive
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // Double locked Reset - Check
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptIndex);
                                }
                                else
                                {

									long oidLongLocal = this.OID_Long;
									long parentIDLongLocal = this.ParentId_Long;
		       						long serverObjectIDLongLocal = this.ServerObjectId;

								try
								{
                                    // The string is passed to the channel exactly as the caller
                                    // gave it.
                                    this.GetChannel().set_PCBCameraTypeName_Long(oidLongLocal, parentIDLongLocal, serverObjectIDLongLocal, value);
									}
									finally
									{
                                    }
                                    // There is no RollbackManager record and no field update here;
                                    // after a success only the alive flag changes, and the next
                                    // read fetches the name from the server.
                                    this.SessionInstance.IsServiceAlive = true;
								break;
							}
                            }
							catch (global::System.ServiceModel.CommunicationException eLocal)
		                    {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
						}
							catch (global::System.Net.Sockets.SocketException eLocal)
		                    {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
							}
                            catch (global::System.Exception eLocal)
						    {
                                Logger.DoLog("StationSetup:string PCBCameraTypeName: Got exception!", Logger.LogLevel.Error, eLocal);
							    throw;
						    }
						}
					}
					// Commits after the loop has been left without an exception.
					scope.Commit();
				}
			}
		}
			}
		
	    		/// <summary>Returns a static string Array of the Barcode System Type Names for this Station Setup</summary>
		/// <value>Returns a static string Array of the Barcode System Type Names for this Station Setup</value>
		[Documentation("Returns a static string Array of the Barcode System Type Names for this Station Setup")]
						[Model(false)]
			public System.Collections.ArrayList BarcodeSystemTypeNameList
		{
			get 
            {
                using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList BarcodeSystemTypeNameList"))
                {
                    // Like the camera list, this is read from the server each time and is never
                    // cached.
                    System.Collections.ArrayList returnValue = null;

                    if (this.SessionInstance != null)
                    {
                        lock (this.LockObject)
                	{
                	   // The loop gives up the read once attemptIndex reaches the session's limit,
                	   // and the getter then returns null.
                	   for (int attemptIndex = 0; attemptIndex < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                       // allow exception to propagate to callers as we may need local error handling
                       try
                       {
	                   // Perform a instant check
	                   // If the server is not alive
	                   if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
	                   {
	                   // Double locked Reset - Check
	                   ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptIndex);
	                   }
	                   else
	                   {
                           // The channel result is returned to the caller without copying or
                           // conversion.
                           returnValue = this.GetChannel().get_BarcodeSystemTypeNameList_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                           this.SessionInstance.IsServiceAlive = true;
                           break;
	                   }
                       }
	               catch (global::System.ServiceModel.CommunicationException eLocal)
		           {
                       ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
		           }
                   catch (global::System.Net.Sockets.SocketException eLocal)
		           {
                       ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
		           }
                   catch (global::System.Exception eLocal)
                   {
                       Logger.DoLog("StationSetup:System.Collections.ArrayList BarcodeSystemTypeNameList: Got exception!", Logger.LogLevel.Error, eLocal);
                       throw;
                   }
                }
            }
                	}
                    return returnValue;
                }
            }
				}
		
	    		/// <summary>The actual allowed type of Barcode System at this Station Setup</summary>
		/// <value>The actual allowed type of Barcode System at this Station Setup</value>
		[Lookup("BarcodeSystemTypeNameList")]
						[Model(false)]
			public string BarcodeSystemTypeName
		{
			// The Lookup attribute names BarcodeSystemTypeNameList, the list read just above from
			// the same server object; this getter itself reads the current name from the server.
			get 
            {
                using (new Log4NetRuntimeContextScope("get_string BarcodeSystemTypeName"))
                {
                    string returnValue = null;

                    if (this.SessionInstance != null)
                    {
                        lock (this.LockObject)
                	{
                	   for (int attemptIndex = 0; attemptIndex < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                       // allow exception to propagate to callers as we may need local error handling
                       try
                       {
	                   // Perform a instant check
	                   // If the server is not alive
	                   if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
	                   {
	                   // Double locked Reset - Check
	                   ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptIndex);
	                   }
	                   else
	                   {
                           // Each read makes one remote call under the lock; there is no local
                           // copy of the barcode system name.
                           returnValue = this.GetChannel().get_BarcodeSystemTypeName_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                           this.SessionInstance.IsServiceAlive = true;
                           break;
	                   }
                       }
	               catch (global::System.ServiceModel.CommunicationException eLocal)
		           {
                       ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
		           }
                   catch (global::System.Net.Sockets.SocketException eLocal)
		           {
                       ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
		           }
                   catch (global::System.Exception eLocal)
                   {
                       Logger.DoLog("StationSetup:string BarcodeSystemTypeName: Got exception!", Logger.LogLevel.Error, eLocal);
                       throw;
                   }
                }
            }
                	}
                    return returnValue;
                }
            }
				set
			{
								// No equality check comes before the transaction, so an unchanged
								// name is sent again to the server.
								using (new Log4NetRuntimeContextScope("set_string BarcodeSystemTypeName"))
				{
				
				using (var scope = new TransactionScope(this.SessionInstance))
				{
					int attemptIndex = 0;
					lock (this.LockObject)
					{
						while (attemptIndex < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							// allow exception to propagate to callers as we may need local error handling
							try
							{
                                // Perform a instant check
                                // If the server is not alive
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // Double locked Reset - Check
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptIndex);
                                }
                                else
                                {

									long oidLongLocal = this.OID_Long;
									long parentIDLongLocal = this.ParentId_Long;
		       						long serverObjectIDLongLocal = this.ServerObjectId;

								try
								{
                                    // The name is sent for the ids read into the locals just
                                    // above.
                                    this.GetChannel().set_BarcodeSystemTypeName_Long(oidLongLocal, parentIDLongLocal, serverObjectIDLongLocal, value);
									}
									finally
									{
                                    }
                                    // Only the alive flag is updated after a success; nothing is
                                    // recorded for undo and no field is written.
                                    this.SessionInstance.IsServiceAlive = true;
								break;
							}
                            }
							catch (global::System.ServiceModel.CommunicationException eLocal)
		                    {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
						}
							catch (global::System.Net.Sockets.SocketException eLocal)
		                    {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
							}
                            catch (global::System.Exception eLocal)
						    {
                                Logger.DoLog("StationSetup:string BarcodeSystemTypeName: Got exception!", Logger.LogLevel.Error, eLocal);
							    throw;
						    }
						}
					}
					// Commits after the loop has been left normally.
					scope.Commit();
				}
			}
		}
			}
		
	    		/// <summary>Returns a static string Array of the PCBTransport Names for this Station Setup</summary>
		/// <value>Returns a static string Array of the PCBTransport Names for this Station Setup</value>
		[Documentation("Returns a static string Array of the PCBTransport Names for this Station Setup")]
						[Model(false)]
			public System.Collections.ArrayList PCBTransportList
		{
			get 
            {
                using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList PCBTransportList"))
                {
                    // Returns null without a session or when every attempt fails; otherwise the
                    // transport list comes straight from the channel.
                    System.Collections.ArrayList returnValue = null;

                    if (this.SessionInstance != null)
                    {
                        lock (this.LockObject)
                	{
                	   for (int attemptIndex = 0; attemptIndex < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                       // allow exception to propagate to callers as we may need local error handling
                       try
                       {
	                   // Perform a instant check
	                   // If the server is not alive
	                   if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
	                   {
	                   // Double locked Reset - Check
	                   ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptIndex);
	                   }
	                   else
	                   {
                           // Reads the transport list from the server on every access, for this
                           // object's three ids.
                           returnValue = this.GetChannel().get_PCBTransportList_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                           this.SessionInstance.IsServiceAlive = true;
                           break;
	                   }
                       }
	               catch (global::System.ServiceModel.CommunicationException eLocal)
		           {
                       ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
		           }
                   catch (global::System.Net.Sockets.SocketException eLocal)
		           {
                       ReliableChannelHelper.HandleCommunicationError(ref attemptIndex, eLocal, this.SessionInstance);
		           }
                   catch (global::System.Exception eLocal)
                   {
                       Logger.DoLog("StationSetup:System.Collections.ArrayList PCBTransportList: Got exception!", Logger.LogLevel.Error, eLocal);
                       throw;
                   }
                }
            }
                	}
                    // The list is not kept in any field, so the next access asks the server again.
                    return returnValue;
                }
            }
			}
		
	#endregion
		}
	}
