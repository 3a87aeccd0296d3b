/*
 * Mirrors one fiducial placement record held by a remote service and pushes edits to it through a
 * per-session channel. Cached properties are read locally; their setters call the service, hand
 * the old value to the rollback manager, then update the field, while other properties query the
 * service on every access. Channel calls run under the object's lock in a loop bounded by the
 * session's retry limit, with liveness checks, retried communication errors and logged rethrows.
 * LoadData fills the cache from create and reload results, notifications and undo overwrite fields
 * by property id, and the fiducial type reference is resolved lazily from a stored OID.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Runtime.Serialization;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using DataContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractsArchitecture = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.ComponentModel;
using ServiceContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using FrameworkLogging = Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The row definition of FiducialPlacement.
    /// </summary>
    [Serializable]
    public sealed class FiducialPlacement : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        
        #region Intellisense Snippet Methods

        #region Create Methods

        /// <summary>
        /// Creates a new FiducialPlacement
        /// </summary>
        /// <param name="strFiducialDesignator">The fiduical designator (unique name)</param>
        /// <param name="bPanelFid">If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.</param>
        /// <param name="bOmit">True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.</param>
        /// <param name="bLocalFid">True indicates if a fiducial position is assigned to a local fiducial.  Default: False.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="bPrintOnly">True indicates that fiducial is for printing purposes only.  Default: False</param>
        /// <param name="dPositionTolerance">Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.</param>
        /// <param name="bPreselectForInitialPositionRecognition">Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).</param>
        /// <param name="objFiducialType">The type of fiducial.</param>
        /// <param name="bTeachPosition">Determines if the exact position of the fiducial  needs to be taught by the station software.</param>
        /// <param name="strRefDesignator">The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType objFiducialType, bool? bTeachPosition, string strRefDesignator)
        {
            // This overload takes no session, so SessionInstance is whatever the implicit
            // parameterless base constructor set up. The debug message is a fixed literal: the
            // text that looks like an expression inside it is never evaluated, so argument values
            // do not appear in the log.
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
                FrameworkLogging.Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,bTeachPosition,strRefDesignator)");
            }
            using
            (
                var ts = new TransactionScope(SessionInstance)
            )
            {
                // The attempt counter is local to this call and is passed by ref to both the
                // liveness check and the error handler, so either of them can use up attempts. If
                // MaxNumberOfRetryAttempts is zero the loop body never runs, no create call is
                // made and LoadData is never reached.
                var nLocalNumberOfRetryAttempts = 0;
                // The lock covers the whole retry loop. LoadData takes the same LockObject again,
                // and that nested lock on the same thread does not block because Monitor-based
                // locks are reentrant.
                lock (LockObject)
                {
                    // Leaving this loop because the counter reached the limit throws nothing, so
                    // the constructor can finish without any server object having been created or
                    // loaded.
                    while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is flagged as not alive and is not initializing,
                            // an iteration only runs the liveness check and then loops. The create
                            // call is tried on a later iteration, once the flag is back or the
                            // session is initializing.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                            }
                            else
                            {
                                // The data contract is rebuilt on every iteration that reaches
                                // this branch, so a retry after a communication error sends the
                                // same arguments again.
                                var objDataContractsFiducialPlacement = new DataContracts.FiducialPlacement();
                                // Each argument is copied only when it is non-null, so null means
                                // "leave the contract's own default". For example, passing null
                                // for dAngle but 0.3 for dPositionTolerance sends a contract whose
                                // Angle is untouched and whose PositionTolerance is 0.3.
                                if (null != strFiducialDesignator)
                                {
                                    objDataContractsFiducialPlacement.FiducialDesignator = strFiducialDesignator;
                                }
                                if (bPanelFid != null)
                                {
                                    objDataContractsFiducialPlacement.PanelFid = bPanelFid.Value;
                                }
                                if (bOmit != null)
                                {
                                    objDataContractsFiducialPlacement.Omit = bOmit.Value;
                                }
                                if (bLocalFid != null)
                                {
                                    objDataContractsFiducialPlacement.LocalFid = bLocalFid.Value;
                                }
                                if (dAngle != null)
                                {
                                    objDataContractsFiducialPlacement.Angle = dAngle.Value;
                                }
                                if (bPrintOnly != null)
                                {
                                    objDataContractsFiducialPlacement.PrintOnly = bPrintOnly.Value;
                                }
                                if (dPositionTolerance != null)
                                {
                                    objDataContractsFiducialPlacement.PositionTolerance = dPositionTolerance.Value;
                                }
                                if (bPreselectForInitialPositionRecognition != null)
                                {
                                    objDataContractsFiducialPlacement.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition.Value;
                                }
                                // The fiducial type travels as its OID_Long and not as an object.
                                // With a null type, FiducialType_Long keeps the contract default.
                                if (null != objFiducialType)
                                {
                                    objDataContractsFiducialPlacement.FiducialType_Long = objFiducialType.OID_Long;
                                }
                                if (bTeachPosition != null)
                                {
                                    objDataContractsFiducialPlacement.TeachPosition = bTeachPosition.Value;
                                }
                                if (null != strRefDesignator)
                                {
                                    objDataContractsFiducialPlacement.RefDesignator = strRefDesignator;
                                }
                                // The service returns a complete data contract, and LoadData
                                // assigns the OID, registers the proxy in the session caches and
                                // fills every cached field from it. Create and load share one try
                                // block, so a communication failure in either of them retries the
                                // whole step.
                                LoadData(GetChannel().CreateWithInitialData(objDataContractsFiducialPlacement));
                                // Marking the session alive after a successful round trip lets
                                // later calls skip the liveness check.
                                SessionInstance.IsServiceAlive = true;
                                // Success leaves the retry loop at once, so the counter never
                                // matters after the first working call.
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication errors go to the helper together with the counter, and
                            // the loop then tries again unless the helper has pushed the counter
                            // to the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            // Socket errors get exactly the same retry treatment as communication
                            // errors.
                            ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged with this overload's signature and
                            // rethrown. Because the throw leaves the using block, ts is disposed
                            // without Commit being reached.
                            FrameworkLogging.Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,bool? bTeachPosition,string strRefDesignator): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit runs after the lock has been released. It also runs when the retries ran
                // out, since running out ends the loop quietly instead of throwing.
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new FiducialPlacement
        /// </summary>
        /// <param name="strFiducialDesignator">The fiduical designator (unique name)</param>
        /// <param name="bPanelFid">If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.</param>
        /// <param name="bOmit">True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.</param>
        /// <param name="bLocalFid">True indicates if a fiducial position is assigned to a local fiducial.  Default: False.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="bPrintOnly">True indicates that fiducial is for printing purposes only.  Default: False</param>
        /// <param name="dPositionTolerance">Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.</param>
        /// <param name="bPreselectForInitialPositionRecognition">Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).</param>
        /// <param name="objFiducialType">The type of fiducial.</param>
        /// <param name="bTeachPosition">Determines if the exact position of the fiducial  needs to be taught by the station software.</param>
        /// <param name="strRefDesignator">The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.</param>
        /// <param name="session">The session to be used for the new object.</param>
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType objFiducialType, bool? bTeachPosition, string strRefDesignator, Session session)
            : base(session)
        {
            // base(session) binds the proxy to the caller's session before anything else runs, so
            // every later SessionInstance access in this constructor uses that session.
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
                FrameworkLogging.Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,bTeachPosition,strRefDesignator)");
            }
            using
            (
                var ts = new TransactionScope(SessionInstance)
            )
            {
                // Retries are counted per construction. Both helpers below receive this counter by
                // ref and decide how quickly it reaches the session's limit.
                var nLocalNumberOfRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A session flagged as not alive only gets a liveness check on this
                            // pass. The create path opens only once the flag is set again or the
                            // session is still initializing.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                            }
                            else
                            {
                                // A fresh contract is built on every attempt, and only the
                                // non-null arguments overwrite its defaults.
                                var objDataContractsFiducialPlacement = new DataContracts.FiducialPlacement();
                                if (null != strFiducialDesignator)
                                {
                                    objDataContractsFiducialPlacement.FiducialDesignator = strFiducialDesignator;
                                }
                                if (bPanelFid != null)
                                {
                                    objDataContractsFiducialPlacement.PanelFid = bPanelFid.Value;
                                }
                                if (bOmit != null)
                                {
                                    objDataContractsFiducialPlacement.Omit = bOmit.Value;
                                }
                                if (bLocalFid != null)
                                {
                                    objDataContractsFiducialPlacement.LocalFid = bLocalFid.Value;
                                }
                                if (dAngle != null)
                                {
                                    objDataContractsFiducialPlacement.Angle = dAngle.Value;
                                }
                                if (bPrintOnly != null)
                                {
                                    objDataContractsFiducialPlacement.PrintOnly = bPrintOnly.Value;
                                }
                                if (dPositionTolerance != null)
                                {
                                    objDataContractsFiducialPlacement.PositionTolerance = dPositionTolerance.Value;
                                }
                                if (bPreselectForInitialPositionRecognition != null)
                                {
                                    objDataContractsFiducialPlacement.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition.Value;
                                }
                                // A null fiducial type leaves FiducialType_Long at the contract
                                // default. Otherwise the type is sent as its long OID.
                                if (null != objFiducialType)
                                {
                                    objDataContractsFiducialPlacement.FiducialType_Long = objFiducialType.OID_Long;
                                }
                                if (bTeachPosition != null)
                                {
                                    objDataContractsFiducialPlacement.TeachPosition = bTeachPosition.Value;
                                }
                                if (null != strRefDesignator)
                                {
                                    objDataContractsFiducialPlacement.RefDesignator = strRefDesignator;
                                }
                                // The result of the create call feeds straight into LoadData,
                                // which fills the cache and the session's object caches under the
                                // same lock.
                                LoadData(GetChannel().CreateWithInitialData(objDataContractsFiducialPlacement));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication failures are retried through the shared helper, which
                            // can advance the counter and change the session's alive flag.
                            ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            // Socket failures follow the same retry path.
                            ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Unexpected exceptions are logged and rethrown, which skips the
                            // Commit below.
                            FrameworkLogging.Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,bool? bTeachPosition,string strRefDesignator, ProxyArch.Session session): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit comes after the lock block and runs whether or not the loop ever
                // succeeded.
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new FiducialPlacement
        /// </summary>
        /// <param name="strFiducialDesignator">The fiduical designator (unique name)</param>
        /// <param name="bPanelFid">If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.</param>
        /// <param name="bOmit">True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.</param>
        /// <param name="bLocalFid">True indicates if a fiducial position is assigned to a local fiducial.  Default: False.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="bPrintOnly">True indicates that fiducial is for printing purposes only.  Default: False</param>
        /// <param name="dPositionTolerance">Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.</param>
        /// <param name="bPreselectForInitialPositionRecognition">Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).</param>
        /// <param name="objFiducialType">The type of fiducial.</param>
        /// <param name="strRefDesignator">The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.</param>
        /// <param name="bUseMaxFieldOfView">Specify UseMaxFieldOfView</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType objFiducialType, string strRefDesignator, bool? bUseMaxFieldOfView)
        {
            // This obsolete overload takes bUseMaxFieldOfView instead of bTeachPosition and
            // depends on the session set up by the implicit base constructor.
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
                FrameworkLogging.Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,strRefDesignator,bUseMaxFieldOfView)");
            }
            using
            (
                var ts = new TransactionScope(SessionInstance)
            )
            {
                // As in the other constructors, this counter bounds the whole create attempt and
                // is shared with the retry helpers by ref.
                var nLocalNumberOfRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Here the liveness check is chosen whenever IsServiceAlive is false,
                            // even while the session is initializing.
                            if (!SessionInstance.IsServiceAlive)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                            }
                            else
                            {
                                // Only non-null arguments reach the contract. TeachPosition is not
                                // a parameter of this overload, so it keeps the contract default.
                                var objDataContractsFiducialPlacement = new DataContracts.FiducialPlacement();
                                if (null != strFiducialDesignator)
                                {
                                    objDataContractsFiducialPlacement.FiducialDesignator = strFiducialDesignator;
                                }
                                if (bPanelFid != null)
                                {
                                    objDataContractsFiducialPlacement.PanelFid = bPanelFid.Value;
                                }
                                if (bOmit != null)
                                {
                                    objDataContractsFiducialPlacement.Omit = bOmit.Value;
                                }
                                if (bLocalFid != null)
                                {
                                    objDataContractsFiducialPlacement.LocalFid = bLocalFid.Value;
                                }
                                if (dAngle != null)
                                {
                                    objDataContractsFiducialPlacement.Angle = dAngle.Value;
                                }
                                if (bPrintOnly != null)
                                {
                                    objDataContractsFiducialPlacement.PrintOnly = bPrintOnly.Value;
                                }
                                if (dPositionTolerance != null)
                                {
                                    objDataContractsFiducialPlacement.PositionTolerance = dPositionTolerance.Value;
                                }
                                if (bPreselectForInitialPositionRecognition != null)
                                {
                                    objDataContractsFiducialPlacement.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition.Value;
                                }
                                // The fiducial type is sent as its OID. Null leaves the reference
                                // at the contract default.
                                if (null != objFiducialType)
                                {
                                    objDataContractsFiducialPlacement.FiducialType_Long = objFiducialType.OID_Long;
                                }
                                if (null != strRefDesignator)
                                {
                                    objDataContractsFiducialPlacement.RefDesignator = strRefDesignator;
                                }
                                // UseMaxFieldOfView is copied only when a value was given.
                                // Otherwise the contract default travels to the service.
                                if (bUseMaxFieldOfView != null)
                                {
                                    objDataContractsFiducialPlacement.UseMaxFieldOfView = bUseMaxFieldOfView.Value;
                                }
                                // LoadData turns the service's reply into the proxy's OID, cache
                                // registrations and field values.
                                LoadData(GetChannel().CreateWithInitialData(objDataContractsFiducialPlacement));
                                // Success breaks out directly, and IsServiceAlive is left as it
                                // was.
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication errors are handed to the helper, and the loop retries
                            // until the counter reaches the session limit.
                            ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other exceptions are logged with this overload's signature and
                            // rethrown, so the transaction is disposed uncommitted.
                            FrameworkLogging.Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,string strRefDesignator,bool? bUseMaxFieldOfView): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit runs after the lock is released, including when the retries ran out
                // without a create.
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new FiducialPlacement
        /// </summary>
        /// <param name="strFiducialDesignator">The fiduical designator (unique name)</param>
        /// <param name="bPanelFid">If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.</param>
        /// <param name="bOmit">True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.</param>
        /// <param name="bLocalFid">True indicates if a fiducial position is assigned to a local fiducial.  Default: False.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="bPrintOnly">True indicates that fiducial is for printing purposes only.  Default: False</param>
        /// <param name="dPositionTolerance">Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.</param>
        /// <param name="bPreselectForInitialPositionRecognition">Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).</param>
        /// <param name="objFiducialType">The type of fiducial.</param>
        /// <param name="strRefDesignator">The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType objFiducialType, string strRefDesignator)
            : this(strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, null, objFiducialType, strRefDesignator)
        {
        }

        /// <summary>
        /// Creates a new FiducialPlacement
        /// </summary>
        /// <param name="strFiducialDesignator">The fiduical designator (unique name)</param>
        /// <param name="bPanelFid">If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.</param>
        /// <param name="bOmit">True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.</param>
        /// <param name="bLocalFid">True indicates if a fiducial position is assigned to a local fiducial.  Default: False.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="bPrintOnly">True indicates that fiducial is for printing purposes only.  Default: False</param>
        /// <param name="dPositionTolerance">Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.</param>
        /// <param name="bPreselectForInitialPositionRecognition">Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).</param>
        /// <param name="objFiducialType">The type of fiducial.</param>
        /// <param name="bTeachPosition">Determines if the exact position of the fiducial  needs to be taught by the station software.</param>
        /// <param name="strRefDesignator">The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, bool? bTeachPosition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType objFiducialType, string strRefDesignator)
            : this(strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, objFiducialType, bTeachPosition, strRefDesignator)
        {
        }

        /// <summary>
        /// Creates a new FiducialPlacement
        /// </summary>
        /// <param name="strFiducialDesignator">The fiduical designator (unique name)</param>
        /// <param name="bPanelFid">If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.</param>
        /// <param name="bOmit">True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.</param>
        /// <param name="bLocalFid">True indicates if a fiducial position is assigned to a local fiducial.  Default: False.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="bPrintOnly">True indicates that fiducial is for printing purposes only.  Default: False</param>
        /// <param name="dPositionTolerance">Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.</param>
        /// <param name="bPreselectForInitialPositionRecognition">Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).</param>
        /// <param name="objFiducialType">The type of fiducial.</param>
        /// <param name="strRefDesignator">The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.</param>
        /// <param name="session">The session to be used for the new object.</param>
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType objFiducialType, string strRefDesignator, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : this(strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, null, objFiducialType, strRefDesignator, session)
        {
        }

        /// <summary>
        /// Creates a new FiducialPlacement
        /// </summary>
        /// <param name="strFiducialDesignator">The fiduical designator (unique name)</param>
        /// <param name="bPanelFid">If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.</param>
        /// <param name="bOmit">True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.</param>
        /// <param name="bLocalFid">True indicates if a fiducial position is assigned to a local fiducial.  Default: False.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="bPrintOnly">True indicates that fiducial is for printing purposes only.  Default: False</param>
        /// <param name="dPositionTolerance">Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.</param>
        /// <param name="bPreselectForInitialPositionRecognition">Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).</param>
        /// <param name="bTeachPosition">Determines if the exact position of the fiducial  needs to be taught by the station software.</param>
        /// <param name="objFiducialType">The type of fiducial.</param>
        /// <param name="strRefDesignator">The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.</param>
        /// <param name="session">The session to be used for the new object.</param>
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, bool? bTeachPosition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType objFiducialType, string strRefDesignator, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : this(strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, objFiducialType, bTeachPosition, strRefDesignator, session)
        {
        }

        /// <summary>
        /// Creates a new FiducialPlacement
        /// </summary>
        /// <param name="strFiducialDesignator">The fiduical designator (unique name)</param>
        /// <param name="bPanelFid">If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.</param>
        /// <param name="bOmit">True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.</param>
        /// <param name="bLocalFid">True indicates if a fiducial position is assigned to a local fiducial.  Default: False.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="bPrintOnly">True indicates that fiducial is for printing purposes only.  Default: False</param>
        /// <param name="dPositionTolerance">Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.</param>
        /// <param name="bPreselectForInitialPositionRecognition">Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).</param>
        /// <param name="objFiducialType">The type of fiducial.</param>
        /// <param name="strRefDesignator">The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.</param>
        /// <param name="bUseMaxFieldOfView">Specify UseMaxFieldOfView</param>
        /// <param name="session">The session to be used for the new object.</param>
        public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType objFiducialType, string strRefDesignator, bool? bUseMaxFieldOfView, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Session-bound overload with bUseMaxFieldOfView. base(session) fixes SessionInstance
            // before the create call.
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
                FrameworkLogging.Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,strRefDesignator,bUseMaxFieldOfView)");
            }
            using
            (
                var ts = new TransactionScope(SessionInstance)
            )
            {
                // The counter limits how many passes the loop makes before it gives up without
                // throwing.
                var nLocalNumberOfRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A false IsServiceAlive sends this pass to the liveness check,
                            // whatever the session's initializing state.
                            if (!SessionInstance.IsServiceAlive)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                            }
                            else
                            {
                                // A new contract is built on each pass, and the null checks below
                                // keep the contract defaults for omitted arguments.
                                var objDataContractsFiducialPlacement = new DataContracts.FiducialPlacement();
                                if (null != strFiducialDesignator)
                                {
                                    objDataContractsFiducialPlacement.FiducialDesignator = strFiducialDesignator;
                                }
                                if (bPanelFid != null)
                                {
                                    objDataContractsFiducialPlacement.PanelFid = bPanelFid.Value;
                                }
                                if (bOmit != null)
                                {
                                    objDataContractsFiducialPlacement.Omit = bOmit.Value;
                                }
                                if (bLocalFid != null)
                                {
                                    objDataContractsFiducialPlacement.LocalFid = bLocalFid.Value;
                                }
                                if (dAngle != null)
                                {
                                    objDataContractsFiducialPlacement.Angle = dAngle.Value;
                                }
                                if (bPrintOnly != null)
                                {
                                    objDataContractsFiducialPlacement.PrintOnly = bPrintOnly.Value;
                                }
                                if (dPositionTolerance != null)
                                {
                                    objDataContractsFiducialPlacement.PositionTolerance = dPositionTolerance.Value;
                                }
                                if (bPreselectForInitialPositionRecognition != null)
                                {
                                    objDataContractsFiducialPlacement.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition.Value;
                                }
                                if (null != objFiducialType)
                                {
                                    objDataContractsFiducialPlacement.FiducialType_Long = objFiducialType.OID_Long;
                                }
                                if (null != strRefDesignator)
                                {
                                    objDataContractsFiducialPlacement.RefDesignator = strRefDesignator;
                                }
                                // UseMaxFieldOfView is set only when supplied.
                                if (bUseMaxFieldOfView != null)
                                {
                                    objDataContractsFiducialPlacement.UseMaxFieldOfView = bUseMaxFieldOfView.Value;
                                }
                                // After a successful create, LoadData fills the proxy, and the
                                // following break ends the loop without changing IsServiceAlive.
                                LoadData(GetChannel().CreateWithInitialData(objDataContractsFiducialPlacement));
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication errors are retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other exceptions are logged and rethrown. Because the Commit below
                            // sits inside the retry block's enclosing lock, it is skipped too.
                            FrameworkLogging.Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,string strRefDesignator,bool? bUseMaxFieldOfView, ProxyArch.Session session): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Here Commit is called inside the lock, so the commit finishes before other
                    // threads can enter this proxy's locked sections.
                    ts.Commit();
                }
            }
        }
        
        #endregion

        #endregion

        #region UI Methods

        /// <summary>
        /// Assign the angle of rotation (degrees)
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValue(0d)]
        public double AngleDegrees
        {
            // Reading the degree value is purely local: it scales the cached radian Angle by the
            // shared conversion constant and makes no service call.
            get
            {
                return Globals.RADTODEG * Angle;
            }
            // The degree value is converted to radians and assigned through Angle. Setting it
            // therefore costs the same service round trip, rollback record and early return on
            // equal values as setting Angle directly.
            set
            {
                Angle = value * Globals.DEGTORAD;
            }
        }

        /// <summary>
        /// Gets the PanelMatrixOwner from this FiducialPlacement.
        /// </summary>
        public Panel PanelOwner
        {
            // Looks for the owning panel in two stages: first the nearest Panel ancestor, then a
            // lookup by RefDesignator on the owning board side. The second stage also updates the
            // found panel's matrix position.
            get
            {
                // Stays null when neither the parent chain nor the board-side lookup finds a
                // panel, and null is then what the getter returns.
                Panel panelFound = null;

                // Step 1: check up hierarchy
                for (IObject parent = Parent;
                    parent != null;
                    parent = parent.Parent)
                {
                    // The first Panel met while walking up the parent chain wins, so an outer
                    // panel further up is never considered.
                    if (parent is Panel)
                    {
                        panelFound = (Panel)parent;
                        break;
                    }
                }

                // Step 2: is it an inkspot??
                if (panelFound == null)
                {
                    // The fallback runs only when no Panel ancestor exists. It needs a BoardSide
                    // ancestor and gives up, returning null, when there is none.
                    BoardSide bsSide = BoardSideOwner;

                    // try to find parent object based on ReferenceDesignator
                    if (bsSide != null)
                    {
                        // The board side maps this placement's RefDesignator to a panel. A null or
                        // unknown designator leads to whatever null result that lookup gives.
                        panelFound = bsSide.GetPanelFromFiducialPlacement(RefDesignator);

                        // A found panel's parent is cast directly to PanelMatrix, so this path
                        // requires the panel to sit under a panel matrix; any other parent type
                        // makes the cast throw.
                        if (panelFound != null)
                        {
                            PanelMatrix panelMatrix = (PanelMatrix)panelFound.Parent;
                            if (panelMatrix != null)
                            {
                                // Reverse lookup in the matrix's reference table: the
                                // RefDesignator is the value, and the key that comes back carries
                                // the row and column.
                                var row = panelMatrix.PanelInkSpotReferences.KeyFromValue(RefDesignator);

                                // Reading PanelOwner writes to the returned panel. For example, a
                                // key with Key 2 and Value 3 sets MatrixRow to 2 and MatrixColumn
                                // to 3 on that panel object.
                                panelFound.MatrixRow = row.Key;
                                panelFound.MatrixColumn = row.Value;
                            }
                        }

                    }
                }

                // The result is either the ancestor panel, which is left unchanged, or the
                // looked-up panel with its matrix position just refreshed.
                return panelFound;
            }
        }

        /// <summary>
        /// Gets the BoardSide from this FiducialPlacement.
        /// </summary>
        public BoardSide BoardSideOwner
        {
            // Walks up the parent chain and returns the first BoardSide found. The walk reads only
            // local parent links and makes no service call.
            get
            {
                // Step 1: check up hierarchy
                for (IObject parent = Parent;
                    parent != null;
                    parent = parent.Parent)
                {
                    // The nearest BoardSide ancestor is returned, even if other board sides sit
                    // higher up.
                    if (parent is BoardSide)
                    {
                        return (BoardSide)parent;
                    }
                }

                // Null means the placement has no BoardSide anywhere above it, which also makes
                // PanelOwner's fallback stage give up.
                return null;
            }
        }

        /// <summary>
        /// Specify UseMaxFieldOfView
        /// </summary>
        [Model(true)]
        [Documentation("Specify UseMaxFieldOfView")]
        [Obsolete("FiducialPlacement.UseMaxFieldOfView property was removed in SIPLACE Pro 11.1 (OIB 3.2)")]
        [DefaultValue(true)]
        public bool UseMaxFieldOfView
        {
            // Returns the cached flag, which starts as true and is refreshed by OnLoadData, update
            // notifications and undo.
            get
            {
                return _fieldUseMaxFieldOfView;
            }
            set
            {
                // Assigning the current value returns before any transaction or service call is
                // started.
                if (_fieldUseMaxFieldOfView.Equals(value))
                {
                    return;
                }
                // The transaction scope wraps the whole retry loop and is committed after the lock
                // block ends.
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is flagged down and not initializing, this
                                // pass only runs the liveness check.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The service is called first, with the three identifiers
                                    // narrowed to int for this channel method, so a failing call
                                    // leaves the rollback record and the cached field untouched.
                                    GetChannel().set_UseMaxFieldOfView((int)OID_Long, (int)ParentId_Long, (int)ServerObjectId, value);
                                    // The previous value is handed to the rollback manager under
                                    // the same PropertyId that OnCustomUndo checks, and only after
                                    // the service has accepted the change.
                                    RollbackManager.Set(_fieldUseMaxFieldOfView, PropertyId.FiducialPlacement_UseMaxFieldOfView, this);
                                    // The cached field is updated last, so the getter reports the
                                    // new value only once the server call and the rollback
                                    // registration have both succeeded.
                                    _fieldUseMaxFieldOfView = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Non-communication errors are logged and rethrown, which leaves
                                // the field unchanged and skips the Commit.
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:bool UseMaxFieldOfView: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Runs after a RefDesignator change has been committed. It refreshes the grandparent
        /// fiducial list so that the list's view matches the new designator.
        /// </summary>
        private void OnBusinessRuleCheckSetRefDesignator()
        {
            // Both the parent and the grandparent must exist. A placement without them skips the
            // refresh entirely.
            if (Parent != null && Parent.Parent != null)
            {
                // Only a grandparent that is a FiducialList is refreshed. Any other grandparent
                // type makes the as-cast yield null, and nothing happens.
                FiducialList fiducialList = Parent.Parent as FiducialList;
                if(fiducialList!=null)
                {
                    // Reload pulls the list's state from the service again.
                    fiducialList.Reload();
                    // Registers the list with the session so it is reloaded again if the
                    // surrounding work is rolled back. Without this, a rollback could leave the
                    // list showing the rolled-back designator.
                    SessionInstance.RequiresReloadOnRollback(fiducialList);
                }
            }
        }
        #endregion

        #region Object/Server Overridden Methods

        /// <summary>
        /// Loads the object from another
        /// </summary>
        protected override void OnLoadData(DataContractsArchitecture.BaseClasses.ObjectBase dataObjectBase)
        {
            // The as-cast makes data contracts of any other type a silent no-op.
            DataContracts.FiducialPlacement data = dataObjectBase as DataContracts.FiducialPlacement;
            if (data != null)
            {
                // Only UseMaxFieldOfView is taken from the data here. The other cached fields are
                // filled in LoadData.
                _fieldUseMaxFieldOfView = data.UseMaxFieldOfView;
            }
        }

        /// <summary>
        /// Processes the update notification.
        /// </summary>
        internal override void OnCustomProcessUpdateNotification(DataContractsArchitecture.Notifications.NotificationUpdatePacket packet)
        {
            // Reached from the default branch of ProcessUpdateNotification for packets that the
            // generated switch does not handle. Packets for other properties are ignored.
            if (packet.PropertyId_Int == (int)PropertyId.FiducialPlacement_UseMaxFieldOfView)
            {
                // The new value is written directly, with no version comparison, and the cast
                // throws if the packet's value is not a boolean.
                _fieldUseMaxFieldOfView = (bool)packet.NewValue;
            }
        }

        /// <summary>
        /// Fires when an object is undone.
        /// </summary>
        internal override object OnCustomUndo(PropertyId propertyId, object value)
        {
            // Undo hook for properties that IUndo.Undo does not list. Only UseMaxFieldOfView is
            // handled; any other id returns the given value unchanged.
            if (propertyId == PropertyId.FiducialPlacement_UseMaxFieldOfView)
            {
                // Logs the current cached value next to the value being restored.
                FrameworkLogging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldUseMaxFieldOfView.ToString() + "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                // The current value is kept before it is overwritten so it can be handed back.
                var objOriginalValue = (object)_fieldUseMaxFieldOfView;
                // The restored value must be a boolean, or the cast throws before the field
                // changes.
                _fieldUseMaxFieldOfView = (bool)value;
                // Swapping the returned value means a second undo with the returned value would
                // put the field back to the state before the first undo.
                value = objOriginalValue;
            }
            // Returns the value the field held before this call for the handled property, or the
            // input unchanged for any other property.
            return value;
        }

        #endregion

        #region IDeserializationCallback Methods

        /// <summary>
        /// Custom Deserialization
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Re-set serialized properties
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // The session set just above can be null, in which case cache registration is skipped
            // and only the parent links are restored.
            if (_session != null)
            {
                // Only resource objects are placed in the session's static non-server cache.
                // Ordinary placements are left out.
                if (IsResourceObject)
                {
                    // Registration is keyed by the OID that was restored from the serialized
                    // state.
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
            }
            // Parent links are rebuilt last, after the session has been attached.
            SetParentsAfterDeserialization();
        }

        #endregion
        
        #region Constructors

        /// <summary>
        /// Creates a new FiducialPlacement (for internal use only).
        /// If you want to create a new FiducialPlacement the use the FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, ProxyBiz.FiducialType objFiducialType, string strRefDesignator) constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialPlacement()
        {
            // Obsolete parameterless constructor: it asks the service to create a placement with
            // default values and loads the reply. Unlike the constructors that take values, it
            // opens no transaction scope.
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
                FrameworkLogging.Logger.DoLog("Starting FiducialPlacement()");
            }
            
            // Per-call retry counter, shared by ref with the two helpers that can consume
            // attempts.
            var nLocalNumberOfRetryAttempts = 0;
            lock (LockObject)
            {
                while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is flagged down and not initializing, this pass only
                        // checks liveness, and creation waits for a later pass.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                        }
                        else
                        {
                            // Create returns the new record's data, and LoadData assigns the OID
                            // and fills the fields. Exhausting the retries skips this, leaving the
                            // proxy unloaded.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            // Success marks the session alive and ends the loop.
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown, so the constructor fails and
                        // no proxy is returned.
                        FrameworkLogging.Logger.DoLog("FiducialPlacement(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new FiducialPlacement (for internal use only).
        /// If you want to create a new FiducialPlacement the use the FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, ProxyBiz.FiducialType objFiducialType, string strRefDesignator) constructor.
        /// </summary>
        /// <param name="session">The session to be used for the new object.</param>
        public FiducialPlacement(Session session)
            : base(session)
        {
            // Session-bound counterpart of the parameterless constructor; its debug message is the
            // same literal text.
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
                FrameworkLogging.Logger.DoLog("Starting FiducialPlacement()");
            }
            
            // Retries are bounded by this session's MaxNumberOfRetryAttempts, so separate sessions
            // can allow different counts.
            var nLocalNumberOfRetryAttempts = 0;
            lock (LockObject)
            {
                while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                        }
                        else
                        {
                            // The reply from Create is loaded under the lock that is already held,
                            // and LoadData's own lock on the same object re-enters it.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        FrameworkLogging.Logger.DoLog("FiducialPlacement(ProxyArch.Session session): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps a data contract that came from the service as a child of parent, for example while
        /// a parent loads its sub-objects. The boolean arguments passed to SetParent differ from
        /// those in the other internal constructors.
        /// </summary>
        internal FiducialPlacement(DataContracts.FiducialPlacement data, IObject parent, Session session) : base(session)
        {
            // The parent is set before LoadData, so anything that reads Parent during loading
            // already sees it.
            SetParent(parent, true, true);
            // Filling from data assigns the OID, which the cache registration on the next line
            // depends on.
            LoadData(data);
            // Registers the proxy with the parent's sub-object cache after OID and fields are
            // known.
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Same as the previous constructor, but for a placement reached through a specific
        /// association of the parent.
        /// </summary>
        internal FiducialPlacement(DataContracts.FiducialPlacement data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            // The first flag is false here, while the constructor without an association passes
            // true.
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after LoadData and is what OnUpdatedAssociation later
            // sends to the service.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds the proxy from a creation notification. The base constructor consumes the
        /// notification, and any update part is then applied field by field.
        /// </summary>
        internal FiducialPlacement(IObject parent, DataContractsArchitecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            // The parent is attached before the update packets are processed.
            SetParent(parent, false, true);
            // Fixes the object type explicitly, because this path never runs LoadData, which would
            // otherwise set it.
            UpdateObjectType(ObjectType.FiducialPlacement);
            // A creation notification may carry no update part. In that case the cached fields
            // keep their initial values, such as the empty designator and a PositionTolerance of
            // 1.5.
            if (notificationCreate.NotificationUpdate != null)
            {
                // Each packet in the update is applied through the same switch that handles live
                // update notifications.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The proxy is marked loaded even though no full data contract was read.
            IsLoaded = true;
            // Registers with the parent's sub-object cache as the last step.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty proxy for an association without any data. Fields keep their declared
        /// defaults until a load or notification arrives.
        /// </summary>
        internal FiducialPlacement(IObject parent, AssociationId aid, Session session) : base(session)
        {
            // Parent is attached first, with the same flags as the association and notification
            // paths.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FiducialPlacement);
            // Keeps the association id for later OnUpdatedAssociation calls.
            _aid = aid;
            // Flagged as loaded without data, so a later LoadData on a resource object would
            // return early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Loads the object from another.
        /// </summary>
        internal override void LoadDataFromBase(DataContractsArchitecture.BaseClasses.ObjectBase data)
        {
            // Entry point from the base class. The as-cast makes contracts of other types a no-op
            // instead of an error.
            DataContracts.FiducialPlacement fiducialPlacement = data as DataContracts.FiducialPlacement;
            if (fiducialPlacement != null)
            {
                // Delegates to the typed overload, which holds the lock and does all of the work.
                LoadData(fiducialPlacement);
            }
        }

        /// <summary>
        /// Loads the object from another.
        /// </summary>
        internal void LoadData(DataContracts.FiducialPlacement data)
        {
            // Holds the object lock for the whole load so that property getters and other loads
            // never see a half-filled object.
            lock (LockObject)
            {
                // An already loaded resource object ignores further loads. This also means Reload
                // fetches data for such an object but does not apply it.
                if (IsLoaded)
                {
                    if (IsResourceObject)
                    {
                        return;
                    }
                }
                // The load is logged unconditionally, not only at debug level.
                FrameworkLogging.Logger.DoLog("Loading FiducialPlacement with OID: {0}", data.OID_Long);
                // The loaded flag is cleared for the duration of the fill and set again at the
                // end.
                IsLoaded = false;
                // A negative OID that the session has mapped is replaced by its mapped value. For
                // example, if MapOids holds -3 → 1042, the contract's OID becomes 1042 before
                // SetOid. Negative OIDs without a mapping pass through unchanged.
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    // The mapping is written back into the caller's data contract object, not into
                    // a copy.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before the base load and the cache registrations, which are keyed
                // by it.
                SetOid(data.OID_Long);

                // load the props from base
                base.LoadData(data);
                // Registers the proxy under its OID in two session caches: the non-server
                // reference cache and the newly-created list.
                SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
                    SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Each cached field is overwritten from the contract, so values set locally but
                // not stored on the service are discarded.
                _fieldFiducialDesignator = data.FiducialDesignator;
                _fieldPanelFid = data.PanelFid;
                _fieldOmit = data.Omit;
                _fieldLocalFid = data.LocalFid;
                _fieldAngle = data.Angle;
                _fieldPrintOnly = data.PrintOnly;
                _fieldPositionTolerance = data.PositionTolerance;
                _fieldPreselectForInitialPositionRecognition = data.PreselectForInitialPositionRecognition;
                _fieldTeachPosition = data.TeachPosition;
                // RefDesignator is copied without the early return its setter has, so loading
                // never triggers the fiducial list refresh.
                _fieldRefDesignator = data.RefDesignator;
                // Only the OID of the fiducial type is stored in the coupler, tied to this
                // session.
                _fieldFiducialTypeId.SetOID(data.FiducialType_Long, SessionInstance);
                // The cached type object is cleared, so the next getter call or hierarchy walk
                // resolves it again from the fresh OID.
                _fieldFiducialType = null;
                // Resource objects are additionally placed in the static non-server cache.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // Sets the object type even when the contract carries a different one.
                UpdateObjectType(ObjectType.FiducialPlacement);
                // The completion hook runs before the loaded flag is raised again.
                OnLoadDataComplete(data);
                // Raising the flag last means a resource object that failed midway could be loaded
                // again later.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Causes the object to reload itself from the server.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current record from the service by OID, parent and server object id and
            // reloads all cached fields from it.
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
                FrameworkLogging.Logger.DoLog("Starting FiducialPlacement.Reload()");
            }
            
            // Retry counter for this reload only. If it reaches the limit without success, the
            // cached fields stay as they were and nothing is thrown.
            var nLocalNumberOfRetryAttempts = 0;
            lock (LockObject)
            {
                while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                        }
                        else
                        {
                            // The three identifiers select the record on the service.
                            DataContracts.FiducialPlacement data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // LoadData does the actual refresh, and for an already loaded resource
                            // object it returns without changing anything.
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        FrameworkLogging.Logger.DoLog("FiducialPlacement.Reload(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        #endregion

        #region Fields

        /// <summary>
        /// Starts as the empty string rather than null, so the FiducialDesignator setter's Equals
        /// call has an object to work on before the first load.
        /// </summary>
        private string _fieldFiducialDesignator = "";

        /// <summary>
        /// Cached panel-fiducial flag. Its default of false matches the DefaultValue declared on
        /// the property.
        /// </summary>
        private bool _fieldPanelFid;

        /// <summary>
        /// Cached omit flag, read locally by the Omit getter.
        /// </summary>
        private bool _fieldOmit;

        /// <summary>
        /// Cached local-fiducial flag.
        /// </summary>
        private bool _fieldLocalFid;

        /// <summary>
        /// Cached angle in radians, which AngleDegrees converts on every read.
        /// </summary>
        private double _fieldAngle;

        /// <summary>
        /// Cached print-only flag.
        /// </summary>
        private bool _fieldPrintOnly;

        /// <summary>
        /// Starts at 1.5, matching the property's declared default, until a load or notification
        /// replaces it.
        /// </summary>
        private double _fieldPositionTolerance = 1.5;

        /// <summary>
        /// Cached preselect flag for initial position recognition.
        /// </summary>
        private bool _fieldPreselectForInitialPositionRecognition;

        /// <summary>
        /// Holds only the OID of the referenced fiducial type. Its IsLoaded flag tells the getter
        /// and the hierarchy walks whether there is a reference to resolve.
        /// </summary>
        private readonly Coupler _fieldFiducialTypeId = new Coupler();

        /// <summary>
        /// Lazily resolved fiducial type object. It is null until first needed and is reset to null
        /// on every LoadData.
        /// </summary>
        private FiducialType _fieldFiducialType;

        /// <summary>
        /// Cached teach-position flag.
        /// </summary>
        private bool _fieldTeachPosition;

        /// <summary>
        /// Cached reference designator. Unlike the designator field it starts as null, which the
        /// RefDesignator setter's string.Equals handles.
        /// </summary>
        private string _fieldRefDesignator;

        /// <summary>
        /// Starts as true, matching the declared default, and is overwritten only by OnLoadData,
        /// the UseMaxFieldOfView setter, notifications and undo.
        /// </summary>
        private bool _fieldUseMaxFieldOfView = true;
        #endregion


        #region Properties

        #region FiducialDesignator

        /// <summary>
        /// The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.
        /// </summary>
        [Model(true)]
        [Documentation("The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.")]
        [RangeValue(50)]
        [DefaultValue("")]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string FiducialDesignator
        {
            // Reads the cached value without contacting the service.
            get
            {
                return _fieldFiducialDesignator;
            }
            set
            {
                // An unchanged value returns before any transaction. A null value never equals the
                // current string, so it always goes to the service.
                if (_fieldFiducialDesignator.Equals(value))
                {
                    return;
                }
                // Each change opens its own transaction scope, which commits after the retry loop.
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is flagged down and not initializing, this
                                // pass only checks liveness.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The service is called before any local change, so a failure
                                    // here leaves both the rollback record and the field
                                    // untouched.
                                    GetChannel().set_FiducialDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old designator is handed to the rollback manager under
                                    // the PropertyId that IUndo.Undo switches on.
                                    RollbackManager.Set(_fieldFiducialDesignator, PropertyId.FiducialPlacement_FiducialDesignator, this);
                                    // The cache changes last, so a reader never sees a designator
                                    // the service has not accepted.
                                    _fieldFiducialDesignator = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Other errors are logged and rethrown, and the transaction is
                                // left uncommitted.
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:string FiducialDesignator: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }

        #endregion

        #region PanelFid

        /// <summary>
        /// If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.
        /// </summary>
        [Model(true)]
        [Documentation("If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.")]
        [DefaultValue(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool PanelFid
        {
            // Reads the cached flag. Refreshes come from LoadData, notifications and undo.
            get
            {
                return _fieldPanelFid;
            }
            set
            {
                // Setting the current value is a no-op with no round trip.
                if (_fieldPanelFid.Equals(value))
                {
                    return;
                }
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Service first, then rollback record, then cache: the same
                                    // order as every cached setter in this class.
                                    GetChannel().set_PanelFid_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // Records false or true as it was before the change, for undo.
                                    RollbackManager.Set(_fieldPanelFid, PropertyId.FiducialPlacement_PanelFid, this);
                                    _fieldPanelFid = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:bool PanelFid: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }

        #endregion

        #region Omit

        /// <summary>
        /// True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.
        /// </summary>
        [Model(true)]
        [Documentation("True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.")]
        [DefaultValue(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Omit
        {
            // Local read of the cached omit flag.
            get
            {
                return _fieldOmit;
            }
            set
            {
                // An equal value returns before a transaction is opened.
                if (_fieldOmit.Equals(value))
                {
                    return;
                }
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The service write comes first, so a communication error
                                    // leaves the local flag as it was, and the loop retries.
                                    GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The prior flag is recorded for undo only after the service
                                    // has accepted the change.
                                    RollbackManager.Set(_fieldOmit, PropertyId.FiducialPlacement_Omit, this);
                                    _fieldOmit = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:bool Omit: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }

        #endregion

        #region LocalFid

        /// <summary>
        /// True indicates if a fiducial position is assigned to a local fiducial.  Default: False.
        /// </summary>
        [Model(true)]
        [Documentation("True indicates if a fiducial position is assigned to a local fiducial.  Default: False.")]
        [DefaultValue(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool LocalFid
        {
            // Local read of the cached local-fiducial flag.
            get
            {
                return _fieldLocalFid;
            }
            set
            {
                // Skips the service when the flag is already at the requested value.
                if (_fieldLocalFid.Equals(value))
                {
                    return;
                }
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Sends the new flag to the service. The rollback record and
                                    // the cached field follow only on success.
                                    GetChannel().set_LocalFid_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldLocalFid, PropertyId.FiducialPlacement_LocalFid, this);
                                    _fieldLocalFid = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:bool LocalFid: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }

        #endregion

        #region Angle

        /// <summary>
        /// Angle as expressed in radians for offset purposes. Default: 0.0
        /// </summary>
        [Model(true)]
        [Documentation("Angle as expressed in radians for offset purposes. Default: 0.0")]
        [DefaultValue(0)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Angle
        {
            // Returns the cached radian value, which is also what AngleDegrees scales.
            get
            {
                return _fieldAngle;
            }
            set
            {
                // double.Equals treats two NaN values as equal, so assigning NaN over NaN returns
                // early like any unchanged value.
                if (_fieldAngle.Equals(value))
                {
                    return;
                }
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The radian value is sent unchanged, whether it came directly
                                    // or through AngleDegrees.
                                    GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old radian value is recorded for undo before the field
                                    // changes.
                                    RollbackManager.Set(_fieldAngle, PropertyId.FiducialPlacement_Angle, this);
                                    // Updating the field also changes what AngleDegrees reports.
                                    _fieldAngle = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double Angle: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }

        #endregion

        #region PrintOnly

        /// <summary>
        /// True indicates that fiducial is for printing purposes only.  Default: False
        /// </summary>
        [Model(true)]
        [Documentation("True indicates that fiducial is for printing purposes only.  Default: False")]
        [DefaultValue(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool PrintOnly
        {
            // Local read of the cached print-only flag.
            get
            {
                return _fieldPrintOnly;
            }
            set
            {
                if (_fieldPrintOnly.Equals(value))
                {
                    return;
                }
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Service write of the flag. The rollback record and field
                                    // update follow it in the same pass.
                                    GetChannel().set_PrintOnly_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldPrintOnly, PropertyId.FiducialPlacement_PrintOnly, this);
                                    _fieldPrintOnly = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:bool PrintOnly: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }

        #endregion

        #region PositionTolerance

        /// <summary>
        /// Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.
        /// </summary>
        [Model(true)]
        [Documentation("Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.")]
        [DefaultValue(1.5)]
        [RangeValue(0.1, 5)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double PositionTolerance
        {
            // Returns the cached tolerance, 1.5 until loaded.
            get
            {
                return _fieldPositionTolerance;
            }
            set
            {
                // An exactly equal double returns early. A value that differs only by rounding
                // still triggers a round trip.
                if (_fieldPositionTolerance.Equals(value))
                {
                    return;
                }
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The value is sent as given. Nothing here checks it against
                                    // the 0.1 to 5 range declared in the attribute.
                                    GetChannel().set_PositionTolerance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldPositionTolerance, PropertyId.FiducialPlacement_PositionTolerance, this);
                                    _fieldPositionTolerance = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double PositionTolerance: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }

        #endregion

        #region PreselectForInitialPositionRecognition

        /// <summary>
        /// Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).
        /// </summary>
        [Model(true)]
        [Documentation("Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).")]
        [DefaultValue(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool PreselectForInitialPositionRecognition
        {
            // Local read of the cached preselect flag.
            get
            {
                return _fieldPreselectForInitialPositionRecognition;
            }
            set
            {
                if (_fieldPreselectForInitialPositionRecognition.Equals(value))
                {
                    return;
                }
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Service first, then rollback record and cache, so the three
                                    // stay consistent when the call fails.
                                    GetChannel().set_PreselectForInitialPositionRecognition_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldPreselectForInitialPositionRecognition, PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition, this);
                                    _fieldPreselectForInitialPositionRecognition = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:bool PreselectForInitialPositionRecognition: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }

        #endregion

        #region PlacementPositionReference

        /// <summary>
        /// The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.
        /// </summary>
        [Model(false)]
        [Lookup("PlacementPositionList")]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        public string PlacementPositionReference
        {
            // Not cached: every read asks the service, with the retry loop but no transaction
            // scope.
            get
            {
                // Stays null if the session is missing or the retries run out, and null is then
                // returned.
                var strLocal = (string)null;
                
                var nLocalNumberOfRetryAttempts = 0;
                // Without a session the getter returns null and makes no call.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The service reply is returned as it is, and nothing is
                                    // stored locally.
                                    strLocal = GetChannel().get_PlacementPositionReference_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:string PlacementPositionReference: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // The result is null whenever no call succeeded.
                return strLocal;
            }
            // The setter has no equality check and records no rollback value, so every assignment
            // is a service call and undo does not cover it.
            set
            {
                // The transaction scope is opened unconditionally, so a null session reaches
                // TransactionScope here, unlike the getter's guard.
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Only the service's state changes. No local field mirrors
                                    // this property.
                                    GetChannel().set_PlacementPositionReference_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:string PlacementPositionReference: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }


        #endregion

        #region PlacementPositionList
        
        /// <summary>
        /// Returns a list of all possible values for the PlacementPositionReference property
        /// </summary>        
        [Model(false)]
        public string[] PlacementPositionList
        {
            // Fetches the allowed PlacementPositionReference values from the service on every
            // read.
            get
            {
                // The value that gets returned. It is built only from a successful service reply.
                var objLocal = (string[])null;
                
                var objSoap = (string[])null;
                
                var nLocalNumberOfRetryAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The raw reply is kept separately from the returned array.
                                    objSoap = GetChannel().get_PlacementPositionList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:string [] PlacementPositionList: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }

                // The reply is copied element by element into a new array, so callers get an array
                // separate from the channel's. A null reply leaves the result null. For example, a
                // reply of three strings yields a new array of three strings in the same order.
                if (objSoap != null && objLocal == null)
                {
                    // A List is used as a growable buffer before ToArray produces the final array.
                    List<string> lstLocal = new List<string>();
                    foreach (var objCur in objSoap)
                    {
                        lstLocal.Add(objCur);
                    }
                    objLocal = lstLocal.ToArray();
                }

                // Null when there is no session, the retries ran out, or the service returned
                // null.
                return objLocal;
            }
        }

        #endregion
        
        #region Assignment
    
        /// <summary>
        /// returns the owner of the Fiducial (Board, Panel, -----)
        /// </summary>
        [Model(false)]
        [Documentation("returns the owner of the Fiducial (Board, Panel, -----)")]
        [DefaultValue("Board")]
        public string Assignment
        {
            // Read-only and uncached: the owner description comes from the service on each access.
            get
            {
                var strLocal = (string)null;
                
                var nLocalNumberOfRetryAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The service's string is returned unchanged. A failed or
                                    // skipped call leaves it null.
                                    strLocal = GetChannel().get_Assignment_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:string Assignment: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // Returns the service value, or null when nothing was fetched.
                return strLocal;
            }
        }
        
        #endregion
        
        #region PanelOffsetY
    
        /// <summary>
        /// Specify the fiducial offset Y with respect to the Panel Owner's coordinate.
        /// </summary>
        [Model(false)]
        [Documentation("Specify the fiducial offset Y with respect to the Panel Owner's coordinate.")]
        [DefaultValue(0)]
        public double PanelOffsetY
        {
            // Uncached Y offset relative to the owning panel. Every read is a round trip.
            get
            {
                // Starts at 0.0, which is what callers see when there is no session or all retries
                // fail, so it cannot be told apart from a real zero.
                var result = 0.0;
                var nLocalNumberOfRetryAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The value is fetched by OID, parent id and server object id.
                                    result = GetChannel().get_PanelOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double PanelOffsetY: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result;
            }
            // The setter has no equality short-circuit and no rollback record. Every assignment
            // reaches the service inside a transaction.
            set
            {
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Only the service stores this offset, so the next read
                                    // returns what the service now reports.
                                    GetChannel().set_PanelOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double PanelOffsetY: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }
        
        #endregion
        
        #region PanelOffsetX
    
        /// <summary>
        /// Specify the fiducial offset X with respect to the Panel Owner's coordinate.
        /// </summary>
        [Model(false)]
        [Documentation("Specify the fiducial offset X with respect to the Panel Owner's coordinate.")]
        [DefaultValue(0)]
        public double PanelOffsetX
        {
            // Uncached X offset relative to the owning panel, read from the service each time.
            get
            {
                var result = 0.0;
                var nLocalNumberOfRetryAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Falls back to 0.0 when no call succeeds.
                                    result = GetChannel().get_PanelOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double PanelOffsetX: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result;
            }
            set
            {
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Writes go straight to the service, with no local copy and no
                                    // undo record.
                                    GetChannel().set_PanelOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double PanelOffsetX: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }
        
        #endregion
        
        #region IsBoardOrPanelInkspot
        
        /// <summary>
        /// Read-only flag computed by the service. It is not cached and returns false without a
        /// session or after failed retries.
        /// </summary>
        [Model(false)]
        public bool IsBoardOrPanelInkspot
        {
            get
            {
                // false is both the default and a legitimate answer, so a failure looks the same
                // as "not an inkspot".
                var result = false;
                var nLocalNumberOfRetryAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The service decides the answer, and each read repeats the
                                    // call.
                                    result = GetChannel().get_IsBoardOrPanelInkspot_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:bool IsBoardOrPanelInkspot: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result;
            }
        }
        
        #endregion
        
        #region IsInkspot
        
        /// <summary>
        /// Read-only, service-computed inkspot flag with the same false fallback as
        /// IsBoardOrPanelInkspot.
        /// </summary>
        [Model(false)]
        public bool IsInkspot
        {
            get
            {
                var result = false;
                var nLocalNumberOfRetryAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Fetched fresh on every access.
                                    result = GetChannel().get_IsInkspot_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:bool IsInkspot: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // Returns false when no call succeeded.
                return result;
            }
        }
        
        #endregion
        
        #region OffsetX
    
        /// <summary>
        /// Specify the fiducial offset X and update all related fiducials if this is an Inkspot on a Panel Matrix
        /// </summary>
        [Model(false)]
        [Documentation("Specify the fiducial offset X and update all related fiducials if this is an Inkspot on a Panel Matrix")]
        [DefaultValue(0)]
        public double OffsetX
        {
            // Uncached X offset. Each read asks the service, and 0.0 is returned when nothing was
            // fetched.
            get
            {
                var result = 0.0;
                var nLocalNumberOfRetryAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The service's value is returned directly and not stored.
                                    result = GetChannel().get_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double OffsetX: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result;
            }
            // The setter sends every value, even an unchanged one, and records nothing for undo.
            set
            {
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Any effect on related fiducials happens on the service side.
                                    // No other local proxy is updated here.
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double OffsetX: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }
        
        #endregion
        
        #region OffsetY
    
        /// <summary>
        /// Specify the fiducial offset Y and update all related fiducials if this is an Inkspot on a Panel Matrix
        /// </summary>
        [Model(false)]
        [Documentation("Specify the fiducial offset Y and update all related fiducials if this is an Inkspot on a Panel Matrix")]
        [DefaultValue(0)]
        public double OffsetY
        {
            // Uncached Y offset, fetched on each read, with 0.0 as the fallback.
            get
            {
                var result = 0.0;
                var nLocalNumberOfRetryAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The service reply becomes the return value and nothing more.
                                    result = GetChannel().get_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double OffsetY: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result;
            }
            set
            {
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Each assignment is one service write inside its own
                                    // transaction, with no local state to update.
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double OffsetY: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }
        
        #endregion
        
        #region FiducialType
        
        /// <summary>
        /// Gets or sets the FiducialType.
        /// </summary>
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType FiducialType
        {
            // Resolves the referenced fiducial type on demand. The coupler keeps the OID, and the
            // object is created or fetched only when first read.
            get
            {
                try
                {
                    // If the OID has value,
                    // but the object is null,
                    // try to create the object.
                    if ((null == _fieldFiducialType) && (_fieldFiducialTypeId.IsLoaded))
                    {
                        // Resolution needs a loaded coupler. If the coupler is not loaded the
                        // getter returns null, which is also what a reference cleared to OID 0 can
                        // look like.
                        _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType>(SessionInstance, _fieldFiducialTypeId);
                    }
                    // The resolved object is cached, so later reads make no lookup until LoadData
                    // or undo clears or replaces it.
                    return _fieldFiducialType;
                }
                catch (Exception ex)
                {
                    FrameworkLogging.Logger.DoLog("FiducialPlacement:ProxyBiz.FiducialType FiducialType: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            // Changes the reference on the service by OID, records the previous object for undo,
            // and then updates both the coupler and the cached object.
            set
            {
                // Two early exits: the cached object equals the new one, or nothing is referenced
                // and null is assigned. An equal object assigned while the cache is still
                // unresolved does not short-circuit and goes to the service.
                if (((null != _fieldFiducialType) && _fieldFiducialType.Equals(value)) || ((!_fieldFiducialTypeId.IsLoaded) && (null == value)))
                {
                    return;
                }
                // The new object's session is validated before a transaction is opened, so a
                // rejected object causes no service call.
                ValidateObjectSessionInstances(value);
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    // Assigning an object sets the reference by its OID, and null
                                    // clears it through a separate channel method.
                                    if (null != value)
                                    {
                                    
                                    // The reference is sent as the new object's long OID.
                                    GetChannel().set_FiducialTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        // Passing the property and not the field makes the getter
                                        // resolve the old reference first, so the rollback record
                                        // holds the previous object itself.
                                        RollbackManager.Set(FiducialType, PropertyId.FiducialPlacement_FiducialTypeRef, this);
                                        // The coupler takes the new OID so that later resolutions
                                        // and hierarchy walks follow the new reference.
                                        _fieldFiducialTypeId.SetOID(value.OID_Long, SessionInstance);
                                        _fieldFiducialType = value;
                                    }
                                    else
                                    {
                                    
                                    // Clearing goes through a different channel method, which is
                                    // passed null.
                                    GetChannel().set_FiducialType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        RollbackManager.Set(FiducialType, PropertyId.FiducialPlacement_FiducialTypeRef, this);
                                        // OID 0 is stored to represent "no reference" in the
                                        // coupler.
                                        _fieldFiducialTypeId.SetOID(0, SessionInstance);
                                        _fieldFiducialType = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Other exceptions are logged and rethrown. The coupler and cache
                                // change only after a successful call, so they keep the old
                                // reference.
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:ProxyBiz.FiducialType FiducialType: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }
        
        #endregion
        
        #region TeachPosition

        /// <summary>
        /// Determines if the exact position of the fiducial  needs to be taught by the station software.
        /// </summary>
        [Model(true)]
        [Documentation("Determines if the exact position of the fiducial  needs to be taught by the station software.")]
        [DefaultValue(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool TeachPosition
        {
            // Local read of the cached teach-position flag.
            get
            {
                return _fieldTeachPosition;
            }
            set
            {
                // An unchanged flag returns before a transaction is opened.
                if (_fieldTeachPosition.Equals(value))
                {
                    return;
                }
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The service write comes first, so the rollback record and
                                    // cache stay untouched when it fails.
                                    GetChannel().set_TeachPosition_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The previous flag is recorded for undo under the
                                    // TeachPosition id.
                                    RollbackManager.Set(_fieldTeachPosition, PropertyId.FiducialPlacement_TeachPosition, this);
                                    _fieldTeachPosition = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:bool TeachPosition: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }

        #endregion

        #region RefDesignator

        /// <summary>
        /// Cached reference designator. Unlike the other cached setters, a successful change also
        /// refreshes the grandparent fiducial list.
        /// </summary>
        [Model(true)]
        public string RefDesignator
        {
            get
            {
                return _fieldRefDesignator;
            }
            set
            {
                // string.Equals copes with a null field or a null value. For example, null
                // replaced by null returns early, while null replaced by an empty string goes to
                // the service.
                if (string.Equals(_fieldRefDesignator, value))
                {
                    return;
                }
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The service call comes first, so failures leave the field
                                    // and rollback state unchanged.
                                    GetChannel().set_RefDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldRefDesignator, PropertyId.FiducialPlacement_RefDesignator, this);
                                    // The cache is updated before the list refresh below, so the
                                    // refreshed list and this proxy agree.
                                    _fieldRefDesignator = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:string RefDesignator: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
                // Runs after the transaction has committed and only if no exception escaped, so a
                // failed change never reloads the list.
                OnBusinessRuleCheckSetRefDesignator();
            }
        }
        #endregion

        #region CalculatedOffsetY
        
        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Model(false)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [DefaultValue(0)]
        public double CalculatedOffsetY
        {
            // Uncached calculated Y offset, fetched from the service on every read, with 0.0 as
            // the fallback.
            get
            {
                var result = 0.0;
                var nLocalNumberOfRetryAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The service computes and returns the value, and nothing is
                                    // kept locally.
                                    result = GetChannel().get_CalculatedOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double CalculatedOffsetY: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result;
            }
            // The setter writes straight to the service with no equality check and no undo record.
            set
            {
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Only the service's state changes.
                                    GetChannel().set_CalculatedOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double CalculatedOffsetY: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }
        
        #endregion
        
        #region CalculatedOffsetX
        
        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Model(false)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [DefaultValue(0)]
        public double CalculatedOffsetX
        {
            // Uncached calculated X offset, read from the service each time.
            get
            {
                var result = 0.0;
                var nLocalNumberOfRetryAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Returns 0.0 if no call succeeded.
                                    result = GetChannel().get_CalculatedOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double CalculatedOffsetX: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result;
            }
            set
            {
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Each assignment becomes one service write inside its own
                                    // transaction.
                                    GetChannel().set_CalculatedOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double CalculatedOffsetX: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }
        
        #endregion
        
        #region ToleranceMode
        
        /// <summary>
        /// Determines how the station will measure a fiducial: Default 'FieldOfView': the station will perform one measurement and use the field of view of the PCB camera to detect the fiducial. In case there are other interfering structures near to the fiducial on the PCB it is possible to reduce the tolerance by setting the ToleranceMode to 'Limited'. In case position of fiducial is very inaccurate, the mode can be switched to 'Allow multiple measurement'. This will trigger a station running station software version 707 or higher to perform several measurements with the PCB camera to cover a larger area.
        /// </summary>
        [Model(false)]
        [Documentation("Determines how the station will measure a fiducial: Default 'FieldOfView': the station will perform one measurement and use the field of view of the PCB camera to detect the fiducial. In case there are other interfering structures near to the fiducial on the PCB it is possible to reduce the tolerance by setting the ToleranceMode to 'Limited'. In case position of fiducial is very inaccurate, the mode can be switched to 'Allow multiple measurement'. This will trigger a station running station software version 707 or higher to perform several measurements with the PCB camera to cover a larger area.")]
        [DefaultValue(ProxyBizTypes.FiducialPositionToleranceMode.UseFieldOfView)]
        public ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode
        {
            // Reads the tolerance mode from the service as an int and casts it to the enum. The
            // getter has no null-session branch, unlike the other uncached getters.
            get
            {
                // Undefined is returned when the retries run out without a successful call.
                ProxyBizTypes.FiducialPositionToleranceMode result = ProxyBizTypes.FiducialPositionToleranceMode.Undefined;
                var nLocalNumberOfRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                            }
                            else
                            {
                                
                                // The int from the service is cast without any range check, so an
                                // unknown number becomes an enum value with no name.
                                result = (ProxyBizTypes.FiducialPositionToleranceMode)GetChannel().get_ToleranceMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            FrameworkLogging.Logger.DoLog("FiducialPlacement:ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                return result;
            }
            // Writes the enum as its int value. There is no equality check and no rollback record.
            set
            {
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The cast to int is what the channel expects. No local field
                                    // mirrors the mode.
                                    GetChannel().set_ToleranceMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }
        
        #endregion
        
        #region PositionToleranceExt
        
        /// <summary>
        /// Uncached string form of the position tolerance, fetched on each read. Null is returned
        /// without a session or after failed retries.
        /// </summary>
        [Model(false)]
        public string PositionToleranceExt
        {
            get
            {
                var strLocal = (string)null;
                
                var nLocalNumberOfRetryAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The service's string is returned unchanged.
                                    strLocal = GetChannel().get_PositionToleranceExt_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:string PositionToleranceExt: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return strLocal;
            }
            set
            {
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The setter passes the string through to the service. The
                                    // cached PositionTolerance field is not touched.
                                    GetChannel().set_PositionToleranceExt_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:string PositionToleranceExt: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }
        
        #endregion
        
        #region PositionToleranceExtdouble
        
        /// <summary>
        /// Uncached numeric companion to PositionToleranceExt, with 0.0 as the fallback.
        /// </summary>
        [Model(false)]
        public double PositionToleranceExtdouble
        {
            get
            {
                var result = 0.0;
                var nLocalNumberOfRetryAttempts = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // Fetched from the service each time and not cached.
                                    result = GetChannel().get_PositionToleranceExtDouble_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double PositionToleranceExtdouble: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return result;
            }
            set
            {
                using(var ts = new TransactionScope(SessionInstance))
                {
                    var nLocalNumberOfRetryAttempts = 0;
                    
                    lock (LockObject)
                    {
                        while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                                }
                                else
                                {
                                    
                                    // The write goes only to the service. The cached
                                    // PositionTolerance field is left as it was.
                                    GetChannel().set_PositionToleranceExtDouble_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                FrameworkLogging.Logger.DoLog("FiducialPlacement:double PositionToleranceExtdouble: Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit transaction
                    ts.Commit();
                }
            }
        }
        
        #endregion
        
        #endregion

        #region Association Methods

        /// <summary>
        /// This method is called on the proxy of the new parent to tell the server object
        /// that there is a new parent.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the service about the association under which this placement now sits, using
            // the association id stored by the internal constructors.
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
                FrameworkLogging.Logger.DoLog("Starting FiducialPlacement.OnUpdatedAssociation()");
            }
            
            // Retries are bounded by the session limit, and running out ends the call without an
            // exception.
            var nLocalNumberOfRetryAttempts = 0;
            lock (LockObject)
            {
                while (nLocalNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLocalNumberOfRetryAttempts);
                        }
                        else
                        {
                            // Sends ServerObjectId, the parent id, ServerObjectId again and the
                            // association id converted to int.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nLocalNumberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        FrameworkLogging.Logger.DoLog("FiducialPlacement.OnUpdatedAssociation(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion

        #region Channel Helpers

        /// <summary>
        /// Asks the session manager for the channel registered under the contract name for this
        /// proxy's session. Every service call in the class goes through it.
        /// </summary>
        private ServiceContracts.IFiducialPlacement GetChannel()
        {
            // The string key must match the name under which the session manager registers the
            // IFiducialPlacement contract.
            return SessionManager.GetChannel<ServiceContracts.IFiducialPlacement>("IFiducialPlacement", SessionInstance);
        }

        #endregion

        #region IProxy Methods

        /// <summary>
        /// Return the the proxy.
        /// </summary>
        Object IProxy.GetProxy()
        {
            // Hands out the service channel itself, the same object the properties use internally.
            return GetChannel();
        }
        #endregion

        #region Notification Helpers

        /// <summary>
        /// Creation notifications are passed straight to the custom hook. This class has no
        /// sub-object handling of its own.
        /// </summary>
        internal override void ProcessCreateNotification(DataContractsArchitecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            int nLocalAid = notificationCreate.AID_Int;
            // The hook receives the whole notification.
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns whatever the custom hook decides for the deleted sub-object's OID.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet of a server update to the matching cached field, using the packet's
        /// version for the update decision.
        /// </summary>
        internal override void ProcessUpdateNotification(DataContractsArchitecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are handled in order, so if two packets carry the same property, the later
            // one is processed last.
            foreach (DataContractsArchitecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The server version travels with each value so that SetVersionAndUpdate can
                // decide whether to accept it.
                int versionFromServer = packet.Version;

                // The int property id is cast to the PropertyId enum. Ids not listed fall to the
                // default branch.
                switch ((PropertyId)packet.PropertyId_Int)
                {

                    case PropertyId.FiducialPlacement_FiducialDesignator:
                        // Each cast must match the packet's value type. A mismatched value makes
                        // the cast throw and stops processing of the remaining packets.
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_FiducialDesignator, versionFromServer, ref _fieldFiducialDesignator, (string)packet.NewValue);
                        break;

                    case PropertyId.FiducialPlacement_PanelFid:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_PanelFid, versionFromServer, ref _fieldPanelFid, (bool)packet.NewValue);
                        break;

                    case PropertyId.FiducialPlacement_Omit:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_Omit, versionFromServer, ref _fieldOmit, (bool)packet.NewValue);
                        break;

                    case PropertyId.FiducialPlacement_LocalFid:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_LocalFid, versionFromServer, ref _fieldLocalFid, (bool)packet.NewValue);
                        break;

                    case PropertyId.FiducialPlacement_Angle:
                        // Angle updates also change what AngleDegrees reports.
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_Angle, versionFromServer, ref _fieldAngle, (double)packet.NewValue);
                        break;

                    case PropertyId.FiducialPlacement_PrintOnly:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_PrintOnly, versionFromServer, ref _fieldPrintOnly, (bool)packet.NewValue);
                        break;

                    case PropertyId.FiducialPlacement_PositionTolerance:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_PositionTolerance, versionFromServer, ref _fieldPositionTolerance, (double)packet.NewValue);
                        break;

                    case PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition, versionFromServer, ref _fieldPreselectForInitialPositionRecognition, (bool)packet.NewValue);
                        break;

                    case PropertyId.FiducialPlacement_FiducialTypeRef:
                        // The reference packet carries a long OID, and the helper updates both the
                        // coupler and the cached object.
                        SetVersionAndUpdateReference(PropertyId.FiducialPlacement_FiducialTypeRef, versionFromServer, ref _fieldFiducialType, _fieldFiducialTypeId, (long)packet.NewValue);
                        break;

                    case PropertyId.FiducialPlacement_TeachPosition:
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_TeachPosition, versionFromServer, ref _fieldTeachPosition, (bool)packet.NewValue);
                        break;

                    case PropertyId.FiducialPlacement_RefDesignator:
                        // A notified RefDesignator change updates only the field. The fiducial
                        // list refresh that the setter performs is not run.
                        SetVersionAndUpdate(PropertyId.FiducialPlacement_RefDesignator, versionFromServer, ref _fieldRefDesignator, (string)packet.NewValue);
                        break;

                        // Unlisted properties, such as UseMaxFieldOfView, go to the custom hook.
                        default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region Find Methods

        /// <summary>
        /// Finds the object based on the OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long and delegates, so both overloads return the same
            // result.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds the object based on the OID.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            // Stays null if the search throws, so the finally block then logs "did not find" after
            // the error entry.
            IObject found = null;
            // Only the start message is limited to debug level. The result messages in finally are
            // always logged.
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
               FrameworkLogging.Logger.DoLog("Starting FiducialPlacement[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // The search itself is done by InternalFindObject, which checks this object and
                // then the hook.
                found = InternalFindObject(nOid);
                return found;
            }
            catch (Exception ex)
            {
                FrameworkLogging.Logger.DoLog("FiducialPlacement.FindObject(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the type name of a found object or a not-found message, whether the search
                // returned normally or threw.
                if (found != null)
                {
                    FrameworkLogging.Logger.DoLog("FiducialPlacement[{2}].FindObject({0}) found object type: {1}", nOid, found.GetType().Name, OID_Long);
                }
                else
                {
                    FrameworkLogging.Logger.DoLog("FiducialPlacement[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Finds the object in but not this hierarchy based on the OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens the int OID to long and delegates.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds the object in but not this hierarchy based on the OID.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            // Starts null so a thrown search is reported as not found in the finally block.
            IObject found = null;
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
               FrameworkLogging.Logger.DoLog("Starting FiducialPlacement[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                // The deep search also looks through the referenced fiducial type and can resolve
                // it from the coupler as a side effect.
                found = InternalFindObjectDeep(nOid);
                return found;
            }
            catch (Exception ex)
            {
                FrameworkLogging.Logger.DoLog("FiducialPlacement.FindObjectDeep(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (found != null)
                {
                    FrameworkLogging.Logger.DoLog("FiducialPlacement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, found.GetType().Name, OID_Long);
                }
                else
                {
                    FrameworkLogging.Logger.DoLog("FiducialPlacement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Gets the child objects of this type in a dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The argument check throws before any logging or searching.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
                FrameworkLogging.Logger.DoLog("Starting FiducialPlacement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // The internal walk adds entries to the caller's dictionary, and this method
                // returns nothing itself.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                FrameworkLogging.Logger.DoLog("FiducialPlacement.GetChildServerObjects(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count logged is the dictionary's total size, including entries that were
                // present before the call.
                FrameworkLogging.Logger.DoLog("FiducialPlacement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets the child sub objects.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected with ArgumentNullException before the walk.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                // The internal walk adds this object first and then lets the hook add more.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                FrameworkLogging.Logger.DoLog("FiducialPlacement.GetChildSubObjects(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds the server object in the dictionary of objects.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int id to long and delegates.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds the server object in the dictionary of objects.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Stays null when the search throws, which the finally block logs as not found.
            IObject found = null;
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
               FrameworkLogging.Logger.DoLog("Starting FiducialPlacement[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // The search compares against the coupler's OID before delegating to the hook.
                found = InternalFindServerObject(nServerObjectId);
                return found;
            }
            catch (Exception ex)
            {
                FrameworkLogging.Logger.DoLog("FiducialPlacement.FindServerObject(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (found != null)
                {
                    FrameworkLogging.Logger.DoLog("FiducialPlacement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, found.GetType().Name, OID_Long);
                }
                else
                {
                    FrameworkLogging.Logger.DoLog("FiducialPlacement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// Find all references of an object in a Server Object hierarchy based on the OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long and delegates.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Find all references of an object in a Server Object hierarchy based on the OID.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Stays false when the search throws, which the finally block then logs as the result.
            bool found = false;
            if (FrameworkLogging.Logger.IsDebugEnabled)
            {
               FrameworkLogging.Logger.DoLog("Starting FiducialPlacement[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                // The internal check looks only at the already cached fiducial type object.
                found = InternalIsReferencedInHierarchy(nOid);
                return found;
            }
            catch (Exception ex)
            {
                FrameworkLogging.Logger.DoLog("FiducialPlacement.IsReferencedInHierarchy(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the result on every exit.
                FrameworkLogging.Logger.DoLog("FiducialPlacement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, found, OID_Long);
            }
        }

        #endregion

        #region Undo Methods

        /// <summary>
        /// Restores one property from an undo operation by swapping the recorded value into the
        /// cached field.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is read, and any further entries are
            // ignored.
            UndoProperty prop = operation[0];
            PropertyId propId = prop.Id;
            object value = prop.Value;
            // Each listed property is restored directly. Unlisted ids, such as UseMaxFieldOfView,
            // go to OnCustomUndo.
            switch (propId)
            {
                case PropertyId.FiducialPlacement_FiducialDesignator:
                    FrameworkLogging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldFiducialDesignator + "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                    // The current value is kept before the field is overwritten, in the same swap
                    // pattern used by every case below.
                    var objOriginalValueFiducialDesignator = (object)_fieldFiducialDesignator;
                    // The field changes locally only. No service call is made here.
                    _fieldFiducialDesignator = (string)value;
                    // After the swap, value holds what the field contained before the undo.
                    value = objOriginalValueFiducialDesignator;
                    break;

                case PropertyId.FiducialPlacement_PanelFid:
                    FrameworkLogging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldPanelFid.ToString() + "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                    var objOriginalValuePanelFid = (object)_fieldPanelFid;
                    _fieldPanelFid = (bool)value;
                    value = objOriginalValuePanelFid;
                    break;

                case PropertyId.FiducialPlacement_Omit:
                    FrameworkLogging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOmit.ToString() + "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                    var objOriginalValueOmit = (object)_fieldOmit;
                    _fieldOmit = (bool)value;
                    value = objOriginalValueOmit;
                    break;

                case PropertyId.FiducialPlacement_LocalFid:
                    FrameworkLogging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldLocalFid.ToString() + "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                    var objOriginalValueLocalFid = (object)_fieldLocalFid;
                    _fieldLocalFid = (bool)value;
                    value = objOriginalValueLocalFid;
                    break;

                case PropertyId.FiducialPlacement_Angle:
                    FrameworkLogging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                    var objOriginalValueAngle = (object)_fieldAngle;
                    // The recorded value must be a double, or the cast throws before the field
                    // changes.
                    _fieldAngle = (double)value;
                    value = objOriginalValueAngle;
                    break;

                case PropertyId.FiducialPlacement_PrintOnly:
                    FrameworkLogging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldPrintOnly.ToString() + "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                    var objOriginalValuePrintOnly = (object)_fieldPrintOnly;
                    _fieldPrintOnly = (bool)value;
                    value = objOriginalValuePrintOnly;
                    break;

                case PropertyId.FiducialPlacement_PositionTolerance:
                    FrameworkLogging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldPositionTolerance.ToString() + "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                    var objOriginalValuePositionTolerance = (object)_fieldPositionTolerance;
                    _fieldPositionTolerance = (double)value;
                    value = objOriginalValuePositionTolerance;
                    break;

                case PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition:
                    FrameworkLogging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldPreselectForInitialPositionRecognition.ToString() + "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                    var objOriginalValuePreselectForInitialPositionRecognition = (object)_fieldPreselectForInitialPositionRecognition;
                    _fieldPreselectForInitialPositionRecognition = (bool)value;
                    value = objOriginalValuePreselectForInitialPositionRecognition;
                    break;

                case PropertyId.FiducialPlacement_FiducialTypeRef:
                    // The null-conditional keeps logging working when no type is cached.
                    FrameworkLogging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldFiducialType?.ToString() + "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                    var objOriginalValueFiducialTypeRef = (object)_fieldFiducialType;
                    // The restored value is the object that the setter recorded through the
                    // FiducialType getter.
                    _fieldFiducialType = (FiducialType)value;
                    // The coupler must follow the restored object, or later resolutions would
                    // bring back the reference being undone.
                    if (_fieldFiducialType != null)
                    {
                        _fieldFiducialTypeId.SetOID(_fieldFiducialType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        // OID 0 marks "no reference", the same value the setter stores when
                        // clearing.
                        _fieldFiducialTypeId.SetOID(0, SessionInstance);
                    }
                    value = objOriginalValueFiducialTypeRef;
                    break;

                case PropertyId.FiducialPlacement_TeachPosition:
                    FrameworkLogging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldTeachPosition.ToString() + "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                    var objOriginalValueTeachPosition = (object)_fieldTeachPosition;
                    _fieldTeachPosition = (bool)value;
                    value = objOriginalValueTeachPosition;
                    break;

                case PropertyId.FiducialPlacement_RefDesignator:
                    FrameworkLogging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldRefDesignator + "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                    var objOriginalValueRefDesignator = (object)_fieldRefDesignator;
                    // Restoring the designator does not refresh the fiducial list, unlike the
                    // setter.
                    _fieldRefDesignator = (string)value;
                    value = objOriginalValueRefDesignator;
                    break;

                // Any other property id is handed to OnCustomUndo.
                default:
                    value = OnCustomUndo(propId, value);
                    break;
            }
        }

        #endregion

        #region Internal Find Methods
        /// <summary>
        /// Finds the object in this hierarchy based on the OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the int OID to long and delegates.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Finds the object in this hierarchy based on the OID.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            // Matches this object itself first, then asks the hook. The referenced fiducial type
            // is not searched here.
            try
            {
                // An OID equal to this placement's returns this at once.
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    // Any other OID goes to the hook.
                    return OnInternalFindObject(nOid);
                }
            }
            catch (Exception ex)
            {
                FrameworkLogging.Logger.DoLog("FiducialPlacement.InternalFindObject(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds the object in but not this hierarchy based on the OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int OID to long and delegates.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds the object in but not this hierarchy based on the OID.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Search order: this object, then the referenced fiducial type and its own hierarchy,
            // then the hook.
            try
            {
                IObject objectFound = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                // The fiducial type is resolved from the coupler if needed, so a deep search can
                // create that proxy as a side effect.
                if ((_fieldFiducialType == null) && (_fieldFiducialTypeId.IsLoaded))
                {
                    _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
                }
                if (_fieldFiducialType != null)
                {
                    // The type's own OID is checked before its hierarchy is searched.
                    if (_fieldFiducialType.OID_Long == nOid)
                    {
                        return _fieldFiducialType;
                    }
                    else
                    {
                        // Recursion into the type's hierarchy; a miss there falls through to the
                        // hook.
                        objectFound = ((InternalIObject)_fieldFiducialType).InternalFindObjectDeep(nOid);
                        if (objectFound != null)
                        {
                            return objectFound;
                        }
                    }
                }
                // The hook's result is returned as it is, including null.
                objectFound = OnInternalFindObjectDeep(nOid);
                return objectFound;
            }
            catch (Exception ex)
            {
                FrameworkLogging.Logger.DoLog("FiducialPlacement.InternalFindObjectDeep(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds the server object in the dictionary of objects.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the int id to long and delegates.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds the server object in the dictionary of objects.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // The id is compared against the coupler's OID, so a match is found even before
                // the type object has been resolved.
                if ((_fieldFiducialTypeId.IsLoaded) && (_fieldFiducialTypeId.OID == nServerObjectId))
                {
                    // Resolves the object only when it is needed for the answer.
                    if (_fieldFiducialType == null)
                    {
                        _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
                    }
                    // Logs the type of the object found.
                    FrameworkLogging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldFiducialType.ObjectType);
                    return _fieldFiducialType;
                }
                else
                {
                    // Ids that are not this placement's fiducial type reference go to the hook.
                    return OnInternalFindServerObject(nServerObjectId);
                }
            }
            catch (Exception ex)
            {
                FrameworkLogging.Logger.DoLog("FiducialPlacement.InternalFindServerObject(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the child objects of this type in a dictionary.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // Adds the referenced fiducial type, and whatever it reports, to the caller's
            // dictionary with its depth.
            try
            {
                // Children are recorded one level below the caller. For example, a call with level
                // 0 adds the fiducial type with level 1 and passes 1 on to its own walk.
                nHierarchyLevel++;
                // When only loaded objects are wanted, the type is not resolved from the coupler,
                // so an unresolved reference is skipped.
                if ((!bOnlyIncludeLoaded) && (_fieldFiducialType == null) && (_fieldFiducialTypeId.IsLoaded))
                {
                    _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
                }
                // Only a resolved type that is a server object is added and walked.
                if ((_fieldFiducialType != null) && (_fieldFiducialType.IsServerObject))
                {
                    // Checking first avoids the exception that Dictionary.Add throws for a
                    // duplicate key. The first level recorded for an object is kept.
                    if (!dictServerObjects.ContainsKey((ServerObjectBase)_fieldFiducialType))
                    {
                        dictServerObjects.Add((ServerObjectBase)_fieldFiducialType, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldFiducialType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook runs with the incremented level, after the fiducial type has been
                // handled.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                FrameworkLogging.Logger.DoLog("FiducialPlacement.InternalGetChildServerObjects(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the visited state for the object and then gets the child sub objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // Adds this placement to the list and then lets the hook add more.
            try
            {
                // This object is always added first, even if it is already in the list.
                childObjects.Add(this);

                // Further sub-objects come only from the hook.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                FrameworkLogging.Logger.DoLog("FiducialPlacement.InternalGetChildSubObjects(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find all references of an object in a Server Object hierarchy based on the OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long and delegates.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Find all references of an object in a Server Object hierarchy based on the OID.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // This placement's own OID counts as referenced.
                if (OID_Long == nOid)
                {
                    return true;
                }

                // Only an already resolved type is checked. A reference still held as an OID in
                // the coupler is not resolved here.
                if (null != _fieldFiducialType)
                {
                    if (_fieldFiducialType.OID_Long == nOid)
                    {
                        return true;
                    }
                    // Recursion into the type's hierarchy.
                    if (((InternalIObject)_fieldFiducialType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // If nothing local matches, the hook decides.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                FrameworkLogging.Logger.DoLog("FiducialPlacement.InternalIsReferencedInHierarchy(): Got exception!", FrameworkLogging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
