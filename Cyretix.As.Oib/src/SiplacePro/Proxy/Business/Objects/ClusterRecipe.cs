/*
 * Keeps a client-side proxy of one cluster recipe held by a remote service. Each field caches one
 * property value: most reads return the cache, while writes go to the service channel first. Every
 * remote call runs the same retry loop under the object's lock. If the session reports the service
 * down and not initializing, the loop only forces a liveness check. Otherwise it makes the call,
 * marks the service alive and leaves the loop; communication and socket errors go to a shared
 * handler, and any other exception is logged and rethrown. Most writes run inside a session
 * transaction scope and hand the prior value to the rollback manager so IUndo.Undo can swap it
 * back. LoadData and ProcessUpdateNotification refill the cache, and the two board links are a
 * coupler OID plus a lazily resolved Board that the hierarchy search methods also walk.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    // Class - ClusterRecipe //

    /// <summary>
    /// ClusterRecipe class.
    /// 
    /// <para> Contained in collection: Board.ClusterRecipeCollection </para>    /// </summary>
    [Serializable]
    public sealed class ClusterRecipe: NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region - Business Object Members -

        #region - Field Members -
        /// <summary>
        /// Holds the OID of the first linked board. BoardRef turns it into a Board instance on
        /// demand. When the coupler reports IsLoaded false, the getter does not resolve anything
        /// and returns whatever is cached, which is then normally null.
        /// </summary>
        private readonly Coupler _fieldBoardRefId = new Coupler();

		/// <summary>
		/// Backing field for BoardRef property.
		/// </summary>
		private Board _fieldBoardRef;

		/// <summary>
		/// Coupler for the second board link, with the same roles as _fieldBoardRefId: the OID
		/// source for Board2Ref and the value compared in InternalFindServerObject.
		/// </summary>
		private readonly Coupler _fieldBoard2RefId = new Coupler();

		/// <summary>
		/// Backing field for Board2Ref property.
		/// </summary>
		private Board _fieldBoard2Ref;

		/// <summary>
		/// Cached orientation of the first board. LoadData, update notifications, the setter and
		/// Undo all write it, and the getter returns it without a remote call.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation _fieldBoardOrientation = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation.Value0;

		/// <summary>
		/// Cached orientation of the second board, kept in step with the service the same way as
		/// _fieldBoardOrientation.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation _fieldBoard2Orientation = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation.Value0;

		/// <summary>
		/// Cached side of the first board. It starts as Top until LoadData or a notification
		/// supplies the service's value.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide _fieldBoardSide = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top;

		/// <summary>
		/// Cached side of the second board. It starts as Top, like _fieldBoardSide.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide _fieldBoard2Side = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top;

		/// <summary>
		/// LotSize cache. The LotSize getter zeroes it and refetches it on every read, so its
		/// stored value mostly serves the setter's no-change test and Undo.
		/// </summary>
		private int _fieldLotSize = 0;

		/// <summary>
		/// Name cache. It starts as an empty string, but LoadData, a notification or Undo can put
		/// null here if the contract carries null.
		/// </summary>
		private string _fieldName = "";

		/// <summary>
		/// Cached conveyor lane. It starts as RightLane until the first load.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType _fieldConveyorLane = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType.RightLane;

		/// <summary>
		/// Cached combined length. The initializer value 50 is what an object built without a
		/// contract, such as by the aid-only constructor, reports until it is loaded.
		/// </summary>
		private double _fieldCombinedBoardLength = 50;

		/// <summary>
		/// Cached combined width. It also starts at 50 for objects that never pass through
		/// LoadData.
		/// </summary>
		private double _fieldCombinedBoardWidth = 50;

		/// <summary>
		/// Cached Omit flag. It starts false before any load.
		/// </summary>
		private bool _fieldOmit = false;

		/// <summary>
		/// Cached lot size count unit. The property exposes no setter, so only LoadData and update
		/// notifications change this field.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit _fieldLotSizeCountUnit = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit.CountBoards;
        #endregion

        #region - Construction/Destruction -

        /// <summary>
        /// Constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterRecipe(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClusterRecipe(
            Board objBoardRef,
            Board objBoard2Ref,
            BoardOrientation? objBoardOrientation,
            BoardOrientation? objBoard2Orientation,
            Types.BoardSide? objBoardSide,
            Types.BoardSide? objBoard2Side,
            int? nLotSize,
            string strName,
            ConveyorLaneType? objConveyorLane,
            double? dCombinedBoardLength,
            double? dCombinedBoardWidth,
            bool? bOmit)
        {
            // Obsolete create path. It builds a contract from the arguments, asks the service to
            // create the object, and loads the returned contract. This overload passes no session
            // to the base constructor. The debug text is a fixed string, so the argument values
            // never reach the log.
            if (Logger.IsDebugEnabled) Logger.DoLog( "Starting ClusterRecipe(objBoardRef==null?0:objBoardRef.OID,objBoard2Ref==null?0:objBoard2Ref.OID,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,(DataContractBizTypes.BoardOrientation)(int)objBoard2Orientation,(DataContractBizTypes.BoardSide)(int)objBoardSide,(DataContractBizTypes.BoardSide)(int)objBoard2Side,nLotSize,strName,(DataContractBizTypes.ConveyorLaneType)(int)objConveyorLane,dCombinedBoardLength,dCombinedBoardWidth,bOmit)" );

            // The scope wraps the whole retry loop, so Commit runs once after the loop. An
            // exception rethrown from the loop leaves the using block without reaching Commit.
            using ( TransactionScope objTransactionScope = new TransactionScope(SessionInstance) )
            {
                // The counter is handed by ref to ForceCheckAlive and HandleCommunicationError.
                // Nothing in this loop increments it directly, so only those helpers can bring it
                // to MaxNumberOfRetryAttempts.
                int nRetryCounter = 0;

                // Holding LockObject keeps other threads from interleaving calls on this object
                // while the contract is built and loaded.
                lock (LockObject)
                {
                    while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            // While the session marks the service dead and is not initializing, a
                            // pass only checks liveness and sends nothing. The create is tried on
                            // a later pass once the service is reported alive.
                            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
                            }
                            else
                            {
                                // A fresh contract. Each argument left null keeps the contract's
                                // own default, so only supplied values are sent.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe();

                                if ( objBoardRef != null ) // Not null/Null/Empty //
                                {
                                    data.BoardRef_Long = objBoardRef.OID_Long;
                                    // The long OID and an int copy are both written. In C#'s
                                    // default unchecked context the cast keeps only the low 32
                                    // bits, so an OID of 4294967297 would be sent here as 1.
                                    data.BoardRef = (int) objBoardRef.OID_Long;
                                }
                                if ( objBoard2Ref != null ) // Not null/Null/Empty //
                                {
                                    data.Board2Ref_Long = objBoard2Ref.OID_Long;
                                    // Same long-plus-int pair for the second board. Passing null
                                    // for either board leaves both of its contract fields at their
                                    // defaults.
                                    data.Board2Ref = (int) objBoard2Ref.OID_Long;
                                }
                                if ( objBoardOrientation != null ) // Not null/Null/Empty //
                                {
                                    // The nullable enum converts to its underlying int, because
                                    // the contract carries orientation, side and lane values as
                                    // ints.
                                    data.BoardOrientation_Int = (int) objBoardOrientation;
                                }
                                if ( objBoard2Orientation != null ) // Not null/Null/Empty //
                                {
                                    data.Board2Orientation_Int = (int) objBoard2Orientation;
                                }
                                if ( objBoardSide != null ) // Not null/Null/Empty //
                                {
                                    data.BoardSide_Int = (int) objBoardSide;
                                }
                                if ( objBoard2Side != null ) // Not null/Null/Empty //
                                {
                                    data.Board2Side_Int = (int) objBoard2Side;
                                }
                                if ( nLotSize != null ) // Not null/Null/Empty //
                                {
                                    // The lot size is copied as given. The constructor checks
                                    // nothing, so 0 or -1 reach the service unchanged.
                                    data.LotSize = (int) nLotSize;
                                }
                                if ( strName != null ) // Not null/Null/Empty //
                                {
                                    // A null name leaves the contract's name untouched, while an
                                    // empty string is sent as an explicit value.
                                    data.Name = strName;
                                }
                                if ( objConveyorLane != null ) // Not null/Null/Empty //
                                {
                                    data.ConveyorLane_Int = (int) objConveyorLane;
                                }
                                if ( dCombinedBoardLength != null ) // Not null/Null/Empty //
                                {
                                    // Length and width are copied without checking them against
                                    // the RangeValue metadata on the properties.
                                    data.CombinedBoardLength = (double) dCombinedBoardLength;
                                }
                                if ( dCombinedBoardWidth != null ) // Not null/Null/Empty //
                                {
                                    data.CombinedBoardWidth = (double) dCombinedBoardWidth;
                                }
                                if ( bOmit != null ) // Not null/Null/Empty //
                                {
                                    data.Omit = (bool) bOmit;
                                }

                                // CreateWithInitialData returns a contract, and LoadData takes the
                                // OID and every field from it. The proxy therefore reflects the
                                // returned contract rather than the arguments it was given.
                                LoadData( GetChannel().CreateWithInitialData( data ) );
                                // Marking the session alive after a successful call lets later
                                // calls skip the liveness branch.
                                SessionInstance.IsServiceAlive = true;
                                // Leaving the loop here is the only exit after success. Without it
                                // the create would be sent again on the next pass.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException objCommunicationException)
                        {
                            // Communication failures go to the shared handler with the counter by
                            // ref. Whether the loop retries or stops depends on how the handler
                            // changes nRetryCounter or whether it throws.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objSocketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown unchanged. Such errors
                            // are never retried, and the transaction scope is left without Commit.
                            Logger.DoLog( "ClusterRecipe(ProxyBiz.Board objBoardRef,ProxyBiz.Board objBoard2Ref,ProxyBizTypes.BoardOrientation? objBoardOrientation,ProxyBizTypes.BoardOrientation? objBoard2Orientation,ProxyBizTypes.BoardSide? objBoardSide,ProxyBizTypes.BoardSide? objBoard2Side,int? nLotSize,string strName,ProxyBizTypes.ConveyorLaneType? objConveyorLane,double? dCombinedBoardLength,double? dCombinedBoardWidth,bool? bOmit): Got exception!", Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }
                }
                // Reached after a successful create, or when the counter reaches the limit without
                // one. In the second case nothing has been loaded, yet the scope is still
                // committed.
                objTransactionScope.Commit();
            }
        }

        public ClusterRecipe(Board objBoardRef,
            Board objBoard2Ref,
            BoardOrientation? objBoardOrientation,
            BoardOrientation? objBoard2Orientation,
            Types.BoardSide? objBoardSide,
            Types.BoardSide? objBoard2Side,
            int? nLotSize,
            string strName,
            ConveyorLaneType? objConveyorLane,
            double? dCombinedBoardLength,
            double? dCombinedBoardWidth,
            bool? bOmit, 
            Session session)
             : base( session )
        {
            // Session-bound create path. It matches the obsolete overload, except that the base is
            // built with the given session and only the long board OIDs go into the contract.
            if (Logger.IsDebugEnabled) Logger.DoLog( "Starting ClusterRecipe(objBoardRef==null?0:objBoardRef.OID,objBoard2Ref==null?0:objBoard2Ref.OID,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,(DataContractBizTypes.BoardOrientation)(int)objBoard2Orientation,(DataContractBizTypes.BoardSide)(int)objBoardSide,(DataContractBizTypes.BoardSide)(int)objBoard2Side,nLotSize,strName,(DataContractBizTypes.ConveyorLaneType)(int)objConveyorLane,dCombinedBoardLength,dCombinedBoardWidth,bOmit)" );

            // The transaction scope, retry counter and lock play the same roles as in the obsolete
            // constructor.
            using ( TransactionScope objTransactionScope = new TransactionScope(SessionInstance) )
            {
                int nRetryCounter = 0;

                lock (LockObject)
                {
                    while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            // A session that is not alive and not initializing gets a liveness
                            // check instead of the create call on this pass.
                            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
                            }
                            else
                            {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe();

                                if ( objBoardRef != null ) // Not null/Null/Empty //
                                {
                                    // Only the long OID is set. The contract's int-typed board
                                    // reference stays at its default, so no truncated copy is
                                    // sent.
                                    data.BoardRef_Long = objBoardRef.OID_Long;
                                }
                                if ( objBoard2Ref != null ) // Not null/Null/Empty //
                                {
                                    data.Board2Ref_Long = objBoard2Ref.OID_Long;
                                }
                                if ( objBoardOrientation != null ) // Not null/Null/Empty //
                                {
                                    data.BoardOrientation_Int = (int) objBoardOrientation;
                                }
                                if ( objBoard2Orientation != null ) // Not null/Null/Empty //
                                {
                                    data.Board2Orientation_Int = (int) objBoard2Orientation;
                                }
                                if ( objBoardSide != null ) // Not null/Null/Empty //
                                {
                                    data.BoardSide_Int = (int) objBoardSide;
                                }
                                if ( objBoard2Side != null ) // Not null/Null/Empty //
                                {
                                    data.Board2Side_Int = (int) objBoard2Side;
                                }
                                // Every nullable argument follows the same rule: null leaves the
                                // contract default, a value overrides it.
                                if ( nLotSize != null ) // Not null/Null/Empty //
                                {
                                    data.LotSize = (int) nLotSize;
                                }
                                if ( strName != null ) // Not null/Null/Empty //
                                {
                                    data.Name = strName;
                                }
                                if ( objConveyorLane != null ) // Not null/Null/Empty //
                                {
                                    data.ConveyorLane_Int = (int) objConveyorLane;
                                }
                                if ( dCombinedBoardLength != null ) // Not null/Null/Empty //
                                {
                                    data.CombinedBoardLength = (double) dCombinedBoardLength;
                                }
                                if ( dCombinedBoardWidth != null ) // Not null/Null/Empty //
                                {
                                    data.CombinedBoardWidth = (double) dCombinedBoardWidth;
                                }
                                if ( bOmit != null ) // Not null/Null/Empty //
                                {
                                    data.Omit = (bool) bOmit;
                                }

                                // The service assigns the OID of the new object, and LoadData
                                // applies it through SetOid, together with any mapping from the
                                // session's MapOids.
                                LoadData( GetChannel().CreateWithInitialData( data ) );
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException objCommunicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objSocketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog( "ClusterRecipe(ProxyBiz.Board objBoardRef,ProxyBiz.Board objBoard2Ref,ProxyBizTypes.BoardOrientation? objBoardOrientation,ProxyBizTypes.BoardOrientation? objBoard2Orientation,ProxyBizTypes.BoardSide? objBoardSide,ProxyBizTypes.BoardSide? objBoard2Side,int? nLotSize,string strName,ProxyBizTypes.ConveyorLaneType? objConveyorLane,double? dCombinedBoardLength,double? dCombinedBoardWidth,bool? bOmit, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }
                }
                // Committed after the loop ends normally, whether or not a create succeeded before
                // the retry limit was reached.
                objTransactionScope.Commit();
            }
        }
        #endregion

        #region - Properties -


        /// <summary>
        /// Quantity of PCBs (Printed Circuit Boards) to be produced.  Default: 1.Note: -1 indicates an infinite number of boards shall be produced. Caution: Do not use '0' as it is not used by optimization.on ZENVERIX, BoardStopCount--[0, 500]
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Quantity of PCBs (Printed Circuit Boards) to be produced.  Default: 1.Note: -1 indicates an infinite number of boards shall be produced. Caution: Do not use '0' as it is not used by optimization.on ZENVERIX, BoardStopCount--[0, 500]")]
        [Model( true )]
        [PropertyStereoType( PropertyType.Primitive )]
        public int LotSize
        {
           // Unlike the other primitive properties, LotSize always asks the service. The cache is
           // zeroed first, so if the loop ends without a successful call, the property returns 0
           // rather than an older value.
           get
           {
                _fieldLotSize = 0; // Initial or invalid property value

                var nRetryCounter = 0;
                lock (LockObject)
                {
                    while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
                            }
                            else
                            {
                                // The value is fetched by OID, parent id and server object id. It
                                // also becomes the cache the setter compares against.
                                _fieldLotSize = GetChannel().get_LotSize_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException objCommunicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objSocketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog( "ClusterRecipe:int LotSize: Got exception!", Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }
                }
                // Returns whatever the last successful fetch stored, or 0 from the reset above.
                return _fieldLotSize;
           }

           set
           {
               // The server call is skipped when the value equals the cache. After a read that
               // returned 10, assigning 10 does nothing. After a read that exhausted its retries,
               // the cache is 0, so assigning 0 is skipped too.
               if ( _fieldLotSize.Equals(value) )
                    return;
               // The write and its rollback record share one transaction scope, which is committed
               // only if no exception escapes the loop.
               using ( TransactionScope objTransactionScope = new TransactionScope(SessionInstance) )
               {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                                {
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
                                }
                                else
                                {
                                    // The server is updated first, and only then is the old cache
                                    // handed to the rollback manager and replaced. A call that
                                    // throws therefore leaves both the cache and the rollback
                                    // record untouched.
                                    GetChannel().set_LotSize_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old value must be recorded before the next line
                                    // overwrites it; reversing the two lines would store the new
                                    // value as the undo target.
                                    RollbackManager.Set(_fieldLotSize, PropertyId.ClusterRecipe_LotSize, this);
                                    _fieldLotSize = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException objCommunicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException objSocketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog( "ClusterRecipe:int LotSize: Got exception!", Logger.LogLevel.Error, ex );
                                throw;
                            }
                        }
                    }
                    // Also reached when the retry limit ends the loop before any set succeeded.
                    // Then neither the cache nor the rollback manager has changed.
                    objTransactionScope.Commit();
               }
           }
        }





        #endregion

        #region - Serialization Support with Deserialization Callback and Fixup -

        /// <summary>
        /// Interface method for IDeserializationCallback. This method and the constructor with the deserialization parameters must both be implemented in order to support serialization.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is set before the cache registration below, which reads _session and
            // adds this object to that session's cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization); // It may be necessary to get a new instance after deserializing;
            // Only resource objects go back into the session's static non-server cache, keyed by
            // their long OID. A null session skips the registration.
            if ((_session != null) && (true == IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after the session and cache are in place.
            SetParentsAfterDeserialization();
        }

        #endregion - Serialization -

        #region - Service Proxy Integration -

        /// <summary>
        /// Parameterless create. It asks the service for a new object with the service's defaults
        /// and loads the returned contract. Unlike the parameterised overloads, it opens no
        /// transaction scope around the call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterRecipe(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		/// <summary>
		/// Constructor.
		/// </summary>
		public ClusterRecipe()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting ClusterRecipe()" );

			int nRetryCounter = 0;
			lock (LockObject)
			{
				while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
						}
						else
						{
							// Create takes no initial data, so every field comes from the contract
							// the service returns.
							LoadData( GetChannel().Create() );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException objCommunicationException )
					{
						ReliableChannelHelper.HandleCommunicationError( ref nRetryCounter, objCommunicationException, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException objSocketException )
					{
						ReliableChannelHelper.HandleCommunicationError( ref nRetryCounter, objSocketException, SessionInstance );
					}
					catch ( Exception ex )
					{
						Logger.DoLog( "ClusterRecipe(): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public ClusterRecipe(Session session)
			: base(session)
		{
			// Same as the parameterless create, but bound to the given session through the base
			// constructor. Its debug message has the same text as the parameterless one.
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting ClusterRecipe()" );

			int nRetryCounter = 0;
			lock (LockObject)
			{
				while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
						}
						else
						{
							// The returned contract goes through LoadData, which assigns the OID
							// and registers the object in the session's newly created cache.
							LoadData( GetChannel().Create() );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException objCommunicationException )
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
					}
					catch ( System.Net.Sockets.SocketException objSocketException )
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
					}
					catch ( Exception ex )
					{
						Logger.DoLog( "ClusterRecipe(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Data Contract Constructor for "Child" Objects
		/// </summary>
		internal ClusterRecipe(Contracts.Data.Business.Objects.ClusterRecipe data, IObject parent, Session session)
			: base(session)
		{
			// Builds the proxy from a contract already in hand, with no remote call. The parent is
			// set first, the fields are loaded, and then the object is added to the parent's
			// sub-object cache.
			SetParent(parent, true, true);

			LoadData(data);

           AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Data Contract Constructor for Collections
        /// </summary>
        internal ClusterRecipe(Contracts.Data.Business.Objects.ClusterRecipe data, IObject parent, AssociationId aid, Session session)
            : base(session)
		{
			// Collection variant. It differs from the child constructor in the first SetParent
			// flag and in keeping the association id.
			SetParent(parent, false, true);

			LoadData(data);

            // _aid is what OnUpdatedAssociation later sends to the service as an int.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
		}


		/// <summary>
		/// Builds the proxy from a create notification instead of a contract. The base constructor
		/// receives the notification, and the object type is set explicitly because LoadData is not
		/// called.
		/// </summary>
		internal ClusterRecipe(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
		{
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ClusterRecipe);

            // A create notification may carry an update. If it does, its packets are applied
            // before the object is marked loaded.
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // IsLoaded is set without LoadData. Fields not covered by update packets keep their
            // initializer defaults, for example 50 for length and width.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
		}

       /// <summary>
       /// Marks the object loaded with no data at all. Every cached field keeps its initializer
       /// default until a notification or Reload replaces it.
       /// </summary>
       internal ClusterRecipe(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ClusterRecipe);

            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
		/// Entry point for loaders that hold only the base contract type. Any contract that is not
		/// a cluster recipe contract is silently ignored.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var derivedData = data as Contracts.Data.Business.Objects.ClusterRecipe;
			if (derivedData != null)
				LoadData(derivedData);
		}

		/// <summary>
		/// LoadData() is what loads the data from the service (or data contract) into the business object.
		/// The data was previously obtained by pulling a business object from the runtime,
		/// which converted the business object into a data contract which was sent to the service proxy over the network.
		/// ( See code in method ServerInstanceHelper.LoadObjectFromRuntime(). )
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.ClusterRecipe data)
		{
            // The whole load runs under LockObject, so a concurrent property write on this object
            // cannot see a half-filled cache.
            lock( LockObject )
            {
                // An already loaded resource object is never reloaded. For such objects Reload
                // still calls the service, but the fetched data is discarded here.
                if ( IsLoaded && IsResourceObject )
                    return;

   			    Logger.DoLog( "Loading ClusterRecipe with OID: {0}", data.OID_Long );

			    // IsLoaded stays false for the whole load and becomes true only at the end. An
			    // exception in between leaves it false.
			    IsLoaded = false;

			    // Negative OIDs that the session has mapped are swapped for their mapped value in
			    // the contract itself before use. If MapOids maps -5 to 1234, the contract and
			    // this object both end up with 1234. Unmapped negative OIDs stay as they are.
			    if ( data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey( data.OID_Long ) )
			    {
				    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			    }

			    // The OID must be set before the cache registration two steps below, which is
			    // keyed by OID_Long.
			    SetOid( data.OID_Long );

                base.LoadData( data );   // Load data from ancestors and base classes.

                // add this to the new object cache - this needs to be done before LoadData() is
                // called.  This is because if one of it's properties is a ServerObject, it will
                // be requested before we're done here.  If this is the case, we will have two
                // instances of the new object as the one stored in the property from a new
                // Object Import would not perfectly match that of the new Object Import Data
                SessionInstance.ObjectCache.AddNonServerNewlyCreated( OID_Long, this );

			    // Enum fields are cast straight from the contract's ints. C# accepts any int in an
			    // enum cast, so a value with no named member is stored as is.
			    _fieldBoardOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation) data.BoardOrientation_Int;
			    _fieldBoard2Orientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation) data.Board2Orientation_Int;
			    _fieldBoardSide = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide) data.BoardSide_Int;
			    _fieldBoard2Side = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide) data.Board2Side_Int;
			    // The lot size from the contract becomes the cache that the LotSize setter
			    // compares against, until the next LotSize read refetches it.
			    _fieldLotSize = data.LotSize;
			    _fieldName = data.Name;
			    _fieldConveyorLane = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType) data.ConveyorLane_Int;
			    _fieldCombinedBoardLength = data.CombinedBoardLength;
			    _fieldCombinedBoardWidth = data.CombinedBoardWidth;
			    _fieldOmit = data.Omit;
			    _fieldLotSizeCountUnit = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit) data.LotSizeCountUnit_Int;
			    // The coupler takes the new OID and the resolved instance is dropped, so the next
			    // BoardRef read resolves the board from the new OID.
			    _fieldBoardRefId.SetOID(data.BoardRef_Long, SessionInstance);
			    _fieldBoardRef = null; // IsLoaded is false, so we need to create a new instance

			    // The second board link is reset the same way, so neither link can keep pointing
			    // at a board from earlier data.
			    _fieldBoard2RefId.SetOID(data.Board2Ref_Long, SessionInstance);
			    _fieldBoard2Ref = null; // IsLoaded is false, so we need to create a new instance


			    // Resource objects are also placed in the static non-server cache, which is the
			    // same condition the early return above checks.
			    if ( IsResourceObject ) SessionInstance.ObjectCache.AddStaticNonServer( OID_Long, this );

                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ClusterRecipe);

                // The completion hook runs after every field and cache entry is set but before
                // IsLoaded turns true.
                OnLoadDataComplete( data );

                IsLoaded = true;
            }
        }

		/// <summary>
		/// Reload() is what forces the business object to reload itself from the service (data contract).
		/// It is used to insure that a business object is up-to-date while retrieving/navigating/querying.
		/// </summary>
		public override void Reload()
		{
			// Refreshes all fields from the service. It uses the same retry loop as the other
			// remote calls but opens no transaction scope, because nothing is written.
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting ClusterRecipe.Reload()" );

			int nRetryCounter = 0;
			lock (LockObject)
			{
				while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
						}
						else
						{
							// Reload_Long returns a full contract for this object's ids, and
							// LoadData replaces every cached field and both couplers with it.
							var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException objCommunicationException )
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
					}
					catch ( System.Net.Sockets.SocketException objSocketException )
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
					}
					catch ( Exception ex )
					{
						Logger.DoLog( "ClusterRecipe.Reload(): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
			}
		}

        #endregion - Service Proxy Integration -


        #endregion - Business Object Members -


		#region - Generated Business Object Methods and Functions -

		#region - Field Methods -



		/// <summary>
		/// Link to the first board, held as a coupler OID plus a lazily resolved instance. Reads
		/// never call the service directly; resolving goes through ObjectInstanceHelper.
		/// </summary>
		[Documentation("This object property links to a board object.  Use this type of link to maintain a live connection with a specified board object.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model( true )]
		[PropertyStereoType( PropertyType.Coupler )]
			public Board BoardRef
		{
			get
			{
				try
				{
				   // Resolves only when nothing is cached and the coupler holds an OID. Once
				   // resolved, later reads return the same instance until LoadData, a notification
				   // or Undo replaces it.
				   if (_fieldBoardRef == null && _fieldBoardRefId.IsLoaded)
				   {
					   _fieldBoardRef =  ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(SessionInstance, _fieldBoardRefId);
				   }
					return _fieldBoardRef;
				}
				catch (Exception ex)
				{
					// A failure while resolving is logged and rethrown, and the cache stays null,
					// so the next read tries again.
					Logger.DoLog( "ClusterRecipe:ProxyBiz.Board BoardRef: Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
			set
			{
				// Skips the call when the cached board equals the new value, or when no link
				// exists and null is assigned. If a link exists but was never resolved, assigning
				// the same board still goes to the server.
				if ( (_fieldBoardRef != null && _fieldBoardRef.Equals(value)) ||
					 (!_fieldBoardRefId.IsLoaded && value == null)
					 ) return;
				// Runs before the transaction scope opens and before any server call.
				ValidateObjectSessionInstances(value);
				using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
					   while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					   {
							try
							{
							   if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							   {
								   ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
							   }
							   else
								{
									// A board goes through the method that takes its OID. Null
									// uses a separate service method that clears the link and sets
									// the coupler to 0.
									if (null != value)
									{
										GetChannel().set_BoardRefRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										// The coupler OID is updated before the rollback call, but
										// the rollback call still reads the old instance from
										// _fieldBoardRef.
										_fieldBoardRefId.SetOID(value.OID_Long, SessionInstance);
										// The recorded value is the cached instance, which is null
										// if the link was never read. The remote set has already
										// succeeded when this runs.
										RollbackManager.Set( _fieldBoardRef, PropertyId.ClusterRecipe_BoardRefRef, this );
										_fieldBoardRef = value;
									}
									else
									{
										GetChannel().set_BoardRef_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										// A coupler OID of 0 stands for no link here, and Undo
										// uses the same value when it restores null.
										_fieldBoardRefId.SetOID( 0, SessionInstance );
										RollbackManager.Set( _fieldBoardRef, PropertyId.ClusterRecipe_BoardRefRef, this );
										_fieldBoardRef = null;
									}
								  SessionInstance.IsServiceAlive = true;
								  break;
							}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
							   Logger.DoLog( "ClusterRecipe:ProxyBiz.Board BoardRef: Got exception!", Logger.LogLevel.Error, ex );
							   throw;
							}
						}
					}
					// Committed once after the loop, covering the server write and the rollback
					// record together.
					objTransactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Link to the second board. It follows the same coupler and lazy-resolve scheme as
		/// BoardRef, with its own coupler, cache and property id.
		/// </summary>
		[Documentation("This object property links to a board object.  Use this type of link to maintain a live connection with a specified board object.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model( true )]
		[PropertyStereoType( PropertyType.Coupler )]
			public Board Board2Ref
		{
			get
			{
				try
				{
				   // Resolution happens on first read after a load or notification, and only while
				   // the coupler holds an OID.
				   if (_fieldBoard2Ref == null && _fieldBoard2RefId.IsLoaded)
				   {
					   _fieldBoard2Ref =  ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(SessionInstance, _fieldBoard2RefId);
				   }
					return _fieldBoard2Ref;
				}
				catch (Exception ex)
				{
					Logger.DoLog( "ClusterRecipe:ProxyBiz.Board Board2Ref: Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
			set
			{
				// The same two skip cases as BoardRef: an equal cached board, or null assigned
				// when no link exists.
				if ( (_fieldBoard2Ref != null && _fieldBoard2Ref.Equals(value)) ||
					 (!_fieldBoard2RefId.IsLoaded && value == null)
					 ) return;
				// Board2Ref is checked before the scope opens, like BoardRef.
				ValidateObjectSessionInstances(value);
				using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
					   while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					   {
							try
							{
							   if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							   {
								   ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
							   }
							   else
								{
									// A non-null board sends its OID, while null calls the
									// separate clearing method and resets the coupler to 0.
									if (null != value)
									{
										GetChannel().set_Board2RefRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										_fieldBoard2RefId.SetOID(value.OID_Long, SessionInstance);
										// Records the previously cached second board, or null if
										// it was never resolved, before the new instance is
										// stored.
										RollbackManager.Set( _fieldBoard2Ref, PropertyId.ClusterRecipe_Board2RefRef, this );
										_fieldBoard2Ref = value;
									}
									else
									{
										GetChannel().set_Board2Ref_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										_fieldBoard2RefId.SetOID( 0, SessionInstance );
										RollbackManager.Set( _fieldBoard2Ref, PropertyId.ClusterRecipe_Board2RefRef, this );
										_fieldBoard2Ref = null;
									}
								  SessionInstance.IsServiceAlive = true;
								  break;
							}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
							   Logger.DoLog( "ClusterRecipe:ProxyBiz.Board Board2Ref: Got exception!", Logger.LogLevel.Error, ex );
							   throw;
							}
						}
					}
					// Committed after the loop, including when retries ran out without a server
					// write.
					objTransactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Reads return the cache with no server call. Writes follow the server-first, rollback,
		/// then cache order used by LotSize.
		/// </summary>
		[Documentation("Dictates how board will oriented during placement operations.")]
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation.Value0)]
		[Model( true )]
		[PropertyStereoType( PropertyType.Primitive )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation BoardOrientation
		{
			get
			{
				return _fieldBoardOrientation;
			}

			set
			{
				// Enum Equals compares values, so assigning the current orientation sends nothing
				// and records no rollback.
				if ( _fieldBoardOrientation.Equals(value) )
				return;
				using (TransactionScope objTransactionScope = new  TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
					   while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					   {
							try
							{
							   if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							   {
								   ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
							   }
							   else
								{
									// (int) value sends the enum's underlying integer, the same
									// form LoadData casts back from the contract.
									GetChannel().set_BoardOrientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
									// The rollback manager gets the orientation that was current
									// before this write.
									RollbackManager.Set( _fieldBoardOrientation, PropertyId.ClusterRecipe_BoardOrientation, this );
									_fieldBoardOrientation = value;
								  SessionInstance.IsServiceAlive = true;
								  break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
							   Logger.DoLog( "ClusterRecipe:ProxyBizTypes.BoardOrientation BoardOrientation: Got exception!", Logger.LogLevel.Error, ex );
							   throw;
							}
						}
					}
					objTransactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Second board's orientation. It is handled exactly like BoardOrientation, with its own
		/// field and property id.
		/// </summary>
		[Documentation("Dictates how board will oriented during placement operations.")]
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation.Value0)]
		[Model( true )]
		[PropertyStereoType( PropertyType.Primitive )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation Board2Orientation
		{
			get
			{
				return _fieldBoard2Orientation;
			}

			set
			{
				// No server traffic when the new orientation equals the cache.
				if ( _fieldBoard2Orientation.Equals(value) )
				return;
				using (TransactionScope objTransactionScope = new  TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
					   while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					   {
							try
							{
							   if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							   {
								   ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
							   }
							   else
								{
									// Sent as an int through the second board's orientation
									// method. The cache changes only after this call returns.
									GetChannel().set_Board2Orientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
									RollbackManager.Set( _fieldBoard2Orientation, PropertyId.ClusterRecipe_Board2Orientation, this );
									_fieldBoard2Orientation = value;
								  SessionInstance.IsServiceAlive = true;
								  break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
							   Logger.DoLog( "ClusterRecipe:ProxyBizTypes.BoardOrientation Board2Orientation: Got exception!", Logger.LogLevel.Error, ex );
							   throw;
							}
						}
					}
					objTransactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Side of the first board. The getter is cache-only, and the setter writes through to the
		/// service.
		/// </summary>
		[Documentation("Gets/sets side of a specified board.")]
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top)]
		[Model( true )]
		[PropertyStereoType( PropertyType.Primitive )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide BoardSide
		{
			get
			{
				return _fieldBoardSide;
			}

			set
			{
				// Equal sides short-circuit before any transaction scope is created.
				if ( _fieldBoardSide.Equals(value) )
				return;
				using (TransactionScope objTransactionScope = new  TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
					   while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					   {
							try
							{
							   if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							   {
								   ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
							   }
							   else
								{
									// The enum's integer value goes to the service. The old side
									// is recorded for rollback only after the call succeeds.
									GetChannel().set_BoardSide_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
									RollbackManager.Set( _fieldBoardSide, PropertyId.ClusterRecipe_BoardSide, this );
									_fieldBoardSide = value;
								  SessionInstance.IsServiceAlive = true;
								  break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
							   Logger.DoLog( "ClusterRecipe:ProxyBizTypes.BoardSide BoardSide: Got exception!", Logger.LogLevel.Error, ex );
							   throw;
							}
						}
					}
					objTransactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Side of the second board, mirroring BoardSide.
		/// </summary>
		[Documentation("Gets/sets side of a specified board.")]
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top)]
		[Model( true )]
		[PropertyStereoType( PropertyType.Primitive )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide Board2Side
		{
			get
			{
				return _fieldBoard2Side;
			}

			set
			{
				if ( _fieldBoard2Side.Equals(value) )
				return;
				using (TransactionScope objTransactionScope = new  TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
					   while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					   {
							try
							{
							   if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							   {
								   ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
							   }
							   else
								{
									// Server first, then the rollback record, then the cache, so a
									// failed call changes nothing locally.
									GetChannel().set_Board2Side_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
									RollbackManager.Set( _fieldBoard2Side, PropertyId.ClusterRecipe_Board2Side, this );
									_fieldBoard2Side = value;
								  SessionInstance.IsServiceAlive = true;
								  break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
							   Logger.DoLog( "ClusterRecipe:ProxyBizTypes.BoardSide Board2Side: Got exception!", Logger.LogLevel.Error, ex );
							   throw;
							}
						}
					}
					objTransactionScope.Commit();
				}
			}
		}



		/// <summary>
		/// RangeValue carries 125 as metadata. The setter sends the string to the service as given,
		/// without checking its length.
		/// </summary>
		[RangeValue(125)]
		[Documentation("Contains the name")]
		[DefaultValue("")]
		[Model( true )]
		[PropertyStereoType( PropertyType.Primitive )]
		public string Name
		{
			get
			{
				return _fieldName;
			}

			set
			{
				// A null argument counts as a change unless the cached name is null too.
				if ( string.Equals(_fieldName, value) )
				return;
				using (TransactionScope objTransactionScope = new  TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
					   while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					   {
							try
							{
							   if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							   {
								   ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
							   }
							   else
								{
									// Null and empty strings are both sent. The service's answer
									// is not read back, so the cache takes the value exactly as
									// assigned.
									GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The previous name, which may be null after a load with a
									// null contract name, is recorded for undo.
									RollbackManager.Set( _fieldName, PropertyId.ClusterRecipe_Name, this );
									_fieldName = value;
								  SessionInstance.IsServiceAlive = true;
								  break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
							   Logger.DoLog( "ClusterRecipe:string Name: Got exception!", Logger.LogLevel.Error, ex );
							   throw;
							}
						}
					}
					objTransactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Conveyor lane of the recipe. The getter is cache-only, and the setter writes through to
		/// the service.
		/// </summary>
		[Documentation("Conveyor lane type (normal/double, synchronous/asynchronous, ...)")]
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType.RightLane)]
		[Model( true )]
		[PropertyStereoType( PropertyType.Primitive )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType ConveyorLane
		{
			get
			{
				return _fieldConveyorLane;
			}

			set
			{
				if ( _fieldConveyorLane.Equals(value) )
				return;
				using (TransactionScope objTransactionScope = new  TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
					   while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					   {
							try
							{
							   if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							   {
								   ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
							   }
							   else
								{
									// Sent as an int, matching the int the contract uses for this
									// field in LoadData and in the create constructors.
									GetChannel().set_ConveyorLane_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
									RollbackManager.Set( _fieldConveyorLane, PropertyId.ClusterRecipe_ConveyorLane, this );
									_fieldConveyorLane = value;
								  SessionInstance.IsServiceAlive = true;
								  break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
							   Logger.DoLog( "ClusterRecipe:ProxyBizTypes.ConveyorLaneType ConveyorLane: Got exception!", Logger.LogLevel.Error, ex );
							   throw;
							}
						}
					}
					objTransactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// RangeValue gives 50 to 3000 as metadata only; the setter passes any double through.
		/// double.Equals treats NaN as equal to NaN, so assigning NaN twice calls the server once.
		/// </summary>
		[RangeValue(50, 3000)]
		[DefaultValue(50)]
		[Documentation("Board Length (X) in mm for the board combined by Board 1 or Board 2for Siplace, [50, 3000]for ZENVERIX, [50, 510]")]
		[Model( true )]
		[PropertyStereoType( PropertyType.Primitive )]
		public double CombinedBoardLength
		{
			get
			{
				return _fieldCombinedBoardLength;
			}

			set
			{
				// 0.0 and -0.0 compare equal under double.Equals, so switching between them is
				// treated as no change.
				if ( _fieldCombinedBoardLength.Equals(value) )
				return;
				using (TransactionScope objTransactionScope = new  TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
					   while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					   {
							try
							{
							   if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							   {
								   ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
							   }
							   else
								{
									// The new length is written to the service before the cache;
									// an exception leaves the old length cached.
									GetChannel().set_CombinedBoardLength_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set( _fieldCombinedBoardLength, PropertyId.ClusterRecipe_CombinedBoardLength, this );
									_fieldCombinedBoardLength = value;
								  SessionInstance.IsServiceAlive = true;
								  break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
							   Logger.DoLog( "ClusterRecipe:double CombinedBoardLength: Got exception!", Logger.LogLevel.Error, ex );
							   throw;
							}
						}
					}
					objTransactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Combined width. It is handled like CombinedBoardLength, with the same 50 to 3000
		/// metadata range and no check in the setter.
		/// </summary>
		[RangeValue(50, 3000)]
		[DefaultValue(50)]
		[Documentation("Board Width (Y) in mm for the board combined by Board 1 or Board 2for Siplace, [50, 3000]for ZENVERIX, [38, 510] ?")]
		[Model( true )]
		[PropertyStereoType( PropertyType.Primitive )]
		public double CombinedBoardWidth
		{
			get
			{
				return _fieldCombinedBoardWidth;
			}

			set
			{
				// The same double.Equals test as the length setter, including the NaN and
				// signed-zero cases.
				if ( _fieldCombinedBoardWidth.Equals(value) )
				return;
				using (TransactionScope objTransactionScope = new  TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
					   while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					   {
							try
							{
							   if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							   {
								   ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
							   }
							   else
								{
									// The service gets the width first. The rollback manager and
									// the cache change only after that call returns.
									GetChannel().set_CombinedBoardWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set( _fieldCombinedBoardWidth, PropertyId.ClusterRecipe_CombinedBoardWidth, this );
									_fieldCombinedBoardWidth = value;
								  SessionInstance.IsServiceAlive = true;
								  break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
							   Logger.DoLog( "ClusterRecipe:double CombinedBoardWidth: Got exception!", Logger.LogLevel.Error, ex );
							   throw;
							}
						}
					}
					objTransactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Omit flag of the recipe. The getter is cache-only, and the setter writes through to the
		/// service.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Omits a recipe if a cluster is calculated.")]
		[Model( true )]
		[PropertyStereoType( PropertyType.Primitive )]
		public bool Omit
		{
			get
			{
				return _fieldOmit;
			}

			set
			{
				// Assigning the current flag is a no-op with no server call or rollback entry.
				if ( _fieldOmit.Equals(value) )
				return;
				using (TransactionScope objTransactionScope = new  TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
					   while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					   {
							try
							{
							   if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							   {
								   ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
							   }
							   else
								{
									// The new flag goes to the service first; the old one is then
									// recorded and the cache updated.
									GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set( _fieldOmit, PropertyId.ClusterRecipe_Omit, this );
									_fieldOmit = value;
								  SessionInstance.IsServiceAlive = true;
								  break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
							   Logger.DoLog( "ClusterRecipe:bool Omit: Got exception!", Logger.LogLevel.Error, ex );
							   throw;
							}
						}
					}
					objTransactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Read-only. Its value comes only from LoadData and from update notifications, and Undo
		/// has no case for it.
		/// </summary>
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit.CountBoards)]
		[Documentation("Defines the unit, which is used to count the lot size. Default is counting boards")]
		[Model( true )]
		[PropertyStereoType( PropertyType.Primitive )]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit LotSizeCountUnit
		{
			get
			{
				return _fieldLotSizeCountUnit;
			}
		}

		[Model( false )]
		// Notes concerning RuntimeProperties (helper/non-storable):
		// RuntimeProperties are properties that the runtime may evaluate once (depends on whether the runtime has set the read-only flag for the corresponding data property),
		// storing them together with the other properties of the object (i.e. in the 'Storage'). There is no possibility for DataServ to automatically update
		// the property besides the store and load operations. The DataServ ClientConnector forces updates on these properties after calls to equip command invocations
		// because these move commands can modify the value of these properties.
		// Removing the [Model( false )]  attribute will result in the object being stored within a configuration. View all objects from a configuration via the
		// download management functions of system data in order to see the stored values. (Caution: Large number of objects in the response that can severely slow down performance.)
		public int LotSizeBoards
		{
			// Nothing is cached. Each read asks the service, and a null session or an exhausted
			// retry loop yields 0.
			get
			{
				var nRetryCounter = 0;
				var bValue = default(int);

				// SessionInstance is tested for null only in these two runtime getters. The
				// setters and other properties dereference it directly.
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								else
								{
									// The fetched count is returned straight away and not stored
									// in any field.
									bValue = GetChannel().get_LotSizeBoards_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog( "ClusterRecipe:int LotSizeBoards: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
				}
				return bValue;
			}

			set
			{
				// No equality short-circuit and no rollback record. Every assignment is sent to
				// the service, and Undo has nothing to restore for this property.
				using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
				{
					var nRetryCounter = 0;
					lock (LockObject)
					{
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								else
								{
									// The value goes only to the service. Reading it back always
									// makes another remote call.
									GetChannel().set_LotSizeBoards_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog( "ClusterRecipe:int LotSizeBoards: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					objTransactionScope.Commit();
				}
			}
		}
			
		[Model( false )]
		// Notes concerning RuntimeProperties (helper/non-storable):
		// RuntimeProperties are properties that the runtime may evaluate once (depends on whether the runtime has set the read-only flag for the corresponding data property),
		// storing them together with the other properties of the object (i.e. in the 'Storage'). There is no possibility for DataServ to automatically update
		// the property besides the store and load operations. The DataServ ClientConnector forces updates on these properties after calls to equip command invocations
		// because these move commands can modify the value of these properties.
		// Removing the [Model( false )]  attribute will result in the object being stored within a configuration. View all objects from a configuration via the
		// download management functions of system data in order to see the stored values. (Caution: Large number of objects in the response that can severely slow down performance.)
		public int LotSizeAssembledPCBs
		{
			// Same uncached read pattern as LotSizeBoards, using the assembled-count service
			// method.
			get
			{
				var nRetryCounter = 0;
				var bValue = default(int);

				// With no session the loop is skipped and 0 is returned.
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								else
								{
									bValue = GetChannel().get_LotSizeAssembledPCBs_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog( "ClusterRecipe:int LotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
				}
				return bValue;
			}

			set
			{
				// Like LotSizeBoards, every write is sent inside a transaction scope with no
				// rollback entry and no local cache.
				using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
				{
					var nRetryCounter = 0;
					lock (LockObject)
					{
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								else
								{
									// The assigned count goes only to the service; nothing local
									// changes.
									GetChannel().set_LotSizeAssembledPCBs_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException objCommunicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException objSocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog( "ClusterRecipe:int LotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					objTransactionScope.Commit();
				}
			}
		}
			





		#endregion - Field Methods -

		#region - Methods -

		/// <summary>
		/// Tells the service that this object's association changed, passing _aid as an int. The
		/// collection and aid constructors set _aid.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting ClusterRecipe.OnUpdatedAssociation()" );

			int nRetryCounter = 0;
			lock (LockObject)
			{
				while ( nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCounter );
						}
						else
						{
							// Uses the same retry loop as the property calls but opens no
							// transaction scope around it.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException objCommunicationException )
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objCommunicationException, SessionInstance);
					}
					catch ( System.Net.Sockets.SocketException objSocketException )
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, objSocketException, SessionInstance);
					}
					catch ( Exception ex )
					{
						Logger.DoLog( "ClusterRecipe.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
			}
		}



		/// <summary>
		/// Looks the channel up through SessionManager on every call, by interface name and
		/// session. Each remote call therefore uses the channel registered for this object's
		/// current session.
		/// </summary>
		private IClusterRecipe GetChannel()
        {
            return SessionManager.GetChannel<IClusterRecipe>( "IClusterRecipe", SessionInstance );
        }

		/// <summary>
		/// Exposes the same channel that the properties use, through the IProxy interface.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion - Methods -

		#region - Notifications -

		/// <summary>
		/// Create notifications are passed to the custom hook; no cached field changes here.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			/* Ignore association type at the moment. */
			var associationType = notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

        /// <summary>
        /// Deletion of a sub-object is decided entirely by the custom hook, and its result is
        /// returned as is.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid: nDeleteSubObjectOid );
        }

		/// <summary>
		/// Applies every packet in order. A later packet for the same property overwrites the
		/// effect of an earlier one in this same notification.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// Each packet's version goes to the helper together with the new value and the
				// field passed by ref.
				int serverVersion = packet.Version;

				// Each packet names one property. NewValue is unboxed to that property's exact
				// type, so a boxed type that differs, such as a long for LotSize, throws
				// InvalidCastException.
				switch ((PropertyId) packet.PropertyId_Int)
				{
					case PropertyId.ClusterRecipe_BoardRefRef:
						// Reference packets carry a boxed Int64 OID. The helper receives both the
						// cached instance by ref and the coupler, so it can update the link.
						SetVersionAndUpdateReference(PropertyId.ClusterRecipe_BoardRefRef, serverVersion, ref _fieldBoardRef, _fieldBoardRefId, (Int64) packet.NewValue);
						break;
					case PropertyId.ClusterRecipe_Board2RefRef:
						SetVersionAndUpdateReference(PropertyId.ClusterRecipe_Board2RefRef, serverVersion, ref _fieldBoard2Ref, _fieldBoard2RefId, (Int64) packet.NewValue);
						break;
					case PropertyId.ClusterRecipe_BoardOrientation:
						SetVersionAndUpdate(PropertyId.ClusterRecipe_BoardOrientation, serverVersion, ref _fieldBoardOrientation, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)(int) packet.NewValue);
						break;
					case PropertyId.ClusterRecipe_Board2Orientation:
						SetVersionAndUpdate(PropertyId.ClusterRecipe_Board2Orientation, serverVersion, ref _fieldBoard2Orientation, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)(int) packet.NewValue);
						break;
					case PropertyId.ClusterRecipe_BoardSide:
						SetVersionAndUpdate(PropertyId.ClusterRecipe_BoardSide, serverVersion, ref _fieldBoardSide, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)(int) packet.NewValue);
						break;
					case PropertyId.ClusterRecipe_Board2Side:
						SetVersionAndUpdate(PropertyId.ClusterRecipe_Board2Side, serverVersion, ref _fieldBoard2Side, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)(int) packet.NewValue);
						break;
					case PropertyId.ClusterRecipe_LotSize:
						// The lot size cache is replaced here, but the LotSize getter still
						// refetches from the service on its next read.
						SetVersionAndUpdate(PropertyId.ClusterRecipe_LotSize, serverVersion, ref _fieldLotSize, (int) packet.NewValue);
						break;
					case PropertyId.ClusterRecipe_Name:
						// The cast to string accepts null, so a notification can set the cached
						// name to null.
						SetVersionAndUpdate(PropertyId.ClusterRecipe_Name, serverVersion, ref _fieldName, (string) packet.NewValue);
						break;
					case PropertyId.ClusterRecipe_ConveyorLane:
						SetVersionAndUpdate(PropertyId.ClusterRecipe_ConveyorLane, serverVersion, ref _fieldConveyorLane, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)(int) packet.NewValue);
						break;
					case PropertyId.ClusterRecipe_CombinedBoardLength:
						SetVersionAndUpdate(PropertyId.ClusterRecipe_CombinedBoardLength, serverVersion, ref _fieldCombinedBoardLength, (double) packet.NewValue);
						break;
					case PropertyId.ClusterRecipe_CombinedBoardWidth:
						SetVersionAndUpdate(PropertyId.ClusterRecipe_CombinedBoardWidth, serverVersion, ref _fieldCombinedBoardWidth, (double) packet.NewValue);
						break;
					case PropertyId.ClusterRecipe_Omit:
						SetVersionAndUpdate(PropertyId.ClusterRecipe_Omit, serverVersion, ref _fieldOmit, (bool) packet.NewValue);
						break;
					case PropertyId.ClusterRecipe_LotSizeCountUnit:
						// LotSizeCountUnit changes only through this case and LoadData, since the
						// property has no setter.
						SetVersionAndUpdate(PropertyId.ClusterRecipe_LotSizeCountUnit, serverVersion, ref _fieldLotSizeCountUnit, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit)(int) packet.NewValue);
						break;
						default:
						// Packets for property ids not listed above go to the custom hook one at a
						// time.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion - Notifications -

		#region - Hierarchy Helper Methods -

        /// <summary>
        /// Widens the int OID to long and forwards it. Every int fits in a long, so nothing is
        /// lost.
        /// </summary>
        [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
        public override IObject FindObject(int nOid)
        {
            return FindObject( nOid: (long) nOid );
        }

        /// <summary>
        /// Wraps InternalFindObject with logging. The search itself checks only this object's OID,
        /// then the custom hook.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog( "Starting ClusterRecipe[{1}]:FindObject({0})", nOid, this.OID_Long );

			try
			{
                foundObject = InternalFindObject( nOid );
			}
			catch (Exception ex)
			{
				Logger.DoLog( "ClusterRecipe.FindObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
                // The finally block logs the outcome even when the search threw. foundObject is
                // then still null, so the log reports no object.
                if (foundObject != null)
                {
                    Logger.DoLog( "ClusterRecipe[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long );
                }
                else
                {
                    Logger.DoLog( "ClusterRecipe[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long );
                }
			}
            return foundObject;
        }


        [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep( nOid: (long) nOid );
        }

		/// <summary>
		/// Logging wrapper around the deep search, which also walks both linked boards and their
		/// hierarchies.
		/// </summary>
		public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog( "Starting ClusterRecipe[{1}]:FindObjectDeep({0})", nOid, this.OID_Long );

			try
			{
                foundObject = InternalFindObjectDeep( nOid );
			}
			catch (Exception ex)
			{
				Logger.DoLog( "ClusterRecipe.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
                // As in FindObject, a thrown search is logged as finding nothing before the
                // exception propagates.
                if (foundObject != null)
                {
                    Logger.DoLog( "ClusterRecipe[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long );
                }
                else
                {
                    Logger.DoLog( "ClusterRecipe[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long );
                }
			}
            return foundObject;
        }


        /// <summary>
        /// Collects server objects reachable from this recipe into dictServerObjects, with their
        /// hierarchy level.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
            // A null dictionary is rejected before logging, because the finally block below reads
            // its Count.
            if (dictServerObjects == null) throw new ArgumentNullException( "dictServerObjects" );

            if (Logger.IsDebugEnabled) Logger.DoLog( "Starting ClusterRecipe[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long );

			try
			{
				 InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch (Exception ex)
			{
				Logger.DoLog( "ClusterRecipe.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
                // Reports the total dictionary size, which includes entries the caller added
                // before this call.
                Logger.DoLog( "ClusterRecipe[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count );
			}
        }


		/// <summary>
		/// Fills childObjects with this object and whatever the custom hook adds. A null list is
		/// rejected up front.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
            if (childObjects == null) throw new ArgumentNullException( "childObjects" );

			try
			{
				 InternalGetChildSubObjects( childObjects );
			}
			catch (Exception ex)
			{
				Logger.DoLog( "ClusterRecipe.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

        [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject( nServerObjectId: (long) nServerObjectId );
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, which matches against the coupler OIDs
        /// of the two boards.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog( "Starting ClusterRecipe[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long );

			try
			{
				 foundObject = InternalFindServerObject( nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog( "ClusterRecipe.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
                if (foundObject != null)
                {
                    Logger.DoLog( "ClusterRecipe[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long );
                }
                else
                {
                    Logger.DoLog( "ClusterRecipe[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long );
                }
			}
            return foundObject;
        }

        [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
        public override bool IsReferencedInHierarchy(int nOid)
        {
           return IsReferencedInHierarchy( nOid: (long) nOid );
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. The finally block logs false
        /// when the search throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            bool isReferenced = false;

            if (Logger.IsDebugEnabled) Logger.DoLog( "Starting ClusterRecipe[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long );

			try
			{
                isReferenced = InternalIsReferencedInHierarchy( nOid );
			}
			catch (Exception ex)
			{
				Logger.DoLog( "ClusterRecipe.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
                Logger.DoLog( "ClusterRecipe[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, this.OID_Long );
			}
            return isReferenced;
        }

		#endregion - Hierarchy Helper Methods -


		#region - Interface IUndo -

		/// <summary>
		/// Applies only the first UndoProperty of the operation and swaps that one field back to
		/// the stored value. It makes no server call. Properties without a case, including
		/// LotSizeCountUnit, go to OnCustomUndo.
		/// </summary>
		void IUndo.Undo( UndoOperation operation )
		{
			UndoProperty uop = operation[ 0 ];

			PropertyId propID = uop.Id;
			object value = uop.Value;

			switch ( propID )
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardRefRef:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + (_fieldBoardRef != null ? _fieldBoardRef.ToString():null) + "] Orig Value = [" + (value != null ? value.ToString(): null) + "].", "Undo" );
					var prevBoardRef = _fieldBoardRef;
					// The stored object is cast back to Board. A null entry clears the link, and
					// either way the coupler OID is reset to match the restored instance.
					_fieldBoardRef = (Board)value;
					if (_fieldBoardRef != null)
						_fieldBoardRefId.SetOID(_fieldBoardRef.OID_Long, SessionInstance);
					else
						_fieldBoardRefId.SetOID(0, SessionInstance);
					value = prevBoardRef;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2RefRef:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + (_fieldBoard2Ref != null ? _fieldBoard2Ref.ToString():null) + "] Orig Value = [" + (value != null ? value.ToString(): null) + "].", "Undo" );
					var prevBoard2Ref = _fieldBoard2Ref;
					// Same restore for the second board, keeping its coupler and its cached
					// instance in step.
					_fieldBoard2Ref = (Board)value;
					if (_fieldBoard2Ref != null)
						_fieldBoard2RefId.SetOID(_fieldBoard2Ref.OID_Long, SessionInstance);
					else
						_fieldBoard2RefId.SetOID(0, SessionInstance);
					value = prevBoard2Ref;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardOrientation:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldBoardOrientation.ToString() + "] Orig Value = [" + (value != null ? value.ToString(): null) + "].", "Undo" );
					var prevBoardOrientation = _fieldBoardOrientation;
					// The stored object is unboxed to the field's enum type, so it must have been
					// recorded as that type.
					_fieldBoardOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)value;
					value = prevBoardOrientation;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2Orientation:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldBoard2Orientation.ToString() + "] Orig Value = [" + (value != null ? value.ToString(): null) + "].", "Undo" );
					var prevBoard2Orientation = _fieldBoard2Orientation;
					_fieldBoard2Orientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)value;
					value = prevBoard2Orientation;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_BoardSide:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldBoardSide.ToString() + "] Orig Value = [" + (value != null ? value.ToString(): null) + "].", "Undo" );
					var prevBoardSide = _fieldBoardSide;
					_fieldBoardSide = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)value;
					value = prevBoardSide;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Board2Side:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldBoard2Side.ToString() + "] Orig Value = [" + (value != null ? value.ToString(): null) + "].", "Undo" );
					var prevBoard2Side = _fieldBoard2Side;
					_fieldBoard2Side = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)value;
					value = prevBoard2Side;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_LotSize:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldLotSize.ToString() + "] Orig Value = [" + (value != null ? value.ToString(): null) + "].", "Undo" );
					var prevLotSizeBoards = _fieldLotSize;
					// Restores the lot size cache only; the next LotSize read replaces it with the
					// service's value.
					_fieldLotSize = (int)value;
					value = prevLotSizeBoards;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Name:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldName + "] Orig Value = [" + (value != null ? value.ToString(): null) + "].", "Undo" );
					var prevName = _fieldName;
					// The restored name may be null if null was the recorded value.
					_fieldName = (string)value;
					value = prevName;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_ConveyorLane:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldConveyorLane.ToString() + "] Orig Value = [" + (value != null ? value.ToString(): null) + "].", "Undo" );
					var prevConveyorLane = _fieldConveyorLane;
					_fieldConveyorLane = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)value;
					value = prevConveyorLane;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_CombinedBoardLength:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldCombinedBoardLength.ToString() + "] Orig Value = [" + (value != null ? value.ToString(): null) + "].", "Undo" );
					var prevCombinedBoardLength = _fieldCombinedBoardLength;
					// Unboxing to double needs a boxed double, which is the type of the value the
					// length setter records.
					_fieldCombinedBoardLength = (double)value;
					value = prevCombinedBoardLength;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_CombinedBoardWidth:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldCombinedBoardWidth.ToString() + "] Orig Value = [" + (value != null ? value.ToString(): null) + "].", "Undo" );
					var prevCombinedBoardWidth = _fieldCombinedBoardWidth;
					_fieldCombinedBoardWidth = (double)value;
					value = prevCombinedBoardWidth;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipe_Omit:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propID.ToString() + "] Value ] [" + _fieldOmit.ToString() + "] Orig Value = [" + (value != null ? value.ToString(): null) + "].", "Undo" );
					var prevOmit = _fieldOmit;
					_fieldOmit = (bool)value;
					value = prevOmit;
					break;
				default:
					// The custom hook returns the value it swapped out for properties not handled
					// here.
					value = OnCustomUndo( propID, value );
					break;
			}
		}

		#endregion - Interface IUndo -


		#endregion - Generated Business Object Methods and Functions -


        #region - Hierarchy Helper Methods - (Deep Internal Methods)

        /// <summary>
        /// Int overload kept for older callers; it widens the OID and forwards it.
        /// </summary>
        [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject( nOid: (long) nOid );
        }

        /// <summary>
        /// Matches only this object's own OID and otherwise lets the hook decide. Linked boards are
        /// not searched here, unlike in InternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog( "ClusterRecipe.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {

            }
        }


        [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep( nOid: (long) nOid );
        }

        /// <summary>
        /// Depth-first search. It checks this object, then the first board and its subtree, then
        /// the second board and its subtree, and finally the hook. The first match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject foundObject = null;

                 // Is the OID it the OID of this object?
                if (OID_Long == nOid)
                    return this;

                 // Find and search child objects
                if (_fieldBoardRef == null && _fieldBoardRefId.IsLoaded) _fieldBoardRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(SessionInstance, _fieldBoardRefId);
                // Boards are resolved from their couplers before being searched, so a deep search
                // can load board instances that were never read before.
                if (null != _fieldBoardRef)
                {
                   if (_fieldBoardRef.OID_Long == nOid)
                      return _fieldBoardRef;

                   // Recursion goes through InternalIObject, so the board's own deep search runs
                   // without the logging wrapper.
                   foundObject = ((InternalIObject) _fieldBoardRef).InternalFindObjectDeep(nOid);
                   if ( null != foundObject )
                      return foundObject;
                }
                // The second board is searched only if nothing was found through the first one.
                if (_fieldBoard2Ref == null && _fieldBoard2RefId.IsLoaded) _fieldBoard2Ref = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(SessionInstance, _fieldBoard2RefId);
                if (null != _fieldBoard2Ref)
                {
                   if (_fieldBoard2Ref.OID_Long == nOid)
                      return _fieldBoard2Ref;

                   foundObject = ((InternalIObject) _fieldBoard2Ref).InternalFindObjectDeep(nOid);
                   if ( null != foundObject )
                      return foundObject;
                }

                 // Delegate to NonGenerated Method //
                foundObject = OnInternalFindObjectDeep(nOid);
                // The hook is consulted only after both board hierarchies have been searched
                // without a match.
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog( "ClusterRecipe.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {

            }
        }

        [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
           return InternalFindServerObject( nServerObjectId: (long) nServerObjectId );
        }

        /// <summary>
        /// Compares coupler OIDs, so a match is found without resolving any board. A board is
        /// resolved only when it is the match.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
               if (_fieldBoardRefId.IsLoaded && _fieldBoardRefId.OID == nServerObjectId)
               {
                   if ( null == _fieldBoardRef )
                      _fieldBoardRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(SessionInstance, _fieldBoardRefId);
                   // A coupler that is loaded but cannot be resolved leaves _fieldBoardRef null,
                   // and this log line then throws NullReferenceException, which the catch logs
                   // and rethrows.
                   Logger.DoLog( "FindServerObject({0}) found {1}.", nServerObjectId, _fieldBoardRef.ObjectType );
                   return _fieldBoardRef;
               }
               // The second coupler is checked only when the first does not match.
               if (_fieldBoard2RefId.IsLoaded && _fieldBoard2RefId.OID == nServerObjectId)
               {
                   if ( null == _fieldBoard2Ref )
                      _fieldBoard2Ref = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(SessionInstance, _fieldBoard2RefId);
                   Logger.DoLog( "FindServerObject({0}) found {1}.", nServerObjectId, _fieldBoard2Ref.ObjectType );
                   return _fieldBoard2Ref;
               }
               {
                  // With no coupler match, the custom hook decides.
                  return OnInternalFindServerObject( nServerObjectId );
               }
            }
            catch (Exception ex)
            {
                Logger.DoLog( "ClusterRecipe.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Adds the linked boards that are server objects one level deeper than nHierarchyLevel,
        /// then recurses into them and finally calls the hook.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
           try
           {
               // Because the level is incremented first, a call at level 0 records the boards at
               // level 1, and the boards pass 1 to their own children.
               nHierarchyLevel++;

               // With bOnlyIncludeLoaded true, unresolved boards are skipped rather than created,
               // so only instances already in memory are collected.
               if (!bOnlyIncludeLoaded && null == _fieldBoardRef && _fieldBoardRefId.IsLoaded) _fieldBoardRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(SessionInstance, _fieldBoardRefId);
               if (null != _fieldBoardRef && _fieldBoardRef.IsServerObject )
               {
                  // An existing entry keeps its first recorded level. The board's children are
                  // still visited, but their existing entries are not overwritten either.
                  if (false == dictServerObjects.ContainsKey(_fieldBoardRef))
                     dictServerObjects.Add(_fieldBoardRef, nHierarchyLevel);
                  ((InternalIObject) _fieldBoardRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
               }
               // The second board gets the same resolve, add and recurse steps at the same level
               // as the first.
               if (!bOnlyIncludeLoaded && null == _fieldBoard2Ref && _fieldBoard2RefId.IsLoaded) _fieldBoard2Ref = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(SessionInstance, _fieldBoard2RefId);
               if (null != _fieldBoard2Ref && _fieldBoard2Ref.IsServerObject )
               {
                  if (false == dictServerObjects.ContainsKey(_fieldBoard2Ref))
                     dictServerObjects.Add(_fieldBoard2Ref, nHierarchyLevel);
                  ((InternalIObject) _fieldBoard2Ref).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
               }

               // The hook receives the incremented level, the same one used for the boards.
               OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
           }
           catch (Exception ex)
           {
               Logger.DoLog( "ClusterRecipe.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
               throw;
           }
           finally
           {
           }
        }

        public override void InternalGetChildSubObjects(List<IObject>  childObjects)
        {
            try
            {
               // This object is added before the hook runs, so it always comes first among the
               // entries this method appends.
               childObjects.Add(this);
               OnInternalGetChildSubObjects( childObjects );
            }
            catch (Exception ex)
            {
                Logger.DoLog( "ClusterRecipe.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {

            }
        }

        [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy( nOid: (long) nOid );
        }

        /// <summary>
        /// Checks this object and any board instances already resolved. Unlike the deep find, it
        /// never resolves couplers, so an unread link is not searched.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                 // Is the OID it the OID of this object?
                if (OID_Long == nOid)
                    return true;

                if (_fieldBoardRef != null )
                {
                    if (_fieldBoardRef.OID_Long == nOid)
                       return true;
                    // A match anywhere in the first board's hierarchy ends the search with true.
                    if (((InternalIObject) _fieldBoardRef).InternalIsReferencedInHierarchy(nOid))
                       return true;
                }
                if (_fieldBoard2Ref != null )
                {
                    if (_fieldBoard2Ref.OID_Long == nOid)
                       return true;
                    // The second board is searched only if nothing was found through the first
                    // one.
                    if (((InternalIObject) _fieldBoard2Ref).InternalIsReferencedInHierarchy(nOid))
                       return true;
                }

                 // Delegate to NonGenerated Method //
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog( "ClusterRecipe.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {

            }
        }

        #endregion - Hierarchy Helper Methods - (Deep Internal Methods)


    }
}
