using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class ComponentPlacement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
        #region Public Properties

		/// <summary>
		/// Exclusive. Also handles the Omit flag as well.
		/// </summary>
		[Documentation("Exclusive. Also handles the Omit flag as well.")]
		[DefaultValue(false)]
		[Model(true)]
		public bool Exclusive     
		{
			// Served from the local cache only, with no server round trip.
			get
			{
				return _fieldExclusive;
			}
			set
			{
				// Setter pattern: skip if unchanged, open a transaction scope, then retry the
				// server call under LockObject. The value is cached and recorded for rollback only
				// after success. The scope is committed even when the retries run out without a
				// successful call.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("set_bool Exclusive"))
				{
					
					
					//	Don't initiate if nothing has changed
					if(_fieldExclusive.Equals(value))
						return;

					//	Create a transaction scope (used for rollback)
					using(TransactionScope txScope = new TransactionScope(SessionInstance))
					{
						// The counter is passed by ref into ForceCheckAlive and
						// HandleCommunicationError, which advance it. This loop never increments
						// it itself. Without those helpers advancing it, the loop would not end.
						int numberOfRetryAttempts = 0;
						// The lock is held for every attempt, including alive checks, so calls on
						// this object are serialized for the whole retry sequence.
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										// The server call comes before the rollback record and the
										// cache update. If it throws, _fieldExclusive and the
										// rollback entry stay as they were, and the retry sees the
										// same old value.
										GetChannel().set_Exclusive_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

										//	Save old value to be restorable by rollback
										RollbackManager.Set(_fieldExclusive, PropertyId.ComponentPlacement_Exclusive, this);
							

										//	Cache value (avoid further roundtrips to the server)
										_fieldExclusive = value;

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									// The helper handles the connection failure and advances the
									// counter. The loop then tries again until the counter reaches
									// MaxNumberOfRetryAttempts.
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									// Socket failures get the same retry handling as WCF
									// communication failures.
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									// Any other exception leaves the retry loop at once. The
									// transaction scope is disposed without Commit, and nothing is
									// cached or recorded for rollback.
									Logger.DoLog(string.Concat("ComponentPlacement:bool Exclusive: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
				
						//	Commit transaction
						txScope.Commit();
					}
				}
			}
		}//EndProperty Exclusive

		/// <summary>
		/// Reference to the assigned local fiducial ID (internal parsing to 'string')
		/// </summary>		
		[Lookup("LocalFiducialList")]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
		[Model(false)]
		public string LocalFiducial     
		{
			get
			{
				// Getter pattern: the value is always fetched from the server, never cached. A
				// null SessionInstance returns null without any call. If all retries fail, the
				// loop simply ends and null is returned.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("get_string LocalFiducial"))
				{
					
					string value = default(string);
					
					int numberOfRetryAttempts = 0; 
					//	Is parent session still existing?
					if(SessionInstance != null)
					{
						// Held across all attempts, so a read cannot interleave with a setter on
						// the same object.
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										value = GetChannel().get_LocalFiducial_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

							

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									Logger.DoLog(string.Concat("ComponentPlacement:string LocalFiducial: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					

					return value;
				}
			}
			set
			{
				// Unlike Exclusive, this setter has no unchanged check, no rollback record and no
				// cache. Every assignment is a server call, and the transaction scope is still
				// committed.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("set_string LocalFiducial"))
				{
					
					
					//	Create a transaction scope (used for rollback)
					using(TransactionScope txScope = new TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										// The value, including null, is forwarded to the server
										// exactly as given.
										GetChannel().set_LocalFiducial_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

							

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									Logger.DoLog(string.Concat("ComponentPlacement:string LocalFiducial: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
				
						//	Commit transaction
						txScope.Commit();
					}
				}
			}
		}//EndProperty LocalFiducial

		/// <summary>
		/// Second Reference to the assigned local fiducial ID (internal parsing to 'string')
		/// </summary>		
		[Lookup("LocalFiducialList")]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
		[Model(false)]
		public string LocalFiducial2     
		{
			get
			{
				// Same read pattern as LocalFiducial, but for the second fiducial slot, through
				// its own server call.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("get_string LocalFiducial2"))
				{
					
					string value = default(string);
					
					int numberOfRetryAttempts = 0; 
					//	Is parent session still existing?
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										value = GetChannel().get_LocalFiducial2_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

							

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									Logger.DoLog(string.Concat("ComponentPlacement:string LocalFiducial2: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					

					return value;
				}
			}
			set
			{
				// Same write pattern as LocalFiducial: no rollback record and no cache, so the
				// value is read back from the server on the next get.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("set_string LocalFiducial2"))
				{
					
					
					//	Create a transaction scope (used for rollback)
					using(TransactionScope txScope = new TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										GetChannel().set_LocalFiducial2_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

							

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									Logger.DoLog(string.Concat("ComponentPlacement:string LocalFiducial2: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
				
						//	Commit transaction
						txScope.Commit();
					}
				}
			}
		}//EndProperty LocalFiducial2
		
		/// <summary>
		/// Returns available LocalFiducialList
		/// </summary>		
		[Model(false)]
		public string[] LocalFiducialList     
		{
			get
			{
				// Returns null when the session is null, when the retries run out, or when the
				// server returns null. Otherwise it returns a fresh array built from the server's
				// items.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("get_string [] LocalFiducialList"))
				{
					
					string[] value = null;
					string[] valueTemp = null;
					
					
					int numberOfRetryAttempts = 0; 
					//	Is parent session still existing?
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										// The server result is read into a temporary first, so
										// that value stays null unless a non-null array arrived.
										valueTemp = GetChannel().get_LocalFiducialList_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
										// value is always null here, because the loop breaks right
										// after the first successful call. In effect this tests
										// only the server result.
										if(valueTemp != null && value == null)
										{
											// The items are copied element by element into a new
											// list. An empty server array yields an empty array,
											// not null.
											List<string> convertedValues = new List<string>();
											foreach(string valueTempCast in valueTemp)
											{
												convertedValues.Add(valueTempCast);
											}
											value = convertedValues.ToArray();
										}

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									Logger.DoLog(string.Concat("ComponentPlacement:string [] LocalFiducialList: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					

					return value;
				}
			}
			
		}//EndProperty LocalFiducialList

        /// <summary>
        /// Reference designator of the component placement.
        /// </summary>
        [Model(true)]
        public string RefDesignator
        {
            get
            {
                // Served from the cache kept up to date by the setter, with no server round trip.
                return _fieldRefDesignator;
            }
            set
            {
                // Same write pattern as Exclusive, with a rule check added after the commit.
                using (new Log4NetRuntimeContextScope("set_string RefDesignator"))
                {
                    //	Don't initiate if nothing has changed
                    if (string.Equals(_fieldRefDesignator, value))
                        return;

                    //	Create a transaction scope (used for rollback)
                    using (TransactionScope txScope = new TransactionScope(SessionInstance))
                    {
                        int numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            //	Retry as long as max-retry counter isn't reached
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    //	Check session state
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        //	, then force a sever-alive proofing and retry
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    }
                                    else
                                    {
                                        // The server call precedes the rollback record and the
                                        // cache update, so a failure leaves both unchanged.
                                        GetChannel().set_RefDesignator_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

                                        //	Save old value to be restorable by rollback
                                        RollbackManager.Set(_fieldRefDesignator, PropertyId.ComponentPlacement_RefDesignator, this);

                                        //	Cache value (avoid further roundtrips to the server)
                                        _fieldRefDesignator = value;

                                        //	Set session state
                                        SessionInstance.IsServiceAlive = true;

                                        //	Exit retry loop
                                        break;
                                    }
                                }
                                //	Catch communication errors (server down)
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                                }

                                //	Catch communication errors (server down)
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                                }

                                //	Log and rethrow serious exceptions
                                catch (Exception ex)
                                {
                                    Logger.DoLog(string.Concat("ComponentPlacement:string RefDesignator: Got exception!"), Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        //	Commit transaction
                        txScope.Commit();
                    }

                    // Runs only after the transaction scope has been committed and disposed. A
                    // rule check that reads RefDesignator back therefore sees the new cached
                    // value. An exception thrown inside the retry loop skips this call.
                    OnBusinessRuleCheckSetRefDesignator();
                }
            }
        }//EndProperty RefDesignator

		/// <summary>
		/// TopHeight
		/// </summary>		
		[Model(false)]
		public double TopHeight
		{
			get
			{
				// Read-only. Fetched from the server on every access, and 0 is returned when the
				// session is null or the retries run out.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("get_double TopHeight"))
				{
					
					double value = default(double);
					
					int numberOfRetryAttempts = 0; 
					//	Is parent session still existing?
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										// The server result is converted to double. The caller
										// cannot tell a real 0 from a failed read.
										value = GetChannel().get_TopHeight_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

							

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									Logger.DoLog(string.Concat("ComponentPlacement:double TopHeight: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					

					return value;
				}
			}
			
		}//EndProperty TopHeight

		#region Teach placement properties

		/// <summary>
		/// Offset X vector relative to the parent object in mm's, which is relevant for the feature teaching of placement positions. 
		/// </summary>
		[RangeValue(-9999.999, 9999.999)]
		[Documentation("Offset X vector relative to the parent object in mm's, which is relevant for the feature teaching of placement positions. ")]
		[DefaultValue(0)]
		[Model(false)]
		public double TeachPlacementOffsetX     
		{
			get
			{
				// Fetched from the server on every get. The RangeValue bounds of -9999.999 to
				// 9999.999 are not checked by this getter.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("get_double TeachPlacementOffsetX"))
				{
					
					
					double value = default(double);
					
					int numberOfRetryAttempts = 0; 
					//	Is parent session still existing?
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										value = GetChannel().get_TeachPlacementOffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

							

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									Logger.DoLog(string.Concat("ComponentPlacement:double TeachPlacementOffsetX: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					

					return value;
				}
			}
			set
			{
				// The value is sent without a local check against the RangeValue bounds. No
				// rollback entry is recorded and nothing is cached.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("set_double TeachPlacementOffsetX"))
				{
					
					
					//	Create a transaction scope (used for rollback)
					using(TransactionScope txScope = new TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										// The cast to double matches the channel's parameter. For
										// a double value it changes nothing.
										GetChannel().set_TeachPlacementOffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);

							

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									Logger.DoLog(string.Concat("ComponentPlacement:double TeachPlacementOffsetX: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
				
						//	Commit transaction
						txScope.Commit();
					}
				}
			}
		}//EndProperty TeachPlacementOffsetX

		/// <summary>
		/// Offset Y vector relative to the parent object in mm's, which is relevant for the feature teaching of placement positions. 
		/// </summary>
		[RangeValue(-9999.999, 9999.999)]
		[Documentation("Offset Y vector relative to the parent object in mm's, which is relevant for the feature teaching of placement positions. ")]
		[DefaultValue(0)]
		[Model(false)]
		public double TeachPlacementOffsetY     
		{
			get
			{
				// Same read pattern as TeachPlacementOffsetX. A null session or exhausted retries
				// return 0.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("get_double TeachPlacementOffsetY"))
				{
					
					
					double value = default(double);
					
					int numberOfRetryAttempts = 0; 
					//	Is parent session still existing?
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										value = GetChannel().get_TeachPlacementOffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

							

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									Logger.DoLog(string.Concat("ComponentPlacement:double TeachPlacementOffsetY: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					

					return value;
				}
			}
			set
			{
				// Same write pattern as TeachPlacementOffsetX: no range check, no rollback entry,
				// no cache.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("set_double TeachPlacementOffsetY"))
				{
					
					
					//	Create a transaction scope (used for rollback)
					using(TransactionScope txScope = new TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										GetChannel().set_TeachPlacementOffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);

							

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									Logger.DoLog(string.Concat("ComponentPlacement:double TeachPlacementOffsetY: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
				
						//	Commit transaction
						txScope.Commit();
					}
				}
			}
		}//EndProperty TeachPlacementOffsetY
		

		/// <summary>
		/// TeachPlacementAngle relative to the parent coordinate system, which is relevant for the feature teaching of placement positions. 
		/// </summary>
		[RangeValue(-9999.999, 9999.999)]
		[Documentation("TeachPlacementAngle relative to the parent coordinate system, which is relevant for the feature teaching of placement positions. ")]
		[DefaultValue(0)]
		[Model(false)]
		public double TeachPlacementAngle     
		{
			get
			{
				// Same read pattern as the offsets. 0 is returned on a null session or exhausted
				// retries.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("get_double TeachPlacementAngle"))
				{
					
					
					double value = default(double);
					
					int numberOfRetryAttempts = 0; 
					//	Is parent session still existing?
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										value = GetChannel().get_TeachPlacementAngle_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

							

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									Logger.DoLog(string.Concat("ComponentPlacement:double TeachPlacementAngle: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					

					return value;
				}
			}
			set
			{
				// Sent without a range check against the RangeValue bounds, and not recorded for
				// rollback.
				using(Log4NetRuntimeContextScope netRuntimeScope = new Log4NetRuntimeContextScope("set_double TeachPlacementAngle"))
				{
					
					
					//	Create a transaction scope (used for rollback)
					using(TransactionScope txScope = new TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock(LockObject)
						{
							//	Retry as long as max-retry counter isn't reached
							while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									//	Check session state
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										//	, then force a sever-alive proofing and retry
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									}
									else
									{
										GetChannel().set_TeachPlacementAngle_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);

							

										//	Set session state
										SessionInstance.IsServiceAlive = true;

										//	Exit retry loop
										break;
									}
								}
									//	Catch communication errors (server down)
								catch(System.ServiceModel.CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Catch communication errors (server down)
								catch(System.Net.Sockets.SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
								}

									//	Log and rethrow serious exceptions
								catch(Exception ex)
								{
									Logger.DoLog(string.Concat("ComponentPlacement:double TeachPlacementAngle: Got exception!"), Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
				
						//	Commit transaction
						txScope.Commit();
					}
				}
			}
		}//EndProperty TeachPlacementAngle
		#endregion//Teach placement properties
        #endregion//Public Properties

	}//EndClass
}//EndNamespace
