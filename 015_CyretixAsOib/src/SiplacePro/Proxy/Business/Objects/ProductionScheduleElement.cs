/*
 * Client-side proxy for one production schedule element that lives on a remote service.
 * Constructors create the remote element through a channel and copy the returned data contract
 * into local fields. Setters push each change to the service before touching local state,
 * recording the old value with the rollback manager. Each remote call runs under the object's lock
 * inside a retry loop, and writes also run inside a session transaction. Recipe and the two setups
 * are stored as an id plus a lazily resolved object; update notifications and Undo patch fields by
 * property id, and the find methods search this element and then those three references.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    
    /// <summary>
    /// Production Schedule Element defines the content of one lot in the Line Schedule.
    /// If the optimizer performs a so called partial optimization, additional production schedule elements are inserted into the production schedule in order to fill the free space on conveyors.
    /// <para/>
    /// These additional PS elements are associated with recipes that have to be processed additionally in order to ensure a continuous and smooth production.<para/>
    /// </summary>
    [Serializable()]
    public sealed class ProductionScheduleElement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Cached Recipe object that goes with _fieldRecipeId. It stays null until a getter, a find
        /// method or the Recipe setter fills it. LoadData clears it every time, so after a reload
        /// the next read resolves it again from the id rather than returning a stale instance.
        /// </summary>
        private Recipe _fieldRecipe;
        /// <summary>
        /// Id holder for the Recipe reference. It is created up front so that LoadData, the setters
        /// and Undo can call SetOID without a null check. Its IsLoaded flag decides whether a null
        /// _fieldRecipe means "no recipe" or "not resolved yet".
        /// </summary>
        private Coupler _fieldRecipeId = new Coupler();
        /// <summary>
        /// Local copy of the conveyor lane. It is filled from the contract's integer by an enum
        /// cast, so an integer with no named member is still kept as that number.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionScheduleConveyor _fieldPSConveyor;
        /// <summary>
        /// Starts as an empty string, not null. The setter compares with string.Equals, which
        /// treats "" and null as different, so assigning null over the initial "" still goes to the
        /// service.
        /// </summary>
        private string _fieldOrderID = "";
        private string _fieldOrderID2 = "";
        /// <summary>
        /// Cached Setup for the optimized target setup. Like _fieldRecipe, it is resolved lazily
        /// from the id in the next field and reset to null by every LoadData.
        /// </summary>
        private Setup _fieldOptimizedTargetSetup;
        /// <summary>
        /// Id holder for the optimized target setup; an OID of 0 is written here when the reference
        /// is cleared through the setter or Undo.
        /// </summary>
        private Coupler _fieldOptimizedTargetSetupId = new Coupler();
        /// <summary>
        /// Only LoadData and update notifications change this value; the public property has no
        /// setter, so it keeps CountBoards until the service sends something else.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit _fieldLotSizeCountUnit = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit.CountBoards;
        /// <summary>
        /// DateTime fields start at DateTime.MinValue, the default of the struct, until LoadData or
        /// a notification supplies a value.
        /// </summary>
        private System.DateTime _fieldDownloadDateTime;
        private bool _fieldMarkedForDelete;
        /// <summary>
        /// Default production mode, kept until the first LoadData copies the service's value.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionMode _fieldMode = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionMode.Production;
        private System.DateTime _fieldPlannedStartDateTime;
        private System.DateTime _fieldPlannedEndDateTime;
        private System.DateTime _fieldDueDateTime;
        /// <summary>
        /// Default priority, replaced by the cast integer from the data contract on load.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionPriorityLevel _fieldPriority = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionPriorityLevel.Normal;
        /// <summary>
        /// Cached Setup for the optimizer's initial setup, paired with the id in the next field and
        /// resolved lazily in the same way as the other two references.
        /// </summary>
        private Setup _fieldOptimizersInitialSetup;
        private Coupler _fieldOptimizersInitialSetupId = new Coupler();

#pragma warning disable 1591 // ignore missing documentation warning

/// <summary>
/// Please use the constructor that takes a Session object. This method only works of the client is connecting to one SPI PRO adapter.
/// <para/>
///</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionScheduleElement( Recipe objRecipe, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionScheduleConveyor> objPSConveyor, string strOrderID, string strOrderID2, Setup objOptimizedTargetSetup)
        {
            // The context scope is disposed when the constructor leaves, on success or by
            // exception, so log lines written during the remote create carry this name.
            using (new Log4NetRuntimeContextScope("ProductionScheduleElement"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProductionScheduleElement(objRecipe==null?0:objRecipe.OID,(DataContractBizTypes.ProductionScheduleConveyor)(int)objPSConveyor,strOrderID,strOrderID2,objOptimizedTargetSetup==null?0:objOptimizedTargetSetup.OID)");
                }
            

                // The transaction scope covers the whole create. Commit is reached only after the
                // retry loop has ended and the lock has been released. An exception rethrown from
                // the loop skips Commit and disposes the scope uncommitted.
                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    // Attempt counter shared with the helper calls below. They receive it by ref,
                    // so they, not this loop, decide how fast it moves toward
                    // MaxNumberOfRetryAttempts.
                    int nRetryAttempt = 0;
                    // Holding LockObject keeps another thread from using this proxy's channel or
                    // loading its fields while the create and LoadData run.
                    lock (LockObject)
                    {
                        // The loop ends either by break after a successful call or when the
                        // counter reaches the session maximum. In the second case, unless a helper
                        // throws, LoadData was never called and the element stays unloaded while
                        // the transaction still commits.
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A session known to be down is probed first. While the session is
                                // still initializing, the call goes ahead even when the service is
                                // not yet marked alive.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The continue depends on ForceCheckAlive changing either the
                                    // counter or the alive flag; otherwise the loop would repeat
                                    // the same check without end.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }

                                // A fresh contract is built on every attempt, so a retry after a
                                // communication error starts from the same argument values.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement dataContract = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement();
                                // Each argument is copied only when it is not null. An omitted
                                // argument leaves the contract's own default, so passing null
                                // means "let the service decide", not "clear the value".
                                if (objRecipe != null)
                                {
                                   dataContract.Recipe_Long = objRecipe.OID_Long;
                                }
                                if (objPSConveyor != null)
                                {
                                   // The explicit cast unwraps the nullable enum to its integer.
                                   // Without the null check above it would throw for a missing
                                   // conveyor.
                                   dataContract.PSConveyor_Int = (int) objPSConveyor;
                                }
                                if (strOrderID != null)
                                {
                                   dataContract.OrderID = strOrderID;
                                }
                                if (strOrderID2 != null)
                                {
                                   dataContract.OrderID2 = strOrderID2;
                                }
                                if (objOptimizedTargetSetup != null)
                                {
                                   dataContract.OptimizedTargetSetup_Long = objOptimizedTargetSetup.OID_Long;
                                }
                                // The service creates the element and returns the resulting
                                // contract. LoadData then assigns the OID and fills every local
                                // field from that reply, not from the arguments, so any value the
                                // service changed wins.
                                LoadData(GetChannel().CreateWithInitialData(dataContract));
                                // A successful round trip marks the session alive, which lets
                                // later calls skip the ForceCheckAlive probe.
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException cex)
                            {
                                // Channel-level failures go to the shared helper, which advances
                                // the counter by ref. The loop then tries again with a channel
                                // fetched anew by GetChannel.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged with the constructor's signature
                                // and rethrown unchanged. It ends the loop at once, and the
                                // transaction is left uncommitted.
                                Logger.DoLog("ProductionScheduleElement(ProxyBiz.Recipe objRecipe,ProxyBizTypes.ProductionScheduleConveyor? objPSConveyor,string strOrderID,string strOrderID2,ProxyBiz.Setup objOptimizedTargetSetup): Got exception!", Logger.LogLevel.Error, ex );
                                throw;
                            }
                        }
                    }

                    tx.Commit();
                }
            }

        }
        /// <summary>
        /// Same create sequence as the obsolete overload. The difference is that the passed session
        /// reaches the base constructor, so SessionInstance, the channel and the caches all belong
        /// to that session rather than to a default one.
        /// </summary>
        public ProductionScheduleElement( Recipe objRecipe, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionScheduleConveyor> objPSConveyor, string strOrderID, string strOrderID2, Setup objOptimizedTargetSetup, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("ProductionScheduleElement"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProductionScheduleElement(objRecipe==null?0:objRecipe.OID,(DataContractBizTypes.ProductionScheduleConveyor)(int)objPSConveyor,strOrderID,strOrderID2,objOptimizedTargetSetup==null?0:objOptimizedTargetSetup.OID)");
                }
            

                // The transaction is opened on the session given to the base constructor, so a
                // caller holding several sessions commits only on this one.
                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }

                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement dataContract = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement();
                                if (objRecipe != null)
                                {
                                   dataContract.Recipe_Long = objRecipe.OID_Long;
                                }
                                if (objPSConveyor != null)
                                {
                                   dataContract.PSConveyor_Int = (int) objPSConveyor;
                                }
                                if (strOrderID != null)
                                {
                                   dataContract.OrderID = strOrderID;
                                }
                                if (strOrderID2 != null)
                                {
                                   dataContract.OrderID2 = strOrderID2;
                                }
                                if (objOptimizedTargetSetup != null)
                                {
                                   // The setup is sent by its long OID alone; the proxy object
                                   // itself is not kept. LoadData later rebuilds the id from the
                                   // service reply and leaves the cached Setup null.
                                   dataContract.OptimizedTargetSetup_Long = objOptimizedTargetSetup.OID_Long;
                                }
                                LoadData(GetChannel().CreateWithInitialData(dataContract));
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionScheduleElement(ProxyBiz.Recipe objRecipe,ProxyBizTypes.ProductionScheduleConveyor? objPSConveyor,string strOrderID,string strOrderID2,ProxyBiz.Setup objOptimizedTargetSetup, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
                                throw;
                            }
                        }
                    }

                    // Commit happens after the lock is released, so other threads may touch this
                    // proxy before the session transaction completes.
                    tx.Commit();
                }
            }

        }
/// <summary>
/// Please use the constructor that takes a Session object. This method only works of the client is connecting to one SPI PRO adapter.
/// <para/>
///</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionScheduleElement( Recipe objRecipe, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionScheduleConveyor> objPSConveyor, Nullable<Int32> nScheduledLotSize, string strOrderID, string strOrderID2, Setup objOptimizedTargetSetup)
        {
            // Overload that also takes a scheduled lot size. Its retry loop differs from the
            // others: the alive check does not exempt an initializing session, and success does
            // not set IsServiceAlive.
            using (new Log4NetRuntimeContextScope("ProductionScheduleElement"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProductionScheduleElement(objRecipe==null?0:objRecipe.OID,(DataContractBizTypes.ProductionScheduleConveyor)(int)objPSConveyor,nScheduledLotSize,strOrderID,strOrderID2,objOptimizedTargetSetup==null?0:objOptimizedTargetSetup.OID)");
                }
            

                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Without the IsInitializing exemption, a session that is
                                // initializing and not yet marked alive always goes through
                                // ForceCheckAlive first in this overload.
                                if (!SessionInstance.IsServiceAlive)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }

                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement dataContract = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement();
                                if (objRecipe != null)
                                {
                                   dataContract.Recipe_Long = objRecipe.OID_Long;
                                }
                                if (objPSConveyor != null)
                                {
                                   // Here the conveyor is written through the contract's typed
                                   // PSConveyor member with an enum-to-enum cast, while the other
                                   // overloads write the integer PSConveyor_Int member.
                                   dataContract.PSConveyor = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ProductionScheduleConveyor) objPSConveyor;
                                }
                                // The lot size is copied only when supplied; a null keeps the
                                // contract's default count.
                                if (nScheduledLotSize != null)
                                {
                                   dataContract.ScheduledLotSize = nScheduledLotSize.Value;
                                }
                                if (strOrderID != null)
                                {
                                   dataContract.OrderID = strOrderID;
                                }
                                if (strOrderID2 != null)
                                {
                                   dataContract.OrderID2 = strOrderID2;
                                }
                                if (objOptimizedTargetSetup != null)
                                {
                                   dataContract.OptimizedTargetSetup_Long = objOptimizedTargetSetup.OID_Long;
                                }
                                // The reply is loaded, but the session's alive flag is left as it
                                // was.
                                LoadData(GetChannel().CreateWithInitialData(dataContract));

                                break;
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionScheduleElement(ProxyBiz.Recipe objRecipe,ProxyBizTypes.ProductionScheduleConveyor? objPSConveyor,int? nScheduledLotSize,string strOrderID,string strOrderID2,ProxyBiz.Setup objOptimizedTargetSetup): Got exception!", Logger.LogLevel.Error, ex );
                                throw;
                            }
                        }
                    }

                    tx.Commit();
                }
            }

        }
        /// <summary>
        /// Session-aware version of the lot-size overload. It sends the conveyor as an integer like
        /// the first two constructors, and like the obsolete lot-size overload it leaves
        /// IsServiceAlive untouched on success.
        /// </summary>
        public ProductionScheduleElement( Recipe objRecipe, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionScheduleConveyor> objPSConveyor, Nullable<Int32> nScheduledLotSize, string strOrderID, string strOrderID2, Setup objOptimizedTargetSetup, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("ProductionScheduleElement"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProductionScheduleElement(objRecipe==null?0:objRecipe.OID,(DataContractBizTypes.ProductionScheduleConveyor)(int)objPSConveyor,nScheduledLotSize,strOrderID,strOrderID2,objOptimizedTargetSetup==null?0:objOptimizedTargetSetup.OID)");
                }
            

                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // As in the obsolete lot-size overload, only the alive flag is
                                // tested here; the initializing state of the session is not
                                // considered.
                                if (!SessionInstance.IsServiceAlive)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }

                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement dataContract = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement();
                                if (objRecipe != null)
                                {
                                   dataContract.Recipe_Long = objRecipe.OID_Long;
                                }
                                if (objPSConveyor != null)
                                {
                                   dataContract.PSConveyor_Int = (int) objPSConveyor;
                                }
                                if (nScheduledLotSize != null)
                                {
                                   // .Value is safe because the null test guards it. Example:
                                   // passing 50 sends a ScheduledLotSize of 50, while passing null
                                   // leaves the field out.
                                   dataContract.ScheduledLotSize = nScheduledLotSize.Value;
                                }
                                if (strOrderID != null)
                                {
                                   dataContract.OrderID = strOrderID;
                                }
                                if (strOrderID2 != null)
                                {
                                   dataContract.OrderID2 = strOrderID2;
                                }
                                if (objOptimizedTargetSetup != null)
                                {
                                   dataContract.OptimizedTargetSetup_Long = objOptimizedTargetSetup.OID_Long;
                                }
                                LoadData(GetChannel().CreateWithInitialData(dataContract));

                                break;
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionScheduleElement(ProxyBiz.Recipe objRecipe,ProxyBizTypes.ProductionScheduleConveyor? objPSConveyor,int? nScheduledLotSize,string strOrderID,string strOrderID2,ProxyBiz.Setup objOptimizedTargetSetup, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
                                throw;
                            }
                        }
                    }

                    tx.Commit();
                }
            }

        }
        /// <summary>
        /// Read-only identifier with no local copy; every read asks the service.
        /// </summary>
        [RangeValue(200),
        DefaultValue(""),
        Documentation(@"Unique element ID of the production schedule element. This is read only and initialized by the SPI to a UUID.")]
        public string ID
        {
            // If all attempts fail without a helper throwing, the getter returns string.Empty, so
            // callers cannot tell an unreachable service from an empty ID.
            get { 
              using (new Log4NetRuntimeContextScope("ID"))
              {
                 string strResult = string.Empty;
            

                int nRetryAttempt = 0;
                 lock (LockObject)
                 {
                     while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
// Unlike the other remote calls, this read neither probes IsServiceAlive first nor marks the
// session alive on success.
strResult = GetChannel().get_ID_Long(OID_Long, ParentId_Long, ServerObjectId);

                            
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProductionScheduleElement:string ID: Got exception!", Logger.LogLevel.Error, ex );
                             throw;
                        }
                    }
                 }

                   return strResult;
              }
            }
        }
        /// <summary>
        /// Lot size held only on the service. There is no backing field, no notification case and
        /// no rollback entry for it, so every get and set is a round trip.
        /// </summary>
        [Documentation(@"Assign the number of boards to produce."),
        Model(false)]
        public int ScheduledLotSize
        {
            get { 
              using (new Log4NetRuntimeContextScope("ScheduledLotSize"))
              {
                 // Result stays 0 when the retry loop ends without a successful call, which is
                 // also a plausible real lot size.
                 int nResult = 0;
            

                int nRetryAttempt = 0;
                 lock (LockObject)
                 {
                     while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            // Each read hits the service. Reading the property twice in a row
                            // costs two remote calls and may return two different values if the
                            // service changed in between.
                            nResult = GetChannel().get_ScheduledLotSize_Long(OID_Long, ParentId_Long, ServerObjectId);
                                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProductionScheduleElement:int ScheduledLotSize: Got exception!", Logger.LogLevel.Error, ex );
                             throw;
                        }
                    }
                 }

                   return nResult;
              }
            }
            // The setter has no equal-value short-circuit, so assigning the current value still
            // opens a transaction and calls the service.
            set {
              using (new Log4NetRuntimeContextScope("ScheduledLotSize"))
              {
                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // No RollbackManager.Set follows this call, so the change is
                                // outside the local undo path and no local field is updated.
                                GetChannel().set_ScheduledLotSize_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionScheduleElement:int ScheduledLotSize: Got exception!", Logger.LogLevel.Error, ex );
                                throw;
                            }
                        }
                    }

                    tx.Commit();
                }
              }
            }
        } 


        /// <summary>
        /// Runs after binary deserialization. The deserialized object has no live session, so it
        /// first binds to the session that the Session type marks for deserialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            // Must run before anything below, because the cache registration and parent fixing
            // both need a session to work with.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static non-server cache, matching the registration
            // LoadData performs for freshly loaded ones.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the session and cache entry exist.
            SetParentsAfterDeserialization();
        }

        #region Constructors

/// <summary>
/// Please use the constructor that takes a Session object. This method only works of the client is connecting to one SPI PRO adapter.
/// <para/>
///</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionScheduleElement( )
        {
            // Parameterless create. Unlike the data-taking constructors it opens no session
            // transaction; it asks the service for a new default element and loads the reply.
            using (new Log4NetRuntimeContextScope("ProductionScheduleElement()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProductionScheduleElement()");
                }
                

                // Same retry contract as the other constructors. If attempts run out without a
                // helper throwing, no data is loaded and the object is left unloaded.
                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                continue;
                            }

                            // Create returns the new element's contract. LoadData gives this proxy
                            // its OID, and for a negative id the session's MapOids table is
                            // consulted first.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProductionScheduleElement(): Got exception!", Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }
                }
            }
        }




            /// <summary>
            /// Session-bound default create. The session is handed to the base constructor before
            /// LoadObject runs, so the remote call and the caches use that session.
            /// </summary>
            public ProductionScheduleElement( Session session) : base(session) {
              using (new Log4NetRuntimeContextScope("ProductionScheduleElement(ProxyArch.Session session)"))
              {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProductionScheduleElement()");
                }
      
                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                continue;
                            }

                            // The element starts with whatever defaults the service assigns;
                            // nothing from the caller is sent.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProductionScheduleElement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }
                }
              }
            }

            /// <summary>
            /// Used when a parent already holds the contract, for example while loading a parent.
            /// No remote call is made here; the order is parent link, then field load, then cache
            /// registration.
            /// </summary>
            internal ProductionScheduleElement(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base(session)
            {
                // The parent is set before LoadData so the data load and later cache registration
                // can already see it.
                SetParent(parent, true, true);

                LoadData(data);

                // Registration happens after the OID is known from LoadData, since the cache is
                // keyed by object identity within the parent's server object.
                AddToServerObjectSubObjectCache(parent);
            }




            /// <summary>
            /// Variant for an element reached through an association. It links the parent with a
            /// different first flag, loads the contract, then stores the association id used later
            /// by OnUpdatedAssociation.
            /// </summary>
            internal ProductionScheduleElement(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base(session)
            {
                SetParent(parent, false, true);

                LoadData(data);
                // _aid is set after LoadData, so any code run inside LoadData still sees the
                // previous association id.
                _aid = aid;

                AddToServerObjectSubObjectCache(parent);
            }

            /// <summary>
            /// Builds the element from a service create notification instead of a data contract.
            /// The base constructor receives the notification; local fields keep their initializers
            /// unless the embedded update packets change them.
            /// </summary>
            internal ProductionScheduleElement(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
            {
                SetParent(parent, false, true);

                UpdateObjectType(ObjectType.ProductionScheduleElement);

                // A create notification may carry no update part. In that case only the defaults
                // from the field initializers remain.
                if (notificationCreate.NotificationUpdate != null)
                {
                    ProcessUpdateNotification(notificationCreate.NotificationUpdate);
                }

                // Marked loaded without calling LoadData, so _fieldRecipeId and the setup ids stay
                // unset unless an update packet supplied them.
                IsLoaded = true;

                AddToServerObjectSubObjectCache(parent);
            }

            /// <summary>
            /// Creates an empty, association-bound element with no data and no remote call. It is
            /// marked loaded with default field values, so reads return those defaults until a
            /// notification or Reload arrives.
            /// </summary>
            internal ProductionScheduleElement(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
            {

                SetParent(parent, false, true);

                UpdateObjectType(ObjectType.ProductionScheduleElement);
                _aid = aid;
                IsLoaded = true;

                AddToServerObjectSubObjectCache(parent);
            }


        #endregion
        #region Internal Methods


        /// <summary>
        /// Entry point used by the base class. Contracts of any other type fail the as-cast and are
        /// ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement derivedObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement;
            if (derivedObject != null)
                LoadData(derivedObject); 
        }

        /// <summary>
        /// Copies a contract into this proxy and registers it in the session caches. Every
        /// constructor that loads data, and Reload, goes through here.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement data)
        {
            lock (LockObject) 
            { 
                // Resource objects are loaded only once. A second call for an already loaded
                // resource object returns before touching the OID or any field, so Reload has no
                // visible effect on them.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // The OID logged here is the one from the contract, before the negative-id mapping
                // below.
                Logger.DoLog("Loading ProductionScheduleElement with OID: {0}", data.OID_Long); 
                // Cleared for the duration of the load so other code checking IsLoaded does not
                // treat half-filled fields as complete.
                IsLoaded = false;

                // Negative OIDs stand for objects not yet known to the server. If the session has
                // a mapping, the contract itself is rewritten first. Example: a contract with -5
                // and MapOids[-5] = 1234 leaves data.OID_Long as 1234 before SetOid.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                
                // The base class loads its shared members from the same contract after the OID is
                // fixed, so it sees the mapped value.
                base.LoadData(data);
                // The element is recorded as a newly created non-server object under its final
                // OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Integer-backed enums are cast directly. An integer with no named member is
                // stored as is and not rejected.
                _fieldPSConveyor = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionScheduleConveyor) data.PSConveyor_Int;
                _fieldOrderID = data.OrderID;
                _fieldOrderID2 = data.OrderID2;
                _fieldLotSizeCountUnit = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit) data.LotSizeCountUnit_Int;
                _fieldDownloadDateTime = data.DownloadDateTime;
                _fieldMarkedForDelete = data.MarkedForDelete;
                _fieldMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionMode) data.Mode_Int;
                _fieldPlannedStartDateTime = data.PlannedStartDateTime;
                _fieldPlannedEndDateTime = data.PlannedEndDateTime;
                _fieldDueDateTime = data.DueDateTime;
                _fieldPriority = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionPriorityLevel) data.Priority_Int;

                // Each reference keeps only its OID here. The cached object is reset so that the
                // next getter resolves it through ObjectInstanceHelper, which avoids holding an
                // instance from before the reload.
                _fieldRecipeId.SetOID(data.Recipe_Long, SessionInstance);
                _fieldRecipe = null;
                
                _fieldOptimizedTargetSetupId.SetOID(data.OptimizedTargetSetup_Long, SessionInstance);
                _fieldOptimizedTargetSetup = null;
                
                _fieldOptimizersInitialSetupId.SetOID(data.OptimizersInitialSetup_Long, SessionInstance);
                _fieldOptimizersInitialSetup = null;
                
                // Resource objects are also put into the static cache, so the early return at the
                // top of this method applies to them on later loads.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The object type is set after the fields so that OnLoadDataComplete sees a fully
                // typed, filled object.
                UpdateObjectType (ObjectType.ProductionScheduleElement);
                OnLoadDataComplete(data); 
                // Set last, so a load that throws part way leaves IsLoaded false.
                IsLoaded = true; 
            }
        }
        /// <summary>
        /// Resets ProductionScheduleElement
        /// </summary>
        public override void Reload()
        {
         // Reloads all fields from the service, discarding local values. It has no transaction, so
         // it does not take part in the session's commit.
         using (new Log4NetRuntimeContextScope("Reload"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting ProductionScheduleElement.Reload()");
            }
            

            int nRetryAttempt = 0;
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        // The element is addressed by its own OID, its parent's id and its server
                        // object id, the same triple every per-property call on the channel uses.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement productionScheduleElementData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // For resource objects that are already loaded, LoadData returns at once,
                        // so the reply is fetched but not applied.
                        LoadData(productionScheduleElementData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionScheduleElement.Reload(): Got exception!", Logger.LogLevel.Error, ex );
                        throw;
                    }
                }
            }
        }
      }


        /// <summary>
        /// The channel is looked up by the interface name within the session. Every retry iteration
        /// calls this again rather than holding one channel across attempts.
        /// </summary>
        private IProductionScheduleElement GetChannel() {
            return SessionManager.GetChannel<IProductionScheduleElement>(typeof(IProductionScheduleElement).Name, SessionInstance);
        }


        #endregion
        #region Properties

        /// <summary>
        /// Link to associated Recipe object. Recipe that shall be produced.
        /// </summary>
        [Documentation(@"Link to associated Recipe object. Recipe that shall be produced."),
        SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"),
        DefaultValue(null)]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter)), PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public Recipe Recipe
        {
            // Lazy resolution: an unresolved id is turned into a Recipe on first read and cached;
            // when no id is loaded the getter returns null without a remote call.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Recipe Recipe"))
                {
                try
                {
                    // IsLoaded on the id, not a null object, tells the getter that a reference
                    // exists. After LoadData the object is null while the id may be set.
                    if (_fieldRecipe == null && _fieldRecipeId.IsLoaded)
                    {
                        _fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Recipe>(SessionInstance, _fieldRecipeId);
                    }

                    return _fieldRecipe;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProductionScheduleElement:ProxyBiz.Recipe Recipe: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
              }
            }
            set
            {
                 using (new Log4NetRuntimeContextScope("set_ProxyBiz.Recipe Recipe"))
                 {
                // && binds tighter than ||. The setter returns early when the cached recipe equals
                // the new one, or when no recipe id is loaded and null is assigned. A recipe whose
                // id is loaded but not yet resolved is still sent, even if it is the same one.
                if (this._fieldRecipe != null && this._fieldRecipe.Equals(value) || this._fieldRecipeId.IsLoaded == false && value == null)
                    return;

                // Session membership is checked before any transaction or remote call, so a recipe
                // from another session fails without changing anything.
                ValidateObjectSessionInstances(value);

                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {

                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // Setting and clearing use two different channel operations: a
                                // non-null recipe is sent by OID through the Ref call, and null
                                // goes through the plain call as an empty Nullable<long>.
                                if (value != null)
                                {
                                   // The remote write comes first. If it throws, the id, the
                                   // rollback record and the cached object all keep their old
                                   // values.
                                   GetChannel().set_RecipeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                   _fieldRecipeId.SetOID(value.OID_Long, SessionInstance);
                                   // The previous cached recipe, which may be null even when an id
                                   // was set, is recorded under the RecipeRef id that Undo
                                   // switches on.
                                   RollbackManager.Set(_fieldRecipe, PropertyId.ProductionScheduleElement_RecipeRef, this);
                                   _fieldRecipe = value;
                                }
                                else
                                {
                                   GetChannel().set_Recipe_Long(OID_Long, ParentId_Long, ServerObjectId, default(Nullable<Int64>));
                                   // An OID of 0 marks the cleared reference in the id holder.
                                   _fieldRecipeId.SetOID(0, SessionInstance);
                                   RollbackManager.Set(_fieldRecipe, PropertyId.ProductionScheduleElement_RecipeRef, this);
                                   _fieldRecipe = null;
                                }
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionScheduleElement:ProxyBiz.Recipe Recipe: Got exception!", Logger.LogLevel.Error, ex );
                                throw;
                            }
                        }
                    }

                    tx.Commit();
                }
                 }
            }
        }

        /// <summary>
        /// This property is used to specify the physical position of a PCB once it exits from the board feeder/squeegee. The position is specified relative to the Conveyor of the placehead machine. When the Optimizer or RTS run optimizations, the PCBs will be diverted to the conveyor specified here. See IRecipe.m_nConveyorLane.
        /// <para/>
        /// The value should be initialized based on the value in IRecipe-)m_nConveyorLane when assigning a Recipe! When the left lane is selected, CAD data has to be mirrored before optimizing.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionScheduleConveyor.RightLane),
        Documentation(@"The value should be initialized based on the value in IRecipe-)m_nConveyorLane when assigning a Recipe!")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionScheduleConveyor PSConveyor
        {
            get
            {
               // Returns the local copy only; it does not go to the service. It changes through
               // the setter, LoadData, notifications and Undo.
               return _fieldPSConveyor;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ProductionScheduleConveyor PSConveyor"))
                {
                    // An equal value skips the transaction, the remote call and the rollback
                    // record.
                    if (_fieldPSConveyor.Equals(value))
                        return;

                    using (TransactionScope tx = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        continue;
                                    }
                                    // The enum travels as its integer value. The local field
                                    // changes only after this call returns without an exception.
                                    GetChannel().set_PSConveyor_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
                                    // Records the old lane before overwriting it, so Undo can swap
                                    // it back.
                                    RollbackManager.Set(_fieldPSConveyor, PropertyId.ProductionScheduleElement_PSConveyor, this);
                                    _fieldPSConveyor = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionScheduleElement:ProxyBizTypes.ProductionScheduleConveyor PSConveyor: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        }

                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// ID that can be read/write by external system. Valid for 1st board of recipe.
        /// </summary>
        [RangeValue(200),
        DefaultValue(""),
        Documentation(@"ID that can be read/write by external system. Valid for 1st board of recipe.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string OrderID
        {
            get
            {
               return _fieldOrderID;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string OrderID"))
                {
                    // string.Equals treats two nulls as equal and "" as unequal to null. Assigning
                    // "" over the initial value is a no-op, while null is sent to the service.
                    if (string.Equals(_fieldOrderID, value))
                        return;

                    using (TransactionScope tx = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        continue;
                                    }
                                    // The service is updated first. A communication error leaves
                                    // _fieldOrderID unchanged, and the retry sends the same value
                                    // again.
                                    GetChannel().set_OrderID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOrderID, PropertyId.ProductionScheduleElement_OrderID, this);
                                    _fieldOrderID = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionScheduleElement:string OrderID: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        }

                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// ID that can be read/write by external system. Valid for 2nd  board of recipe.
        /// </summary>
        [RangeValue(200),
        DefaultValue(""),
        Documentation(@"ID that can be read/write by external system. Valid for 2nd  board of recipe.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string OrderID2
        {
            get
            {
               return _fieldOrderID2;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string OrderID2"))
                {
                    // Same comparison rule as OrderID: only a value that differs by string.Equals
                    // causes a remote write.
                    if (string.Equals(_fieldOrderID2, value))
                        return;

                    using (TransactionScope tx = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        continue;
                                    }
                                    // The value goes to the service before the rollback record and
                                    // the local field, in the same order as the other setters.
                                    GetChannel().set_OrderID2_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOrderID2, PropertyId.ProductionScheduleElement_OrderID2, this);
                                    _fieldOrderID2 = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionScheduleElement:string OrderID2: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        }

                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The optimized target setup in case the production schedule is selected for random setup.
        /// </summary>
        [Documentation(@"The optimized target setup in case the production schedule is selected for random setup."),
        SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"),
        DefaultValue(null)]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter)), PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public Setup OptimizedTargetSetup
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Setup OptimizedTargetSetup"))
                {
                try
                {
                    // Same lazy pattern as Recipe. A resolution failure is logged with this
                    // property's name and rethrown.
                    if (_fieldOptimizedTargetSetup == null && _fieldOptimizedTargetSetupId.IsLoaded)
                    {
                        _fieldOptimizedTargetSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizedTargetSetupId);
                    }

                    return _fieldOptimizedTargetSetup;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProductionScheduleElement:ProxyBiz.Setup OptimizedTargetSetup: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
              }
            }
            set
            {
                 using (new Log4NetRuntimeContextScope("set_ProxyBiz.Setup OptimizedTargetSetup"))
                 {
                // Early return when the cached setup equals the new one, or when nothing is
                // referenced and null is assigned. An id that is loaded but unresolved always
                // leads to a remote write.
                if (this._fieldOptimizedTargetSetup != null && this._fieldOptimizedTargetSetup.Equals(value) || this._fieldOptimizedTargetSetupId.IsLoaded == false && value == null)
                    return;

                ValidateObjectSessionInstances(value);

                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {

                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                if (value != null)
                                {
                                   // A non-null setup is sent by its OID through the Ref
                                   // operation; the id holder and cache are updated only after
                                   // that call succeeds.
                                   GetChannel().set_OptimizedTargetSetupRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                   _fieldOptimizedTargetSetupId.SetOID(value.OID_Long, SessionInstance);
                                   RollbackManager.Set(_fieldOptimizedTargetSetup, PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef, this);
                                   _fieldOptimizedTargetSetup = value;
                                }
                                else
                                {
                                   // Clearing sends a null long through the non-Ref operation and
                                   // then writes OID 0 into the id holder.
                                   GetChannel().set_OptimizedTargetSetup_Long(OID_Long, ParentId_Long, ServerObjectId, default(Nullable<Int64>));
                                   _fieldOptimizedTargetSetupId.SetOID(0, SessionInstance);
                                   RollbackManager.Set(_fieldOptimizedTargetSetup, PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef, this);
                                   _fieldOptimizedTargetSetup = null;
                                }
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionScheduleElement:ProxyBiz.Setup OptimizedTargetSetup: Got exception!", Logger.LogLevel.Error, ex );
                                throw;
                            }
                        }
                    }

                    tx.Commit();
                }
                 }
            }
        }

        /// <summary>
        /// Defines the unit, which is used to count the lot size. Default is counting boards.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit.CountBoards),
        Documentation(@"Defines the unit, which is used to count the lot size. Default is counting boards.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit LotSizeCountUnit
        {
            get
            {
               // Read-only on the proxy, so a maintainer changing the unit must go through the
               // service and rely on LoadData or an update notification to see it here.
               return _fieldLotSizeCountUnit;
            }
        }


        /// <summary>
        /// Time Stamp from current  time when last download occurred.
        /// </summary>
        [DefaultValue(null),
        Documentation(@"Time Stamp from current  time when last download occurred.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public DateTime DownloadDateTime
        {
            get
            {
               return _fieldDownloadDateTime;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_System.DateTime DownloadDateTime"))
                {
                    // DateTime.Equals compares ticks only. Two values with the same ticks but
                    // different Kind are treated as equal, so no call is made.
                    if (_fieldDownloadDateTime.Equals(value))
                        return;

                    using (TransactionScope tx = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        continue;
                                    }
                                    // The DateTime is passed as is; no conversion to or from local
                                    // time happens in this proxy.
                                    GetChannel().set_DownloadDateTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldDownloadDateTime, PropertyId.ProductionScheduleElement_DownloadDateTime, this);
                                    _fieldDownloadDateTime = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionScheduleElement:System.DateTime DownloadDateTime: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        }

                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the production schedule element will be deleted automatically after a successful download.
        /// </summary>
        [DefaultValue(false),
        Documentation(@"Determines whether the production schedule element will be deleted automatically after a successful download.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool MarkedForDelete
        {
            get
            {
               return _fieldMarkedForDelete;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool MarkedForDelete"))
                {
                    // Only a real change from false to true or back reaches the service and the
                    // rollback record.
                    if (_fieldMarkedForDelete.Equals(value))
                        return;

                    using (TransactionScope tx = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        continue;
                                    }
                                    GetChannel().set_MarkedForDelete_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldMarkedForDelete, PropertyId.ProductionScheduleElement_MarkedForDelete, this);
                                    _fieldMarkedForDelete = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionScheduleElement:bool MarkedForDelete: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        }

                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Context of the production. (NPI ,...)
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionMode.Production),
        Documentation(@"Context of the production. (NPI ,...)")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionMode Mode
        {
            get
            {
               return _fieldMode;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ProductionMode Mode"))
                {
                    // Enum equality short-circuits, so assigning the current mode is free.
                    if (_fieldMode.Equals(value))
                        return;

                    using (TransactionScope tx = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        continue;
                                    }
                                    // The mode is sent as its integer, in the same way as the
                                    // conveyor and priority.
                                    GetChannel().set_Mode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
                                    RollbackManager.Set(_fieldMode, PropertyId.ProductionScheduleElement_Mode, this);
                                    _fieldMode = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionScheduleElement:ProxyBizTypes.ProductionMode Mode: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        }

                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Planned start time of the production of this recipe.
        /// </summary>
        [DefaultValue(null),
        Documentation(@"Planned start time of the production of this recipe.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public DateTime PlannedStartDateTime
        {
            get
            {
               return _fieldPlannedStartDateTime;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_System.DateTime PlannedStartDateTime"))
                {
                    // Same write sequence as DownloadDateTime: compare, then service, then
                    // rollback record, then local field.
                    if (_fieldPlannedStartDateTime.Equals(value))
                        return;

                    using (TransactionScope tx = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        continue;
                                    }
                                    GetChannel().set_PlannedStartDateTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldPlannedStartDateTime, PropertyId.ProductionScheduleElement_PlannedStartDateTime, this);
                                    _fieldPlannedStartDateTime = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionScheduleElement:System.DateTime PlannedStartDateTime: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        }

                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Planned time when the production of the recipe is finished.
        /// </summary>
        [DefaultValue(null),
        Documentation(@"Planned time when the production of the recipe is finished.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public DateTime PlannedEndDateTime
        {
            get
            {
               return _fieldPlannedEndDateTime;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_System.DateTime PlannedEndDateTime"))
                {
                    // No check is made against PlannedStartDateTime here, so an end earlier than
                    // the start is passed to the service unchanged.
                    if (_fieldPlannedEndDateTime.Equals(value))
                        return;

                    using (TransactionScope tx = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        continue;
                                    }
                                    GetChannel().set_PlannedEndDateTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldPlannedEndDateTime, PropertyId.ProductionScheduleElement_PlannedEndDateTime, this);
                                    _fieldPlannedEndDateTime = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionScheduleElement:System.DateTime PlannedEndDateTime: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        }

                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Latest time when the production of recipes needs to be finished
        /// </summary>
        [DefaultValue(null),
        Documentation(@"Latest time when the production of recipes needs to be finished")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public DateTime DueDateTime
        {
            get
            {
               return _fieldDueDateTime;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_System.DateTime DueDateTime"))
                {
                    // Compared by ticks like the other DateTime setters; only a different instant
                    // causes a remote write.
                    if (_fieldDueDateTime.Equals(value))
                        return;

                    using (TransactionScope tx = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        continue;
                                    }
                                    GetChannel().set_DueDateTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldDueDateTime, PropertyId.ProductionScheduleElement_DueDateTime, this);
                                    _fieldDueDateTime = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionScheduleElement:System.DateTime DueDateTime: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        }

                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Priority of the production element.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionPriorityLevel.Normal),
        Documentation(@"Priority of the production element.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionPriorityLevel Priority
        {
            get
            {
               return _fieldPriority;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ProductionPriorityLevel Priority"))
                {
                    // Enum equality short-circuits before any transaction is opened.
                    if (_fieldPriority.Equals(value))
                        return;

                    using (TransactionScope tx = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        continue;
                                    }
                                    // The priority is sent as an integer; the rollback record and
                                    // the local field follow only after a successful call.
                                    GetChannel().set_Priority_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
                                    RollbackManager.Set(_fieldPriority, PropertyId.ProductionScheduleElement_Priority, this);
                                    _fieldPriority = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                                }
                                catch (SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionScheduleElement:ProxyBizTypes.ProductionPriorityLevel Priority: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        }

                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The initial setup which was set in the job while optimizing the recipe. Is used by the Line Planner. Can be null.
        /// </summary>
        [Documentation(@"The initial setup which was set in the job while optimizing the recipe. Is used by the Line Planner. Can be null."),
        SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"),
        DefaultValue(null)]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter)), PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public Setup OptimizersInitialSetup
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Setup OptimizersInitialSetup"))
                {
                try
                {
                    // Third lazy reference, resolved the same way as OptimizedTargetSetup but
                    // cached in its own field.
                    if (_fieldOptimizersInitialSetup == null && _fieldOptimizersInitialSetupId.IsLoaded)
                    {
                        _fieldOptimizersInitialSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizersInitialSetupId);
                    }

                    return _fieldOptimizersInitialSetup;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProductionScheduleElement:ProxyBiz.Setup OptimizersInitialSetup: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
              }
            }
            set
            {
                 using (new Log4NetRuntimeContextScope("set_ProxyBiz.Setup OptimizersInitialSetup"))
                 {
                // Same early-return rule as the other reference setters: an equal cached setup, or
                // null with no loaded id, makes no call.
                if (this._fieldOptimizersInitialSetup != null && this._fieldOptimizersInitialSetup.Equals(value) || this._fieldOptimizersInitialSetupId.IsLoaded == false && value == null)
                    return;

                ValidateObjectSessionInstances(value);

                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {

                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                if (value != null)
                                {
                                   // The Ref operation receives the setup's OID. The local id and
                                   // cache follow, so Undo can later restore both the object and
                                   // its OID.
                                   GetChannel().set_OptimizersInitialSetupRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                   _fieldOptimizersInitialSetupId.SetOID(value.OID_Long, SessionInstance);
                                   RollbackManager.Set(_fieldOptimizersInitialSetup, PropertyId.ProductionScheduleElement_OptimizersInitialSetupRef, this);
                                   _fieldOptimizersInitialSetup = value;
                                }
                                else
                                {
                                   GetChannel().set_OptimizersInitialSetup_Long(OID_Long, ParentId_Long, ServerObjectId, default(Nullable<Int64>));
                                   _fieldOptimizersInitialSetupId.SetOID(0, SessionInstance);
                                   RollbackManager.Set(_fieldOptimizersInitialSetup, PropertyId.ProductionScheduleElement_OptimizersInitialSetupRef, this);
                                   _fieldOptimizersInitialSetup = null;
                                }
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionScheduleElement:ProxyBiz.Setup OptimizersInitialSetup: Got exception!", Logger.LogLevel.Error, ex );
                                throw;
                            }
                        }
                    }

                    tx.Commit();
                }
                 }
            }
        }

        /// <summary>
        /// Board-count view of the lot size, held only on the service and read and written on every
        /// access.
        /// </summary>
        [Documentation(@"Assign the number of boards to produce."),
        Model(false)]
        public int ScheduledLotSizeBoards
        {
            get { 
              using (new Log4NetRuntimeContextScope("get_int ScheduledLotSizeBoards"))
              {
                 int nResult = 0;
            
                // Unlike ScheduledLotSize, this getter returns 0 without any call when the proxy
                // has no session; the setter has no such guard.
                if (SessionInstance != null) { 

                int nRetryAttempt = 0;
                 lock (LockObject)
                 {
                     while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            // The value is fetched on each read and never cached.
                            nResult = GetChannel().get_ScheduledLotSizeBoards_Long(OID_Long, ParentId_Long, ServerObjectId);
                                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProductionScheduleElement:int ScheduledLotSizeBoards: Got exception!", Logger.LogLevel.Error, ex );
                             throw;
                        }
                    }
                 }
                }

                 return nResult;
              }
            }
            set {
              using (new Log4NetRuntimeContextScope("set_int ScheduledLotSizeBoards"))
              {
                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // No rollback record and no short-circuit: each assignment is one
                                // remote write, even of the same number.
                                GetChannel().set_ScheduledLotSizeBoards_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionScheduleElement:int ScheduledLotSizeBoards: Got exception!", Logger.LogLevel.Error, ex );
                                throw;
                            }
                        }
                    }

                    tx.Commit();
                }
              }
            }
        } 

        /// <summary>
        /// Assembled-PCB view of the lot size, with the same remote-only behaviour as
        /// ScheduledLotSizeBoards.
        /// </summary>
        [Documentation(@"Assign the number of assembled PCBs to produce."),
        Model(false)]
        public int ScheduledLotSizeAssembledPCBs
        {
            get { 
              using (new Log4NetRuntimeContextScope("get_int ScheduledLotSizeAssembledPCBs"))
              {
                 int nResult = 0;
            
                // Without a session the getter returns 0 and no loop runs.
                if (SessionInstance != null) { 

                int nRetryAttempt = 0;
                 lock (LockObject)
                 {
                     while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            nResult = GetChannel().get_ScheduledLotSizeAssembledPCBs_Long(OID_Long, ParentId_Long, ServerObjectId);
                                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProductionScheduleElement:int ScheduledLotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, ex );
                             throw;
                        }
                    }
                 }
                }

                   return nResult;
              }
            }
            set {
              using (new Log4NetRuntimeContextScope("set_int ScheduledLotSizeAssembledPCBs"))
              {
                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    continue;
                                }
                                // As with the other lot-size setters, the write is not recorded
                                // for Undo and nothing is cached locally.
                                GetChannel().set_ScheduledLotSizeAssembledPCBs_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionScheduleElement:int ScheduledLotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, ex );
                                throw;
                            }
                        }
                    }

                    tx.Commit();
                }
              }
            }
        } 

        #endregion
        /// <summary>
        /// Tells the service the association id of this element has changed, using the same retry
        /// loop but without a transaction scope.
        /// </summary>
        protected override void OnUpdatedAssociation() {
         using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting ProductionScheduleElement.OnUpdatedAssociation()");
            }
            

            int nRetryAttempt = 0;
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        // The association id is sent as its integer value. Before an association
                        // has been assigned, _aid holds whatever the base class initialised it to.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionScheduleElement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex );
                        throw;
                    }
                }
            }
        }
     }

        /// <summary>
        /// Exposes the channel itself. Each call performs a fresh SessionManager lookup rather than
        /// returning a stored instance.
        /// </summary>
        object IProxy.GetProxy() {
            return GetChannel();
        }


           
        
        /// <summary>
        /// Create notifications for sub-objects are handed straight to the custom hook; this
        /// element defines no sub-object kinds of its own.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            int aid = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Delete handling is left entirely to the custom hook, and its result is returned
        /// unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-side changes packet by packet, in the order they arrive. A later packet
        /// for the same property overwrites an earlier one.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet's version goes to the SetVersionAndUpdate helpers, which decide
                // whether the new value is applied; the DateTime cases below bypass them.
                int newVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.ProductionScheduleElement_RecipeRef:
                        // For references, NewValue must be a boxed long; the helper updates the id
                        // holder and the cached object together.
                        SetVersionAndUpdateReference<Recipe>(PropertyId.ProductionScheduleElement_RecipeRef, newVersion, ref _fieldRecipe, _fieldRecipeId, (Int64)packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_PSConveyor:
                        // The unboxing cast needs NewValue to be boxed as this exact enum type or
                        // its underlying int; a different boxed type throws InvalidCastException.
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionScheduleConveyor>(PropertyId.ProductionScheduleElement_PSConveyor, newVersion, ref _fieldPSConveyor, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionScheduleConveyor) packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_OrderID:
                        // A null NewValue casts to a null string, so the service can set OrderID
                        // to null this way.
                        SetVersionAndUpdate<string>(PropertyId.ProductionScheduleElement_OrderID, newVersion, ref _fieldOrderID, (string) packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_OrderID2:
                        SetVersionAndUpdate<string>(PropertyId.ProductionScheduleElement_OrderID2, newVersion, ref _fieldOrderID2, (string) packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef:
                        SetVersionAndUpdateReference<Setup>(PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef, newVersion, ref _fieldOptimizedTargetSetup, _fieldOptimizedTargetSetupId, (Int64)packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_LotSizeCountUnit:
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit>(PropertyId.ProductionScheduleElement_LotSizeCountUnit, newVersion, ref _fieldLotSizeCountUnit, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit) packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_DownloadDateTime:
                        // DateTime fields take packet.DateTimeValue directly, with no version
                        // passed along.
                        _fieldDownloadDateTime = packet.DateTimeValue;
                        break;
                    case PropertyId.ProductionScheduleElement_MarkedForDelete:
                        SetVersionAndUpdate<bool>(PropertyId.ProductionScheduleElement_MarkedForDelete, newVersion, ref _fieldMarkedForDelete, (bool) packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_Mode:
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionMode>(PropertyId.ProductionScheduleElement_Mode, newVersion, ref _fieldMode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionMode) packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_PlannedStartDateTime:
                        _fieldPlannedStartDateTime = packet.DateTimeValue;
                        break;
                    case PropertyId.ProductionScheduleElement_PlannedEndDateTime:
                        _fieldPlannedEndDateTime = packet.DateTimeValue;
                        break;
                    case PropertyId.ProductionScheduleElement_DueDateTime:
                        _fieldDueDateTime = packet.DateTimeValue;
                        break;
                    case PropertyId.ProductionScheduleElement_Priority:
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionPriorityLevel>(PropertyId.ProductionScheduleElement_Priority, newVersion, ref _fieldPriority, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionPriorityLevel) packet.NewValue);
                        break;
                    case PropertyId.ProductionScheduleElement_OptimizersInitialSetupRef:
                        SetVersionAndUpdateReference<Setup>(PropertyId.ProductionScheduleElement_OptimizersInitialSetupRef, newVersion, ref _fieldOptimizersInitialSetup, _fieldOptimizersInitialSetupId, (Int64)packet.NewValue);
                        break;
                    default:
                        // Any property id not listed here, including the lot-size views, goes to
                        // the custom hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }


        /// <summary>
        /// Finds Object
        /// </summary>
        /// <param name="OID">Oid of Object to be found.</param>
[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
		    // Widening int to Int64 is lossless, so the obsolete overload behaves exactly like the
		    // long one.
		    return FindObject((Int64)nOid);
		}

        /// <summary>
        /// Logs entry and result around InternalFindObject. The finally block writes a found or
        /// not-found line whether or not an exception occurred.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement[{1}]:FindObject({0})", nOid, OID_Long);
            }
            
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionScheduleElement.FindObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                // In the exception path result is still null, so the finally block also logs "did
                // not find" before the exception continues up.
                if (result != null)
                {
                    Logger.DoLog("ProductionScheduleElement[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProductionScheduleElement[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }


            return result;
        }

        /// <summary>
        /// Finds Object hierarchy deep
        /// </summary>
        /// <param name="OID">Oid of Object to be found</param>
[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
		    return FindObjectDeep((Int64)nOid);
		}

        /// <summary>
        /// Public wrapper for the deep search. Unlike FindObject it also sets a logging context
        /// scope.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
       using (new Log4NetRuntimeContextScope("FindObjectDeep"))
       {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            
            try
            {
                // The deep search may resolve lazy references as a side effect, so calling it can
                // fill _fieldRecipe and the setup caches.
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionScheduleElement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("ProductionScheduleElement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProductionScheduleElement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }


            return result;
       }
        }

        /// <summary>
        /// Collects referenced server objects with their depth into the caller's dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
         using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
         {
            // A null dictionary is rejected before logging or traversal, so the finally block
            // below never sees null.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionScheduleElement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                // Logs the total count in the dictionary, which includes entries the caller put
                // there before this call.
                Logger.DoLog("ProductionScheduleElement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
         }
        }

        /// <summary>
        /// Validates the list and delegates. The element adds itself, so the list is never left
        /// empty by a successful call.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionScheduleElement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }


        /// <summary>
        /// Finds Server Object
        /// </summary>
        /// <param name="OID">Oid of Server Object to be found</param>
[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
		    return FindServerObject((Int64)nServerObjectId);
		}

        /// <summary>
        /// Wrapper around InternalFindServerObject with entry and result logging.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionScheduleElement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("ProductionScheduleElement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProductionScheduleElement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }


            return result;
        }

        /// <summary>
        /// Returns 'true' if Oid can be reached within the hierarchy. If Oid cannot be reached, 'false' is returned.
        /// </summary>
        /// <param name="OID">Oid of Object to be checked.</param>
[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
		    return IsReferencedInHierarchy((Int64)nOid);
		}

        /// <summary>
        /// Logs the boolean result in the finally block, so a thrown exception is logged as false
        /// before it is rethrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionScheduleElement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                Logger.DoLog("ProductionScheduleElement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }


            return result;
            }
        }

        /// <summary>
        /// Reverses one recorded change. Only the first property of the operation is used; any
        /// others in it are ignored here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // operation[0] must exist. An empty operation fails at this index before anything
            // changes.
            UndoProperty prop = operation[0];
            PropertyId id = prop.Id;
            Object value = prop.Value;
            switch(id)
            {
                case PropertyId.ProductionScheduleElement_RecipeRef:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+((_fieldRecipe == null)? null : _fieldRecipe.ToString())+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    // The current cached recipe is kept aside before the swap, so the swap can be
                    // reversed in turn.
                    Recipe dataValueRecipe = _fieldRecipe;
                    _fieldRecipe = (Recipe)value;
                    // The id holder is synced with the restored object. Restoring null writes OID
                    // 0, the same marker the Recipe setter uses when clearing.
                    if (_fieldRecipe != null)
                    {
                        _fieldRecipeId.SetOID(_fieldRecipe.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldRecipeId.SetOID(0, SessionInstance);
                    }
                    value = dataValueRecipe;
                    break;
                case PropertyId.ProductionScheduleElement_PSConveyor:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+_fieldPSConveyor.ToString()+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    object dataValuePSConveyor = _fieldPSConveyor;
                    // The cast unboxes the recorded value. It must be a boxed conveyor, since
                    // unboxing null throws NullReferenceException.
                    _fieldPSConveyor = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionScheduleConveyor)value;
                    value = dataValuePSConveyor;
                    break;
                case PropertyId.ProductionScheduleElement_OrderID:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+_fieldOrderID+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    string dataValueOrderID = _fieldOrderID;
                    // Strings accept null. Undoing an assignment over an initial null restores
                    // null.
                    _fieldOrderID = (string)value;
                    value = dataValueOrderID;
                    break;
                case PropertyId.ProductionScheduleElement_OrderID2:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+_fieldOrderID2+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    string dataValueOrderID2 = _fieldOrderID2;
                    _fieldOrderID2 = (string)value;
                    value = dataValueOrderID2;
                    break;
                case PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+((_fieldOptimizedTargetSetup == null)? null : _fieldOptimizedTargetSetup.ToString())+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    Setup dataValueOptimizedTargetSetup = _fieldOptimizedTargetSetup;
                    _fieldOptimizedTargetSetup = (Setup)value;
                    if (_fieldOptimizedTargetSetup != null)
                    {
                        _fieldOptimizedTargetSetupId.SetOID(_fieldOptimizedTargetSetup.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldOptimizedTargetSetupId.SetOID(0, SessionInstance);
                    }
                    value = dataValueOptimizedTargetSetup;
                    break;
                case PropertyId.ProductionScheduleElement_DownloadDateTime:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+_fieldDownloadDateTime.ToString()+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    object dataValueDownloadDateTime = _fieldDownloadDateTime;
                    // Requires a boxed DateTime in the record. The rollback entries written by the
                    // setters always hold the previous non-null DateTime.
                    _fieldDownloadDateTime = (DateTime)value;
                    value = dataValueDownloadDateTime;
                    break;
                case PropertyId.ProductionScheduleElement_MarkedForDelete:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+_fieldMarkedForDelete.ToString()+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    object dataValueMarkedForDelete = _fieldMarkedForDelete;
                    _fieldMarkedForDelete = (bool)value;
                    value = dataValueMarkedForDelete;
                    break;
                case PropertyId.ProductionScheduleElement_Mode:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+_fieldMode.ToString()+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    object dataValueMode = _fieldMode;
                    _fieldMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionMode)value;
                    value = dataValueMode;
                    break;
                case PropertyId.ProductionScheduleElement_PlannedStartDateTime:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+_fieldPlannedStartDateTime.ToString()+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    object dataValuePlannedStartDateTime = _fieldPlannedStartDateTime;
                    _fieldPlannedStartDateTime = (DateTime)value;
                    value = dataValuePlannedStartDateTime;
                    break;
                case PropertyId.ProductionScheduleElement_PlannedEndDateTime:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+_fieldPlannedEndDateTime.ToString()+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    object dataValuePlannedEndDateTime = _fieldPlannedEndDateTime;
                    _fieldPlannedEndDateTime = (DateTime)value;
                    value = dataValuePlannedEndDateTime;
                    break;
                case PropertyId.ProductionScheduleElement_DueDateTime:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+_fieldDueDateTime.ToString()+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    object dataValueDueDateTime = _fieldDueDateTime;
                    _fieldDueDateTime = (DateTime)value;
                    value = dataValueDueDateTime;
                    break;
                case PropertyId.ProductionScheduleElement_Priority:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+_fieldPriority.ToString()+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    object dataValuePriority = _fieldPriority;
                    _fieldPriority = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ProductionPriorityLevel)value;
                    value = dataValuePriority;
                    break;
                case PropertyId.ProductionScheduleElement_OptimizersInitialSetupRef:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] "+"PropertyId ["+id.ToString()+"] Value ] ["+((_fieldOptimizersInitialSetup == null)? null : _fieldOptimizersInitialSetup.ToString())+"] Orig Value = ["+((value == null)? null : value.ToString()) + "].", "Undo");
                    Setup dataValueOptimizersInitialSetup = _fieldOptimizersInitialSetup;
                    _fieldOptimizersInitialSetup = (Setup)value;
                    if (_fieldOptimizersInitialSetup != null)
                    {
                        _fieldOptimizersInitialSetupId.SetOID(_fieldOptimizersInitialSetup.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldOptimizersInitialSetupId.SetOID(0, SessionInstance);
                    }
                    value = dataValueOptimizersInitialSetup;
                    break;
                // Unknown property ids, for example ones recorded by custom code, are passed to
                // OnCustomUndo.
                default:
                    value = OnCustomUndo(id, value);
                    break;
            }
        }

        /// <summary>
        /// Internally finds Object
        /// </summary>
        /// <param name="OID">Oid of Object to be found.</param>
[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
		    return InternalFindObject((Int64)nOid);
		}

        /// <summary>
        /// Shallow search that matches only this element's own OID before deferring to the hook;
        /// referenced objects are not examined.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try {
            if (OID_Long == nOid)
            {
                return this;
            }

      
            // Any OID other than this element's is answered by the custom hook alone.
            return OnInternalFindObject (nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionScheduleElement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <summary>
        /// Internally finds Object hierarchy deep
        /// </summary>
        /// <param name="OID">Oid of Object to be found</param>
[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
		    return InternalFindObjectDeep((Int64)nOid);
		}

        /// <summary>
        /// Depth-first search in a fixed order: this element, then Recipe, then the optimized
        /// target setup, then the initial setup, then the hook. The first match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {

            try {
              IObject child = null;
            
            if (OID_Long == nOid)
            {
                return this;
            }
                
            // Unresolved references are resolved here so they can be searched, which fills the
            // cache as a side effect.
            if (_fieldRecipe == null && _fieldRecipeId.IsLoaded)
            {
                 _fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Recipe>(SessionInstance, _fieldRecipeId);
            }
            if (_fieldRecipe  != null)   
            {
                
                // Checks the reference itself before descending. Example: if nOid equals the
                // recipe's OID, the recipe is returned without any call into its children.
                if (_fieldRecipe.OID_Long == nOid)
                {
                    return _fieldRecipe;
                }
                
                child = _fieldRecipe.InternalFindObjectDeep (nOid);
                if (child != null)
                {
                    return child;
                }
            }
            
            // Reached only when the recipe branch found nothing; the setup is resolved lazily in
            // the same way.
            if (_fieldOptimizedTargetSetup == null && _fieldOptimizedTargetSetupId.IsLoaded)
            {
                 _fieldOptimizedTargetSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizedTargetSetupId);
            }
            if (_fieldOptimizedTargetSetup  != null)   
            {
                
                if (_fieldOptimizedTargetSetup.OID_Long == nOid)
                {
                    return _fieldOptimizedTargetSetup;
                }
                
                child = _fieldOptimizedTargetSetup.InternalFindObjectDeep (nOid);
                if (child != null)
                {
                    return child;
                }
            }

            
            // Third branch, searched only after both earlier references came up empty.
            if (_fieldOptimizersInitialSetup == null && _fieldOptimizersInitialSetupId.IsLoaded)
            {
                 _fieldOptimizersInitialSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizersInitialSetupId);
            }
            if (_fieldOptimizersInitialSetup  != null)   
            {
                
                if (_fieldOptimizersInitialSetup.OID_Long == nOid)
                {
                    return _fieldOptimizersInitialSetup;
                }
                
                child = _fieldOptimizersInitialSetup.InternalFindObjectDeep (nOid);
                if (child != null)
                {
                    return child;
                }
            }

                // Only when no reference branch matched does the custom hook get a chance.
                child = OnInternalFindObjectDeep(nOid);
                return child;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionScheduleElement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }
        
        /// <summary>
        /// Internally finds Child Server Object
        /// </summary>
        /// <param name="OID">Oid of Server Object to be found</param>
[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
		    return InternalFindServerObject((Int64)nServerObjectId);
		}

        /// <summary>
        /// Matches against the stored ids, not against resolved objects, so a reference can be
        /// found before it has ever been resolved. This element's own OID is not compared.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try {
            // The id must be loaded. An unloaded holder never matches, even if its OID happens to
            // equal nServerObjectId.
            if (_fieldRecipeId.IsLoaded && _fieldRecipeId.OID == nServerObjectId)
            {
                if (_fieldRecipe == null)
                {
                    _fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Recipe>(SessionInstance, _fieldRecipeId);
                }
                Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRecipe.ObjectType);
                return _fieldRecipe;
            }

            if (_fieldOptimizedTargetSetupId.IsLoaded && _fieldOptimizedTargetSetupId.OID == nServerObjectId)
            {
                if (_fieldOptimizedTargetSetup == null)
                {
                    _fieldOptimizedTargetSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizedTargetSetupId);
                }
                Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldOptimizedTargetSetup.ObjectType);
                return _fieldOptimizedTargetSetup;
            }

            if (_fieldOptimizersInitialSetupId.IsLoaded && _fieldOptimizersInitialSetupId.OID == nServerObjectId)
            {
                if (_fieldOptimizersInitialSetup == null)
                {
                    _fieldOptimizersInitialSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizersInitialSetupId);
                }
                Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldOptimizersInitialSetup.ObjectType);
                return _fieldOptimizersInitialSetup;
            }
                // With no reference matching, the hook decides.
                return OnInternalFindServerObject (nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionScheduleElement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }
        
        /// <summary>
        /// Adds each referenced server object with its depth and then recurses into it.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try {
            // The level is incremented once for this element's children. Example: called with 0,
            // the recipe is recorded at 1, and the recipe's own children get 1, which becomes 2
            // inside its call.
            nHierarchyLevel++;
            
            // With bOnlyIncludeLoaded true, unresolved references are skipped rather than
            // resolved, so the result reflects only objects already in memory.
            if (!bOnlyIncludeLoaded && _fieldRecipe == null && _fieldRecipeId.IsLoaded)
            {
                 _fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Recipe>(SessionInstance, _fieldRecipeId);
            }
            // Only objects flagged as server objects are recorded or descended into; references
            // that are not server objects are ignored.
            if (_fieldRecipe != null && _fieldRecipe.IsServerObject)
            {
                // An object already present keeps its first recorded level. The recursion below
                // still runs for it, so shared references are traversed again.
                if (!dictServerObjects.ContainsKey(_fieldRecipe))
                {
                    dictServerObjects.Add(_fieldRecipe, nHierarchyLevel);
                }
                
                _fieldRecipe.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            
            if (!bOnlyIncludeLoaded && _fieldOptimizedTargetSetup == null && _fieldOptimizedTargetSetupId.IsLoaded)
            {
                 _fieldOptimizedTargetSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizedTargetSetupId);
            }
            if (_fieldOptimizedTargetSetup != null && _fieldOptimizedTargetSetup.IsServerObject)
            {
                if (!dictServerObjects.ContainsKey(_fieldOptimizedTargetSetup))
                {
                    dictServerObjects.Add(_fieldOptimizedTargetSetup, nHierarchyLevel);
                }
                
                _fieldOptimizedTargetSetup.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }

            
            if (!bOnlyIncludeLoaded && _fieldOptimizersInitialSetup == null && _fieldOptimizersInitialSetupId.IsLoaded)
            {
                 _fieldOptimizersInitialSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldOptimizersInitialSetupId);
            }
            if (_fieldOptimizersInitialSetup != null && _fieldOptimizersInitialSetup.IsServerObject)
            {
                if (!dictServerObjects.ContainsKey(_fieldOptimizersInitialSetup))
                {
                    dictServerObjects.Add(_fieldOptimizersInitialSetup, nHierarchyLevel);
                }
                
                _fieldOptimizersInitialSetup.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
                // The hook runs with the incremented level, so anything it adds sits at the same
                // depth as the references above.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionScheduleElement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <summary>
        /// Adds this element itself and then lets the hook append more; the base element has no
        /// sub-objects of its own.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionScheduleElement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }


        /// <summary>
        /// Internally finds out if Oid is used in hierarchy.
        /// </summary>
        /// <param name="OID">Oid of Object to be found</param>
[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
		    return InternalIsReferencedInHierarchy((Int64)nOid);
		}

        /// <summary>
        /// Returns true when nOid is this element or appears under any cached reference, otherwise
        /// the hook's answer.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                
                // Only already cached references are checked. Unlike the deep find, nothing is
                // resolved here, so an unresolved reference cannot contribute a match.
                if (_fieldRecipe  != null)   
                {
                    
                    if (_fieldRecipe.OID_Long == nOid || _fieldRecipe.InternalIsReferencedInHierarchy (nOid))
                    {
                        return true;
                    }
                }
                
                if (_fieldOptimizedTargetSetup  != null)   
                {
                    
                    if (_fieldOptimizedTargetSetup.OID_Long == nOid || _fieldOptimizedTargetSetup.InternalIsReferencedInHierarchy (nOid))
                    {
                        return true;
                    }
                }
                
                if (_fieldOptimizersInitialSetup  != null)   
                {
                    
                    if (_fieldOptimizersInitialSetup.OID_Long == nOid || _fieldOptimizersInitialSetup.InternalIsReferencedInHierarchy (nOid))
                    {
                        return true;
                    }
                }

                // Reached only when none of the three cached references matched.
                return OnInternalIsReferencedInHierarchy (nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionScheduleElement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }
    }

#pragma warning restore 1591 // un-ignore missing documentation warning

}
