/*
 * Exposes the geometry and placement settings of one component shape as properties and methods
 * that forward each read or write to a remote service channel, addressing the object by OID_Long.
 * Every instance member takes LockObject and runs the same retry loop. The loop is bounded by the
 * session's MaxNumberOfRetryAttempts and runs ForceCheckAlive while the service is flagged down
 * and not initializing. After a success it marks the service alive, passes CommunicationException
 * and SocketException to ReliableChannelHelper.HandleCommunicationError, and logs then rethrows
 * anything else. Writes run inside a TransactionScope committed after the loop, and
 * UsePinInPasteComponentHeightCheck also caches its value and records the old one with
 * RollbackManager. The static CreateChip and CreateMelf factories repeat the loop without a lock
 * and turn the returned contract object into a proxy instance.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ServiceModel;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using DeserializationCallback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ProxyObjectDeserializationCallback;
using System.Linq;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using EntityObjectBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.EntityObjectBase;
using ProxyHelper = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectHelper;
using ChildObjectStorage = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ChildObjectStorage;

using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Enum = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;


using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using System.ComponentModel.Design;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Source table: COMPONENT_SHAPE.
	/// 
	/// Encapsulates all geometric data of the component.
	/// 
	/// For further information see 
	/// 
	/// CYRETIX SiplacePro Architecture Manual
	/// CYRETIX SiplacePro .NET Programmer's Guide
	/// CYRETIX SiplacePro Online Help
	/// </summary>
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	[Serializable]
	public sealed partial class ComponentShape
	    : ServerObjectBase, Interfaces.IRestrictionObjectBase
	{
		/// <summary>
        /// Force to place a component on a board.
        ///  The placement force depends on the following parameters:
        /// material and size of the component, nozzle material, and
        /// composition (consistency) of the adhesive or solder paste
        /// used to place the component.Does not take the UseStandardForcePickUp into account.
        /// And returns the raw force value.
		/// </summary>
		[Documentation(@"Force to place a component on a board.
 The placement force depends on the following parameters:
material and size of the component, nozzle material, and
composition (consistency) of the adhesive or solder paste
used to place the component.Does not take the UseStandardForcePickUp into account.
And returns the raw force value.")]
		[Model(false)]
		[DefaultValue(2)]
		[RangeValue(0, 100)]
        #region PlacementForceRaw

        public double PlacementForceRaw
		{
			// Reads the raw placement force from the service for this object's OID_Long. When
			// SessionInstance is null no call is made and 0.0 is returned, so an object without a
			// session reads as zero instead of throwing.
			get
			{
     		    // Stays 0.0 unless a channel call returns normally; if the loop runs out of
     		    // attempts, this default is what the caller gets.
     		    double ret_ = default(double);
     		    // Passed by ref to the reliability helpers. Nothing in this loop increments it, so
     		    // the loop ends only through break, an exception, or ForceCheckAlive or
     		    // HandleCommunicationError changing the count.
     		    int retryCount_ = 0;

				if (SessionInstance != null)
				{
					// Holding LockObject for the whole retry loop keeps this call from
					// interleaving with the other members of this class that lock the same object.
					lock (LockObject)
					{
                        // With a MaxNumberOfRetryAttempts of zero or less the body never runs and
                        // the default value is returned without contacting the service.
                        while (retryCount_ < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is initializing the call goes ahead even if
                                // the service is flagged down; otherwise the alive check must run
                                // first.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                          ref retryCount_);
                                    // continue re-tests the loop condition, so whatever
                                    // ForceCheckAlive did to retryCount_ decides whether another
                                    // attempt is made.
                                    continue;
                                }

								ret_ = GetChannel().get_PlacementForceRaw_Long(OID_Long);
							    // The alive flag lives on the session, so setting it after a
							    // success lets later calls through this session skip the
							    // ForceCheckAlive branch.
							    SessionInstance.IsServiceAlive = true;
								break;
							}

                            catch (CommunicationException e_)
                            {
                                // Transport failures are not rethrown here; the helper receives
                                // the count by ref and the exception, and the loop tries again if
                                // the count still allows it.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (SocketException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (Exception e)
                            {
                            	// Any other exception ends the loop at once: it is logged at Error
                            	// level and rethrown unchanged, with no retry.
                            	Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double PlacementForceRaw: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				// Returns 0.0 if the session was null or no attempt succeeded.
				return ret_;
			}

			// Writes the raw force through the channel inside a transaction. The setter does not
			// check the RangeValue bounds itself, and unlike the getter it uses SessionInstance
			// without a null test.
			set
			{
			    // The scope is committed only if the retry loop finishes without an exception; an
			    // exception leaves the using block before Commit.
			    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			    {
			        int retryCount_ = 0;

					lock (LockObject)
			        {
						// Same loop rules as the getter; with a budget of zero or less no write is
						// sent, yet the commit and the hook below still run.
						while (retryCount_ < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                          ref retryCount_);
                                    continue;
                                }

                                // No local copy of the value is kept, so each later read of the
                                // getter goes back to the service for it.
                                GetChannel().set_PlacementForceRaw_Long(OID_Long, value);
                            SessionInstance.IsServiceAlive = true;
								break;
							}

                            catch (CommunicationException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (SocketException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double PlacementForceRaw: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

			        // Reached whenever the loop exits without an exception, whether by a
			        // successful write or by using up the attempts.
			        transactionScope.Commit();
				}

				// The business-rule hook runs after the scope is disposed and outside the lock,
				// and is skipped when the write throws.
				OnBusinessRuleCheckSetPlacementForceRaw();
            }
        }
		#endregion

		/// <summary>
        /// Force to place a component on a board.
        ///  The placement force depends on the following parameters:
        /// material and size of the component, nozzle material, and
        /// composition (consistency) of the adhesive or solder paste
        /// used to place the component.Does not take the UseStandardForcePickUp into account.
        /// And returns the raw force value.
		/// </summary>
		[Documentation(@"Force to place a component on a board.
 The placement force depends on the following parameters:
material and size of the component, nozzle material, and
composition (consistency) of the adhesive or solder paste
used to place the component.Does not take the UseStandardForcePickUp into account.
And returns the raw force value.")]
		[Model(false)]
		[DefaultValue(2)]
		[RangeValue(0, 100)]
        #region PlacementForceInteger

        public int PlacementForceInteger
		{
			// Same retry pattern as PlacementForceRaw but reads through the integer channel
			// operation; returns 0 when there is no session or no attempt succeeds.
			get
			{
     		    int ret_ = default(int);
     		    int retryCount_ = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
                        while (retryCount_ < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                          ref retryCount_);
                                    continue;
                                }

								ret_ = GetChannel().get_PlacementForceInteger_Long(OID_Long);
							    SessionInstance.IsServiceAlive = true;
								break;
							}

                            catch (CommunicationException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (SocketException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (Exception e)
                            {
                            	Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int PlacementForceInteger: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return ret_;
			}

			// Integer counterpart of the PlacementForceRaw setter: same transaction, lock and
			// retry order, and the same lack of a range or null check before the channel call.
			set
			{
			    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			    {
			        int retryCount_ = 0;

					lock (LockObject)
			        {
						while (retryCount_ < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                          ref retryCount_);
                                    continue;
                                }

                                // The int is passed to the service as given; any clamping to the 0
                                // to 100 range is left to the receiving side.
                                GetChannel().set_PlacementForceInteger_Long(OID_Long, value);
                            SessionInstance.IsServiceAlive = true;
								break;
							}

                            catch (CommunicationException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (SocketException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int PlacementForceInteger: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

			        transactionScope.Commit();
				}

				// Runs only after a write that did not throw, outside the lock and after the scope
				// is disposed.
				OnBusinessRuleCheckSetPlacementForceInteger();
            }
        }
		#endregion

		#region NeedsComponentSensor

		[Model(false)]
		public bool NeedsComponentSensor
		{
			// Read-only flag from the service. false comes back both for a null session and when
			// the retries are used up, so false alone does not show that the service answered.
			get
			{
     		    bool ret_ = default(bool);
     		    int retryCount_ = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
                        while (retryCount_ < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                          ref retryCount_);
                                    continue;
                                }

								ret_ = GetChannel().get_NeedsComponentSensor_Long(OID_Long);
							    SessionInstance.IsServiceAlive = true;
								break;
							}

                            catch (CommunicationException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (SocketException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (Exception e)
                            {
                            	Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool NeedsComponentSensor: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return ret_;
			}
		}
		#endregion

		#region PredefindedPlacementAccuracyValues

		[Model(false)]
		public int[] PredefindedPlacementAccuracyValues
		{
			// Fetches the array from the service and returns a new array with the same numbers in
			// the same order. For a service result of {1, 2, 3} the caller gets a separate {1, 2,
			// 3}, so changing it does not alter the array the channel returned.
			get
			{
// MapRet is still null when the copy step is reached, so the MapRet == null test below always
// passes and only ret_ decides whether a copy is made.
int[] MapRet = null;
 // Collects the values in order before ToArray builds the array that is returned.
 System.Collections.Generic.List<int> MapList = new System.Collections.Generic.List<int>();
     		    // Stays null when there is no session, no successful call, or the service itself
     		    // returns null.
     		    int[] ret_ = null;
     		    int retryCount_ = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
                        while (retryCount_ < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                          ref retryCount_);
                                    continue;
                                }

								// The array from the channel is kept only in ret_ and copied after
								// the lock is released.
								ret_ = GetChannel().get_PredefindedPlacementAccuracyValues_Long(OID_Long);
							    SessionInstance.IsServiceAlive = true;
								break;
							}

                            catch (CommunicationException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (SocketException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (Exception e)
                            {
                            	Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int[] PredefindedPlacementAccuracyValues: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

                // A null ret_ makes the property return null rather than an empty array, so
                // callers must test for null; an empty service result gives an empty array.
                if (ret_ != null && MapRet == null)
                {
                    foreach(int n in ret_)
                    {
                        MapList.Add(n);
                    }

                    MapRet = MapList.ToArray();
                }
                return MapRet;
			}
		}
		#endregion

		#region HasSpecialPlacementProcessWithFixedParameters

		[Model(false)]
		public bool HasSpecialPlacementProcessWithFixedParameters
		{
			// Read-only service flag with the same retry handling; false is also returned when
			// there is no session or no attempt succeeds.
			get
			{
     		    bool ret_ = default(bool);
     		    int retryCount_ = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
                        while (retryCount_ < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                          ref retryCount_);
                                    continue;
                                }

								ret_ = GetChannel().get_HasSpecialPlacementProcessWithFixedParameters_Long(OID_Long);
							    SessionInstance.IsServiceAlive = true;
								break;
							}

                            catch (CommunicationException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (SocketException e_)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                               e_,
                                                                               SessionInstance);
                            }
                            catch (Exception e)
                            {
                            	Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool HasSpecialPlacementProcessWithFixedParameters: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return ret_;
			}
		}
		#endregion

		/// <summary>
        /// Activates the height check in when the component is placed.
		/// </summary>
		[Documentation(@"Activates the height check in when the component is placed.")]
		[DefaultValue(false)]
		[Model(true)]
		#region UsePinInPasteComponentHeightCheck

		public bool UsePinInPasteComponentHeightCheck
		{
			// This property is cached: the getter returns the local field with no lock and no
			// remote call, so it shows the last value stored in the field without consulting the
			// service.
			get
			{
				return _fieldUsePinInPasteComponentHeightCheck;
			}

			set
			{
				// Setting the current value again returns at once: no transaction is opened and
				// nothing is sent to the service or recorded for rollback.
				if (_fieldUsePinInPasteComponentHeightCheck.Equals(value)) return;

				// SessionInstance is used here and in the loop without a null check, so the setter
				// needs a session.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{

					int retryCount_ = 0;

					lock (LockObject)
					{
						while (retryCount_ < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,
										ref retryCount_);
									continue;
								}

								// Order matters: the service is updated first, so if this call
								// throws, neither the rollback record nor the cached field changes
								// and the field still matches the last successful write.
								GetChannel().set_UsePinInPasteComponentHeightCheck_Long(OID_Long, value);
								// Records the previous value, which is still in the field at this
								// point; moving this below the assignment would make the rollback
								// entry hold the new value instead.
								RollbackManager.Set(_fieldUsePinInPasteComponentHeightCheck, PropertyId.ComponentShape_UsePinInPasteComponentHeightCheck, this);
								// The cache changes only after both the remote write and the
								// rollback entry succeeded.
								_fieldUsePinInPasteComponentHeightCheck = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e_)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
									e_,
									SessionInstance);
							}
							catch (SocketException e_)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
									e_,
									SessionInstance);
							}
							catch (Exception e)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool UsePinInPasteComponentHeightCheck: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					// This setter has no business-rule hook; committing the scope is its last
					// step.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		/// <summary>
		/// Asks the service for this object's body length and returns it, or 0.0 if the attempts
		/// run out. There is no null test on SessionInstance here, so a session is required.
		/// </summary>
		public double GetBodyLength()
        {
            // Exceptions other than CommunicationException and SocketException are not caught
            // inside the loop; they reach this outer try, where they are logged at Error level and
            // rethrown.
            try
            {
            double ret_ = default(double);
            int retryCount_ = 0;

			lock (LockObject)
			{
             // Same attempt budget and alive check as the properties, under the same LockObject.
             while (retryCount_ < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                            ref retryCount_);
                        continue;
                    }

                    // The operation takes only the object id and nothing is cached, so each call
                    // asks the service again.
                    ret_ = GetChannel().GetBodyLength_Long( OID_Long );
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e_)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                        e_,
                        SessionInstance);
                }
                catch (SocketException e_)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                        e_,
                        SessionInstance);
                }
            }
            }

            // ret_ is still 0.0 when no attempt succeeded.
            return ret_;
            }
			catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.GetBodyLength(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
		/// <summary>
		/// Width counterpart of GetBodyLength with identical locking, retry and logging; returns
		/// 0.0 if no attempt succeeds.
		/// </summary>
		public double GetBodyWidth()
        {
            try
            {
            double ret_ = default(double);
            int retryCount_ = 0;

			lock (LockObject)
			{
             while (retryCount_ < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                            ref retryCount_);
                        continue;
                    }

                    ret_ = GetChannel().GetBodyWidth_Long( OID_Long );
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e_)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                        e_,
                        SessionInstance);
                }
                catch (SocketException e_)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                        e_,
                        SessionInstance);
                }
            }
            }

            return ret_;
            }
			catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.GetBodyWidth(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
		/// <summary>
		/// Asks the service whether the given handling info applies to this object; false is
		/// returned when the retry budget runs out as well as when the service answers false.
		/// </summary>
		public bool GetIfHandlingInfo(Enum.HandlingInfo nHandlingInfo)
        {
            try
            {
            // The enum is sent as its underlying integer, so the service receives the numeric
            // value of HandlingInfo, not its name.
            int nInt = (int)nHandlingInfo;
            bool ret_ = default(bool);
            int retryCount_ = 0;

			lock (LockObject)
			{
             while (retryCount_ < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                            ref retryCount_);
                        continue;
                    }

                    // The object id goes first and the converted enum value second, matching the
                    // _Int_Long operation.
                    ret_ = GetChannel().GetIfHandlingInfo_Int_Long( OID_Long, nInt );
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e_)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                        e_,
                        SessionInstance);
                }
                catch (SocketException e_)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                        e_,
                        SessionInstance);
                }
            }
            }

            return ret_;
            }
			catch (Exception e)
            {
                // The log text names the _Int variant of the service operation rather than the
                // public method signature.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.GetIfHandlingInfo_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #region CreateChip

        /// <summary>
        /// Creates a new chip shape on the service and wraps it as a proxy, using the static
        /// Session.CurrentSession instead of a session passed in by the caller.
        /// </summary>
        [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateChip( Session session)' if you are connecting to more than one adapter.")]
        public static Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape CreateChip()
        {
            // This one session supplies the transaction, the channel and the retry state for
            // everything below.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.CurrentSession;

            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape ret_ = null;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractRet_ = null;

                // Being static, the factory has no LockObject; only the transaction scope brackets
                // the service call.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope t_ = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
                {
                    int retryCount_ = 0;

                    // Same retry rules as the instance members; exceptions other than the two
                    // transport types propagate to the outer catch, which logs and rethrows them.
                    while (retryCount_ < session.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!session.IsServiceAlive && !session.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session,
                                                                      ref retryCount_);
                                continue;
                            }

                            // The channel is looked up by the "IComponentShape" name for this
                            // session on each attempt, and the service returns a contract data
                            // object, not a proxy.
                            contractRet_ =
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>
                                ("IComponentShape", session).CreateChip();

                            session.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e_)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                           e_,
                                                                           session);
                        }
                        catch (SocketException e_)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                           e_,
                                                                           session);
                        }
                    }
                    // contractRet_ stays null when no attempt succeeded or the service returned
                    // null; ret_ then stays null and null is passed on to the business-rule check.
                    if (contractRet_ != null)
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tmpRet_ = contractRet_;
                        // Converts the contract object into the proxy ComponentShape for this
                        // session through ObjectInstanceHelper.GetOrCreateServer.
                        ret_ = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer
                                        <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,
                                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, tmpRet_);
                    }

                    // Committed whether or not an object came back, as long as the loop exited
                    // without an exception.
                    t_.Commit();
                }

                // The check runs after the scope is disposed, and its return value, not the ret_
                // built above, is what the caller receives.
                ret_ = OnCreateChipBusinessRuleCheck( ret_ );
                return ret_;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.CreateChip(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Same steps as the parameterless CreateChip, but the caller chooses the session, which is
        /// the overload the Obsolete note points to when more than one adapter is connected.
        /// </summary>
        public static Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape CreateChip(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape ret_ = null;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractRet_ = null;

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope t_ = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
                {
                    int retryCount_ = 0;

                    while (retryCount_ < session.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!session.IsServiceAlive && !session.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session,
                                                                      ref retryCount_);
                                continue;
                            }

                            // Both the channel lookup and the created object are tied to the
                            // passed session, not to Session.CurrentSession.
                            contractRet_ =
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>
                                ("IComponentShape", session).CreateChip();

                            session.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e_)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                           e_,
                                                                           session);
                        }
                        catch (SocketException e_)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                           e_,
                                                                           session);
                        }
                    }
                    // A null result here means no proxy is built and null reaches the
                    // business-rule check.
                    if (contractRet_ != null)
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tmpRet_ = contractRet_;
                        ret_ = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer
                                        <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,
                                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, tmpRet_);
                    }

                    t_.Commit();
                }

                // The caller gets whatever the business-rule check returns for ret_.
                ret_ = OnCreateChipBusinessRuleCheck( ret_ );
                return ret_;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.CreateChip(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region CreateMelf

        /// <summary>
        /// Melf counterpart of the parameterless CreateChip: same CurrentSession lookup,
        /// transaction, retry loop and proxy conversion, but it calls the service's CreateMelf and
        /// then OnCreateMelfBusinessRuleCheck.
        /// </summary>
        [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateMelf( Session session)' if you are connecting to more than one adapter.")]
        public static Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape CreateMelf()
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.CurrentSession;

            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape ret_ = null;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractRet_ = null;

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope t_ = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
                {
                    int retryCount_ = 0;

                    while (retryCount_ < session.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!session.IsServiceAlive && !session.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session,
                                                                      ref retryCount_);
                                continue;
                            }

                            // A fresh channel is fetched on each attempt, so a retry after a
                            // communication error does not reuse the previous channel object.
                            contractRet_ =
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>
                                ("IComponentShape", session).CreateMelf();

                            session.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e_)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                           e_,
                                                                           session);
                        }
                        catch (SocketException e_)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount_,
                                                                           e_,
                                                                           session);
                        }
                    }
                    // Skipped when every attempt failed or the service returned null, leaving ret_
                    // null.
                    if (contractRet_ != null)
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tmpRet_ = contractRet_;
                        ret_ = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer
                                        <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,
                                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, tmpRet_);
                    }

                    // Reached only when the loop exited without an exception; a thrown exception
                    // leaves the scope uncommitted.
                    t_.Commit();
                }

                // Runs outside the transaction, and its result is what the caller receives,
                // possibly null.
                ret_ = OnCreateMelfBusinessRuleCheck( ret_ );
                return ret_;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.CreateMelf(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion
    }
}
