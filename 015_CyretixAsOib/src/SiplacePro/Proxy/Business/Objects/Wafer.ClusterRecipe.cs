/*
 * Client-side proxy for a cluster recipe held by a remote service. It caches the recipe's values
 * in _field members and forwards each change to the service through a per-session channel.
 * Constructors either create the object on the server or wrap data and notifications the session
 * already has, and most of them pass through LoadData, which copies a contract object into the
 * fields. Setters lock LockObject, retry the channel call, then hand the old value to
 * RollbackManager so that IUndo.Undo can swap it back. Server pushes arrive through
 * ProcessUpdateNotification. The two board links are stored as OIDs in Coupler objects and
 * resolved into Board proxies only when a getter or search needs them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{   
    /// <summary>
    /// There are no comments for ClusterRecipe in the schema.
    /// </summary>
    [Serializable]
    public sealed partial class ClusterRecipe : IProxy, IDeserializationCallback, IUndo
    {
        #region Fields

        /// <summary>
        /// Resolved Board proxy for the first board link. It stays null until a getter or search
        /// resolves it from _fieldBoardRefId, and LoadData resets it to null.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board _fieldBoardRef;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board _fieldBoard2Ref;
        /// <summary>
        /// Enum fields are filled by casting the integers sent by the service, so any integer the
        /// server sends ends up here unchecked.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation _fieldBoardOrientation;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation _fieldBoard2Orientation;
        /// <summary>
        /// Cached by LoadData, by notifications and by the setter, but the LotSize getter
        /// overwrites it with a server read on every access.
        /// </summary>
        private System.Int32 _fieldLotSize;
        private System.Boolean _fieldOmit;
        /// <summary>
        /// Holds the OID of the first board link. IsLoaded on it decides whether a Board can be
        /// resolved, and the property setter sets it to 0 when the link is cleared.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldBoardRefId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldBoard2RefId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
        /// <summary>
        /// These initial values apply only until LoadData runs; LoadData overwrites every one of
        /// them from the contract data.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide _fieldBoardSide = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide _fieldBoard2Side = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top;
        /// <summary>
        /// Starts as an empty string, but LoadData and notifications can store null here if the
        /// server sends it.
        /// </summary>
        private System.String _fieldName = "";
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType _fieldConveyorLane = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType.RightLane;
        /// <summary>
        /// Initial size of 50 by 50, matching the lower bound declared on the CombinedBoardLength
        /// and CombinedBoardWidth properties.
        /// </summary>
        private System.Double _fieldCombinedBoardLength = 50d;
        private System.Double _fieldCombinedBoardWidth = 50d;
        /// <summary>
        /// Changed only by LoadData and by update notifications; the LotSizeCountUnit property has
        /// no setter.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit _fieldLotSizeCountUnit = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit.CountBoards;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor for a ClusterRecipe
        /// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterRecipe(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClusterRecipe(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board objBoardRef, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board objBoard2Ref, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation? objBoardOrientation, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation? objBoard2Orientation, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide? objBoardSide, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide? objBoard2Side, System.Int32? nLotSize, System.String strName, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType? objConveyorLane, System.Double? dCombinedBoardLength, System.Double? dCombinedBoardWidth, System.Boolean? bOmit)
        {
            // Creates a new recipe on the server from the given values, using the session picked
            // by the parameterless base constructor. A null argument leaves the matching contract
            // field unset, so the server's default applies to it.
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("ClusterRecipe"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe(objBoardRef==null?0:objBoardRef.OID,objBoard2Ref==null?0:objBoard2Ref.OID,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,(DataContractBizTypes.BoardOrientation)(int)objBoard2Orientation,(DataContractBizTypes.BoardSide)(int)objBoardSide,(DataContractBizTypes.BoardSide)(int)objBoard2Side,nLotSize,strName,(DataContractBizTypes.ConveyorLaneType)(int)objConveyorLane,dCombinedBoardLength,dCombinedBoardWidth,bOmit)");
                }

                // The transaction covers only the create call; LoadData inside the loop fills this
                // instance from the server's reply.
                using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    // The lock is held across every retry, so no other thread can touch this
                    // proxy's LockObject until creation finishes or fails.
                    lock (LockObject)
                    {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session is not alive, this pass runs only the liveness
                            // check and sends no create request.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                            else
                            {
	// Builds the contract object that carries the initial values to the server.
	Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe();
	if (objBoardRef != null)
	{
		// Both the long and the int forms of the board OID are filled here. The int form is a
		// plain cast of the long OID.
		data.BoardRef_Long = objBoardRef.OID_Long;
		data.BoardRef = (System.Int32)objBoardRef.OID_Long;
	}
	if (objBoard2Ref != null)
	{
		data.Board2Ref_Long = objBoard2Ref.OID_Long;
		data.Board2Ref = (System.Int32)objBoard2Ref.OID_Long;
	}
	// Nullable enums are sent as their integer value. For example, a BoardOrientation whose
	// underlying value is 2 becomes BoardOrientation_Int = 2.
	if (objBoardOrientation != null)
	{
		data.BoardOrientation_Int = (int)objBoardOrientation;
	}
	if (objBoard2Orientation != null)
	{
		data.Board2Orientation_Int = (int)objBoard2Orientation;
	}
	if (objBoardSide != null)
	{
		data.BoardSide_Int = (int)objBoardSide;
	}
	if (objBoard2Side != null)
	{
		data.Board2Side_Int = (int)objBoard2Side;
	}
	// LotSize is copied as given; this constructor does not check it against any range.
	if (nLotSize != null)
	{
		data.LotSize = (System.Int32)nLotSize;
	}
	// A null name is not sent, while an empty string is sent as-is.
	if (strName != null)
	{
		data.Name = (System.String)strName;
	}
	if (objConveyorLane != null)
	{
		data.ConveyorLane_Int = (int)objConveyorLane;
	}
	if (dCombinedBoardLength != null)
	{
		data.CombinedBoardLength = (System.Double)dCombinedBoardLength;
	}
	if (dCombinedBoardWidth != null)
	{
		data.CombinedBoardWidth = (System.Double)dCombinedBoardWidth;
	}
	if (bOmit != null)
	{
		data.Omit = (System.Boolean)bOmit;
	}
                                // The server's reply, not the local arguments, is what LoadData
                                // stores. Server-side defaults and the assigned OID therefore end
                                // up in the fields.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                // break rather than return, so that control reaches
                                // transaction.Commit after the loop.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication and socket failures are both passed to the shared
                            // helper with the attempt counter, and the loop then tries again.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure is logged with the full signature and rethrown.
                            // The transaction is then disposed without Commit.
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe(ProxyBiz.Board objBoardRef,ProxyBiz.Board objBoard2Ref,ProxyBizTypes.BoardOrientation? objBoardOrientation,ProxyBizTypes.BoardOrientation? objBoard2Orientation,ProxyBizTypes.BoardSide? objBoardSide,ProxyBizTypes.BoardSide? objBoard2Side,int? nLotSize,string strName,ProxyBizTypes.ConveyorLaneType? objConveyorLane,double? dCombinedBoardLength,double? dCombinedBoardWidth,bool? bOmit): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    }
                    // Runs after the loop whether it ended by break or by running out of attempts.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Constructor for a ClusterRecipe
        /// </summary>
        public ClusterRecipe(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board objBoardRef, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board objBoard2Ref, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation? objBoardOrientation, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation? objBoard2Orientation, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide? objBoardSide, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide? objBoard2Side, System.Int32? nLotSize, System.String strName, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType? objConveyorLane, System.Double? dCombinedBoardLength, System.Double? dCombinedBoardWidth, System.Boolean? bOmit, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same creation path as the obsolete overload, but bound to an explicit session, which
            // SessionInstance and GetChannel then use.
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("ClusterRecipe"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe(objBoardRef==null?0:objBoardRef.OID,objBoard2Ref==null?0:objBoard2Ref.OID,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,(DataContractBizTypes.BoardOrientation)(int)objBoard2Orientation,(DataContractBizTypes.BoardSide)(int)objBoardSide,(DataContractBizTypes.BoardSide)(int)objBoard2Side,nLotSize,strName,(DataContractBizTypes.ConveyorLaneType)(int)objConveyorLane,dCombinedBoardLength,dCombinedBoardWidth,bOmit)");
                }

                using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                            else
                            {
	Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe();
	// Unlike the obsolete overload, only the long form of each board OID is filled; the int fields
	// are left unset.
	if (objBoardRef != null)
	{
		data.BoardRef_Long = objBoardRef.OID_Long;
	}
	if (objBoard2Ref != null)
	{
		data.Board2Ref_Long = objBoard2Ref.OID_Long;
	}
	if (objBoardOrientation != null)
	{
		data.BoardOrientation_Int = (int)objBoardOrientation;
	}
	if (objBoard2Orientation != null)
	{
		data.Board2Orientation_Int = (int)objBoard2Orientation;
	}
	if (objBoardSide != null)
	{
		data.BoardSide_Int = (int)objBoardSide;
	}
	if (objBoard2Side != null)
	{
		data.Board2Side_Int = (int)objBoard2Side;
	}
	if (nLotSize != null)
	{
		data.LotSize = (System.Int32)nLotSize;
	}
	if (strName != null)
	{
		data.Name = (System.String)strName;
	}
	if (objConveyorLane != null)
	{
		data.ConveyorLane_Int = (int)objConveyorLane;
	}
	if (dCombinedBoardLength != null)
	{
		data.CombinedBoardLength = (System.Double)dCombinedBoardLength;
	}
	if (dCombinedBoardWidth != null)
	{
		data.CombinedBoardWidth = (System.Double)dCombinedBoardWidth;
	}
	if (bOmit != null)
	{
		data.Omit = (System.Boolean)bOmit;
	}
                                // CreateWithInitialData returns the created object, and LoadData
                                // adopts its OID and values.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe(ProxyBiz.Board objBoardRef,ProxyBiz.Board objBoard2Ref,ProxyBizTypes.BoardOrientation? objBoardOrientation,ProxyBizTypes.BoardOrientation? objBoard2Orientation,ProxyBizTypes.BoardSide? objBoardSide,ProxyBizTypes.BoardSide? objBoard2Side,int? nLotSize,string strName,ProxyBizTypes.ConveyorLaneType? objConveyorLane,double? dCombinedBoardLength,double? dCombinedBoardWidth,bool? bOmit, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    }
                    // Commits only the creation; later property changes open their own
                    // TransactionScope.
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Constructor for the proxy object.
        /// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterRecipe(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClusterRecipe() : base()
        {
            // Creates an empty recipe with server defaults on the session chosen by the base
            // constructor. No TransactionScope is opened here, unlike the overloads that send
            // initial data.
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("ClusterRecipe()"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe()");
                }
                // The retry counter is local to this call, so each constructor invocation gets the
                // full number of attempts.
                int attempt = 0;
                lock (LockObject)
                {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt); 
                            }
                            else
                            {
                                // Create takes no arguments; every value comes back from the
                                // server and is loaded into the fields.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                // return ends the constructor directly, which is possible because
                                // there is no transaction to commit.
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
                        }
                        catch (Exception ex)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor for the proxy object.
        /// </summary>
        public ClusterRecipe(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Session-bound form of the parameterless constructor: it makes an empty recipe on the
            // server of the given session.
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("ClusterRecipe(ProxyArch.Session session)"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe()");
                }
                int attempt = 0;
                lock (LockObject)
                {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt); 
                            }
                            else
                            {
                                // The channel comes from the session passed to base(session), so
                                // the object is created on that session's service.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
                        }
                        catch (Exception ex)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wrapper of constructor to get the parameters correctly. This constructor is used by the CreateClient methods.
        /// </summary>
        internal ClusterRecipe(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Wraps data the caller already holds, so no server call is made. The parent is set
            // before LoadData and the cache registration needs it afterwards, so this order must
            // stay.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Wrapper of constructor to get the parameters correctly. This constructor is used by the ProcessCreateNotification methods.
        /// </summary>
        internal ClusterRecipe(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same as the constructor above, but with false as the first flag to SetParent and
            // with the association id stored after loading.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification sent by the server, without a round trip.
        /// The base constructor receives the notification, so OID and base data are expected to
        /// come from there.
        /// </summary>
        internal ClusterRecipe(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            // The parent is attached first so that updates applied below already see a parented
            // object.
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ClusterRecipe);
            // The cast picks the comparison against the declared NotificationUpdate type. If a
            // create arrives without an update, the fields keep their initial values.
            if ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate)notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded even though LoadData was not called, so a later LoadData on a resource
            // object returns early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Makes an empty placeholder for an association with no data, marked loaded with its
        /// initial field values. It registers in the parent's sub-object cache like the other
        /// internal constructors.
        /// </summary>
        internal ClusterRecipe(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ClusterRecipe);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point used through the base type. Data of any other contract type is ignored
        /// without an error.
        /// </summary>
        internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var result = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe;
            if (result != null)
            {
                LoadData(result);
            }
        }

        /// <summary>
        /// Copies a contract object into this proxy and registers it in the session caches. The
        /// lock matches the one held by setters, so a load never interleaves with a property write.
        /// </summary>
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe data)
        {
            lock (LockObject)
            {
                // If already loaded and if it is a resource object (-> internally cached), return
                // Without checking this, each request for the object forces a LoadData() from the remote service
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // Logged unconditionally, unlike the debug-guarded start messages elsewhere.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading ClusterRecipe with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the whole copy and becomes true only at the end. If
                // anything below throws, the object stays marked as not loaded.
                IsLoaded = false;
                // Negative OIDs that the session has remapped are replaced before use. For
                // example, if data carries -5 and MapOids maps -5 to 1234, the proxy takes OID
                // 1234 and the data object is changed too. A positive OID is never looked up.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before base.LoadData and the cache calls, which key the
                // object by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registration happens before the fields are filled, so a cache lookup during the
                // copy can return this instance with partly loaded values.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				// Integer codes from the contract are cast straight to the proxy enums; unknown
				// values are kept as unnamed enum values.
				_fieldBoardOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)data.BoardOrientation_Int;
				_fieldBoard2Orientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)data.Board2Orientation_Int;
				_fieldBoardSide = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)data.BoardSide_Int;
				_fieldBoard2Side = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)data.Board2Side_Int;
				_fieldLotSize = data.LotSize;
				_fieldName = data.Name;
				_fieldConveyorLane = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)data.ConveyorLane_Int;
				_fieldCombinedBoardLength = data.CombinedBoardLength;
				_fieldCombinedBoardWidth = data.CombinedBoardWidth;
				_fieldOmit = data.Omit;
				_fieldLotSizeCountUnit = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit)data.LotSizeCountUnit_Int;
				// Only the OIDs are loaded for the board links. The resolved Board fields are
				// cleared, so the next getter resolves them against the new OID.
				_fieldBoardRefId.SetOID(data.BoardRef_Long, SessionInstance);
				_fieldBoardRef = null;
				_fieldBoard2RefId.SetOID(data.Board2Ref_Long, SessionInstance);
				_fieldBoard2Ref = null;
                // Resource objects are also added to the static cache, and that entry is what
                // makes the early return at the top of this method apply on later loads.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // Called after every field is filled, so the object type is set before the
                // completion hook runs.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ClusterRecipe);
                // The hook runs before IsLoaded becomes true, so code in it still sees the object
                // as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Refreshes SPI data.
        /// </summary>
        public override void Reload()
        {
            // Asks the server for the current data and loads it. For a resource object that is
            // already loaded, LoadData returns early, so the fetched data is not applied.
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe.Reload()");
                }
                int attempt = 0;
                lock (LockObject)
                {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt); 
                            }
                            else
                            {
                                // Addressed by the same triple of ids as the property calls; the
                                // reply is a full contract object.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe data =
                                    GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // Called while this method still holds LockObject; LoadData takes
                                // the same lock again, which a C# lock allows on the same thread.
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
                        }
                        catch (Exception ex)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// This object property links to a board object.  Use this type of link to maintain a live connection with a specified board object.
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"This object property links to a board object.  Use this type of link to maintain a live connection with a specified board object.")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board BoardRef
        {
            // Resolves the link lazily: the Board proxy is created or fetched from the coupler on
            // first access and then kept in _fieldBoardRef.
            get
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.Board BoardRef"))
                {
                    try
                    {
                        // If the coupler holds no OID, no lookup is made and the getter returns
                        // null.
                        if (_fieldBoardRef == null && _fieldBoardRefId.IsLoaded)
                        {
                            _fieldBoardRef = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(SessionInstance, _fieldBoardRefId);
                        }
                    
                        return _fieldBoardRef;
                    }
                    catch (Exception ex)
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:ProxyBiz.Board BoardRef: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Sends a changed first-board link to the server. A non-null board is sent by OID;
            // null clears the link on the server and sets the coupler to 0.
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.Board BoardRef"))
                {
                    // A first check skips the call when the same board is already resolved. A
                    // second one skips it when the link is already empty and null is assigned. A
                    // board that is linked but not yet resolved does not match either, so
                    // assigning it again still reaches the server.
                    if ((_fieldBoardRef != null && _fieldBoardRef.Equals(value)) ||
                        (!_fieldBoardRefId.IsLoaded && value == null))
                    {
					return;
					}
					// Runs before any server work, so an exception from this session check leaves
					// both the server and the fields unchanged.
					ValidateObjectSessionInstances(value);
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
							else
							{
							// Setting and clearing use two different channel operations, and only
							// the clearing call carries a null OID.
							if(value != null)
							{
								// The coupler is updated right after the server accepts the new
								// OID, and before the rollback record and the resolved field.
								GetChannel().set_BoardRefRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
								_fieldBoardRefId.SetOID(value.OID_Long, SessionInstance);
								RollbackManager.Set(_fieldBoardRef, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardRefRef, this);
								_fieldBoardRef = value;
							}
							else
							{
								// After clearing, the coupler holds 0. The getter's IsLoaded check
								// on the coupler decides whether any Board is resolved afterwards.
								GetChannel().set_BoardRef_Long(OID_Long, ParentId_Long, ServerObjectId, null);
								_fieldBoardRefId.SetOID(0L, SessionInstance);
								RollbackManager.Set(_fieldBoardRef, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardRefRef, this);
								_fieldBoardRef = null;
							}
									// Reached only after one of the two branches has succeeded; it
									// marks the session alive for the next caller.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:ProxyBiz.Board BoardRef: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							// Commits after the loop ends. A rethrow from the general catch skips
							// this line.
							transaction.Commit();
						}
                }
            }
        }
        
        /// <summary>
        /// This object property links to a board object.  Use this type of link to maintain a live connection with a specified board object.
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"This object property links to a board object.  Use this type of link to maintain a live connection with a specified board object.")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board Board2Ref
        {
            // Same lazy resolution as BoardRef, using the second coupler and field.
            get
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.Board Board2Ref"))
                {
                    try
                    {
                        if (_fieldBoard2Ref == null && _fieldBoard2RefId.IsLoaded)
                        {
                            _fieldBoard2Ref = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(SessionInstance, _fieldBoard2RefId);
                        }
                    
                        return _fieldBoard2Ref;
                    }
                    catch (Exception ex)
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:ProxyBiz.Board Board2Ref: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.Board Board2Ref"))
                {
                    // Same short-circuit rules as BoardRef. An unresolved but linked second board
                    // is always sent again.
                    if ((_fieldBoard2Ref != null && _fieldBoard2Ref.Equals(value)) ||
                        (!_fieldBoard2RefId.IsLoaded && value == null))
                    {
					return;
					}
					ValidateObjectSessionInstances(value);
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
							else
							{
							// Non-null values go through the "RefRef" operation with the board's
							// OID, and null goes through the plain operation.
							if(value != null)
							{
								GetChannel().set_Board2RefRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
								_fieldBoard2RefId.SetOID(value.OID_Long, SessionInstance);
								RollbackManager.Set(_fieldBoard2Ref, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2RefRef, this);
								_fieldBoard2Ref = value;
							}
							else
							{
								// The coupler is set to 0 so later getters and searches treat the
								// second link as empty.
								GetChannel().set_Board2Ref_Long(OID_Long, ParentId_Long, ServerObjectId, null);
								_fieldBoard2RefId.SetOID(0L, SessionInstance);
								RollbackManager.Set(_fieldBoard2Ref, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2RefRef, this);
								_fieldBoard2Ref = null;
							}
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:ProxyBiz.Board Board2Ref: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							transaction.Commit();
						}
                }
            }
        }
        
        /// <summary>
        /// Dictates how board will oriented during placement operations.
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Dictates how board will oriented during placement operations.")]
        [global::System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation.Value0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation BoardOrientation
        {
            // Returns the cached value without a server call. Loads, notifications, setters and
            // Undo all keep it up to date.
            get
            {
                return _fieldBoardOrientation;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.BoardOrientation BoardOrientation"))
                {
                    // An equal value ends the setter before any transaction or lock, so no server
                    // traffic is produced.
                    if (_fieldBoardOrientation.Equals(value))
                    {
					return;
					}
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
								else
								{
									// Sent as the enum's integer value, the same form LoadData
									// reads back through BoardOrientation_Int.
									GetChannel().set_BoardOrientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									RollbackManager.Set(_fieldBoardOrientation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardOrientation, this);
									_fieldBoardOrientation = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:ProxyBizTypes.BoardOrientation BoardOrientation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							// Commit closes the scope opened before the lock; each property change
							// is its own transaction.
							transaction.Commit();
						}
                }
            }
        }
        
        /// <summary>
        /// Dictates how board will oriented during placement operations.
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Dictates how board will oriented during placement operations.")]
        [global::System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation.Value0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation Board2Orientation
        {
            // Cached read, like BoardOrientation, of the orientation stored for the second board.
            get
            {
                return _fieldBoard2Orientation;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.BoardOrientation Board2Orientation"))
                {
                    // Value-type Equals on the enum, so the same numeric value skips the call.
                    if (_fieldBoard2Orientation.Equals(value))
                    {
					return;
					}
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
								else
								{
									// The RollbackManager entry uses the Board2Orientation
									// property id, which IUndo.Undo matches to restore this field.
									GetChannel().set_Board2Orientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									RollbackManager.Set(_fieldBoard2Orientation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2Orientation, this);
									_fieldBoard2Orientation = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:ProxyBizTypes.BoardOrientation Board2Orientation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							transaction.Commit();
						}
                }
            }
        }
        
        /// <summary>
        /// Gets/sets side of a specified board.
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Gets/sets side of a specified board.")]
        [global::System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide BoardSide
        {
            // Cached read with no server call; it reflects the last load, notification, set or
            // undo.
            get
            {
                return _fieldBoardSide;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.BoardSide BoardSide"))
                {
                    // The initial field value is Top. Setting Top before any load therefore skips
                    // the server call.
                    if (_fieldBoardSide.Equals(value))
                    {
					return;
					}
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
								else
								{
									// The integer form of the side is sent, and the rollback
									// record keeps the enum value it replaces.
									GetChannel().set_BoardSide_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									RollbackManager.Set(_fieldBoardSide, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardSide, this);
									_fieldBoardSide = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:ProxyBizTypes.BoardSide BoardSide: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							transaction.Commit();
						}
                }
            }
        }
        
        /// <summary>
        /// Gets/sets side of a specified board.
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Gets/sets side of a specified board.")]
        [global::System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide Board2Side
        {
            // Cached read of the second board's side.
            get
            {
                return _fieldBoard2Side;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.BoardSide Board2Side"))
                {
                    // Equality is tested against the local cache only, so a server value that
                    // changed without a notification can make a real change look like no change.
                    if (_fieldBoard2Side.Equals(value))
                    {
					return;
					}
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
								else
								{
									// The server call comes first, then the rollback record, then
									// the field update, so a failed call leaves the undo history
									// untouched.
									GetChannel().set_Board2Side_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									RollbackManager.Set(_fieldBoard2Side, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2Side, this);
									_fieldBoard2Side = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:ProxyBizTypes.BoardSide Board2Side: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							transaction.Commit();
						}
                }
            }
        }
        
		/// <summary>
		/// The range attribute is metadata; this setter sends the value without checking its
		/// length.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(125)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        /// <summary>
        /// Contains the name
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Contains the name")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.String Name
        {
            get
            {
                return _fieldName;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string Name"))
                {
                    // string.Equals with two arguments handles null. Null to null is skipped, but
                    // changing null to an empty string, or the reverse, is sent.
                    if (string.Equals(_fieldName, value))
                    {
					return;
					}
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
								else
								{
									// The string is sent as given, and null is passed through
									// unchanged.
									GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldName, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Name, this);
									_fieldName = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:string Name: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							// Commits after the loop. If every attempt failed without a rethrow,
							// the field keeps its old value when the commit runs.
							transaction.Commit();
						}
                }
            }
        }
        
        /// <summary>
        /// Conveyor lane type (normal/double, synchronous/asynchronous, ...)
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Conveyor lane type (normal/double, synchronous/asynchronous, ...)")]
        [global::System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType.RightLane)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType ConveyorLane
        {
            // Cached read of the lane type; initially RightLane until LoadData replaces it.
            get
            {
                return _fieldConveyorLane;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.ConveyorLaneType ConveyorLane"))
                {
                    // Enum equality on the cached lane; an unchanged lane produces no transaction.
                    if (_fieldConveyorLane.Equals(value))
                    {
					return;
					}
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
								else
								{
									// The lane travels as its integer value, the same form used
									// for ConveyorLane_Int in LoadData.
									GetChannel().set_ConveyorLane_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									RollbackManager.Set(_fieldConveyorLane, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_ConveyorLane, this);
									_fieldConveyorLane = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:ProxyBizTypes.ConveyorLaneType ConveyorLane: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							transaction.Commit();
						}
                }
            }
        }
        
		/// <summary>
		/// Declares a range of 50 to 3000 and a default of 50, and nothing in this setter enforces
		/// the range.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(50, 3000)]
        [global::System.ComponentModel.DefaultValueAttribute(((System.Double)(50)))]
        /// <summary>
        /// Board Length (X) in mm for the board combined by Board 1 or Board 2
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Board Length (X) in mm for the board combined by Board 1 or Board 2")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Double CombinedBoardLength
        {
            get
            {
                return _fieldCombinedBoardLength;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double CombinedBoardLength"))
                {
                    // Double.Equals compares exactly, so 50.0 and 50.0000001 count as different
                    // and both are sent. Two NaN values count as equal.
                    if (_fieldCombinedBoardLength.Equals(value))
                    {
					return;
					}
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
								else
								{
									// The double is passed unchanged; the cast to double has no
									// effect on the value.
									GetChannel().set_CombinedBoardLength_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
									RollbackManager.Set(_fieldCombinedBoardLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_CombinedBoardLength, this);
									_fieldCombinedBoardLength = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:double CombinedBoardLength: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							transaction.Commit();
						}
                }
            }
        }
        
		/// <summary>
		/// Same declared range and default as CombinedBoardLength; neither bound is checked in code
		/// here.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(50, 3000)]
        [global::System.ComponentModel.DefaultValueAttribute(((System.Double)(50)))]
        /// <summary>
        /// Board Width (Y) in mm for the board combined by Board 1 or Board 2
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Board Width (Y) in mm for the board combined by Board 1 or Board 2")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Double CombinedBoardWidth
        {
            get
            {
                return _fieldCombinedBoardWidth;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double CombinedBoardWidth"))
                {
                    // Exact comparison against the cached width decides whether a server call is
                    // made.
                    if (_fieldCombinedBoardWidth.Equals(value))
                    {
					return;
					}
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
								else
								{
									// Sent before the rollback entry is written. If the server
									// rejects the value, the cached width and the undo list stay
									// as they were.
									GetChannel().set_CombinedBoardWidth_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
									RollbackManager.Set(_fieldCombinedBoardWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_CombinedBoardWidth, this);
									_fieldCombinedBoardWidth = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:double CombinedBoardWidth: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							transaction.Commit();
						}
                }
            }
        }
        
        /// <summary>
        /// Omits a recipe if a cluster is calculated.
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Omits a recipe if a cluster is calculated.")]
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Boolean Omit
        {
            // Cached flag, false until loaded or changed.
            get
            {
                return _fieldOmit;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Omit"))
                {
                    // Boolean Equals: assigning the current state is a no-op.
                    if (_fieldOmit.Equals(value))
                    {
					return;
					}
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
								else
								{
								// The flag goes to the server first, then the old flag goes to
								// RollbackManager, then the cache changes.
								GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldOmit, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Omit, this);
								_fieldOmit = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:bool Omit: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							transaction.Commit();
						}
                }
            }
        }
        
        /// <summary>
        /// Defines the unit, which is used to count the lot size. Default is counting boards
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Defines the unit, which is used to count the lot size. Default is counting boards")]
        [global::System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit.CountBoards)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit LotSizeCountUnit
        {
            // Read-only here; the value comes only from LoadData and from LotSizeCountUnit update
            // packets.
            get
            {
                return _fieldLotSizeCountUnit;
            }
        }

		/// <summary>
		/// Unlike the properties above, this value has no local field: each read and write goes
		/// straight to the server.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public System.Int32 LotSizeBoards
        {
            // Each read is one server call under the same retry loop. When SessionInstance is
            // null, the loop is skipped entirely and 0 is returned.
            get
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_int LotSizeBoards"))
                {
                    System.Int32 returnValue = default(System.Int32);
                    int attempt = 0;
                    // Check if property is available, on dynamic objects this can already be unloaded.
                    if (SessionInstance != null)
                    {
                        // The lock and the loop run only when a session exists; otherwise
                        // returnValue keeps its default of 0.
                        lock (LockObject)
                        {
                            while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt); 
                                    }
                                    else
                                    {
                                        // The server's answer is returned as is and is not stored
                                        // locally.
                                        returnValue = GetChannel().get_LotSizeBoards_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        return returnValue;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
                                }
                                catch (Exception ex)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:int LotSizeBoards: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    // Reached when the session is null or when all attempts ran out without a
                    // rethrow; the result is 0 in both cases.
                    return returnValue;
                }
            }
            // Every assignment is sent, with no equality short-circuit and no rollback entry, so
            // Undo cannot revert it.
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int LotSizeBoards"))
                {
					// This setter does not check for a null session, unlike the getter;
					// SessionInstance is dereferenced here at once.
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
								else
								{
									// No local field changes after the call; later reads fetch the
									// value from the server again.
									GetChannel().set_LotSizeBoards_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:int LotSizeBoards: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							transaction.Commit();
						}
                }
            }
        }
        
		/// <summary>
		/// Server-only value handled exactly like LotSizeBoards: no cache, no rollback, a fresh
		/// fetch on each read.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public System.Int32 LotSizeAssembledPCBs
        {
            get
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_int LotSizeAssembledPCBs"))
                {
                    System.Int32 returnValue = default(System.Int32);
                    int attempt = 0;
                    // Check if property is available, on dynamic objects this can already be unloaded.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt); 
                                    }
                                    else
                                    {
                                        // Returned directly from the service; nothing in this
                                        // proxy stores or checks it.
                                        returnValue = GetChannel().get_LotSizeAssembledPCBs_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        return returnValue;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
                                }
                                catch (Exception ex)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:int LotSizeAssembledPCBs: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    // A missing session or exhausted retries both give 0.
                    return returnValue;
                }
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int LotSizeAssembledPCBs"))
                {
					using (var transaction = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
					int attempt = 0;
					lock (LockObject)
					{
						while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								}
								else
								{
									// Sent on every assignment, even if the value is already the
									// server's value.
									GetChannel().set_LotSizeAssembledPCBs_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe:int LotSizeAssembledPCBs: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						}
					}
							// Commits the scope whether or not the call succeeded, as long as
							// nothing was rethrown.
							transaction.Commit();
						}
                }
            }
        }

        #endregion Object Specific Properties

        #region  Object Specific Methods

        
        /// <summary>
        /// Notifies the server that the association role cache has been changed.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that this object's association changed, identified by the stored
            // association id _aid. There is no transaction and no rollback record.
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe.OnUpdatedAssociation()");
                }
                int attempt = 0;
                lock (LockObject)
                {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt); 
                            }
                            else
                            {
                                // The first argument is ServerObjectId where the property calls
                                // pass OID_Long, and _aid is sent as its integer value.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance); 
                        }
                        catch (Exception ex)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the channel for the IClusterRecipe contract in the session on each call, so a
        /// channel replaced in the session is picked up by the next operation.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IClusterRecipe GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IClusterRecipe>("IClusterRecipe", SessionInstance);
        }

        /// <summary>
        /// Explicit interface member: callers get the raw service channel for this object's
        /// session.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Handles a create notification for a sub-object; this type passes every such notification
        /// to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            int attributeId = notificationCreate.AID_Int;

            // No proper AID or AID not yet found, call OnCustomProcessCreateNotification now
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Deletion is handled entirely by the custom hook, whose result is returned to the caller.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet of a server update to the matching field. Every packet carries its
        /// own version, which goes to the update helper together with the property id and a ref to
        /// the field.
        /// </summary>
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they are listed in the notification, so a later
            // packet for the same property overwrites an earlier one.
            foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int objectVersion = packet.Version;
                // The integer property id is cast to PropertyId, so ids this switch does not name
                // fall to the default branch.
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardRefRef:
					// Board links are updated through a helper that gets both the resolved field
					// and the coupler, with the new value cast to a long OID.
					this.SetVersionAndUpdateReference<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardRefRef, objectVersion, ref _fieldBoardRef, _fieldBoardRefId, (long)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2RefRef:
					this.SetVersionAndUpdateReference<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2RefRef, objectVersion, ref _fieldBoard2Ref, _fieldBoard2RefId, (long)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardOrientation:
					// Enum values are cast from the packet's object value; the boxed type must
					// match for the cast to succeed.
					this.SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardOrientation, objectVersion, ref _fieldBoardOrientation, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2Orientation:
					this.SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2Orientation, objectVersion, ref _fieldBoard2Orientation, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardSide:
					this.SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardSide, objectVersion, ref _fieldBoardSide, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2Side:
					this.SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2Side, objectVersion, ref _fieldBoard2Side, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_LotSize:
					// LotSize is updated in the cache here, though its getter still reads from the
					// server.
					this.SetVersionAndUpdate<System.Int32>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_LotSize, objectVersion, ref _fieldLotSize, (System.Int32)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Name:
					// A null NewValue casts to a null string and is stored as such.
					this.SetVersionAndUpdate<System.String>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Name, objectVersion, ref _fieldName, (System.String)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_ConveyorLane:
					this.SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_ConveyorLane, objectVersion, ref _fieldConveyorLane, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_CombinedBoardLength:
					this.SetVersionAndUpdate<System.Double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_CombinedBoardLength, objectVersion, ref _fieldCombinedBoardLength, (System.Double)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_CombinedBoardWidth:
					this.SetVersionAndUpdate<System.Double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_CombinedBoardWidth, objectVersion, ref _fieldCombinedBoardWidth, (System.Double)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Omit:
					this.SetVersionAndUpdate<System.Boolean>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Omit, objectVersion, ref _fieldOmit, (System.Boolean)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_LotSizeCountUnit:
					// LotSizeCountUnit has no setter, and this case is one of the two places its
					// value can change after construction.
					this.SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_LotSizeCountUnit, objectVersion, ref _fieldLotSizeCountUnit, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit)packet.NewValue);
					break;
                default:
                    // Unknown property ids are not dropped but passed to the custom handler one
                    // packet at a time.
                    OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }
        
        /// <summary>
        /// Finds an object with the specified OID or null if this cannot be found.
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Widens the int OID to long and delegates; the outcome is the same as calling the
            // long overload.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds an object with the specified OID or null if this cannot be found.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            // Shallow search: it compares only this object's OID and then asks the custom hook.
            // The board links are not searched.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try
            {
                // Delegates to InternalFindObject, which does the real search. This wrapper adds
                // only logging.
                result = InternalFindObject(nOid);
                return result;
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block logs the result even when an exception is propagating, in
                // which case result is still null and "did not find" is written.
                if (result != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }

        /// <summary>
        /// Finds an object with the specified OID recursively or null if this cannot be found.
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Int overload kept for older callers, widened to long.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds an object with the specified OID recursively or null if this cannot be found.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Deep search that also walks the board links; this wrapper only logs and rethrows.
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
                }
                try
                {
                    result = InternalFindObjectDeep(nOid);
                    return result;
                }
                catch (Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (result != null)
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
                    }
                    else
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                    }
                }
            }
        }

        /// <summary>
        /// Adds first level child server objects of this object to a dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // A null dictionary is rejected before any logging or traversal.
                if (dictServerObjects == null)
                {
                    throw new System.ArgumentNullException("dictServerObjects");
                }
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
                }
                try
                {
                    // Adds to the caller's dictionary in place; nothing is returned.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The count in the log is the dictionary's total size, including entries that
                    // were there before this call.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Adds the sub objects of this object to the provided list.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // A null list is rejected up front, because the internal method adds to it
            // unconditionally.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                // The internal method adds this object first, then whatever the custom hook
                // contributes.
                InternalGetChildSubObjects(childObjects);
                
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Search for a server object with the given OID in this or any child ServerObject.
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int server object id and delegates.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Search for a server object with the given OID in this or any child ServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try
            {
                // Only the board links and the custom hook are searched for server objects; this
                // recipe's own OID is not compared.
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.OID_Long);
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }

        /// <summary>
        /// Search for an object with the given OID to see if it is referenced.
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID and delegates.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Search for an object with the given OID to see if it is referenced.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Starts as false, so the finally log reports false when the internal check
                // throws.
                bool result = default(bool);
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
                }
                try
                {
                    // The internal check walks only boards that are already resolved.
                    result = InternalIsReferencedInHierarchy(nOid);
                    return result;
                }
                catch (Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Logged on every call, not only when debug logging is enabled.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID_Long);
                }
            }
        }

        /// <summary>
        /// Reverts one property from an undo operation by swapping the stored value into the field.
        /// It makes no server call; only local fields and, for links, the couplers change.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is used; any further entries are ignored
            // here.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId pid = prop.Id;
            object val = prop.Value;
            switch (pid)
            {
			// Undoing a board link restores the Board object and resets the coupler to match. For
			// a null board the coupler goes to 0, so the getter then reports no link.
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardRefRef:
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldBoardRef + "] Orig Value = [" + val + "].", "Undo");
				// The current value is saved before the field is overwritten, so the two values
				// can be swapped.
				var valueBoardRef = _fieldBoardRef;
				_fieldBoardRef = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board)val;
				// The coupler follows the restored object, keeping IsLoaded and the OID in step
				// with _fieldBoardRef.
				if (_fieldBoardRef != null)
				{
					_fieldBoardRefId.SetOID(_fieldBoardRef.OID_Long, SessionInstance);
				}
				else
				{
					_fieldBoardRefId.SetOID(0L, SessionInstance);
				}
				val = valueBoardRef;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2RefRef:
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldBoard2Ref + "] Orig Value = [" + val + "].", "Undo");
				var valueBoard2Ref = _fieldBoard2Ref;
				_fieldBoard2Ref = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board)val;
				if (_fieldBoard2Ref != null)
				{
					_fieldBoard2RefId.SetOID(_fieldBoard2Ref.OID_Long, SessionInstance);
				}
				else
				{
					_fieldBoard2RefId.SetOID(0L, SessionInstance);
				}
				val = valueBoard2Ref;
				break;
			// Enum undo is a plain swap. For example, if BoardOrientation went from Value0 to
			// another value, the stored Value0 is put back.
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardOrientation:
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldBoardOrientation + "] Orig Value = [" + val + "].", "Undo");
				var valueBoardOrientation = _fieldBoardOrientation;
				_fieldBoardOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)val;
				val = valueBoardOrientation;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2Orientation:
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldBoard2Orientation + "] Orig Value = [" + val + "].", "Undo");
				var valueBoard2Orientation = _fieldBoard2Orientation;
				_fieldBoard2Orientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)val;
				val = valueBoard2Orientation;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardSide:
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldBoardSide + "] Orig Value = [" + val + "].", "Undo");
				var valueBoardSide = _fieldBoardSide;
				_fieldBoardSide = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)val;
				val = valueBoardSide;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2Side:
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldBoard2Side + "] Orig Value = [" + val + "].", "Undo");
				var valueBoard2Side = _fieldBoard2Side;
				_fieldBoard2Side = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)val;
				val = valueBoard2Side;
				break;
			// LotSize is restored in the cache only. Because its getter reads from the server, the
			// next read returns the server's value, not this restored one.
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_LotSize:
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldLotSize + "] Orig Value = [" + val + "].", "Undo");
				var valueLotSize = _fieldLotSize;
				_fieldLotSize = (System.Int32)val;
				val = valueLotSize;
				break;
			// The stored string, including null, replaces the cached name.
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Name:
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldName + "] Orig Value = [" + val + "].", "Undo");
				var valueName = _fieldName;
				_fieldName = (System.String)val;
				val = valueName;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_ConveyorLane:
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldConveyorLane + "] Orig Value = [" + val + "].", "Undo");
				var valueConveyorLane = _fieldConveyorLane;
				_fieldConveyorLane = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)val;
				val = valueConveyorLane;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_CombinedBoardLength:
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldCombinedBoardLength + "] Orig Value = [" + val + "].", "Undo");
				var valueCombinedBoardLength = _fieldCombinedBoardLength;
				_fieldCombinedBoardLength = (System.Double)val;
				val = valueCombinedBoardLength;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_CombinedBoardWidth:
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldCombinedBoardWidth + "] Orig Value = [" + val + "].", "Undo");
				var valueCombinedBoardWidth = _fieldCombinedBoardWidth;
				_fieldCombinedBoardWidth = (System.Double)val;
				val = valueCombinedBoardWidth;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Omit:
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldOmit + "] Orig Value = [" + val + "].", "Undo");
				var valueOmit = _fieldOmit;
				_fieldOmit = (System.Boolean)val;
				val = valueOmit;
				break;
			// Property ids not listed here, including LotSizeCountUnit and the server-only lot
			// values, go to OnCustomUndo.
			default:
				val = OnCustomUndo(pid, val);
				break;
            }
        }

        /// <summary>
        /// Finds an object with the specified OID or null if this cannot be found.
        /// Method used internally by Framework, do not call this directly in client code.
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Widens the int OID and delegates.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Finds an object with the specified OID or null if this cannot be found.
        /// Method used internally by Framework, do not call this directly in client code.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // The object returns itself when its own OID matches, before any hook is asked.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                // Board links are not searched here; only the custom hook can find other objects.
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds an object with the specified OID recursively or null if this cannot be found.
        /// Method used internally by Framework, do not call this directly in client code.
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds an object with the specified OID recursively or null if this cannot be found.
        /// Method used internally by Framework, do not call this directly in client code.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                // The object's own OID is checked before any board is resolved, so a match on this
                // recipe causes no lookups.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                // Resolving the link here has a side effect: the Board proxy stays cached in
                // _fieldBoardRef after the search.
                if (_fieldBoardRef == null && _fieldBoardRefId.IsLoaded)
                {
                    _fieldBoardRef = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(SessionInstance, _fieldBoardRefId);
                }
                if (_fieldBoardRef != null)
                {
                    if (_fieldBoardRef.OID_Long == nOid)
                    {
                        return _fieldBoardRef;
                    }
                    else
                    {
                        // The board is searched recursively through the internal interface. A hit
                        // inside the first board returns before the second board is looked at.
                        result = (_fieldBoardRef as Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }
                // Reached only when nothing was found through the first board; the second link is
                // resolved the same way.
                if (_fieldBoard2Ref == null && _fieldBoard2RefId.IsLoaded)
                {
                    _fieldBoard2Ref = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(SessionInstance, _fieldBoard2RefId);
                }
                if (_fieldBoard2Ref != null)
                {
                    if (_fieldBoard2Ref.OID_Long == nOid)
                    {
                        return _fieldBoard2Ref;
                    }
                    else
                    {
                        result = (_fieldBoard2Ref as Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }
                // The custom hook is the last resort and its result, possibly null, is returned
                // unchanged.
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Search for a server object with the given OID in this object or any child server objects.
        /// Method used internally by Framework, do not call this directly in client code.
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Search for a server object with the given OID in this object or any child server objects.
        /// Method used internally by Framework, do not call this directly in client code.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Matches the coupler's OID, so a link can be found without resolving it first.
                // The Board is resolved only when it is the one being returned.
                if (_fieldBoardRefId.IsLoaded && _fieldBoardRefId.OID == nServerObjectId)
                {
                    if (_fieldBoardRef == null)
                    {
                        _fieldBoardRef = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(SessionInstance, _fieldBoardRefId);
                    }
                    // _fieldBoardRef is dereferenced for logging, so a coupler whose OID cannot be
                    // resolved into a Board makes this line throw.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldBoardRef.ObjectType);
                    return _fieldBoardRef;
                }
                if (_fieldBoard2RefId.IsLoaded && _fieldBoard2RefId.OID == nServerObjectId)
                {
                    if (_fieldBoard2Ref == null)
                    {
                        _fieldBoard2Ref = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(SessionInstance, _fieldBoard2RefId);
                    }
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldBoard2Ref.ObjectType);
                    return _fieldBoard2Ref;
                }
                // This recipe itself is never returned here; only linked boards or the hook's
                // result are.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds first level child server objects of this object to a dictionary.
        /// Method used internally by Framework, do not call this directly in client code.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before anything is added. A call with level 0 records the
                // boards at level 1 and passes 1 on to their own traversal.
                nHierarchyLevel = nHierarchyLevel + 1;
                // With bOnlyIncludeLoaded true, unresolved links are skipped instead of being
                // resolved from their couplers.
                if ((bOnlyIncludeLoaded == false) && _fieldBoardRef == null && _fieldBoardRefId.IsLoaded)
                {
                    _fieldBoardRef = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(SessionInstance, _fieldBoardRefId);
                }
                if (_fieldBoardRef != null)
                {
                    if (_fieldBoardRef.IsServerObject)
                    {
                        // The check avoids a second Add for a board already present, which
                        // Dictionary would reject. The board's children are walked again either
                        // way.
                        if (!dictServerObjects.ContainsKey(_fieldBoardRef))
                        {
                            dictServerObjects.Add(_fieldBoardRef, nHierarchyLevel);
                        }
                        // Recursion uses the already raised level, so nesting depth grows by one
                        // per link followed.
                        _fieldBoardRef.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if ((bOnlyIncludeLoaded == false) && _fieldBoard2Ref == null && _fieldBoard2RefId.IsLoaded)
                {
                    _fieldBoard2Ref = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(SessionInstance, _fieldBoard2RefId);
                }
                if (_fieldBoard2Ref != null)
                {
                    if (_fieldBoard2Ref.IsServerObject)
                    {
                        if (!dictServerObjects.ContainsKey(_fieldBoard2Ref))
                        {
                            dictServerObjects.Add(_fieldBoard2Ref, nHierarchyLevel);
                        }
                        _fieldBoard2Ref.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                
                // The hook receives the same raised level as the boards.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds the sub objects of this object to the provided list.
        /// Method used internally by Framework, do not call this directly in client code.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // The recipe adds itself before any sub-objects from the hook, so it is always
                // first among the entries this call adds.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
                
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Search for an object with the given OID to see if it is referenced.
        /// Method used internally by Framework, do not call this directly in client code.
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Search for an object with the given OID to see if it is referenced.
        /// Method used internally by Framework, do not call this directly in client code.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // True at once when the OID is this recipe's own.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                else
                {
                    // Only board links that are already resolved are checked; couplers are not
                    // resolved here, unlike in InternalFindObjectDeep.
                    if (_fieldBoardRef != null)
                    {
                        if (_fieldBoardRef.OID_Long == nOid)
                        {
                            return true;
                        }
                        if ((_fieldBoardRef as Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }

                    if (_fieldBoard2Ref != null)
                    {
                        if (_fieldBoard2Ref.OID_Long == nOid)
                        {
                            return true;
                        }
                        if ((_fieldBoard2Ref as Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }

                    // When neither board matches, the custom hook decides the result.
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
            }
            catch (Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ClusterRecipe.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion  Object Specific Methods
    }
}

#pragma warning restore 1591
