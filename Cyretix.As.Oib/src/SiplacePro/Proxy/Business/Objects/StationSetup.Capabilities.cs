/*
 * Exposes capability flags and setup settings of a station setup as properties, most of which read
 * or write their value on a remote service through the channel from GetChannel, identifying the
 * object by OID_Long, ParentId_Long and ServerObjectId. Each remote access follows one pattern:
 * under LockObject, a loop runs until retryCount reaches SessionInstance.MaxNumberOfRetryAttempts,
 * calls ReliableChannelHelper.ForceCheckAlive while the session is flagged neither alive nor
 * initializing, passes CommunicationException and SocketException to
 * ReliableChannelHelper.HandleCommunicationError, and logs and rethrows any other exception.
 * Setters wrap that loop in a TransactionScope on the session and call Commit after it. Enum
 * values cross the channel as ints and are cast at this boundary. WhisperDownTheLineModeBarcode is
 * the one property that keeps a local field, and it records the previous value with
 * RollbackManager before overwriting that field.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Architecture;
    using Architecture.Attributes;
    using Architecture.BaseClasses;
    using Architecture.Interfaces;
    using Architecture.Objects;
    using ProxyT = Proxy.Types;
    using ProxyBizTypes = Business.Types;

    #region StationSetup

    /// <summary>
    /// StationSetup
    /// </summary>
	public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
        /// <summary>
        /// Placement is allowed for iPlacement
        /// </summary>
        [Model(false)]
        public bool IPlacementIsAllowed
        {
            // The flag is read from the service on every access and is not cached here.
            // returnValue starts as false and stays false when there is no session, or when the
            // loop ends without a successful call and without an escaping exception, so false can
            // mean either "not allowed" or "not read".
            get
            {

                bool returnValue = false;
                int retryCount = 0;
                // Without a session no lock is taken and no remote call is made.
                if (SessionInstance != null)
                {
                    // LockObject is held for the whole retry sequence, including the helper calls,
                    // so any other accessor locking the same object waits until this read
                    // succeeds, gives up or throws.
                    lock (LockObject)
                    {
                        // retryCount is never incremented in this loop body; it changes only
                        // through the ref parameter of the ReliableChannelHelper calls, so those
                        // helpers decide how many passes run before the loop falls through to the
                        // default result.
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is flagged dead the remote call is skipped; a
                                // session that is still initializing is let through so the call
                                // can be tried before liveness has been established.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    // continue goes back to the loop condition with whatever
                                    // retryCount the helper left, then rechecks the alive flag
                                    // before attempting the call.
                                    continue;
                                }

                                // The call sits inside the try so transport failures reach the
                                // catch clauses below; the three identifiers let the service
                                // locate this object.
                                returnValue = GetChannel().get_IPlacementIsAllowed_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // Marking the session alive after a success lets later accesses on
                                // the same session go straight to the remote call.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                // The helper receives retryCount by ref; after it returns, the
                                // loop tries again if the count still allows it.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                // SocketException does not derive from CommunicationException, so
                                // it needs its own clause to get retry handling instead of the
                                // log-and-rethrow path.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                // Any other exception is logged with the property name and
                                // rethrown unchanged; the lock is released as the exception leaves
                                // the lock block.
                                Logger.DoLog("StationSetup:bool IPlacementIsAllowed: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
			}
		}

        /// <summary>
        /// Placement is allowed for ViPlacement
        /// </summary>
        [Model(false)]
        public bool ViPlacementIsAllowed
        {
            // Same read pattern as IPlacementIsAllowed but for the Vi placement flag; false is
            // returned both for a reported false and when no value could be read.
            get
            {

                bool returnValue = false;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // Only a successful call reaches the assignment, so returnValue
                                // never holds a partial result.
                                returnValue = GetChannel().get_ViPlacementIsAllowed_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                // Rethrowing keeps the original stack trace; no retry is attempted
                                // for exceptions other than the two transport types.
                                Logger.DoLog("StationSetup:bool ViPlacementIsAllowed: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
			}
		}

        /// <summary>
        /// True if pre-pick configuration supported
        /// </summary>
        [Model(false)]
        public bool SupportsPrePickConfiguration
        {
            // Read-only capability flag using the same locked retry loop; false is the result when
            // there is no session or no successful call.
            get
            {

                bool returnValue = false;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The value is fetched fresh on each read, so two reads in a row
                                // can differ if the service changes in between.
                                returnValue = GetChannel().get_SupportsPrePickConfiguration_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationSetup:bool SupportsPrePickConfiguration: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
			}
		}

        /// <summary>
        /// True if omit is supported
        /// </summary>
        [Model(false)]
        public bool SupportsOmit
        {
            // Same read pattern; a caller cannot tell a reported false apart from a read that ran
            // out of attempts.
            get
            {

                bool returnValue = false;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                returnValue = GetChannel().get_SupportsOmit_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationSetup:bool SupportsOmit: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
			}
		}

        /// <summary>
        /// True if periodic fiducial measurement is supported
        /// </summary>
        [Model(false)]
        public bool SupportsPeriodicFiducialMeasurement
        {
            // Same locked retry read as the other capability flags, defaulting to false.
            get
            {

                bool returnValue = false;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                returnValue = GetChannel().get_SupportsPeriodicFiducialMeasurement_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationSetup:bool SupportsPeriodicFiducialMeasurement: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
			}
		}

        /// <summary>
        /// Vision analysis type
        /// </summary>
        [Model(false)]
        public int VisionAnalysisType
        {
            // The int comes straight from the service with no mapping or range check here; 0 is
            // returned without a session or when no call succeeds, so it is indistinguishable from
            // a reported 0.
            get
            {

                int returnValue = 0;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                returnValue = GetChannel().get_VisionAnalysisType_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationSetup:int VisionAnalysisType: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
			}

            // The TransactionScope is opened on the session before the lock is taken, so the
            // remote write runs inside the scope and Commit is called only after the retry loop
            // has ended.
            set
            {
                using (TransactionScope tScope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // value is forwarded as given; any validation of the number is
                                // left to the service.
                                GetChannel().set_VisionAnalysisType_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationSetup:int VisionAnalysisType: Got exception!", Logger.LogLevel.Error, exc);
                                // Rethrowing leaves the using block without reaching Commit, and
                                // the using statement disposes the scope.
                                throw;
                            }
                        }
                    }
                    // Commit is reached whether the loop ended with a successful write or by
                    // running out of attempts without an exception; only an escaping exception
                    // skips it.
                    tScope.Commit();
                }
            }
        }

        /// <summary>
        /// True if arbitary setup is supported
        /// </summary>
        [Model(false)]
        public bool SupportsArbitraySetup
        {
            // Read-only flag with the same retry read; the property name keeps its spelling as
            // used by the channel method.
            get
            {

                bool returnValue = false;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The channel method name must match the service contract, so the
                                // spelling here follows that contract.
                                returnValue = GetChannel().get_SupportsArbitraySetup_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationSetup:bool SupportsArbitraySetup: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
			}
		}

        /// <summary>
        /// True if arbitary setup of tray feeders is supported
        /// </summary>
        [Model(false)]
        public bool SupportsArbitraySetupOfTrayFeeders
        {
            // Same locked retry read, defaulting to false when no value is obtained.
            get
            {

                bool returnValue = false;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                returnValue = GetChannel().get_SupportsArbitraySetupOfTrayFeeders_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationSetup:bool SupportsArbitraySetupOfTrayFeeders: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
			}
		}
        /// <summary>
        /// AllowedSupportPinModuleTypes
        /// </summary>
        [Model(false)]
        public ProxyBizTypes.SupportPinModuleType[] AllowedSupportPinModuleTypes
        {
            // The service delivers the allowed types as an int array; the conversion to the enum
            // array happens after the lock and loop, so the lock is not held while converting.
            get
            {

                // Both locals start null; a null result means there was no session, no successful
                // call, or the service itself returned null.
                ProxyBizTypes.SupportPinModuleType[] returnValueArray = null;
                int[] returnValueRaw = null;
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // Only the raw int array is assigned inside the loop, which keeps
                                // the retry section identical in shape to the scalar getters.
                                returnValueRaw = GetChannel().get_AllowedSupportPinModuleTypes_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationSetup:ProxyBizTypes.SupportPinModuleType[] AllowedSupportPinModuleTypes: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                
                // returnValueArray is assigned only inside this block, so the test depends on
                // whether the service returned an array; an empty raw array gives an empty result
                // rather than null.
                if (returnValueRaw != null && returnValueArray == null)
                {
                    List<ProxyBizTypes.SupportPinModuleType> returnValueList = new List<ProxyBizTypes.SupportPinModuleType>();
                    // Each int is cast without validation, so a number not defined in
                    // SupportPinModuleType is kept as an unnamed enum value; for example raw {0,
                    // 3} gives a two-element array whose elements have underlying values 0 and 3,
                    // in the same order.
                    foreach (int enumVal in returnValueRaw)
                    {
                        returnValueList.Add((ProxyBizTypes.SupportPinModuleType)enumVal);
                    }
                    // The result is a new array, so callers do not receive the raw array from the
                    // channel.
                    returnValueArray = returnValueList.ToArray();
                }

                return returnValueArray;
			}
		}
        /// <summary>
        /// The Lookup attribute names AllowedSupportPinModuleTypes as a string that matches the
        /// array property above, so the two names need to stay in step.
        /// </summary>
        [Model(false)]
        [DefaultValue(ProxyBizTypes.SupportPinModuleType.None)]
        [Documentation("Configured type of the support pin module")]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [Lookup("AllowedSupportPinModuleTypes")]
        public ProxyBizTypes.SupportPinModuleType SupportPinModuleType
        {
			// Reads the configured type as an int and casts it to the enum; None is also the
			// result when the loop ends without a successful call.
			get
			{

				ProxyBizTypes.SupportPinModuleType returnValue = ProxyBizTypes.SupportPinModuleType.None;
                int retryCount = 0;
                // Without a session the lock and the call are skipped and None is returned.
                if (SessionInstance != null)
                lock (LockObject)
				{
                    // The if has no braces, so the whole lock block is its body and the retry loop
                    // runs only with a session.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
                        try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The cast is unchecked, so an int the enum does not define passes
                            // through unchanged.
                            returnValue = (ProxyBizTypes.SupportPinModuleType)GetChannel().get_SupportPinModuleType_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
                        catch (CommunicationException e)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (SocketException e)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (Exception exc)
						{
							Logger.DoLog("StationSetup:ProxyBizTypes.SupportPinModuleType SupportPinModuleType: Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}
                return returnValue;
			}
		
            // The setter sends the enum's underlying int; an unnamed enum value is sent as its raw
            // number.
            set
            {
                using (TransactionScope tScope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // This is a plain remote write with no local copy, so the next
                                // getter call reads the value back from the service.
                                GetChannel().set_SupportPinModuleType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationSetup:ProxyBizTypes.SupportPinModuleType SupportPinModuleType: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    // As in the other setters, Commit runs after the loop unless an exception
                    // escaped it.
                    tScope.Commit();
                }
            }
        }


        /// <summary>
        /// True if placement range is customized
        /// </summary>
        [Model(false)]
        public bool IsCustomPlacementRangeEnabled
        {
			// Reads the custom placement range flag from the service each time, defaulting to
			// false without a session or successful call.
			get
			{

				bool returnValue = false;
                int retryCount = 0;
                if (SessionInstance != null)
                {
					lock (LockObject)
					{
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                returnValue = GetChannel().get_IsCustomPlacementRangeEnabled_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("StationSetup:bool IsCustomPlacementRangeEnabled: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
				}
                return returnValue;
			}
		
            // Writes the flag inside a TransactionScope with the same locked retry loop; the
            // getter does not cache, so the new value is only visible through the service.
            set
            {
                using (TransactionScope tScope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The bool is passed as given; no comparison with the current
                                // value is made, so an unchanged value is still sent.
                                GetChannel().set_IsCustomPlacementRangeEnabled_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationSetup:bool IsCustomPlacementRangeEnabled: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    tScope.Commit();
                }
            }
        }

        /// <summary>
        /// Individual whisper mode for barcodes. Only valid if WhisperDownTheLineModeBarcode in Setup is set to StationIndividualSetting
        /// </summary>
        [Model(true)]
        [DefaultValue(ProxyBizTypes.WhisperDownTheLineModeBarcodes.Disabled)]
        [Documentation("Individual whisper mode for barcodes. Only valid if WhisperDownTheLineModeBarcode in Setup is set to StationIndividualSetting")]
        public ProxyBizTypes.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcode
        {
			// Unlike the other properties here, the getter returns the value held in
			// _fieldWhisperDownTheLineModeBarcode and does not contact the service or take the
			// lock.
			get
			{

				return _fieldWhisperDownTheLineModeBarcode;
			}
		
            set
			{

				// Setting the current value returns early: no transaction is opened, no remote
				// call is made and no rollback entry is recorded.
				if (_fieldWhisperDownTheLineModeBarcode.Equals(value))
				{
					return;
				}
                // For a changed value the write follows the same transaction and retry structure
                // as the other setters.
                using (TransactionScope tScope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // The remote write comes first; if it throws, the rollback record
                                // and field update below are skipped and the field keeps its old
                                // value.
                                GetChannel().set_WhisperDownTheLineModeBarcode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                // RollbackManager receives the value held before the change,
                                // together with the property id and this object, so this call must
                                // stay ahead of the assignment on the next line.
                                RollbackManager.Set(_fieldWhisperDownTheLineModeBarcode, ProxyT.PropertyId.StationSetup_WhisperDownTheLineModeBarcode, this);    
                                // The field changes only after the service accepted the write, so
                                // it mirrors the last value this setter sent successfully.
                                _fieldWhisperDownTheLineModeBarcode = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("StationSetup:ProxyBizTypes.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcode: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    // If the attempts run out without a successful write, the field keeps its old
                    // value and no rollback entry exists, yet Commit is still called.
                    tScope.Commit();
                }
            }
        }
	} 
	#endregion StationSetup
}
