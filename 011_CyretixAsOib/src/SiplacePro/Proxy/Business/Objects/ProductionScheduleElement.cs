/*
 * Client-side proxy for one production schedule element held on a remote service. Constructors
 * either create the element on the server or attach to existing data, and LoadData copies a
 * data-contract snapshot into private fields. Most property setters push a change over a typed
 * service channel first, then record the replaced value with RollbackManager for IUndo.Undo, then
 * update the local field; ProcessUpdateNotification applies changes the server reports. Each
 * remote call uses the same retry loop: probe liveness, call, hand communication and socket errors
 * to ReliableChannelHelper, rethrow anything else. Recipe and OptimizedTargetSetup are stored as
 * OID couplers and resolved lazily, which the Find and hierarchy methods also use.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	/// <summary>
	/// The ProductionScheduleElement class. Corresponds to the server object ProductionScheduleElement.<br/>
	/// Represents a production schedule element.
	/// </summary>
	[Serializable]
	public sealed class ProductionScheduleElement : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy
		, IUndo
	{
		/// <summary>
		/// Holds the OID of the linked recipe. LoadData, the Recipe setter, Undo and the RecipeRef
		/// update notification write it, and the Recipe getter resolves it into _fieldRecipe only
		/// when IsLoaded reports an OID is present.
		/// </summary>
		private readonly Coupler _fieldRecipeId = new Coupler();
		/// <summary>
		/// Lazily resolved recipe proxy. LoadData resets it to null whenever a snapshot arrives, so
		/// the next access rebuilds it from _fieldRecipeId instead of returning an object tied to
		/// an older OID.
		/// </summary>
		private Recipe _fieldRecipe;
		/// <summary>
		/// Cached conveyor value that PSConveyor returns without a server call; the RightLane
		/// initializer only applies until LoadData casts PSConveyor_Int from the contract into this
		/// field.
		/// </summary>
		private Types.ProductionScheduleConveyor _fieldPSConveyor = Types.ProductionScheduleConveyor.RightLane;
		/// <summary>
		/// Both order IDs start empty, but LoadData overwrites them with the contract's OrderID and
		/// OrderID2 exactly as received.
		/// </summary>
		private string _fieldOrderID = "";
		private string _fieldOrderID2 = "";
		/// <summary>
		/// Coupler for the optimized target setup OID, used together with
		/// _fieldOptimizedTargetSetup below in the same way as the recipe pair above.
		/// </summary>
		private readonly Coupler _fieldOptimizedTargetSetupId = new Coupler();
		private Setup _fieldOptimizedTargetSetup;
		/// <summary>
		/// Has no public setter; only LoadData and the LotSizeCountUnit update notification change
		/// it.
		/// </summary>
		private Types.LotSizeCountUnit _fieldLotSizeCountUnit = Types.LotSizeCountUnit.CountBoards;
		/// <summary>
		/// The DateTime fields hold DateTime.MinValue until loaded. Their update notifications
		/// assign DateTimeValue directly, without the versioned helper the other cached fields use.
		/// </summary>
		private DateTime _fieldDownloadDateTime;
		private Boolean _fieldMarkedForDelete = false;
		/// <summary>
		/// Mode and Priority defaults, like the other enum fields, last only until LoadData casts
		/// the contract's integer members into them.
		/// </summary>
		private Types.ProductionMode _fieldMode = Types.ProductionMode.Production;
		private DateTime _fieldPlannedStartDateTime;
		private DateTime _fieldPlannedEndDateTime;
		private DateTime _fieldDueDateTime;
		private Types.ProductionPriorityLevel _fieldPriority = Types.ProductionPriorityLevel.Normal;


        /// <summary>
        /// Constructor for ProductionScheduleElement.
        /// </summary>
        /// <param name="objRecipe">Link to associated Recipe object. Recipe that shall be produced.</param>
        /// <param name="objPSConveyor">The value should be initialized based on the value in IRecipe-)m_nConveyorLane when assigning a Recipe!</param>
        /// <param name="strOrderID">ID that can be read/write by external system. Valid for 1st board of recipe.</param>
        /// <param name="strOrderID2">ID that can be read/write by external system. Valid for 2nd  board of recipe.</param>
        /// <param name="objOptimizedTargetSetup">The optimized target setup in case the production schedule is selected for random setup.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionScheduleElement(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe objRecipe, Nullable<Types.ProductionScheduleConveyor> objPSConveyor, string strOrderID, string strOrderID2, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup objOptimizedTargetSetup)
        {
            // The logged text is a fixed string: the argument expressions named inside it are not
            // evaluated or formatted into the message.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement(objRecipe==null?0:objRecipe.OID,(DataContractBizTypes.ProductionScheduleConveyor)(int)objPSConveyor,strOrderID,strOrderID2,objOptimizedTargetSetup==null?0:objOptimizedTargetSetup.OID)");
            }

            // All creation attempts share one transaction scope. A rethrown exception leaves the
            // using block before Commit, so the scope is disposed uncommitted; a normal loop exit
            // reaches Commit.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Retry loop used by every remote call in this class. Each pass either probes the
                // connection or performs the call, and the helpers take nRetryAttempts by ref, so
                // they can change how many passes remain.
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
                {
                    try
                    {
                        // When the session is neither marked alive nor initializing, this pass is
                        // spent on ForceCheckAlive and nothing is created; the next pass checks
                        // the flags again. While initializing, creation is attempted even before
                        // the service is marked alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            // Only non-null arguments are copied into the contract, so a null
                            // argument leaves the contract's own default value in the creation
                            // request.
                            DataContractBiz.ProductionScheduleElement initialData = new DataContractBiz.ProductionScheduleElement();
                            if (objRecipe != null)
                            {
                                // Linked objects are sent as their OID, not as proxy instances.
                                initialData.Recipe = objRecipe.OID;
                            }
                            if (objPSConveyor != null)
                            {
                                // The nullable enum is sent as its integer value through
                                // PSConveyor_Int.
                                initialData.PSConveyor_Int = (int)objPSConveyor;
                            }
                            if (strOrderID != null)
                            {
                                initialData.OrderID = strOrderID;
                            }
                            if (strOrderID2 != null)
                            {
                                initialData.OrderID2 = strOrderID2;
                            }
                            if (objOptimizedTargetSetup != null)
                            {
                                initialData.OptimizedTargetSetup = objOptimizedTargetSetup.OID;
                            }
                            // CreateWithInitialData returns the created object's data, and
                            // LoadData adopts its OID and field values into this proxy. Only after
                            // that succeeds is the session marked alive and the loop left.
                            LoadData(GetChannel().CreateWithInitialData(initialData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Communication and socket failures are not rethrown. The helper handles
                        // them and the loop moves to the next pass, unless its change to
                        // nRetryAttempts ends the loop.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged with the constructor signature and
                        // rethrown unchanged. That also skips transactionScope.Commit.
                        Logger.DoLog("ProductionScheduleElement(ProxyBiz.Recipe objRecipe,ProxyBizTypes.ProductionScheduleConveyor? objPSConveyor,string strOrderID,string strOrderID2,ProxyBiz.Setup objOptimizedTargetSetup): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Reached after a successful creation, and also when all passes are used up
                // without a rethrown exception; in that second case LoadData never ran.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Constructor for ProductionScheduleElement.
        /// </summary>
        /// <param name="objRecipe">Link to associated Recipe object. Recipe that shall be produced.</param>
        /// <param name="objPSConveyor">The value should be initialized based on the value in IRecipe-)m_nConveyorLane when assigning a Recipe!</param>
        /// <param name="strOrderID">ID that can be read/write by external system. Valid for 1st board of recipe.</param>
        /// <param name="strOrderID2">ID that can be read/write by external system. Valid for 2nd  board of recipe.</param>
        /// <param name="objOptimizedTargetSetup">The optimized target setup in case the production schedule is selected for random setup.</param>
        public ProductionScheduleElement(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe objRecipe, Nullable<Types.ProductionScheduleConveyor> objPSConveyor, string strOrderID, string strOrderID2, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup objOptimizedTargetSetup, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same creation sequence as the obsolete overload above, except that base(session)
            // supplies the session. SessionInstance then provides the channel, the retry limit and
            // the transaction for that session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement(objRecipe==null?0:objRecipe.OID,(DataContractBizTypes.ProductionScheduleConveyor)(int)objPSConveyor,strOrderID,strOrderID2,objOptimizedTargetSetup==null?0:objOptimizedTargetSetup.OID)");
            }

            // The transaction belongs to the session passed in, so creations on different sessions
            // use separate scopes.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
                {
                    try
                    {
                        // Same liveness rule as the other overloads: a pass without an alive or
                        // initializing session only runs ForceCheckAlive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            // Built fresh on every pass, so a retried attempt sends the same
                            // request again and no state from a failed attempt carries over.
                            DataContractBiz.ProductionScheduleElement initialData = new DataContractBiz.ProductionScheduleElement();
                            if (objRecipe != null)
                            {
                                initialData.Recipe = objRecipe.OID;
                            }
                            if (objPSConveyor != null)
                            {
                                initialData.PSConveyor_Int = (int)objPSConveyor;
                            }
                            if (strOrderID != null)
                            {
                                initialData.OrderID = strOrderID;
                            }
                            if (strOrderID2 != null)
                            {
                                initialData.OrderID2 = strOrderID2;
                            }
                            if (objOptimizedTargetSetup != null)
                            {
                                initialData.OptimizedTargetSetup = objOptimizedTargetSetup.OID;
                            }
                            // IsServiceAlive is set only after LoadData returns, so a failure
                            // while loading the response does not mark the service alive.
                            LoadData(GetChannel().CreateWithInitialData(initialData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // The retry count is shared by the liveness probes and the failed calls,
                        // so both use up passes from the same MaxNumberOfRetryAttempts budget.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The logged signature includes the session parameter so log entries can
                        // be told apart from the obsolete overload's.
                        Logger.DoLog("ProductionScheduleElement(ProxyBiz.Recipe objRecipe,ProxyBizTypes.ProductionScheduleConveyor? objPSConveyor,string strOrderID,string strOrderID2,ProxyBiz.Setup objOptimizedTargetSetup, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit also runs when every pass failed with communication errors that the
                // helper did not rethrow.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Constructor for ProductionScheduleElement.
        /// </summary>
        /// <param name="objRecipe">Link to associated Recipe object. Recipe that shall be produced.</param>
        /// <param name="objPSConveyor">The value should be initialized based on the value in IRecipe-)m_nConveyorLane when assigning a Recipe!</param>
        /// <param name="nScheduledLotSize">Assign the number of boards to produce.</param>
        /// <param name="strOrderID">ID that can be read/write by external system. Valid for 1st board of recipe.</param>
        /// <param name="strOrderID2">ID that can be read/write by external system. Valid for 2nd  board of recipe.</param>
        /// <param name="objOptimizedTargetSetup">The optimized target setup in case the production schedule is selected for random setup.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionScheduleElement(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe objRecipe, Nullable<Types.ProductionScheduleConveyor> objPSConveyor, Nullable<Int32> nScheduledLotSize, string strOrderID, string strOrderID2, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup objOptimizedTargetSetup)
        {
            if (Logger.IsDebugEnabled)
            {
                // The debug message lists nScheduledLotSize as a name only; no values are written
                // into it.
                Logger.DoLog("Starting ProductionScheduleElement(objRecipe==null?0:objRecipe.OID,(DataContractBizTypes.ProductionScheduleConveyor)(int)objPSConveyor,nScheduledLotSize,strOrderID,strOrderID2,objOptimizedTargetSetup==null?0:objOptimizedTargetSetup.OID)");
            }

            // This overload adds a scheduled lot size to the creation request; the transaction and
            // retry structure match the other creating constructors.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
                {
                    try
                    {
                        // This overload tests only IsServiceAlive, not IsInitializing. While the
                        // session is initializing and not yet marked alive, each pass goes to
                        // ForceCheckAlive instead of attempting creation.
                        if (!SessionInstance.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            DataContractBiz.ProductionScheduleElement initialData = new DataContractBiz.ProductionScheduleElement();
                            if (objRecipe != null)
                            {
                                initialData.Recipe = objRecipe.OID;
                            }
                            if (objPSConveyor != null)
                            {
                                // Here PSConveyor is set through the contract's enum-typed
                                // property by a direct cast between the proxy and contract enums.
                                // The cast keeps the underlying integer, so both enums must use
                                // the same numeric values for this to match PSConveyor_Int.
                                initialData.PSConveyor = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ProductionScheduleConveyor)objPSConveyor;
                            }
                            if (nScheduledLotSize != null)
                            {
                                // Sent only when given. ScheduledLotSize has no backing field in
                                // this proxy, so the value is kept only on the server and read
                                // back through the ScheduledLotSize property.
                                initialData.ScheduledLotSize = nScheduledLotSize.Value;
                            }
                            if (strOrderID != null)
                            {
                                initialData.OrderID = strOrderID;
                            }
                            if (strOrderID2 != null)
                            {
                                initialData.OrderID2 = strOrderID2;
                            }
                            if (objOptimizedTargetSetup != null)
                            {
                                initialData.OptimizedTargetSetup = objOptimizedTargetSetup.OID;
                            }
                            // After a successful create this overload leaves the loop without
                            // setting SessionInstance.IsServiceAlive, unlike the overloads without
                            // a lot size.
                            LoadData(GetChannel().CreateWithInitialData(initialData));
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-communication exceptions are logged and rethrown, so the caller
                        // never receives a partially constructed proxy from this path.
                        Logger.DoLog("ProductionScheduleElement(ProxyBiz.Recipe objRecipe,ProxyBizTypes.ProductionScheduleConveyor? objPSConveyor,int? nScheduledLotSize,string strOrderID,string strOrderID2,ProxyBiz.Setup objOptimizedTargetSetup): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commits after the loop whether creation happened or the passes ran out quietly.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Constructor for ProductionScheduleElement.
        /// </summary>
        /// <param name="objRecipe">Link to associated Recipe object. Recipe that shall be produced.</param>
        /// <param name="objPSConveyor">The value should be initialized based on the value in IRecipe-)m_nConveyorLane when assigning a Recipe!</param>
        /// <param name="nScheduledLotSize">Assign the number of boards to produce.</param>
        /// <param name="strOrderID">ID that can be read/write by external system. Valid for 1st board of recipe.</param>
        /// <param name="strOrderID2">ID that can be read/write by external system. Valid for 2nd  board of recipe.</param>
        /// <param name="objOptimizedTargetSetup">The optimized target setup in case the production schedule is selected for random setup.</param>
        public ProductionScheduleElement(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe objRecipe, Nullable<Types.ProductionScheduleConveyor> objPSConveyor, Nullable<Int32> nScheduledLotSize, string strOrderID, string strOrderID2, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup objOptimizedTargetSetup, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Session-specific counterpart of the lot-size overload above. The explicit session
            // drives channel, retry limit and transaction.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProductionScheduleElement(objRecipe==null?0:objRecipe.OID,(DataContractBizTypes.ProductionScheduleConveyor)(int)objPSConveyor,nScheduledLotSize,strOrderID,strOrderID2,objOptimizedTargetSetup==null?0:objOptimizedTargetSetup.OID)");
            }

            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
                {
                    try
                    {
                        // As in the obsolete lot-size overload, only IsServiceAlive is checked
                        // here, so creation waits for the session to be marked alive even during
                        // initialization.
                        if (!SessionInstance.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            DataContractBiz.ProductionScheduleElement initialData = new DataContractBiz.ProductionScheduleElement();
                            if (objRecipe != null)
                            {
                                initialData.Recipe = objRecipe.OID;
                            }
                            if (objPSConveyor != null)
                            {
                                // Unlike the obsolete lot-size overload, the conveyor is sent
                                // through the integer member PSConveyor_Int.
                                initialData.PSConveyor_Int = (int)objPSConveyor;
                            }
                            if (nScheduledLotSize != null)
                            {
                                // A null nScheduledLotSize leaves the contract's own lot size
                                // untouched; zero is sent as zero.
                                initialData.ScheduledLotSize = nScheduledLotSize.Value;
                            }
                            if (strOrderID != null)
                            {
                                initialData.OrderID = strOrderID;
                            }
                            if (strOrderID2 != null)
                            {
                                initialData.OrderID2 = strOrderID2;
                            }
                            if (objOptimizedTargetSetup != null)
                            {
                                initialData.OptimizedTargetSetup = objOptimizedTargetSetup.OID;
                            }
                            LoadData(GetChannel().CreateWithInitialData(initialData));
                            // Leaves the loop without touching IsServiceAlive, as in the other
                            // lot-size overload.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionScheduleElement(ProxyBiz.Recipe objRecipe,ProxyBizTypes.ProductionScheduleConveyor? objPSConveyor,int? nScheduledLotSize,string strOrderID,string strOrderID2,ProxyBiz.Setup objOptimizedTargetSetup, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // The scope commits once the loop has ended without a rethrown exception.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Unique element ID of the production schedule element. This is read only and initialized by the SPI to a UUID.
        /// </summary>
        [RangeValue(200)]
        [Documentation("Unique element ID of the production schedule element. This is read only and initialized by the SPI to a UUID.")]
        [System.ComponentModel.DefaultValue("")]
        public string ID
        {
            // Read from the server on every access; the ID is not cached in this proxy.
            get {
                string returnValue = String.Empty;
                // This loop has no liveness check: every pass calls the channel directly, and a
                // pass that fails with a communication or socket error continues to the next one.
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
                {
                    try
                    {
                        // The element is addressed by its OID together with ParentId and
                        // ServerObjectId, the same triple every property call in this class sends.
                        returnValue = GetChannel().get_ID(OID, ParentId, ServerObjectId);
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
                        continue; // Without this continue we would unconditionally break after the catch, which we do not want in case of a retry
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
                        continue; // Without this continue we would unconditionally break after the catch, which we do not want in case of a retry
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionScheduleElement:string ID: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    // Reached only when get_ID returned without an exception, so the first
                    // successful read ends the loop.
                    break;
                }
                // Returns String.Empty if the loop runs out of passes without a successful read.
                return returnValue;
            }
        }

        /// <summary>
        /// Assign the number of boards to produce.
        /// </summary>
        [Documentation("Assign the number of boards to produce.")]
        [Model(false)]
        public int ScheduledLotSize
        {
            // Not cached: each read is a round trip to the server, so reading it in a loop costs
            // one remote call per read.
            get {
                // Stays 0 and is returned as 0 when no pass manages a successful read.
                int returnValue = 0;
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            // Marks the session alive only after the value has actually been read.
                            returnValue = GetChannel().get_ScheduledLotSize(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionScheduleElement:int ScheduledLotSize: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return returnValue;
            }
            // Unlike the cached properties, this setter has no equality shortcut and writes no
            // RollbackManager entry, so every assignment, even of the current value, is sent to
            // the server.
            set {
                // The transaction wraps all passes; Commit runs only if no exception is rethrown
                // from the loop.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The new value is only sent; nothing local changes, because the
                                // lot size is not kept in a field.
                                GetChannel().set_ScheduledLotSize(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProductionScheduleElement:int ScheduledLotSize: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }


		/// <summary>
		/// Called when the .NET (de-)serializer has finished deserializing the object.
		/// </summary>
		/// <param name="sender">Always null.</param>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Deserialization of this object happens in the following sequence:
			// 1. Deserialize non-proxy fields from super classes
			// 2. Deserialize non-proxy fields of this object
			// 3. IDeserializationCallback.OnDeserialization() is called
			// 4. System.Serializable.OnDeserialization() is called
			// Because ProxyArch.Session (which is needed in various places in the proxy classes) is never serialized
			// (all proxy fields are marked as [NonSerialized]), we must do the rest of the deserialization here

			// Restore the ProxyArch.Session for this object
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Add the new object instance to the new session object cache if the object is a resource object
			if (_session != null)
			{
				// Only resource objects are registered, keyed by their restored OID, as static
				// non-server entries in the cache of the restored session.
				if (IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(OID, this);
				}
			}
			// Connect back the object hierarchy (parent, children) with the newly created object instances
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// This constructor is only used internally by the SPI. It creates a IProductionScheduleElement instance in the SPI.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProductionScheduleElement()
		{
			// Uses the default session supplied by the base class, which is why this constructor
			// is marked obsolete for multi-adapter use.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ProductionScheduleElement()");
			}

			// No transaction scope wraps this creation, unlike the constructors that send initial
			// data. The loop returns from the constructor as soon as Create succeeds.
			for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					}
					else
					{
						// Create sends no initial data, so every field comes from the data the
						// server returns through LoadData.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException communicationException)
				{
					// Communication failures during creation are retried like any other remote
					// call. If the passes run out, the constructor finishes without LoadData
					// having run.
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
				}
				catch (Exception ex)
				{
					// Other exceptions abort construction after logging.
					Logger.DoLog("ProductionScheduleElement(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// This constructor is only used internally by the SPI. It creates a IProductionScheduleElement instance in the SPI.
		/// </summary>
		public ProductionScheduleElement(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// The debug message is the same as the parameterless constructor's, so the log does
			// not show which of the two ran.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ProductionScheduleElement()");
			}

			// Same create-and-load loop as above, bound to the session passed to the base
			// constructor.
			for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					}
					else
					{
						// On success the constructor returns from inside the loop, so the
						// statements after the loop are never reached on that path.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException communicationException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
				}
				catch (Exception ex)
				{
					// The rethrown exception propagates out of the constructor, so no instance
					// reaches the caller.
					Logger.DoLog("ProductionScheduleElement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		/// <summary>
		/// The IProductionScheduleElement parent constructor. This is the common constructor
		/// that is always used by the framework, when creating an object of this type.
		/// </summary>
		/// <jtm>
		///	Internal object state	:= VALID
		///	PRE-condition(s)		:= none
		///	POST-condition(s)		:= none
		///	</jtm>
		internal ProductionScheduleElement(DataContractBiz.ProductionScheduleElement data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Set the parent, so that we are automatically part of the object hierarchy
			SetParent(parent, true, true);
			// SetParent runs first, so the object is already attached when LoadData registers it
			// in the session cache; the parent's sub-object cache is updated last.
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}


		/// <summary>
		/// The proxy IProductionScheduleElement constructor for sub objects. This constructor is used by other proxy objects
		/// from within the FindObjectDeep() method or internally by the same object.
		/// </summary>
		/// <jtm>
		///	Internal object state	:= VALID
		///	PRE-condition(s)		:= none
		///	POST-condition(s)		:= none
		///	</jtm>
		internal ProductionScheduleElement(DataContractBiz.ProductionScheduleElement data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Set the parent, so that we are automatically part of the object hierarchy
			SetParent(parent, false, true);
			// Loads the snapshot before storing the association id, so LoadData never sees a
			// partly set _aid.
			LoadData(data);
			// The association id is kept for OnUpdatedAssociation, which sends it to the server as
			// an int.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// The IProductionScheduleElement notification constructor for child objects that are created by the server. This constructor is
		/// used by the notification mechanism for sub objects.
		/// </summary>
		/// <jtm>
		///	Internal object state	:= VALID
		///	PRE-condition(s)		:= none
		///	POST-condition(s)		:= none
		///	</jtm>
		internal ProductionScheduleElement(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			// Set the parent, so that we are automatically part of the object hierarchy
			SetParent(parent, false, true);
			// No data contract is available here, so the object type is set explicitly instead of
			// through LoadData.
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProductionScheduleElement);
			// Immediately update all properties that are also contained in the create notification
			if (notificationCreate.NotificationUpdate != null)
			{
				// Applied before IsLoaded is set, so the properties carried by the create
				// notification are in place before the object counts as loaded.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Fields not mentioned in the embedded update keep their initializer defaults.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// The IProductionScheduleElement notification constructor for associations. This constructor is used by the notification mechanism
        /// for create notifications that contain an association id.
        /// </summary>
        /// <jtm>
        ///	Internal object state	:= VALID
        ///	PRE-condition(s)		:= none
        ///	POST-condition(s)		:= none
        ///	</jtm>
        internal ProductionScheduleElement(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Set the parent, so that we are automatically part of the object hierarchy
			SetParent(parent, false, true);
			// Neither a contract nor an update is available, so only the type and association id
			// are set.
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProductionScheduleElement);
			_aid = aid;
			// Marked loaded although no property data arrived; fields keep their initializer
			// defaults until a notification or Reload fills them.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Load the data from the Data Contract object into the proxy.
		/// </summary>
		/// <param name="data">The Data Contract object from where the data shall be loaded.</param>
		/// <jtm>
		///	Internal object state	:= VALID
		///	PRE-condition(s)		:= none
		///	POST-condition(s)		:= none
		///	</jtm>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// A contract of any other type is ignored without error, leaving the proxy unchanged.
			DataContractBiz.ProductionScheduleElement dataTyped = data as DataContractBiz.ProductionScheduleElement;
			if (dataTyped != null)
				this.LoadData(dataTyped);
		}

		/// <summary>
		/// Load the data from the Data Contract object into the proxy.
		/// </summary>
		/// <param name="data">The Data Contract object from where the data shall be loaded.</param>
		/// <jtm>
		///	Internal object state	:= VALID
		///	PRE-condition(s)		:= none
		///	POST-condition(s)		:= none
		///	</jtm>
		internal void LoadData(DataContractBiz.ProductionScheduleElement data)
		{
			// Loads are serialized on LockObject, so two snapshots cannot interleave their field
			// writes on the same proxy.
			lock (LockObject)
			{
				// An already loaded resource object is never overwritten, and this early return
				// also skips the temp-OID mapping and cache registration. Non-resource objects
				// accept every snapshot.
				if (IsLoaded && IsResourceObject)
					return;
				// Logged at the default level for every load, not only when debug logging is on.
				Logger.DoLog("Loading ProductionScheduleElement with OID: {0}", new object[] {data.OID});
				// IsLoaded stays false while the fields are replaced and goes back to true only at
				// the end of the load.
				IsLoaded = false;
				// Map old temp oid to new correct oid, needed to convert Undo operations on this object correctly on the server side
				// Otherwise we would send oids which are not known in the SPI anymore (because the server mapped those objects to their new oids after an "commit/save changes")
				if (data.OID < 0)
				{
					// Example: a snapshot with OID -7 whose key is in MapOids is renumbered to the
					// mapped OID before SetOid, so the proxy, the cache and later Undo operations
					// agree on one id. A negative OID with no entry in MapOids is kept as it is.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
						data.OID = SessionInstance.MapOids[data.OID];
				}
				// SetOid must come before base.LoadData and the cache registration, because both
				// use the possibly remapped OID.
				SetOid(data.OID);
			base.LoadData(data);
			// Registered under the final OID, after the mapping above.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
			// Enum fields are rebuilt from the contract's integer members by plain casts. An
			// integer with no matching enum member is stored as that number rather than rejected.
			_fieldPSConveyor = (Types.ProductionScheduleConveyor)data.PSConveyor_Int;
			_fieldOrderID = data.OrderID;
			_fieldOrderID2 = data.OrderID2;
			_fieldLotSizeCountUnit = (Types.LotSizeCountUnit)data.LotSizeCountUnit_Int;
			_fieldDownloadDateTime = data.DownloadDateTime;
			_fieldMarkedForDelete = data.MarkedForDelete;
			_fieldMode = (Types.ProductionMode)data.Mode_Int;
			_fieldPlannedStartDateTime = data.PlannedStartDateTime;
			_fieldPlannedEndDateTime = data.PlannedEndDateTime;
			_fieldDueDateTime = data.DueDateTime;
			_fieldPriority = (Types.ProductionPriorityLevel)data.Priority_Int;

            
            // References are reloaded as OIDs only and the cached proxies cleared, so Recipe and
            // OptimizedTargetSetup resolve again on their next access.
            _fieldRecipeId.SetOID(data.Recipe, SessionInstance);
            _fieldRecipe = null;
          
            
            _fieldOptimizedTargetSetupId.SetOID(data.OptimizedTargetSetup, SessionInstance);
            _fieldOptimizedTargetSetup = null;
            
            
			// Added after AddNonServerNewlyCreated, so a resource object ends up in both cache
			// registrations under the same OID.
			if (IsResourceObject)
			{
				// Overwrite it with the newly created one
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
			}
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProductionScheduleElement);
			// OnLoadDataComplete sees the fully populated fields but still runs while IsLoaded is
			// false.
			OnLoadDataComplete(data);
			IsLoaded = true;
		}
		}

		#region Specification
		/// <summary>
		/// Instructs the proxy to reload the object with it's current data from the SPI adapter.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ProductionScheduleElement.Reload()");
			}

			// Replaces the cached fields with a fresh snapshot. For an already loaded resource
			// object, LoadData returns early and the fetched data is discarded.
			for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					}
					else
					{
						// The server returns a full contract for this OID, ParentId and
						// ServerObjectId, and it goes through the same LoadData path as
						// construction.
						DataContractBiz.ProductionScheduleElement data = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException communicationException)
				{
					// When the passes run out without success, Reload returns normally and the old
					// cached values stay.
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ProductionScheduleElement.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Link to associated Recipe object. Recipe that shall be produced.
		/// </summary>
		[Documentation("Link to associated Recipe object. Recipe that shall be produced.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		[System.ComponentModel.DefaultValue(null)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe Recipe
		{
			get {
				try
				{
					// Resolves lazily: with no cached proxy and an OID in the coupler, the recipe
					// is obtained through GetOrCreateServerFromCoupler and kept; with no OID the
					// getter returns null.
					if (_fieldRecipe == null)
					{
						if (_fieldRecipeId.IsLoaded)
						{
							_fieldRecipe = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe>(SessionInstance, _fieldRecipeId);
						}
					}
					return _fieldRecipe;
				}
				catch (System.Exception ex)
				{
					// Errors from resolving the recipe are logged and rethrown; the getter makes
					// no retry attempts of its own.
					Logger.DoLog("ProductionScheduleElement:ProxyBiz.Recipe Recipe: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set {
                // Skips the server when the cached recipe already equals the value, or when
                // clearing a link that was never set. A value equal to a linked but not yet
                // resolved recipe still goes to the server, because _fieldRecipe is null then.
                if ((_fieldRecipe != null && _fieldRecipe.Equals(value)) || (!_fieldRecipeId.IsLoaded && value == null))
					return;

                // Runs before any transaction or remote call starts.
                ValidateObjectSessionInstances(value);

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // Assigning uses set_RecipeRef with the new OID; clearing uses
                                // set_Recipe with null. In both branches the server call comes
                                // first, so a failed call leaves the coupler, the rollback record
                                // and the cached proxy unchanged.
                                if (value != null)
                                {
                                    GetChannel().set_RecipeRef(OID, ParentId, ServerObjectId, value.OID);
                                    _fieldRecipeId.SetOID(value.OID, SessionInstance);
                                    // RollbackManager receives the previously cached proxy, which
                                    // is null if the old link was never resolved by a get.
                                    RollbackManager.Set(_fieldRecipe, PropertyId.ProductionScheduleElement_RecipeRef, this);
                                    _fieldRecipe = value;
                                }
                                else
                                {
                                    GetChannel().set_Recipe(OID, ParentId, ServerObjectId, null);
                                    // OID 0 in the coupler is how a cleared link is stored here
                                    // and in Undo.
                                    _fieldRecipeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldRecipe, PropertyId.ProductionScheduleElement_RecipeRef, this);
                                    _fieldRecipe = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProductionScheduleElement:ProxyBiz.Recipe Recipe: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commits whether a link was set, cleared, or the passes ran out without a
                    // call.
                    transactionScope.Commit();
                }
			}
		}

		/// <summary>
		/// The value should be initialized based on the value in IRecipe-)m_nConveyorLane when assigning a Recipe!
		/// </summary>
		[Documentation("The value should be initialized based on the value in IRecipe-)m_nConveyorLane when assigning a Recipe!")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(Types.ProductionScheduleConveyor.RightLane)]
		public Types.ProductionScheduleConveyor PSConveyor
		{
			get {
				// Returns the cached value; no server call is made.
				return _fieldPSConveyor;
			}
			set {
				// Equal values return at once, so no transaction, server call or rollback entry is
				// created.
				if (_fieldPSConveyor.Equals(value))
					return;

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// Order matters: server first, then the rollback record of the old
								// value, then the local field. An exception from the channel
								// leaves the proxy and the rollback log untouched.
								GetChannel().set_PSConveyor_Int(OID, ParentId, ServerObjectId, (int)value);
								RollbackManager.Set(_fieldPSConveyor, PropertyId.ProductionScheduleElement_PSConveyor, this);
								_fieldPSConveyor = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProductionScheduleElement:ProxyBizTypes.ProductionScheduleConveyor PSConveyor: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Reached only when the loop ends without a rethrown exception.
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// ID that can be read/write by external system. Valid for 1st board of recipe.
		/// </summary>
		[RangeValue(200)]
		[Documentation("ID that can be read/write by external system. Valid for 1st board of recipe.")]
		[System.ComponentModel.DefaultValue("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string OrderID
		{
			get {
				// Returns the locally cached value; it changes through this setter, LoadData,
				// notifications or Undo.
				return _fieldOrderID;
			}
			set {
				// string.Equals treats two nulls as equal and compares ordinally, so only a change
				// in the characters reaches the server; an empty string and null count as
				// different.
				if (string.Equals(_fieldOrderID, value))
					return;

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// The value goes to the server unchanged. The RangeValue attribute
								// is metadata only and is not enforced by this setter.
								GetChannel().set_OrderID(OID, ParentId, ServerObjectId, value);
								// The string being replaced is recorded so IUndo.Undo can restore
								// it under the OrderID property id.
								RollbackManager.Set(_fieldOrderID, PropertyId.ProductionScheduleElement_OrderID, this);
								_fieldOrderID = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProductionScheduleElement:string OrderID: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// ID that can be read/write by external system. Valid for 2nd  board of recipe.
		/// </summary>
		[RangeValue(200)]
		[Documentation("ID that can be read/write by external system. Valid for 2nd  board of recipe.")]
		[System.ComponentModel.DefaultValue("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string OrderID2
		{
			get {
				return _fieldOrderID2;
			}
			set {
				// Same ordinal, null-aware comparison as OrderID, applied to the second order ID.
				if (string.Equals(_fieldOrderID2, value))
					return;

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// Server update, rollback record and local assignment follow the
								// same order as the other cached setters.
								GetChannel().set_OrderID2(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldOrderID2, PropertyId.ProductionScheduleElement_OrderID2, this);
								_fieldOrderID2 = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProductionScheduleElement:string OrderID2: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Commits the scope that wraps the single OrderID2 change.
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// The optimized target setup in case the production schedule is selected for random setup.
		/// </summary>
		[Documentation("The optimized target setup in case the production schedule is selected for random setup.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		[System.ComponentModel.DefaultValue(null)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup OptimizedTargetSetup
		{
			get {
				try
				{
					if (_fieldOptimizedTargetSetup == null)
					{
						if (_fieldOptimizedTargetSetupId.IsLoaded)
						{
							// Same lazy resolution as Recipe: the setup proxy is created from the
							// coupler OID on first access and then reused until LoadData or Undo
							// replaces it.
							_fieldOptimizedTargetSetup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup>(SessionInstance, _fieldOptimizedTargetSetupId);
						}
					}
					return _fieldOptimizedTargetSetup;
				}
				catch (System.Exception ex)
				{
					Logger.DoLog("ProductionScheduleElement:ProxyBiz.Setup OptimizedTargetSetup: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set {
                // Same shortcut as the Recipe setter: equal to the cached setup, or clearing an
                // unset link, makes no server call.
                if ((_fieldOptimizedTargetSetup != null && _fieldOptimizedTargetSetup.Equals(value)) || (!_fieldOptimizedTargetSetupId.IsLoaded && value == null))
					return;

                ValidateObjectSessionInstances(value);

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // set_OptimizedTargetSetupRef carries the new OID; clearing goes
                                // through set_OptimizedTargetSetup with null and stores OID 0 in
                                // the coupler.
                                if (value != null)
                                {
                                    GetChannel().set_OptimizedTargetSetupRef(OID, ParentId, ServerObjectId, value.OID);
                                    _fieldOptimizedTargetSetupId.SetOID(value.OID, SessionInstance);
                                    // The previous proxy, possibly null if it was never resolved,
                                    // is what Undo will put back.
                                    RollbackManager.Set(_fieldOptimizedTargetSetup, PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef, this);
                                    _fieldOptimizedTargetSetup = value;
                                }
                                else
                                {
                                    GetChannel().set_OptimizedTargetSetup(OID, ParentId, ServerObjectId, null);
                                    _fieldOptimizedTargetSetupId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldOptimizedTargetSetup, PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef, this);
                                    _fieldOptimizedTargetSetup = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProductionScheduleElement:ProxyBiz.Setup OptimizedTargetSetup: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
			}
		}

		/// <summary>
		/// Defines the unit, which is used to count the lot size. Default is counting boards.
		/// </summary>
		[Documentation("Defines the unit, which is used to count the lot size. Default is counting boards.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(Types.LotSizeCountUnit.CountBoards)]
		public Types.LotSizeCountUnit LotSizeCountUnit
		{
			// Read-only on the proxy: the unit is set by the server and arrives through LoadData
			// or an update notification.
			get => _fieldLotSizeCountUnit;
		}

		/// <summary>
		/// Time Stamp from current  time when last download occurred.
		/// </summary>
		[Documentation("Time Stamp from current  time when last download occurred.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(null)]
		public DateTime DownloadDateTime
		{
			get {
				// Returns the cached timestamp; DateTime.MinValue until data has been loaded.
				return _fieldDownloadDateTime;
			}
			set {
				// DateTime.Equals compares ticks only, so a value that differs only in Kind counts
				// as unchanged and is not sent.
				if (_fieldDownloadDateTime.Equals(value))
					return;

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// The DateTime goes to the server as given; no conversion of time
								// zone or Kind happens here.
								GetChannel().set_DownloadDateTime(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldDownloadDateTime, PropertyId.ProductionScheduleElement_DownloadDateTime, this);
								_fieldDownloadDateTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProductionScheduleElement:System.DateTime DownloadDateTime: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Determines whether the production schedule element will be deleted automatically after a successful download.
		/// </summary>
		[Documentation("Determines whether the production schedule element will be deleted automatically after a successful download.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(false)]
		public bool MarkedForDelete
		{
			get {
				return _fieldMarkedForDelete;
			}
			set {
				// Assigning the current flag is a no-op; only a real toggle opens a transaction.
				if (_fieldMarkedForDelete.Equals(value))
					return;

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// Sent before the local flag changes, so the cached flag matches
								// what the server accepted.
								GetChannel().set_MarkedForDelete(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldMarkedForDelete, PropertyId.ProductionScheduleElement_MarkedForDelete, this);
								_fieldMarkedForDelete = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProductionScheduleElement:bool MarkedForDelete: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Context of the production. (NPI ,...)
		/// </summary>
		[Documentation("Context of the production. (NPI ,...)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(Types.ProductionMode.Production)]
		public Types.ProductionMode Mode
		{
			get {
				return _fieldMode;
			}
			set {
				// Enum equality short-circuits as for the other cached properties.
				if (_fieldMode.Equals(value))
					return;

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// Sent as its integer value through set_Mode_Int, mirroring the
								// Mode_Int member LoadData reads.
								GetChannel().set_Mode_Int(OID, ParentId, ServerObjectId, (int)value);
								RollbackManager.Set(_fieldMode, PropertyId.ProductionScheduleElement_Mode, this);
								_fieldMode = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProductionScheduleElement:ProxyBizTypes.ProductionMode Mode: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Planned start time of the production of this recipe.
		/// </summary>
		[Documentation("Planned start time of the production of this recipe.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(null)]
		public DateTime PlannedStartDateTime
		{
			get {
				return _fieldPlannedStartDateTime;
			}
			set {
				// Same tick comparison as DownloadDateTime; only a different instant reaches the
				// server.
				if (_fieldPlannedStartDateTime.Equals(value))
					return;

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// Server update, rollback record, local field, then the alive
								// flag: the same order as the other cached setters.
								GetChannel().set_PlannedStartDateTime(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldPlannedStartDateTime, PropertyId.ProductionScheduleElement_PlannedStartDateTime, this);
								_fieldPlannedStartDateTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProductionScheduleElement:System.DateTime PlannedStartDateTime: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Planned time when the production of the recipe is finished.
		/// </summary>
		[Documentation("Planned time when the production of the recipe is finished.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(null)]
		public DateTime PlannedEndDateTime
		{
			get {
				return _fieldPlannedEndDateTime;
			}
			set {
				// Unchanged values skip the transaction entirely.
				if (_fieldPlannedEndDateTime.Equals(value))
					return;

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// No check against PlannedStartDateTime is made here; any instant
								// is forwarded.
								GetChannel().set_PlannedEndDateTime(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldPlannedEndDateTime, PropertyId.ProductionScheduleElement_PlannedEndDateTime, this);
								_fieldPlannedEndDateTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProductionScheduleElement:System.DateTime PlannedEndDateTime: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Latest time when the production of recipes needs to be finished
		/// </summary>
		[Documentation("Latest time when the production of recipes needs to be finished")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(null)]
		public DateTime DueDateTime
		{
			get {
				return _fieldDueDateTime;
			}
			set {
				// Skips unchanged due dates before opening a transaction.
				if (_fieldDueDateTime.Equals(value))
					return;

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// Forwarded as given; ordering against the planned times is not
								// checked in this setter.
								GetChannel().set_DueDateTime(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldDueDateTime, PropertyId.ProductionScheduleElement_DueDateTime, this);
								_fieldDueDateTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProductionScheduleElement:System.DateTime DueDateTime: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Priority of the production element.
		/// </summary>
		[Documentation("Priority of the production element.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(Types.ProductionPriorityLevel.Normal)]
		public Types.ProductionPriorityLevel Priority
		{
			get {
				return _fieldPriority;
			}
			set {
				// Equal priorities return immediately.
				if (_fieldPriority.Equals(value))
					return;

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// Sent as an integer through set_Priority_Int, matching
								// Priority_Int in LoadData.
								GetChannel().set_Priority_Int(OID, ParentId, ServerObjectId, (int)value);
								RollbackManager.Set(_fieldPriority, PropertyId.ProductionScheduleElement_Priority, this);
								_fieldPriority = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProductionScheduleElement:ProxyBizTypes.ProductionPriorityLevel Priority: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Assign the number of boards to produce.
		/// </summary>
		[Documentation("Assign the number of boards to produce.")]
		[Model(false)]
		public int ScheduledLotSizeBoards
		{
			// Not cached: each read is a server round trip, and 0 is returned if no pass succeeds.
			get {
				int returnValue = 0;
				for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						}
						else
						{
							// Reads the boards-based lot size from the server; no local field
							// stores it.
							returnValue = GetChannel().get_ScheduledLotSizeBoards(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ProductionScheduleElement:int ScheduledLotSizeBoards: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return returnValue;
			}
			// No equality check and no RollbackManager entry; each assignment is sent to the
			// server.
			set {
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								GetChannel().set_ScheduledLotSizeBoards(OID, ParentId, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProductionScheduleElement:int ScheduledLotSizeBoards: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Assign the number of assembled PCBs to produce.
		/// </summary>
		[Documentation("Assign the number of assembled PCBs to produce.")]
		[Model(false)]
		public int ScheduledLotSizeAssembledPCBs
		{
			// Like ScheduledLotSizeBoards, read from the server on every access and 0 when all
			// passes fail.
			get {
				int returnValue = 0;
				for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						}
						else
						{
							returnValue = GetChannel().get_ScheduledLotSizeAssembledPCBs(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ProductionScheduleElement:int ScheduledLotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return returnValue;
			}
			// Every assignment is forwarded to the server, with no local copy and no rollback
			// record.
			set {
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// The value is only sent; nothing in this proxy keeps it.
								GetChannel().set_ScheduledLotSizeAssembledPCBs(OID, ParentId, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProductionScheduleElement:int ScheduledLotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// To be used by the framework only. DO NOT DELETE!
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ProductionScheduleElement.OnUpdatedAssociation()");
			}

			for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; ++nRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
					}
					else
					{
						// Reports the association change with ServerObjectId as first and third
						// arguments, ParentId, and _aid converted to its integer value.
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						// Returns as soon as the server has been told; retries follow the same
						// liveness rules as the setters.
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException communicationException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ProductionScheduleElement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion


		#region communication with server (IntelliSense is off!)
		/// <summary>
		/// Method GetChannel.
		/// </summary>
		/// <returns>Returns service interface.</returns>
		private Contracts.Service.Business.Objects.IProductionScheduleElement GetChannel()
		{
			// The channel is looked up by interface name and session on each call, so every remote
			// operation here goes through the channel tied to SessionInstance.
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IProductionScheduleElement>("IProductionScheduleElement", SessionInstance);
		}

		/// <summary>
		/// Returns object interface.
		/// </summary>
		object IProxy.GetProxy()
		{
			// Exposes the raw service channel for this element's session rather than this proxy.
			return GetChannel();
		}
		#endregion


		/// <jtm>
		///	Internal object state	:= VALID
		///	PRE-condition(s)		:= none
		///	POST-condition(s)		:= none
		///	</jtm>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			AssociationId localAid = (AssociationId)notificationCreate.AID_Int;
			// The notification is handed to OnCustomProcessCreateNotification for any handling.
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <jtm>
		///	Internal object state	:= VALID
		///	PRE-condition(s)		:= none
		///	POST-condition(s)		:= none
		///	</jtm>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// The result of OnCustomProcessDeleteSubObjectNotification is passed back unchanged.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <jtm>
		///	Internal object state	:= VALID
		///	PRE-condition(s)		:= none
		///	POST-condition(s)		:= none
		///	</jtm>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Applies packets in the order received, so a later packet for the same property
			// overwrites an earlier one.
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notification in notificationUpdate.Packets)
			{
				// The packet's version goes to the versioned update helpers below; the DateTime
				// cases do not use it.
				int version = notification.Version;
				switch ((PropertyId)notification.PropertyId_Int)
				{
					case PropertyId.ProductionScheduleElement_RecipeRef:
						// Reference packets carry the new OID as an int; the helper updates both
						// the coupler and the cached proxy field passed by ref.
						SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe>(PropertyId.ProductionScheduleElement_RecipeRef, version, ref _fieldRecipe, _fieldRecipeId, (int)notification.NewValue);
						break;
					case PropertyId.ProductionScheduleElement_PSConveyor:
						// NewValue is cast to the proxy enum, so the packet must carry a value the
						// enum cast accepts.
						SetVersionAndUpdate<Types.ProductionScheduleConveyor>(PropertyId.ProductionScheduleElement_PSConveyor, version, ref _fieldPSConveyor, (Types.ProductionScheduleConveyor)notification.NewValue);
						break;
					case PropertyId.ProductionScheduleElement_OrderID:
						SetVersionAndUpdate<string>(PropertyId.ProductionScheduleElement_OrderID, version, ref _fieldOrderID, (string)notification.NewValue);
						break;
					case PropertyId.ProductionScheduleElement_OrderID2:
						SetVersionAndUpdate<string>(PropertyId.ProductionScheduleElement_OrderID2, version, ref _fieldOrderID2, (string)notification.NewValue);
						break;
					case PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef:
						SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup>(PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef, version, ref _fieldOptimizedTargetSetup, _fieldOptimizedTargetSetupId, (int)notification.NewValue);
						break;
					case PropertyId.ProductionScheduleElement_LotSizeCountUnit:
						SetVersionAndUpdate<Types.LotSizeCountUnit>(PropertyId.ProductionScheduleElement_LotSizeCountUnit, version, ref _fieldLotSizeCountUnit, (Types.LotSizeCountUnit)notification.NewValue);
						break;
					case PropertyId.ProductionScheduleElement_DownloadDateTime:
						// DateTime packets read DateTimeValue instead of NewValue and assign it
						// without version handling.
						_fieldDownloadDateTime = notification.DateTimeValue;
						break;
					case PropertyId.ProductionScheduleElement_MarkedForDelete:
						SetVersionAndUpdate<bool>(PropertyId.ProductionScheduleElement_MarkedForDelete, version, ref _fieldMarkedForDelete, (bool)notification.NewValue);
						break;
					case PropertyId.ProductionScheduleElement_Mode:
						SetVersionAndUpdate<Types.ProductionMode>(PropertyId.ProductionScheduleElement_Mode, version, ref _fieldMode, (Types.ProductionMode)notification.NewValue);
						break;
					case PropertyId.ProductionScheduleElement_PlannedStartDateTime:
						_fieldPlannedStartDateTime = notification.DateTimeValue;
						break;
					case PropertyId.ProductionScheduleElement_PlannedEndDateTime:
						_fieldPlannedEndDateTime = notification.DateTimeValue;
						break;
					case PropertyId.ProductionScheduleElement_DueDateTime:
						_fieldDueDateTime = notification.DateTimeValue;
						break;
					case PropertyId.ProductionScheduleElement_Priority:
						SetVersionAndUpdate<Types.ProductionPriorityLevel>(PropertyId.ProductionScheduleElement_Priority, version, ref _fieldPriority, (Types.ProductionPriorityLevel)notification.NewValue);
						break;
					default:
						// Property ids not listed here, including any the base class adds, go to
						// the custom hook instead of being dropped.
						OnCustomProcessUpdateNotification(notification);
						break;
				}
			}
		}

		#region FindObject()
		/// <summary>
		/// Find the object with the given oid in this subtree (this object and its child objects, but not the parent)
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>Found object or null.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// Thin logging wrapper: the start is logged only with debug on, while the result is
			// logged in finally on every call.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ProductionScheduleElement[{1}]:FindObject({0})", new object[]{nOid, OID});
			}

			try
			{
				returnValue = InternalFindObject(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ProductionScheduleElement.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Runs after a thrown exception too, in which case returnValue is still null and
				// "did not find" is logged.
				if (returnValue != null)
				{
					Logger.DoLog("ProductionScheduleElement[{2}].FindObject({0}) found object type: {1}", new object[]{nOid, returnValue.GetType().Name, OID});
				}
				else
				{
					Logger.DoLog("ProductionScheduleElement[{1}].FindObject({0}) did not find Object", new object[]{nOid, OID});
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Find the server object with the given server object id in this subtree (this object and its child objects, but not the parent).
		/// The server object id of an object is set in the methods GetChildServerObjects or GetChildSubObjects.
		/// </summary>
		/// <param name="nServerObjectId">Server object id of the object to find.</param>
		/// <returns>Found object or null.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			// Wraps InternalFindServerObject with the same logging pattern as FindObject.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ProductionScheduleElement[{1}]:FindServerObject({0})", new object[]{nServerObjectId, OID});
			}

			try
			{
				returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ProductionScheduleElement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("ProductionScheduleElement[{2}].FindServerObject({0}) found object type: {1}", new object[]{nServerObjectId, returnValue.GetType().Name, OID});
				}
				else
				{
					Logger.DoLog("ProductionScheduleElement[{1}].FindServerObject({0}) did not find Object", new object[]{nServerObjectId, OID});
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Find the object with the given oid in this subtree (this object and its child objects, but not the parent). If this
		/// object is not the object searched for this method recursively calls the FindObjectDeep method in all child objects to find the searched object.
		/// The object will be loaded from the SPI if it is not already instantiated in the proxy.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>Found object or null.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// Unlike FindObject, this search can resolve the linked recipe and setup proxies while
			// looking.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ProductionScheduleElement[{1}]:FindObjectDeep({0})", new object[]{nOid, OID});
			}

			try
			{
				returnValue = InternalFindObjectDeep(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ProductionScheduleElement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("ProductionScheduleElement[{2}].FindObjectDeep({0}) found object type: {1}", new object[]{nOid, returnValue.GetType().Name, OID});
				}
				else
				{
					Logger.DoLog("ProductionScheduleElement[{1}].FindObjectDeep({0}) did not find Object", new object[]{nOid, OID});
				}
			}
			return returnValue;
		}
		#endregion

		#region IsReferencedInHierarchy()
		/// <summary>
		/// Check whether the object with the given oid is referenced in the hierarchy. This may also be the object itself.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>True if found.</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool returnValue = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ProductionScheduleElement[{1}]:IsReferencedInHierarchy({0})", new object[]{nOid, OID});
			}

			try
			{
				// Delegates to InternalIsReferencedInHierarchy, which only inspects proxies
				// already resolved.
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ProductionScheduleElement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The result is logged at default level on every call, whether or not debug
				// logging is on.
				Logger.DoLog("ProductionScheduleElement[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[]{nOid, returnValue, OID});
			}
			return returnValue;
		}
		#endregion

		#region GetChildServerObjects()
		/// <summary>
		/// Get all cached(if bOnlyIncludeLoaded==true) or all(if bOnlyIncludeLoaded==false) objects in the subtree (child objects, but not parent)
		/// that are real server objects. This method is used internally by the framework before a transaction starts or data must be kept persistent.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if true only cached objects are returned.</param>
		/// <param name="nHierarchyLevel">The current hierarchy level (=depth) starting at 0.</param>
		/// <param name="dictServerObjects">Put the server objects into this dictionary.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			// Checked before any logging, so a null dictionary fails with ArgumentNullException
			// rather than inside the traversal.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ProductionScheduleElement[{2}]:GetChildServerObjects({0},{1})", new object[]{bOnlyIncludeLoaded, nHierarchyLevel, OID});
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ProductionScheduleElement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The logged count covers the whole dictionary, including entries the caller put
				// in before this call.
				Logger.DoLog("ProductionScheduleElement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[]{bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count});
			}
		}
		#endregion

		#region GetChildSubObjects()
		/// <summary>
		/// Returns all cached sub objects (child objects, but not parent).
		/// </summary>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// A null list is rejected before the traversal starts.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ProductionScheduleElement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalFindObject()
		/// <summary>
		/// Find the object with the given oid in this subtree (this object and its child objects, but not the parent).
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>Found object or null.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				// Checks only this object and the OnInternalFindObject hook; the linked recipe and
				// setup are not searched here.
				if (OID == nOid)
				{
					return this;
				}
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;

				returnValue = OnInternalFindObject(nOid);

				return returnValue;
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ProductionScheduleElement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalFindObjectDeep()
		/// <summary>
		/// Find the object with the given oid in this subtree (this object and its child objects, but not the parent). If this
		/// object is not the object searched for this method recursively calls the FindObjectDeep method in all child objects to find the searched object.
		/// The object will be loaded from the SPI if it is not already instantiated in the proxy.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>Found object or null.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;

				if (OID == nOid)
				{
					return this;
				}
				// Resolving here creates the recipe proxy if needed, so a deep search can
				// instantiate linked objects as a side effect.
				if (_fieldRecipe == null && _fieldRecipeId.IsLoaded)
				{
					_fieldRecipe = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe>(SessionInstance, _fieldRecipeId);
				}
				if (_fieldRecipe != null)
				{
					// The linked recipe's own subtree is searched before its OID is compared, so a
					// match inside the recipe is returned first.
					returnValue = ((InternalIObject)_fieldRecipe).InternalFindObjectDeep(nOid);
					if (returnValue != null)
					{
						return returnValue;
					}
					if (_fieldRecipe.OID == nOid)
					{
						return _fieldRecipe;
					}
				}

				// The setup is searched only after the recipe found nothing, in the same
				// resolve-search-compare order.
				if (_fieldOptimizedTargetSetup == null && _fieldOptimizedTargetSetupId.IsLoaded)
				{
					_fieldOptimizedTargetSetup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup>(SessionInstance, _fieldOptimizedTargetSetupId);
				}
				if (_fieldOptimizedTargetSetup != null)
				{
					returnValue = ((InternalIObject)_fieldOptimizedTargetSetup).InternalFindObjectDeep(nOid);
					if (returnValue != null)
					{
						return returnValue;
					}
					if (_fieldOptimizedTargetSetup.OID == nOid)
					{
						return _fieldOptimizedTargetSetup;
					}
				}

				// Reached when neither this object nor either link matched; the hook decides the
				// final result.
				returnValue = OnInternalFindObjectDeep(nOid);

				return returnValue;
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ProductionScheduleElement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalFindServerObject()
		/// <summary>
		/// Find the server object with the given server object id in this subtree (this object and its child objects, but not the parent).
		/// The server object id of an object is set in the methods GetChildServerObjects or GetChildSubObjects.
		/// </summary>
		/// <param name="nServerObjectId">Server object id of the object to find.</param>
		/// <returns>Found object or null.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;

				// Compares the coupler OID with the requested server object id before resolving,
				// so a proxy is created only for a link that actually matches.
				if (_fieldRecipeId.IsLoaded && _fieldRecipeId.OID == nServerObjectId)
				{
					if (_fieldRecipe == null)
					{
						_fieldRecipe = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe>(SessionInstance, _fieldRecipeId);
					}
					// The log entry names the found object's type.
					Logger.DoLog("FindServerObject({0}) found {1}.", new object[]{nServerObjectId, _fieldRecipe.ObjectType});
					return _fieldRecipe;
				}
				if (_fieldOptimizedTargetSetupId.IsLoaded && _fieldOptimizedTargetSetupId.OID == nServerObjectId)
				{
					if (_fieldOptimizedTargetSetup == null)
					{
						_fieldOptimizedTargetSetup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup>(SessionInstance, _fieldOptimizedTargetSetupId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", new object[]{nServerObjectId, _fieldOptimizedTargetSetup.ObjectType});
					return _fieldOptimizedTargetSetup;
				}

				// Neither link matched, so the hook gives the result.
				returnValue = OnInternalFindServerObject(nServerObjectId);

				return returnValue;
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ProductionScheduleElement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalGetChildServerObjects()
		/// <summary>
		/// Get all cached(if bOnlyIncludeLoaded==true) or all(if bOnlyIncludeLoaded==false) objects in the subtree (this object and its child objects, but not the parent)
		/// that are real server objects. This method is used internally by the framework before a transaction starts or data must be kept persistent.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if true only cached objects are returned.</param>
		/// <param name="nHierarchyLevel">The current hierarchy level (=depth) starting at 0.</param>
		/// <param name="dictServerObjects">Put the server objects into this dictionary.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// Children are recorded one level below the caller. Example: called with level 0,
				// the recipe and setup are stored with level 1 and passed 1 for their own
				// children.
				nHierarchyLevel++;
				// With bOnlyIncludeLoaded false, unresolved links are resolved first so they are
				// included; with true, only proxies already cached are considered.
				if (!bOnlyIncludeLoaded)
				{
					if (_fieldRecipe == null && _fieldRecipeId.IsLoaded)
					{
						_fieldRecipe = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe>(SessionInstance, _fieldRecipeId);
					}
				}
				// Only proxies that report IsServerObject are collected and traversed further.
				if (_fieldRecipe != null && _fieldRecipe.IsServerObject)
				{
					// An object already in the dictionary keeps its first recorded level, but its
					// children are still visited again.
					if (!dictServerObjects.ContainsKey(_fieldRecipe))
						dictServerObjects.Add(_fieldRecipe, nHierarchyLevel);
					((InternalIObject)_fieldRecipe).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (!bOnlyIncludeLoaded)
				{
					if (_fieldOptimizedTargetSetup == null && _fieldOptimizedTargetSetupId.IsLoaded)
					{
						_fieldOptimizedTargetSetup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup>(SessionInstance, _fieldOptimizedTargetSetupId);
					}
				}
				if (_fieldOptimizedTargetSetup != null && _fieldOptimizedTargetSetup.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldOptimizedTargetSetup))
						dictServerObjects.Add(_fieldOptimizedTargetSetup, nHierarchyLevel);
					((InternalIObject)_fieldOptimizedTargetSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The hook gets the incremented level, like the linked objects.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ProductionScheduleElement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalGetChildSubObjects()
		/// <summary>
		/// Returns all cached sub objects (child objects, but not parent).
		/// </summary>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// Unlike the other traversals, this one adds the element itself, then lets the
				// hook append further sub-objects.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ProductionScheduleElement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalIsReferencedInHierarchy()
		/// <summary>
		/// Check whether the Object with the given oid is referenced in the hierarchy. This may also be the object itself.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>True if found.</returns>
		public override Boolean InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}
				// Looks only at proxies already resolved; an unresolved link is not loaded here
				// and so cannot produce a match.
				if (_fieldRecipe != null)
				{
					// The linked object's own hierarchy is checked before its OID, matching the
					// order used in InternalFindObjectDeep.
					if (((InternalIObject)_fieldRecipe).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldRecipe.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldOptimizedTargetSetup != null)
				{
					if (((InternalIObject)_fieldOptimizedTargetSetup).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldOptimizedTargetSetup.OID == nOid)
					{
						return true;
					}
				}

				// Falls back to the hook when neither this object nor the resolved links reference
				// the OID.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ProductionScheduleElement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		/// <summary>
		/// Undoes a previous operation.
		/// </summary>
		/// <param name="operation">The UndoOperation</param>
		/// <jtm>
		///	Internal object state	:= VALID
		///	PRE-condition(s)		:= none
		///	POST-condition(s)		:= none
		///	</jtm>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first UndoProperty of the operation is read; any further entries in it are
			// not applied here.
			UndoProperty firstProperty = operation[0];
			PropertyId propertyId = firstProperty.Id;
			object originalValue = firstProperty.Value;
			
			switch (propertyId)
			{
				case PropertyId.ProductionScheduleElement_RecipeRef:
					// Logged under the "Undo" category with the current and the restored value.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRecipe + "] Orig Value = [" + originalValue + "].", "Undo");
					Object swapValue = _fieldRecipe as object;
					// The restored proxy comes straight from the rollback record; the cast fails
					// if that record holds another type.
					_fieldRecipe = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe)originalValue;
					if (_fieldRecipe != null)
					{
                        // The coupler is resynchronised with the restored proxy, or set to OID 0
                        // when the restored link is null, so later lazy resolution matches.
                        _fieldRecipeId.SetOID(_fieldRecipe.OID, SessionInstance);
                    }
                    else
                    {
						_fieldRecipeId.SetOID(0, SessionInstance);
                    }
					// The value just replaced is kept in originalValue, swapping the two values.
					originalValue = swapValue as object;
					break;
				case PropertyId.ProductionScheduleElement_PSConveyor:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPSConveyor + "] Orig Value = [" + originalValue + "].", "Undo");
					object swapValue1 = _fieldPSConveyor as object;
					// Undo changes only the local field; no server call is made, unlike the
					// setters.
					_fieldPSConveyor = (Types.ProductionScheduleConveyor)originalValue;
					originalValue = swapValue1 as object;
					break;
				case PropertyId.ProductionScheduleElement_OrderID:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOrderID + "] Orig Value = [" + originalValue + "].", "Undo");
					object swapValue2 = _fieldOrderID as object;
					// Restores the order ID exactly as recorded, including null.
					_fieldOrderID = (string)originalValue;
					originalValue = swapValue2 as object;
					break;
				case PropertyId.ProductionScheduleElement_OrderID2:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOrderID2 + "] Orig Value = [" + originalValue + "].", "Undo");
					object swapValue3 = _fieldOrderID2 as object;
					_fieldOrderID2 = (string)originalValue;
					originalValue = swapValue3 as object;
					break;
				case PropertyId.ProductionScheduleElement_OptimizedTargetSetupRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOptimizedTargetSetup + "] Orig Value = [" + originalValue + "].", "Undo");
					Object swapValue4 = _fieldOptimizedTargetSetup as object;
					_fieldOptimizedTargetSetup = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup)originalValue;
					if (_fieldOptimizedTargetSetup != null)
					{
                        // Same coupler resynchronisation as for the recipe, applied to the setup
                        // link.
                        _fieldOptimizedTargetSetupId.SetOID(_fieldOptimizedTargetSetup.OID, SessionInstance);
                    }
                    else
                    {
						_fieldOptimizedTargetSetupId.SetOID(0, SessionInstance);
                    }
					originalValue = swapValue4 as object;
					break;
				case PropertyId.ProductionScheduleElement_DownloadDateTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDownloadDateTime + "] Orig Value = [" + originalValue + "].", "Undo");
					object swapValue5 = _fieldDownloadDateTime as object;
					// Unboxes the recorded DateTime; the record must hold a DateTime for this cast
					// to succeed.
					_fieldDownloadDateTime = (DateTime)originalValue;
					originalValue = swapValue5 as object;
					break;
				case PropertyId.ProductionScheduleElement_MarkedForDelete:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMarkedForDelete + "] Orig Value = [" + originalValue + "].", "Undo");
					object swapValue6 = _fieldMarkedForDelete as object;
					// The boxed bool recorded by the MarkedForDelete setter is unboxed back into
					// the field.
					_fieldMarkedForDelete = (bool)originalValue;
					originalValue = swapValue6 as object;
					break;
				case PropertyId.ProductionScheduleElement_Mode:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMode + "] Orig Value = [" + originalValue + "].", "Undo");
					object swapValue7 = _fieldMode as object;
					// Enum values are unboxed with a cast to the proxy enum type recorded by the
					// Mode setter.
					_fieldMode = (Types.ProductionMode)originalValue;
					originalValue = swapValue7 as object;
					break;
				case PropertyId.ProductionScheduleElement_PlannedStartDateTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPlannedStartDateTime + "] Orig Value = [" + originalValue + "].", "Undo");
					object swapValue8 = _fieldPlannedStartDateTime as object;
					_fieldPlannedStartDateTime = (DateTime)originalValue;
					originalValue = swapValue8 as object;
					break;
				case PropertyId.ProductionScheduleElement_PlannedEndDateTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPlannedEndDateTime + "] Orig Value = [" + originalValue + "].", "Undo");
					object swapValue9 = _fieldPlannedEndDateTime as object;
					_fieldPlannedEndDateTime = (DateTime)originalValue;
					originalValue = swapValue9 as object;
					break;
				case PropertyId.ProductionScheduleElement_DueDateTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDueDateTime + "] Orig Value = [" + originalValue + "].", "Undo");
					object swapValue10 = _fieldDueDateTime as object;
					_fieldDueDateTime = (DateTime)originalValue;
					originalValue = swapValue10 as object;
					break;
				case PropertyId.ProductionScheduleElement_Priority:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPriority + "] Orig Value = [" + originalValue + "].", "Undo");
					object swapValue11 = _fieldPriority as object;
					_fieldPriority = (Types.ProductionPriorityLevel)originalValue;
					originalValue = swapValue11 as object;
					break;
				default:
					// Property ids not handled above go to OnCustomUndo, whose result replaces
					// originalValue.
					originalValue = OnCustomUndo(propertyId, originalValue);
					break;
			}
		}
	} // ProductionScheduleElement
} // Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
