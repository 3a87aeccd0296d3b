/*
 * Acts as a client-side proxy for a board element record held by a remote service. Each setter
 * sends the new value over a service channel inside a transaction scope, records the old value
 * with the rollback manager, then stores it in a local field that the getter returns without a
 * remote call. Nearly every remote call runs in the same retry loop: it checks session liveness
 * first and hands communication and socket failures to a helper that shares the loop counter.
 * Server data enters through LoadData, and later server-side changes arrive as notifications
 * applied per property id. A dictionary of placing-area configurations forwards add, remove and
 * clear to the service, and the find and traversal methods walk the board reference and that
 * dictionary.
 */
#pragma warning disable 1591, 1587


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	
	using System.Net.Sockets;
	using System.Net.Security;
	
	using System.ServiceModel;
	using System.ServiceModel.Channels;
	using System.ServiceModel.Security;
	using System.ServiceModel.Description;
	using System.ServiceModel.Configuration;
	
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms.Design;
	
	using System.Runtime.Serialization;
	
	using System.Threading;
	
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	

	#endregion

    /// <summary>
    ///  Represents a board placed into some forwarding production area.
    /// </summary>
	[Serializable]
	public sealed class BoardElement : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Data Members

		/// <summary>Used by the Board property.</summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board _fieldBoard;

		/// <summary>Local backup of the object oid for delayed loading.</summary>
		private readonly global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldBoardId = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

		/// <summary>Used by the BoardSideProduced property.</summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types. BoardSide _fieldBoardSideProduced = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top;

		/// <summary>Used by the BoardOrientation property.</summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types. BoardOrientation _fieldBoardOrientation = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation.Value0;

		/// <summary>Used by the ExplicitOffsetX property.</summary>
		private double _fieldExplicitOffsetX = 0d;

		/// <summary>Used by the ExplicitOffsetY property.</summary>
		private double _fieldExplicitOffsetY = 0d;

		/// <summary>Used by the ExplicitOffsetZ property.</summary>
		private double _fieldExplicitOffsetZ = 0d;

		/// <summary>Used by the PlacingAreaSpecificConfigurations property.</summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig> _fieldPlacingAreaSpecificConfigurations;

		/// <summary>Used by the BoardElementOffsetMode property.</summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types. BoardElementOffsetMode _fieldBoardElementOffsetMode = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode.AutomaticOffsetX;

		/// <summary>Used by the SubLaneId property.</summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types. ConveyorSubLaneType _fieldSubLaneId = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType.Undefined;


		#endregion

        #region Construction


        #region " Create Server-Side Object "

        /// <summary>
        /// Create new instance
        /// </summary>
        /// <param name="objBoard">Board in the production area</param>
        /// <param name="objBoardSideProduced">Which side of the board is produced</param>
        /// <param name="objBoardOrientation">Defines which way you look at the board while assembling it</param>
        /// <param name="dExplicitOffsetX">Geometrical offset of the board in X- direction, when the board arrays offset mode is set to explicit.</param>
        /// <param name="dExplicitOffsetY">Geometrical offset of the board in Y- direction, when the board arrays offset mode is set to explicit.</param>
        /// <param name="dExplicitOffsetZ">Geometrical offset of the board in Z- direction, when the board arrays offset mode is set to explicit.</param>
        /// <param name="objBoardElementOffsetMode">Determines the position of the board in the placing area.</param>
        /// <param name="objSubLaneId">Id of the sub lane.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardElement(ProxyBiz.Board objBoard,ProxyBizTypes.BoardSide? objBoardSideProduced,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dExplicitOffsetZ,ProxyBizTypes.BoardElementOffsetMode? objBoardElementOffsetMode,ProxyBizTypes.ConveyorSubLaneType? objSubLaneId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BoardElement(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board objBoard, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide? objBoardSideProduced, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation? objBoardOrientation, double? dExplicitOffsetX, double? dExplicitOffsetY, double? dExplicitOffsetZ, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode? objBoardElementOffsetMode, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType? objSubLaneId)
		{
			// Logging happens only at debug level, and the message is a fixed literal. The
			// argument expressions appear in it as text, so the actual parameter values are never
			// written to the log.
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BoardElement(objBoard==null?0:objBoard.OID,(DataContractBizTypes.BoardSide)(int)objBoardSideProduced,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,dExplicitOffsetX,dExplicitOffsetY,dExplicitOffsetZ,(DataContractBizTypes.BoardElementOffsetMode)(int)objBoardElementOffsetMode,(DataContractBizTypes.ConveyorSubLaneType)(int)objSubLaneId)");
			}

			// The scope is opened on this instance's session. Commit runs only after the retry
			// loop ends, so an exception that leaves the block disposes the scope without
			// committing it.
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				// The counter is shared with the helper methods through ref parameters. Only they
				// advance it, and the loop stops once it reaches the session's
				// MaxNumberOfRetryAttempts. A successful call leaves the loop by break instead.
				int nLoopCount = 0;

				// If the limit is reached without a successful create call, the loop exits without
				// loading any data and control still reaches Commit below, so the proxy keeps its
				// field defaults.
				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the session is flagged as not alive and is not initializing, no
						// create call is attempted. ForceCheckAlive probes the service and may
						// change the counter through its ref argument. Then continue re-tests the
						// loop limit.
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

                        // A fresh data contract is built on each attempt. Only the arguments that
                        // carry a value are copied into it, so a retry never reuses a half-filled
                        // contract.
                        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement();

                        // With a null board, the contract's Board member keeps its default and no
                        // board link is requested.
                        if (objBoard != null) {
                            data.Board = objBoard.OID;
                        }
                        // Enum arguments travel as their integer values. A null argument leaves
                        // that member at the contract's own default, not at the proxy field
                        // defaults declared above (Top, Value0 and so on).
                        if (objBoardSideProduced.HasValue) {
                            data.BoardSideProduced_Int = (int)objBoardSideProduced.Value;
                        }
                        if (objBoardOrientation.HasValue) {
                            data.BoardOrientation_Int = (int)objBoardOrientation.Value;
                        }
                        // The three explicit offsets are copied independently. Passing only X, for
                        // example, sends X and leaves Y and Z at the contract defaults.
                        if (dExplicitOffsetX.HasValue) {
                            data.ExplicitOffsetX = dExplicitOffsetX.Value;
                        }
                        if (dExplicitOffsetY.HasValue) {
                            data.ExplicitOffsetY = dExplicitOffsetY.Value;
                        }
                        if (dExplicitOffsetZ.HasValue) {
                            data.ExplicitOffsetZ = dExplicitOffsetZ.Value;
                        }
                        if (objBoardElementOffsetMode.HasValue) {
                            data.BoardElementOffsetMode_Int = (int)objBoardElementOffsetMode.Value;
                        }
                        if (objSubLaneId.HasValue) {
                            data.SubLaneId_Int = (int)objSubLaneId.Value;
                        }

                        // The service creates the object and returns its full data. LoadData then
                        // sets the OID, all cached fields and the configuration dictionary from
                        // that reply. Marking the session alive afterwards records that the
                        // channel worked, and break ends the retry loop.
                        this.LoadData(this.GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (global::System.ServiceModel.CommunicationException exc)
                    {
                        // Communication faults are passed to the helper together with the counter
                        // and the session. The loop then tries again unless the counter has
                        // reached the limit.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException exc)
                    {
                        // Socket errors take the same recovery path as communication faults, so
                        // both count against the same retry budget.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
                    }
                    catch (global::System.Exception exc)
                    {	
                        // Any other exception is logged at error level and rethrown unchanged.
                        // There is no retry, and the transaction scope is disposed without Commit.
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement(ProxyBiz.Board objBoard,ProxyBizTypes.BoardSide? objBoardSideProduced,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dExplicitOffsetZ,ProxyBizTypes.BoardElementOffsetMode? objBoardElementOffsetMode,ProxyBizTypes.ConveyorSubLaneType? objSubLaneId): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                // Reached both after a successful create and after the retry budget runs out, so
                // Commit alone does not prove the object exists on the server.
                tran.Commit();
            }
        }

        /// <summary>
		/// Create new instance
		/// </summary>
		/// <param name="session">Session used to communicate with SPI Machine Adapter</param>
		/// <param name="objBoard">Board in the production area</param>
		/// <param name="objBoardSideProduced">Which side of the board is produced</param>
		/// <param name="objBoardOrientation">Defines which way you look at the board while assembling it</param>
		/// <param name="dExplicitOffsetX">Geometrical offset of the board in X- direction, when the board arrays offset mode is set to explicit.</param>
		/// <param name="dExplicitOffsetY">Geometrical offset of the board in Y- direction, when the board arrays offset mode is set to explicit.</param>
		/// <param name="dExplicitOffsetZ">Geometrical offset of the board in Z- direction, when the board arrays offset mode is set to explicit.</param>
		/// <param name="objBoardElementOffsetMode">Determines the position of the board in the placing area.</param>
		/// <param name="objSubLaneId">Id of the sub lane.</param>
		public BoardElement(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board objBoard, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide? objBoardSideProduced, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation? objBoardOrientation, double? dExplicitOffsetX, double? dExplicitOffsetY, double? dExplicitOffsetZ, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode? objBoardElementOffsetMode, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType? objSubLaneId, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
			// This overload mirrors the obsolete one, but the session argument goes to the base
			// constructor. As a result, SessionInstance, the channel and the transaction below all
			// belong to that session instead of a default one.
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BoardElement(objBoard==null?0:objBoard.OID,(DataContractBizTypes.BoardSide)(int)objBoardSideProduced,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,dExplicitOffsetX,dExplicitOffsetY,dExplicitOffsetZ,(DataContractBizTypes.BoardElementOffsetMode)(int)objBoardElementOffsetMode,(DataContractBizTypes.ConveyorSubLaneType)(int)objSubLaneId)");
			}

			// The transaction is bound to the session passed in, so changes made on other sessions
			// are not part of this scope.
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				// The retry budget is read from the given session. A session with a limit of zero
				// skips the loop entirely and commits without creating anything.
				int nLoopCount = 0;

				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// The liveness check runs before every attempt, so after a failure has
						// marked the session dead, the next pass probes the service instead of
						// calling create again.
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

                        // The contract is rebuilt on each pass, for the same reason as in the
                        // overload without a session.
                        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement();

                        // The board is sent only by its OID. The Board proxy itself is not stored
                        // here; LoadData later records the id in the coupler and resolves the
                        // proxy lazily.
                        if (objBoard != null) {
                            data.Board = objBoard.OID;
                        }
                        if (objBoardSideProduced.HasValue) {
                            data.BoardSideProduced_Int = (int)objBoardSideProduced.Value;
                        }
                        if (objBoardOrientation.HasValue) {
                            data.BoardOrientation_Int = (int)objBoardOrientation.Value;
                        }
                        if (dExplicitOffsetX.HasValue) {
                            data.ExplicitOffsetX = dExplicitOffsetX.Value;
                        }
                        if (dExplicitOffsetY.HasValue) {
                            data.ExplicitOffsetY = dExplicitOffsetY.Value;
                        }
                        if (dExplicitOffsetZ.HasValue) {
                            data.ExplicitOffsetZ = dExplicitOffsetZ.Value;
                        }
                        if (objBoardElementOffsetMode.HasValue) {
                            data.BoardElementOffsetMode_Int = (int)objBoardElementOffsetMode.Value;
                        }
                        if (objSubLaneId.HasValue) {
                            data.SubLaneId_Int = (int)objSubLaneId.Value;
                        }

                        // The reply from CreateWithInitialData is what fills this proxy. Values
                        // passed in but changed by the service come back in their server form.
                        this.LoadData(this.GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (global::System.ServiceModel.CommunicationException exc)
                    {
                        // Failure handling matches the other overload: communication and socket
                        // faults consume retries, and anything else ends the constructor with a
                        // rethrow.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException exc)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
                    }
                    catch (global::System.Exception exc)
                    {	
                        // The logged signature names the session parameter, which tells this
                        // overload apart from the obsolete one in the error log.
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement(ProxyBiz.Board objBoard,ProxyBizTypes.BoardSide? objBoardSideProduced,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dExplicitOffsetZ,ProxyBizTypes.BoardElementOffsetMode? objBoardElementOffsetMode,ProxyBizTypes.ConveyorSubLaneType? objSubLaneId, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                // Commit runs whether the loop ended by break or by exhausting its attempts.
                tran.Commit();
            }
        }


        #endregion


        #region " IDeserializationCallback "

	    /// <summary>
	    /// Special IDeserializationCallback Implementation
	    /// </summary>
        /// <remarks>The .NET Serialization architecture requires this implementation</remarks>
		void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Deserialized instances are first bound to the session object reserved for
			// deserialization, because the real session is not serialized with them.
			this.SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects are put into the static non-server cache. The null check
			// guards the case where the session has not been set.
			if ((this._session != null) && this.IsResourceObject)
			{
				// Registration uses the OID restored by serialization, so later lookups by that id
				// return this deserialized instance.
				this._session.ObjectCache.AddStaticNonServer(this.OID, this);
			}
			// Parent links are restored last, after the session and the cache entry are in place.
			this.SetParentsAfterDeserialization();
		}


		#endregion


		#region " Create Named Object without Initial Data "

		/// <summary>
		/// Create new instance without initial data! 
		/// </summary>
		/// <remarks>This instance has to be added to the session named object list before save.</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BoardElement()
		{
			
			// The parameterless form obtains its session inside the base class. Its summary says
			// the instance must be added to the session's named object list before saving.
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				int nLoopCount = 0;

				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

                        // Create without arguments lets the service choose every initial value.
                        // LoadData then copies those values into the local fields.
                        this.LoadData(this.GetChannel().Create());
                        // The session is marked alive only after LoadData returns, so an exception
                        // while loading does not count as a healthy round trip.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (global::System.ServiceModel.CommunicationException exc)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException exc)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
                    }
                    catch (global::System.Exception exc)
                    {	
                        // Unexpected failures are logged and rethrown, so a partly built instance
                        // never reaches the caller.
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                // Commit follows the loop even when no create call succeeded.
                tran.Commit();
            }
        }


        #endregion

        #endregion

        #region Construction (session)

        #region " Create Server-Side Object "

        /// <summary>
		/// Create new instance
		/// </summary>
		/// <param name="initObj">Owner of the object which access is required to create a new child instance.</param>
		public BoardElement(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board initObj)
		{
			// The owner's session drives the transaction and the retry loop, so initObj must not
			// be null; otherwise this line throws a NullReferenceException before any remote call.
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(initObj.SessionInstance))
			{
				int nLoopCount = 0;

				// The retry limit and the liveness flags are read from the owner's session
				// throughout this constructor.
				while (nLoopCount < initObj.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// If the owner's session is down and not initializing, the helper probes
						// it before the create call is tried.
						if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref nLoopCount);
							continue;
						}

						// The owner's OID is passed to Create, so the service builds the new
						// element as a child of that board.
						this.LoadData(this.GetChannel().Create(initObj.OID));
						// Success is recorded on the owner's session, the same one whose flags
						// were checked above.
						initObj.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
						// Communication and socket failures are reported to the helper with the
						// owner's session and the shared counter.
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, initObj.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, initObj.SessionInstance);
					}
					catch (global::System.Exception exc)
					{	
						// Other exceptions are logged with this constructor's signature and
						// rethrown.
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement(ProxyBiz.Board initObj): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}

				// The owner's transaction scope is committed after the loop.
				tran.Commit();
			}
		}

		/// <summary>
		/// Create new instance
		/// </summary>
		/// <param name="session">Session used to communicate with SPI Machine Adapter</param>
		public BoardElement(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
			// This overload binds to the given session through the base constructor and then
			// creates a server object with default values.
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				int nLoopCount = 0;

				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// A dead session that is not initializing sends control to the probe
						// helper instead of the channel.
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

                        // Create returns the server's default data, and LoadData fills the OID,
                        // the fields and the dictionary from it.
                        this.LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (global::System.ServiceModel.CommunicationException exc)
                    {
                        // Faults from the channel use up retries through the helper. A success on
                        // a later pass still loads normally.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException exc)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
                    }
                    catch (global::System.Exception exc)
                    {	
                        // Anything other than communication or socket faults ends construction
                        // with a rethrow.
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                // Commit follows the loop as in the other constructors.
                tran.Commit();
            }
        }

		/// <summary>
		/// Create new instance
		/// </summary>
		/// <param name="initObj">Owner of the object which access is required to create a new child instance.</param>		
		/// <param name="session">Session used to communicate with SPI Machine Adapter</param>
		public BoardElement(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board initObj, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Unlike the overload without a session, the transaction and retry state come from the
			// session passed in, not from initObj.
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				int nLoopCount = 0;

				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// The liveness check reads this instance's session, the one given as the
						// argument.
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

						// The owner is identified only by its OID. Its session is not compared
						// with the one used here.
						this.LoadData(this.GetChannel().Create(initObj.OID));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
						// Communication and socket faults are handed to the helper and retried.
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Exception exc)
					{	
						// Unexpected exceptions are logged with a fixed signature text and
						// rethrown.
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}

				// Commit after the loop ends.
				tran.Commit();
			}
		}


		#endregion


		#region " Create Server-Side Object and copy from XML "	


		#region " Creation by Collection "

		/// <summary>
		/// Create new instance from XML
		/// </summary>
		/// <param name="data">XML data used to initialize the object</param>
		/// <param name="parent">Owner of the object</param>
		/// <param name="session">Session used to communicate with SPI Machine Adapter</param>
		internal BoardElement(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{			
			// Setting the parent before LoadData lets loading and caching see the owning object.
			// The meaning of the two flags belongs to the base class.
			this.SetParent(parent, false, true);

			// The data comes from a collection read, so no remote call is made here. LoadData sets
			// the OID and the fields straight from the contract.
			this.LoadData(data);
			// Registration comes last, once the OID is known, so the parent's cache entry carries
			// the loaded id.
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Create new instance from XML 
		/// </summary>
		/// <param name="data">XML data used to initialize the object</param>
		/// <param name="parent">Owner of the object</param>
		/// <param name="aid">Keep track of association to parent</param>
		/// <param name="session">Session used to communicate with SPI Machine Adapter</param>
		internal BoardElement(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{			
			// The parent is set first, as in the overload without an association id.
			this.SetParent(parent, false, true);

			// The contract is loaded before the association id is stored.
			this.LoadData(data);
			// The association id records which of the parent's associations holds this element.
			// OnUpdatedAssociation later sends it to the service.
			this._aid = aid;
			// Caching happens after both the data and the association id are in place.
			this.AddToServerObjectSubObjectCache(parent);
		}

		#endregion


		#region " Creation by Notification "

		/// <summary>
		/// Create new instance from notification
		/// </summary>
		/// <param name="parent">Owner of the object</param>
		/// <param name="notificationCreate">Notification used to create the object</param>
		/// <param name="session">Session used to communicate with SPI Machine Adapter</param>
		internal BoardElement(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{			
			// For objects announced by a notification, the base constructor receives the
			// notification itself. The parent is linked before any values are applied.
			this.SetParent(parent, false, true);

            // The object type is set explicitly, because this path never runs LoadData, which is
            // where the type is normally set.
            this.UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.BoardElement);

			// Property values carried with the creation notification are applied through the same
			// per-property update path that later notifications use.
			if (notificationCreate.NotificationUpdate != null)
			{
				// This runs before the dictionary below exists. That works because update
				// processing touches only the scalar fields and the board coupler.
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

            // The two-entry list, false then true, is handed unchanged to the dictionary
            // constructor. Its meaning lies inside that constructor.
            System.Collections.Generic.List<bool> RequiredPinIsCompExpansionList = new System.Collections.Generic.List<bool>();
            RequiredPinIsCompExpansionList.Add(false);
            RequiredPinIsCompExpansionList.Add(true);
			// The dictionary is bound to the placing-area configuration association id, so
			// notifications and channel calls can identify it.
			this._fieldPlacingAreaSpecificConfigurations = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig>(this.SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false, RequiredPinIsCompExpansionList);
			// The three handlers forward local add, remove and clear operations to the service.
			// Without them, changes to this dictionary would stay local.
			this._fieldPlacingAreaSpecificConfigurations.DictionaryAdding += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPlacingAreaSpecificConfigurationsAdding);
			this._fieldPlacingAreaSpecificConfigurations.DictionaryRemoving += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPlacingAreaSpecificConfigurationsRemoving);
			this._fieldPlacingAreaSpecificConfigurations.DictionaryClearing += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPlacingAreaSpecificConfigurationsClearing);

			// The object counts as loaded even though no full data contract was read. Values not
			// covered by the notification keep their field defaults.
			this.IsLoaded = true;
			// Registration with the parent's sub-object cache comes last, after the dictionary and
			// the loaded flag are set.
			this.AddToServerObjectSubObjectCache(parent);
		}


		#endregion


		#region " Load by created Object " 

		/// <summary>
		/// Create new instance from initiated object
		/// </summary>
		/// <param name="parent">Owner of the object</param>
		/// <param name="aid">Keep track of association to parent</param>
		/// <param name="session">Session used to communicate with SPI Machine Adapter</param>
		internal BoardElement(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{			
			// This path builds a proxy for an object that has already been created, without any
			// data contract. It links the parent first.
			this.SetParent(parent, false, true);

            // The type is set here because LoadData, which normally sets it, is not called on this
            // path.
            this.UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.BoardElement);

            // The list and the dictionary are built exactly as in the notification constructor.
            System.Collections.Generic.List<bool> RequiredPinIsCompExpansionList = new System.Collections.Generic.List<bool>();
            RequiredPinIsCompExpansionList.Add(false);
            RequiredPinIsCompExpansionList.Add(true);
			// Without a data contract, the dictionary starts empty and is filled only by later
			// notifications or loads.
			this._fieldPlacingAreaSpecificConfigurations = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig>(this.SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false, RequiredPinIsCompExpansionList);
			// Handlers are attached so that edits made through this proxy reach the service.
			this._fieldPlacingAreaSpecificConfigurations.DictionaryAdding += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPlacingAreaSpecificConfigurationsAdding);
			this._fieldPlacingAreaSpecificConfigurations.DictionaryRemoving += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPlacingAreaSpecificConfigurationsRemoving);
			this._fieldPlacingAreaSpecificConfigurations.DictionaryClearing += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPlacingAreaSpecificConfigurationsClearing);
			// The association id is stored before the object is marked loaded and cached.
			this._aid = aid;

			// The loaded flag is set even though every scalar still holds its field default.
			this.IsLoaded = true;
			// The object is registered under the parent once construction is complete.
			this.AddToServerObjectSubObjectCache(parent);
		}


		#endregion


		#endregion


		#endregion


		#region Methods


		#region " Loading "

		/// <summary>
		/// Refresh the object data.
		/// </summary>
		public override void Reload()
		{
			// Reload has no transaction scope, because it only reads from the service. It still
			// uses the retry loop.
			int nLoopCount = 0;

			while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is dead and not initializing, the helper probes it, and
					// the loop rechecks the limit.
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
						continue;
					}

					// The object is identified to the service by three ids: its own OID, its
					// parent and its server object. The reply is a full data contract.
					global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement data = this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
					// LoadData returns early without applying anything when the object is a
					// resource object that is already loaded, so for such objects this reply is
					// fetched but not used.
					this.LoadData(data);
					this.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException exc)
				{
					// Communication and socket failures use up the retry budget. If it runs out,
					// Reload returns quietly and keeps the old values.
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException exc)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
				}
				catch (global::System.Exception exc)
				{
                    // Other failures are logged under the Reload name and rethrown.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}
		
		
		/// <summary>
		/// Load object data from a data contract.
		/// </summary>
		/// <param name="data">The data contract which contains all the object data.</param>
		internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
            // The base hands over a general contract. Only a board element contract is loaded, and
            // any other type, including null, is silently ignored.
            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement castData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement;
			if (castData != null)
			{
				this.LoadData(castData);
			}
		}


		/// <summary>
		/// Load object data from a data contract.
		/// </summary>
		/// <param name="data">The data contract which contains all the object data.</param>
		internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement data)
        {
            // All loading for one instance is serialized on the shared lock object, so concurrent
            // loads or notifications do not interleave their field writes.
            object objocalObject = this.LockObject;
            Monitor.Enter(objocalObject);

            try
            {
                // Every load is logged with the incoming OID. A null contract throws here, before
                // any state changes.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading BoardElement with OID: {0}", data.OID);

                // check IsLoaded flag to avoid problems with multi-threaded applications 
                // (especially .NET remoting applications where remote objects are used as class members)
                if (this.IsLoaded && this.IsResourceObject) return;

				// The flag stays false while loading. If an exception is thrown midway, the object
				// remains marked not loaded.
				this.IsLoaded = false;

                #region " Set OID "
				// Negative OIDs are temporary ids. If the session's map knows the real id, it
				// replaces the temporary one in the contract itself before the OID is set. For
				// example, -5 becomes the mapped id, and an unmapped -5 stays as it is.
				if (data.OID < 0)
				{
					if (this.SessionInstance.MapOids.ContainsKey(data.OID))
					{
                        data.OID = this.SessionInstance.MapOids[data.OID];
					}
				}
                // The OID is set before the base load and the cache insert, both of which rely on
                // it.
                this.SetOid(data.OID);
				#endregion

                #region " Base "
				// Shared base data is loaded first. Then the instance is cached under its OID as a
				// newly created non-server object.
				base.LoadData(data);
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);
				#endregion
				
				#region " Set value from variable "
				// Enum fields are cast straight from their integer members, so an integer with no
				// named member is stored as an unnamed enum value without any error.
				this._fieldBoardSideProduced       = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types. BoardSide)data.BoardSideProduced_Int;
				this._fieldBoardOrientation        = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types. BoardOrientation)data.BoardOrientation_Int;
				// The explicit offsets are copied as received. The local setters, with their
				// remote calls and rollback records, are bypassed here.
				this._fieldExplicitOffsetX         = data.ExplicitOffsetX;
				this._fieldExplicitOffsetY         = data.ExplicitOffsetY;
				this._fieldExplicitOffsetZ         = data.ExplicitOffsetZ;
				this._fieldBoardElementOffsetMode  = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types. BoardElementOffsetMode)data.BoardElementOffsetMode_Int;
				this._fieldSubLaneId               = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types. ConveyorSubLaneType)data.SubLaneId_Int;
				// Only the board's id is stored. The Board proxy is cleared so that the next read
				// of Board resolves it again from the coupler, which avoids keeping a proxy for a
				// board that has since changed.
				this._fieldBoardId.SetOID(data.Board, this.SessionInstance);
				this._fieldBoard = null;
				#endregion

				#region " Sub Types: LoadData(data) "
				// The first load builds the dictionary. Later loads take the else branch and merge
				// the new contents into the existing dictionary, so outside references to the
				// dictionary stay valid.
				if (this._fieldPlacingAreaSpecificConfigurations == null)
				{
                    System.Collections.Generic.List<bool> RequiredPinIsCompExpansionList = new System.Collections.Generic.List<bool>();
                    RequiredPinIsCompExpansionList.Add(false);
                    RequiredPinIsCompExpansionList.Add(true);
                    // A resource object gets a dictionary without an association id and without
                    // change handlers, so edits to it are not forwarded to the service by this
                    // class.
                    if (this.IsResourceObject)
                    {
                        this._fieldPlacingAreaSpecificConfigurations = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig>(this.SessionInstance, this, false, RequiredPinIsCompExpansionList);
                    }
                    else
                    {
                        // A normal object's dictionary carries the association id and forwards
                        // add, remove and clear through the three handlers below.
                        this._fieldPlacingAreaSpecificConfigurations = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig>(this.SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false, RequiredPinIsCompExpansionList);
                        this._fieldPlacingAreaSpecificConfigurations.DictionaryAdding += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPlacingAreaSpecificConfigurationsAdding);
                        this._fieldPlacingAreaSpecificConfigurations.DictionaryRemoving += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPlacingAreaSpecificConfigurationsRemoving);
                        this._fieldPlacingAreaSpecificConfigurations.DictionaryClearing += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPlacingAreaSpecificConfigurationsClearing);
                    }

					// A null collection in the contract leaves the new dictionary empty.
					if (data.PlacingAreaSpecificConfigurations != null)
					{
                        foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea>, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig> subData in data.PlacingAreaSpecificConfigurations)
                        {
							// The station key resolves to a server proxy, and the placing area to
							// a static non-server proxy owned by the dictionary. Existing proxies
							// are reused where the helpers find them.
							global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station itemKey = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station>(this.SessionInstance, subData.Key.Key);
							global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea itemValue1 = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>(this.SessionInstance, subData.Key.Value, this._fieldPlacingAreaSpecificConfigurations);
							// The configuration value becomes a non-server proxy owned by the
							// dictionary under the same association id.
							global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig itemValue = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig>(this.SessionInstance, subData.Value, this._fieldPlacingAreaSpecificConfigurations, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false);
							// AddInternal is used so that filling from server data does not raise
							// the add handler, which would send each entry straight back to the
							// service.
							this._fieldPlacingAreaSpecificConfigurations.AddInternal(new global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>(itemKey, itemValue1), itemValue);
						}
                    }
                }
                else
                {
					if (data.PlacingAreaSpecificConfigurations != null)
					{
						// The keys to remove are worked out before anything is added, from the
						// current entries and the incoming ones. Only keys that were already
						// present can be chosen.
						System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>> itemsToBeRemovedList = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved2IObjectKeys<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig>(ref this._fieldPlacingAreaSpecificConfigurations, data.PlacingAreaSpecificConfigurations);

                        // Each incoming entry is resolved to proxies just as on the first load.
                        foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea>, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig> subData in data.PlacingAreaSpecificConfigurations)
                        {
							global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station itemKey = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station>(this.SessionInstance, subData.Key.Key);
							global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea itemValue1 = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>(this.SessionInstance, subData.Key.Value, this._fieldPlacingAreaSpecificConfigurations);
							global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig itemValue = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig>(this.SessionInstance, subData.Value, this._fieldPlacingAreaSpecificConfigurations, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations, false);
                            global::System.Collections.Generic.KeyValuePair<Station, PlacingArea> subKey = new global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>(itemKey, itemValue1);
							// Only missing keys are added. A key that is already present keeps its
							// existing value object even if the incoming value differs.
							if (!(this._fieldPlacingAreaSpecificConfigurations.ContainsKey(subKey)))
							{
								// The internal add bypasses the change handlers, so the merge
								// causes no remote calls.
								this._fieldPlacingAreaSpecificConfigurations.AddInternal(subKey, itemValue);
							}
						}
						// Stale keys are removed after the additions. For example, with current
						// keys A and B and incoming keys B and C, the merge adds C and then
						// removes A.
						foreach (System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea> keyPair in itemsToBeRemovedList)
						{
							// RemoveInternal drops the entry locally without the remove handler.
							this._fieldPlacingAreaSpecificConfigurations.RemoveInternal(keyPair);
						}
					}
					else
					{
						// A null collection in the contract means no configurations at all, so the
						// local dictionary is cleared without notifying the service.
						this._fieldPlacingAreaSpecificConfigurations.ClearInternal();
                    }
                }
				#endregion

                // Resource objects are also put into the static non-server cache, which is the
                // same cache deserialization uses.
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                }

                // The type is set on every load, so proxies created through any path end up typed
                // as a board element.
                this.UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.BoardElement);

                #region " PostLoad "
                // The post-load hook receives the raw contract after all fields and the dictionary
                // have been set.
                this.OnLoadDataComplete(data);
				#endregion

				// The object is marked loaded only once every step has succeeded.
				this.IsLoaded = true;
			}
			finally
			{
				// The lock is always released, including on the early return and on exceptions.
				Monitor.Exit(objocalObject);
			}
		}


		#endregion


		#region Collection Events

        #region PlacingAreaSpecificConfigurations

        /// <summary>
        /// This runs before the dictionary adds an entry. It checks that the station, the placing
        /// area and the value all belong to this session, then registers the pair on the server.
        /// The return value is always -1.
        /// </summary>
        private int OnPlacingAreaSpecificConfigurationsAdding(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			int nReturnValue = -1;

			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				// The key arrives untyped and is cast back to the station and placing-area pair. A
				// key of any other type throws here.
				System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea> vKey = (System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>)args.Key;
				// All three objects are checked before the remote call, so a foreign-session
				// object stops the add before the service sees it.
				this.ValidateObjectSessionInstances(vKey.Key);
				this.ValidateObjectSessionInstances(vKey.Value);
				this.ValidateObjectSessionInstances(args.Value);
				// The service receives only OIDs: the owner's three ids, the station, the placing
				// area and the configuration.
				this.GetChannel().PlacingAreaSpecificConfigurationsAdd(this.OID, this.ParentId, this.ServerObjectId, vKey.Key.OID, vKey.Value.OID, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig)(args.Value)).OID);
                // The call is not wrapped in the retry loop, so a communication failure propagates
                // to whoever changed the dictionary.
                tran.Commit();
            }

			return nReturnValue;
		}

		/// <summary>
		/// This runs before an entry is removed. It sends the station and placing-area OIDs to the
		/// service and returns -1.
		/// </summary>
		private int OnPlacingAreaSpecificConfigurationsRemoving(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			int nReturnValue = -1;

			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea> vKey = (System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>)args.Key;
				// No session validation is done for removal. Only the key's OIDs are needed.
				this.GetChannel().PlacingAreaSpecificConfigurationsRemove(this.OID, this.ParentId, this.ServerObjectId, vKey.Key.OID, vKey.Value.OID);
                // The commit comes after the remote removal, inside the same scope.
                tran.Commit();
            }

			return nReturnValue;
		}

		/// <summary>
		/// This runs before the dictionary is cleared. A single clear call replaces one removal per
		/// entry, and the method returns -1.
		/// </summary>
		private int OnPlacingAreaSpecificConfigurationsClearing(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			int nReturnValue = -1;

			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				// The clear is sent for the whole collection, using only the owner's ids.
				this.GetChannel().PlacingAreaSpecificConfigurationsClear(this.OID, this.ParentId, this.ServerObjectId);
				// Committed right after the remote call.
				tran.Commit();
            }

			return nReturnValue;
		}

        #endregion

        #endregion


        #endregion


        #region Properties


		/// <summary>
		/// This object property links to a board object.  Use this type of link to maintain a live connection with a specified board object.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("This object property links to a board object.  Use this type of link to maintain a live connection with a specified board object.")]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[global::System.ComponentModel.DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board Board
		{
			// The getter resolves the board proxy only on first access after a load or a
			// notification. While the coupler is not loaded, it returns null.
			get
			{
                try
                {
                    if (this._fieldBoard == null)
                    {
                        // A coupler with no loaded id means there is no board, so the cached null
                        // is returned without a lookup.
                        if (this._fieldBoardId.IsLoaded)
                        {
							// The proxy is created or fetched from the cache using the coupler's
							// id and kept for later reads.
							this._fieldBoard = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(this.SessionInstance, this._fieldBoardId);
						}
					}
					return this._fieldBoard;
                }
				catch (global::System.Exception exc)
				{
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:ProxyBiz.Board Board: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
					// Resolution errors are logged and rethrown, so a failed lookup is never
					// reported as a missing board.
					throw;
				}
			}
			set
			{
				// Nothing is sent when the cached proxy already equals the new value, or when no
				// board is set and null is assigned. If the proxy has not been resolved yet, the
				// same board is sent again.
				if ((this._fieldBoard != null) && this._fieldBoard.Equals(value) || ((!this._fieldBoardId.IsLoaded) && (value == null)))
				{return;}
				
				// A board from another session is rejected before any remote call.
				this.ValidateObjectSessionInstances(value);

				// The setter commits its own scope. On failure it leaves the coupler and the
				// cached proxy unchanged.
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{
					int nLoopCount = 0;

					while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// A dead session that is not initializing triggers a probe before the
							// set is tried.
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
								continue;
							}

                            // A non-null board uses the by-reference setter. Null uses the plain
                            // setter with a null argument.
                            if (value != null)
							{
	                            // The remote call runs first, so if it throws, the local coupler
	                            // and proxy still describe the old board.
	                            this.GetChannel().set_BoardRef(this.OID, this.ParentId, this.ServerObjectId, value.OID);
		                        // The coupler's id is updated before the proxy, which keeps
		                        // InternalFindServerObject, a method that reads the coupler,
		                        // consistent with the new value.
		                        this._fieldBoardId.SetOID(value.OID, this.SessionInstance);
	                            // The rollback manager must receive the old proxy before the field
	                            // is overwritten. Undo later swaps it back in.
	                            this.RollbackManager.Set(this._fieldBoard, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardRef, this);
                                this._fieldBoard = value;
                            }
                            else
                            {
                                // Clearing the board sends null to the service.
                                this.GetChannel().set_Board(this.OID, this.ParentId, this.ServerObjectId, null);
		                        // Id 0 in the coupler marks "no board".
		                        this._fieldBoardId.SetOID(0, this.SessionInstance);
			                    // The old proxy is recorded for undo before it is cleared.
			                    this.RollbackManager.Set(this._fieldBoard, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardRef, this);
		                        this._fieldBoard = null;
                            }

                            SessionInstance.IsServiceAlive = true;
                            break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
							// Communication and socket faults are retried through the helper with
							// the shared counter.
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Exception exc)
						{
                            // Other exceptions are logged with the property name and rethrown.
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:ProxyBiz.Board Board: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}

					// Commit follows the loop, also when retries are exhausted with no change
					// applied.
					tran.Commit();
				}
			}
		}
		

		
		/// <summary>
		/// Gets/sets side of a specified board.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Gets/sets side of a specified board.")]
		[global::System.ComponentModel.DefaultValue(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide BoardSideProduced
		{
			// Reads return the cached value from the last load, set, undo or notification, without
			// a remote call.
			get 
			{
				return this._fieldBoardSideProduced;
			}
			set
			{
				// Assigning the current side does nothing: no remote call, no rollback record and
				// no transaction.
				if (this._fieldBoardSideProduced.Equals(value))
				{return;}

				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{
					int nLoopCount = 0;

					while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// The liveness probe comes before the remote set on each attempt.
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
								continue;
							}

                            // The enum is sent as its integer value, and the service is updated
                            // before the local field.
                            this.GetChannel().set_BoardSideProduced_Int(this.OID, this.ParentId, this.ServerObjectId, (int)value);
							// The old side is recorded before the field changes, so undo can
							// restore it.
							this.RollbackManager.Set(this._fieldBoardSideProduced, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardSideProduced, this);
							this._fieldBoardSideProduced = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
							// Communication and socket faults use up retries. The local field
							// keeps its old value until a call succeeds.
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Exception exc)
						{
                            // Other failures are logged and rethrown. The field is not changed.
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:ProxyBizTypes.BoardSide BoardSideProduced: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}

					// Commit after the loop.
					tran.Commit();
				}
			}
		}
		

		
		/// <summary>
		/// Dictates how board will oriented during placement operations.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Dictates how board will oriented during placement operations.")]
		[global::System.ComponentModel.DefaultValue(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation.Value0)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation BoardOrientation
		{
			get 
			{
				// Returns the cached orientation without contacting the service.
				return this._fieldBoardOrientation;
			}
			set
			{
				// An equal value is ignored entirely.
				if (this._fieldBoardOrientation.Equals(value))
				{return;}

				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{
					int nLoopCount = 0;

					while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
								continue;
							}

                            // The orientation goes to the service as an integer before the local
                            // state changes.
                            this.GetChannel().set_BoardOrientation_Int(this.OID, this.ParentId, this.ServerObjectId, (int)value);
							// The previous orientation is recorded for undo.
							this.RollbackManager.Set(this._fieldBoardOrientation, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardOrientation, this);
							this._fieldBoardOrientation = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
							// Channel faults are retried through the helper.
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Exception exc)
						{
                            // Unexpected exceptions are logged and rethrown.
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:ProxyBizTypes.BoardOrientation BoardOrientation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}

					// Commit after the loop.
					tran.Commit();
				}
			}
		}
		

		
		/// <summary>
		/// Determines the geometrical offset of the board in X- direction, when the board arrays offset mode is set to explicit.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the geometrical offset of the board in X- direction, when the board arrays offset mode is set to explicit.")]
		[global::System.ComponentModel.DefaultValue(0)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double ExplicitOffsetX
		{
			get 
			{
				// Returns the cached explicit X offset. The remotely computed OffsetX is a
				// separate property.
				return this._fieldExplicitOffsetX;
			}
			set
			{
				// double.Equals treats two NaN values as equal and 0.0 as equal to -0.0, so
				// assigning either of those over the current value sends nothing.
				if (this._fieldExplicitOffsetX.Equals(value))
				{return;}

				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{
					int nLoopCount = 0;

					while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
								continue;
							}

                            // The service receives the value before the field changes.
                            this.GetChannel().set_ExplicitOffsetX(this.OID, this.ParentId, this.ServerObjectId, value);
							// The old offset is recorded for undo. For example, after setting 2
							// over 5, undo restores 5.
							this.RollbackManager.Set(this._fieldExplicitOffsetX, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetX, this);
							this._fieldExplicitOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
							// Faults use up retries through the helper.
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Exception exc)
						{
                            // Other failures are logged and rethrown.
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:double ExplicitOffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}

					// Commit after the loop.
					tran.Commit();
				}
			}
		}
		

		
		/// <summary>
		/// Determines the geometrical offset of the board in Y- direction, when the board arrays offset mode is set to explicit.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the geometrical offset of the board in Y- direction, when the board arrays offset mode is set to explicit.")]
		[global::System.ComponentModel.DefaultValue(0)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double ExplicitOffsetY
		{
			get 
			{
				return this._fieldExplicitOffsetY;
			}
			set
			{
				// Same no-op rule as X, including the NaN and signed-zero cases of double.Equals.
				if (this._fieldExplicitOffsetY.Equals(value))
				{return;}

				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{
					int nLoopCount = 0;

					while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
								continue;
							}

                            // The remote set for Y comes before the rollback record and the field
                            // write.
                            this.GetChannel().set_ExplicitOffsetY(this.OID, this.ParentId, this.ServerObjectId, value);
							// The previous Y value is kept for undo.
							this.RollbackManager.Set(this._fieldExplicitOffsetY, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetY, this);
							this._fieldExplicitOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Exception exc)
						{
                            // Unexpected exceptions are logged and rethrown.
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:double ExplicitOffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}

					tran.Commit();
				}
			}
		}
		

		
		/// <summary>
		/// Determines the geometrical offset of the board in Z- direction, when the board arrays offset mode is set to explicit.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the geometrical offset of the board in Z- direction, when the board arrays offset mode is set to explicit.")]
		[global::System.ComponentModel.DefaultValue(0)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double ExplicitOffsetZ
		{
			get 
			{
				return this._fieldExplicitOffsetZ;
			}
			set
			{
				// Same no-op rule as X and Y.
				if (this._fieldExplicitOffsetZ.Equals(value))
				{return;}

				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{
					int nLoopCount = 0;

					while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
								continue;
							}

                            // The Z offset is sent first, then recorded, then stored.
                            this.GetChannel().set_ExplicitOffsetZ(this.OID, this.ParentId, this.ServerObjectId, value);
							// The previous Z value is kept for undo.
							this.RollbackManager.Set(this._fieldExplicitOffsetZ, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetZ, this);
							this._fieldExplicitOffsetZ = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Exception exc)
						{
                            // Unexpected exceptions are logged and rethrown.
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:double ExplicitOffsetZ: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}

					tran.Commit();
				}
			}
		}
		

		
		/// <summary>
		/// Contains all placement area specific support pin position configurations.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains all placement area specific support pin position configurations.")]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Station", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("PlacingArea", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 2, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("PlacingAreaSpecificSupportPinPositionConfig", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig> PlacingAreaSpecificConfigurations
		{ get => this._fieldPlacingAreaSpecificConfigurations; }


		/// <summary>
		/// Determines the mode in which manner the boards are arranged in the placing area.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the mode in which manner the boards are arranged in the placing area.")]
		[global::System.ComponentModel.DefaultValue(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode.AutomaticOffsetX)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode BoardElementOffsetMode
		{
			get 
			{
				// Returns the cached offset mode without contacting the service.
				return this._fieldBoardElementOffsetMode;
			}
			set
			{
				// An unchanged mode sends nothing.
				if (this._fieldBoardElementOffsetMode.Equals(value))
				{return;}

				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{
					int nLoopCount = 0;

					while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
								continue;
							}

                            // The mode is sent as an integer before the local field is updated.
                            this.GetChannel().set_BoardElementOffsetMode_Int(this.OID, this.ParentId, this.ServerObjectId, (int)value);
							// The previous mode is recorded so undo can restore it.
							this.RollbackManager.Set(this._fieldBoardElementOffsetMode, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardElementOffsetMode, this);
							this._fieldBoardElementOffsetMode = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Exception exc)
						{
                            // Unexpected exceptions are logged and rethrown.
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:ProxyBizTypes.BoardElementOffsetMode BoardElementOffsetMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}

					tran.Commit();
				}
			}
		}
		

		
		/// <summary>
		/// Property from the SPI Web API
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public double OffsetX
		{
			// This value is never cached. Every read calls the service again, so reading it in a
			// loop costs one round trip per read.
			get
			{
				// If the retry limit is reached without a successful call, this default of 0 is
				// returned as if it were the real value.
				double retval = 0;

				int nLoopCount = 0;

				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

						// The three ids identify the element, the same way as in the setters.
						retval = this.GetChannel().get_OffsetX(this.OID, this.ParentId, this.ServerObjectId);
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
						// Channel faults are retried. Repeated faults lead to the zero default
						// instead of an exception.
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Exception exc)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}

				return retval;
			}

			// The setter has no equality check and no rollback record, so undo cannot restore this
			// value, and every assignment causes a remote call.
			set
			{
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{
					int nLoopCount = 0;

					while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
								continue;
							}

							// Only the service is updated. No local field is kept for this value.
							this.GetChannel().set_OffsetX(this.OID, this.ParentId, this.ServerObjectId, value);
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Exception exc)
						{
							// Unexpected failures are logged and rethrown.
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}

					// Commit after the loop.
					tran.Commit();
				}
			}
		}
		

		
		/// <summary>
		/// Property from the SPI Web API
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public double OffsetY
		{
			get
			{
				// The zero default is returned when all retries fail.
				double retval = 0;

				int nLoopCount = 0;

				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

						// Read directly from the service on each access.
						retval = this.GetChannel().get_OffsetY(this.OID, this.ParentId, this.ServerObjectId);
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Exception exc)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:double OffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}

				return retval;
			}

			set
			{
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{
					int nLoopCount = 0;

					while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
								continue;
							}

							// Written straight to the service. Nothing is stored locally and
							// nothing is recorded for undo.
							this.GetChannel().set_OffsetY(this.OID, this.ParentId, this.ServerObjectId, value);
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Exception exc)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:double OffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}

					tran.Commit();
				}
			}
		}
		

		
		/// <summary>
		/// Property from the SPI Web API
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public double OffsetZ
		{
			get
			{
				// The zero default is returned when all retries fail.
				double retval = 0;

				int nLoopCount = 0;

				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

						// Read directly from the service on each access.
						retval = this.GetChannel().get_OffsetZ(this.OID, this.ParentId, this.ServerObjectId);
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Exception exc)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:double OffsetZ: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}

				return retval;
			}

			set
			{
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{
					int nLoopCount = 0;

					while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
								continue;
							}

							// Written straight to the service with no undo record.
							this.GetChannel().set_OffsetZ(this.OID, this.ParentId, this.ServerObjectId, value);
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Exception exc)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:double OffsetZ: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}

					tran.Commit();
				}
			}
		}
		

		
		/// <summary>
		/// Property from the SPI Web API
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public double XDimension
		{
			// This read-only value comes from the service on each read, with the same retry loop
			// and a zero fallback.
			get
			{
				double retval = 0;

				int nLoopCount = 0;

				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

						// The service supplies the value, and no local copy is kept.
						retval = this.GetChannel().get_XDimension(this.OID, this.ParentId, this.ServerObjectId);
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Exception exc)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:double XDimension: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}

				return retval;
			}
		}
		

		
		/// <summary>
		/// Property from the SPI Web API
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public double YDimension
		{
			// Read-only and fetched remotely, like XDimension.
			get
			{
				double retval = 0;

				int nLoopCount = 0;

				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

						// The service supplies the value. 0 is returned if retries run out.
						retval = this.GetChannel().get_YDimension(this.OID, this.ParentId, this.ServerObjectId);
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Exception exc)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:double YDimension: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}

				return retval;
			}
		}
		

		
		/// <summary>
		/// Assign a board Element to a sub lane of a conveyor lane.      
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign a board Element to a sub lane of a conveyor lane.")]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType SubLaneId
		{
			get 
			{
				// Returns the cached sub lane value.
				return this._fieldSubLaneId;
			}
			set
			{
				// An unchanged sub lane is ignored.
				if (this._fieldSubLaneId.Equals(value))
				{return;}

				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tran = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{
					int nLoopCount = 0;

					while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
								continue;
							}

                            // The value is sent as an integer before the local update.
                            this.GetChannel().set_SubLaneId_Int(this.OID, this.ParentId, this.ServerObjectId, (int)value);
							// The previous sub lane is recorded for undo.
							this.RollbackManager.Set(this._fieldSubLaneId, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_SubLaneId, this);
							this._fieldSubLaneId = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException exc)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
						}
						catch (global::System.Exception exc)
						{
                            // Unexpected failures are logged and rethrown.
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:ProxyBizTypes.ConveyorSubLaneType SubLaneId: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}

					tran.Commit();
				}
			}
		}
		

		
		/// <summary>
		/// Property from the SPI Web API
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public string AssembledPCBCountString
		{
			get
			{
				// Starts as null, so exhausted retries return null, not an empty string.
				string retval = null;

				int nLoopCount = 0;

				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

						// Fetched from the service on every read.
						retval = this.GetChannel().get_AssembledPCBCountString(this.OID, this.ParentId, this.ServerObjectId);
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Exception exc)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:string AssembledPCBCountString: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}

				return retval;
			}
		}
		

		
		/// <summary>
		/// Property from the SPI Web API
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public int AssembledPCBCount
		{
			get
			{
				// Exhausted retries return 0.
				int retval = 0;

				int nLoopCount = 0;

				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

						// Fetched from the service on every read, with no caching.
						retval = this.GetChannel().get_AssembledPCBCount(this.OID, this.ParentId, this.ServerObjectId);
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Exception exc)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:int AssembledPCBCount: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}

				return retval;
			}
		}
		

		
		/// <summary>
		/// Property from the SPI Web API
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool HasAssembledPCBMarkers
		{
			get
			{
				// Exhausted retries return false.
				bool retval = false;

				int nLoopCount = 0;

				while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
							continue;
						}

						// Fetched from the service on every read.
						retval = this.GetChannel().get_HasAssembledPCBMarkers(this.OID, this.ParentId, this.ServerObjectId);
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException exc)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
					}
					catch (global::System.Exception exc)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement:bool HasAssembledPCBMarkers: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}

				return retval;
			}
		}
		



		#endregion


		#region " Methods Handling the Association Type "

		/// <summary>
		/// Tells the service that this object's association id changed, sending the stored id as an
		/// integer. There is no transaction scope, but the call is retried.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			int nLoopCount = 0;

			while (nLoopCount < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nLoopCount);
						continue;
					}

					// The first argument is the server object id, not the OID, followed by the
					// parent id, the server object id again and the association id.
					this.GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int) this._aid);
					this.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException exc)
				{
					// Channel faults are retried through the helper.
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException exc)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exc, this.SessionInstance);
				}
				catch (global::System.Exception exc)
				{
                    // Other exceptions are logged and rethrown.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}


		#endregion


		#region " Get Service Channel "

		/// <summary>
		/// Every remote call goes through a channel that the session manager returns for the
		/// contract name and this instance's session. Changing the session therefore changes which
		/// service is reached.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBoardElement GetChannel()
		{
            return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBoardElement>("IBoardElement", this.SessionInstance);
		}

		/// <summary>
		/// The explicit interface member exposes the same channel object as the untyped proxy.
		/// </summary>
		object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{ 
			return this.GetChannel();
        }


		#endregion


		#region " Notification Processing "

		/// <summary>
		/// A creation notification for a sub-object is routed by its association id. Only the
		/// configuration dictionary is handled here; any other id goes to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId) notificationCreate.AID_Int;

			switch (aid)
			{
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations:
					// The dictionary builds and inserts the announced entry itself.
					this._fieldPlacingAreaSpecificConfigurations.ProcessCreateNotification(notificationCreate);
					break;
				
				default:
					// Custom association type handling.
					this.OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// The dictionary is tried first. Only if it does not claim the deleted OID does the
			// custom hook decide.
			if (this._fieldPlacingAreaSpecificConfigurations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Every packet in the notification is applied in order. Each one names a property and
			// carries a version number.
			foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				int nVersion = notificationUpdatePacket.Version;

				// The integer property id is mapped to a field. Ids not listed here go to the
				// custom hook.
				switch ((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) notificationUpdatePacket.PropertyId_Int)
				{
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardRef:
						// The board reference is updated from an integer OID through both the
						// cached proxy and the coupler, so the next Board read resolves the new
						// board.
						SetVersionAndUpdateReference<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardRef, nVersion, ref this._fieldBoard, this._fieldBoardId, (int) notificationUpdatePacket.NewValue);
						break;
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardSideProduced:
						// The version is passed along with the value, so the base helper can
						// decide whether the field is actually overwritten.
						SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardSideProduced, nVersion, ref this._fieldBoardSideProduced, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide) notificationUpdatePacket.NewValue);
						break;
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardOrientation:
						SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardOrientation, nVersion, ref this._fieldBoardOrientation, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation) notificationUpdatePacket.NewValue);
						break;
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetX:
						// Offset values arrive boxed and are unboxed as double. A boxed value of
						// another type would throw here.
						SetVersionAndUpdate<double>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetX, nVersion, ref this._fieldExplicitOffsetX, (double) notificationUpdatePacket.NewValue);
						break;
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetY:
						SetVersionAndUpdate<double>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetY, nVersion, ref this._fieldExplicitOffsetY, (double) notificationUpdatePacket.NewValue);
						break;
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetZ:
						SetVersionAndUpdate<double>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetZ, nVersion, ref this._fieldExplicitOffsetZ, (double) notificationUpdatePacket.NewValue);
						break;
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardElementOffsetMode:
						SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardElementOffsetMode, nVersion, ref this._fieldBoardElementOffsetMode, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode) notificationUpdatePacket.NewValue);
						break;
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_SubLaneId:
						SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_SubLaneId, nVersion, ref this._fieldSubLaneId, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType) notificationUpdatePacket.NewValue);
						break;
					default:
						// Unknown property ids are not ignored; they are passed to the custom
						// hook.
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				}
			}
		}

		#endregion


        #region " Object Identification "

        /// <summary>
        /// This wrapper adds debug logging and error logging around InternalFindObject. Whether or
        /// not the lookup succeeds, the finally block logs the result.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;

			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				// The start line is logged only when debug logging is enabled.
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BoardElement[{1}]:FindObject({0})", nOid, this.OID);
			}
			
			try
			{
				// The search covers this object and its configuration dictionary, but not the
				// board.
				returnValue = this.InternalFindObject(nOid);
			}
			catch (global::System.Exception exc)
			{
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
			    throw;
            }
            finally
            {
				// The found or not-found line is always logged, regardless of the debug level.
				if (returnValue != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, this.OID);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement[{1}].FindObject({0}) did not find Object", nOid, this.OID);
				}
			}

            return returnValue;
        }


        /// <summary>
        /// Like FindObject, but it also searches the referenced board and may create that board's
        /// proxy along the way.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;

			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BoardElement[{1}]:FindObjectDeep({0})", nOid, this.OID);
			}
			
			try
			{
                // This can resolve the Board proxy as a side effect.
                returnValue = this.InternalFindObjectDeep(nOid);
			}
			catch (global::System.Exception exc)
			{
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
			    throw;
            }
            finally
            {
				// The result is logged from finally, even when the search threw.
				if (returnValue != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, this.OID);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
				}
			}

            return returnValue;
        }

        /// <summary>
        /// Collects the server objects below this element, each with its hierarchy depth. The
        /// dictionary must not be null, and it is filled in place.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check runs before anything else so the caller gets a clear
            // ArgumentNullException.
            if (dictServerObjects == null) throw new global::System.ArgumentNullException("dictServerObjects");
			
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BoardElement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
			}
			
			try
			{
                // The level passed in is this element's level. The internal method increments it
                // before recording children.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (global::System.Exception exc)
			{
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
			    throw;
            }
            finally
            {
				// The final count includes objects that were in the dictionary before the call.
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
			}
        }

        /// <summary>
        /// Appends this element and its non-resource, non-named sub-objects to the given list,
        /// which must not be null.
        /// </summary>
        public override void GetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null) throw new global::System.ArgumentNullException("childObjects");

            try
            {
                // Any failure is logged and rethrown.
                this.InternalGetChildSubObjects(childObjects);
            }
			catch (global::System.Exception exc)
			{
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
			    throw;
			}
        }


        /// <summary>
        /// Finds a server object by its server object id, with logging around
        /// InternalFindServerObject.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;

			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BoardElement[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
			}
			
			try
			{
                // A match on the board id returns the board proxy, resolving it if needed.
                returnValue = this.InternalFindServerObject(nServerObjectId);
			}
			catch (global::System.Exception exc)
			{
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
			    throw;
            }
            finally
            {
				if (returnValue != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, this.OID);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
				}
			}

			return returnValue;
        }

        /// <summary>
        /// Reports whether the OID appears in this element, in its resolved board or in the
        /// dictionary, with logging.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
			bool returnValue = false;

			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BoardElement[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
			}
			
			try
			{
                // Unlike the deep find, this check does not resolve a board proxy that has not
                // been loaded yet.
                returnValue = this.InternalIsReferencedInHierarchy(nOid);
			}
			catch (global::System.Exception exc)
			{
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
			    throw;
            }
            finally
            {
				// The boolean result is logged on every call.
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this.OID);
			}
            return returnValue;
        }

        #endregion


		#region " Undo/Rollback "	


		/// <summary>
		/// Undo swaps the stored value with the current field, which only changes local state; no
		/// remote call is made. The replaced value is written back into the record, so applying it
		/// again acts as redo.
		/// </summary>
		void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first entry of the operation is read. An operation with more entries has
			// the others ignored here.
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyID = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)prop.Id;
            object obj = prop.Value;

            switch (propertyID)
			{				
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardRef:
					// Logs the current value and the stored value before swapping.
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyID + "] Value ] [" + this._fieldBoard + "] Orig Value = [" + obj + "].", "Undo");
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board oldBoard = this._fieldBoard;
                    // The stored object is cast back to a Board. A null stored value clears the
                    // board.
                    this._fieldBoard = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board)obj;
                    if (this._fieldBoard != null)
                    {
                        // The coupler follows the restored proxy, so id-based lookups match it.
                        this._fieldBoardId.SetOID(this._fieldBoard.OID, this.SessionInstance);
                    }
					else
					{
						// Id 0 is written to the coupler when the restored board is null.
						this._fieldBoardId.SetOID(0, this.SessionInstance);
					}
					// The replaced board is put into the record for the next swap.
					obj = oldBoard;
					break;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardSideProduced:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyID + "] Value ] [" + this._fieldBoardSideProduced + "] Orig Value = [" + obj + "].", "Undo");
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide oldBoardSideProduced = this._fieldBoardSideProduced;
                    this._fieldBoardSideProduced = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)obj;
					// For example, with the current side Bottom and the stored side Top, the field
					// becomes Top and the record now holds Bottom.
					obj = oldBoardSideProduced;
					break;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardOrientation:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyID + "] Value ] [" + this._fieldBoardOrientation + "] Orig Value = [" + obj + "].", "Undo");
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation oldBoardOrientation = this._fieldBoardOrientation;
                    this._fieldBoardOrientation = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)obj;
					// The previous orientation is put into the record.
					obj = oldBoardOrientation;
					break;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetX:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyID + "] Value ] [" + this._fieldExplicitOffsetX + "] Orig Value = [" + obj + "].", "Undo");
                    double nOldExplicitOffsetX = this._fieldExplicitOffsetX;
                    // For example, with the current value 5 and the stored value 2, the field
                    // becomes 2 and the record holds 5.
                    this._fieldExplicitOffsetX = (double)obj;
					obj = nOldExplicitOffsetX;
					break;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetY:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyID + "] Value ] [" + this._fieldExplicitOffsetY + "] Orig Value = [" + obj + "].", "Undo");
                    double nOldExplicitOffsetY = this._fieldExplicitOffsetY;
                    // The Y offset swaps the same way as X.
                    this._fieldExplicitOffsetY = (double)obj;
					obj = nOldExplicitOffsetY;
					break;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_ExplicitOffsetZ:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyID + "] Value ] [" + this._fieldExplicitOffsetZ + "] Orig Value = [" + obj + "].", "Undo");
                    double nOldExplicitOffsetZ = this._fieldExplicitOffsetZ;
                    // The Z offset swaps the same way as X.
                    this._fieldExplicitOffsetZ = (double)obj;
					obj = nOldExplicitOffsetZ;
					break;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_BoardElementOffsetMode:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyID + "] Value ] [" + this._fieldBoardElementOffsetMode + "] Orig Value = [" + obj + "].", "Undo");
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode oldBoardElementOffsetMode = this._fieldBoardElementOffsetMode;
                    this._fieldBoardElementOffsetMode = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardElementOffsetMode)obj;
					// The previous mode is put into the record.
					obj = oldBoardElementOffsetMode;
					break;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardElement_SubLaneId:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyID + "] Value ] [" + this._fieldSubLaneId + "] Orig Value = [" + obj + "].", "Undo");
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType oldSubLaneId = this._fieldSubLaneId;
                    this._fieldSubLaneId = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorSubLaneType)obj;
					// The previous sub lane is put into the record.
					obj = oldSubLaneId;
					break;
				default:
					// Unknown property ids are handled by the custom hook, which returns the value
					// to store back.
					obj = this.OnCustomUndo(propertyID, obj);
					break;
			}

			// Writing the swapped value back makes undo reversible.
			prop.Value = obj;
		}


		#endregion


		#region " Object Identification "

        /// <summary>
        /// Checks this object, then the configuration dictionary and its entries, then the custom
        /// hook. The referenced board is not searched.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
            {
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retval = null;

				// A match on this object's own OID wins before any child is checked.
				if ( this.OID == nOid )
				{
					return this;
				}

				if ( this._fieldPlacingAreaSpecificConfigurations != null )
				{
					// The dictionary's entries are searched first, then the dictionary's own OID.
					retval = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldPlacingAreaSpecificConfigurations).InternalFindObject(nOid);
					if ( retval != null ) 
					{
						return retval;
					}
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) this._fieldPlacingAreaSpecificConfigurations).OID == nOid )
					{
						return this._fieldPlacingAreaSpecificConfigurations;
					}
				}

                // The hook runs only when nothing else matched, and it may also return null.
                retval = OnInternalFindObject(nOid);
                return retval;
            }
            catch (global::System.Exception exc)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
			    throw;
            }
        }


		/// <summary>
		/// The search goes in order: this object, the board (resolved from the coupler if
		/// necessary), the board's own subtree, then the dictionary, then the hook.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retval = null;

				if ( this.OID == nOid )
				{
					return this;
				}

				// Resolving the board here means a deep find can create and cache the board proxy.
				if ( (this._fieldBoard == null) && this._fieldBoardId.IsLoaded )
				{
					this._fieldBoard = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(this.SessionInstance, this._fieldBoardId);
				}
				
				if ( this._fieldBoard != null )
				{
					// The board's subtree is searched before the board's own OID is compared.
					retval = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldBoard).InternalFindObjectDeep(nOid);
					if ( retval != null ) 
					{
						return retval;
					}
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) this._fieldBoard).OID == nOid )
					{
						return this._fieldBoard;
					}
				}

				if ( this._fieldPlacingAreaSpecificConfigurations != null )
				{
					// The dictionary is searched only after the board found nothing.
					retval = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldPlacingAreaSpecificConfigurations).InternalFindObjectDeep(nOid);
					if ( retval != null ) 
					{
						return retval;
					}
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) this._fieldPlacingAreaSpecificConfigurations).OID == nOid )
					{
						return this._fieldPlacingAreaSpecificConfigurations;
					}
				}

                // The fallback hook runs last.
                retval = OnInternalFindObjectDeep(nOid);
                return retval;
			}
			catch (global::System.Exception exc)
			{
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
			    throw;
            }
		}


		/// <summary>
		/// Matches the board through its coupler id, so a match does not require the board proxy to
		/// be loaded already. Then the dictionary is searched, then the hook.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
			try
            {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retval = null;

				// The coupler must be loaded. An unloaded coupler never matches, even when the ids
				// look equal.
				if ( this._fieldBoardId.IsLoaded && this._fieldBoardId.OID == nServerObjectId )
				{
					if ( this._fieldBoard == null )
					{
						// The board proxy is resolved on demand only when the id matches.
						this._fieldBoard = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(this.SessionInstance, this._fieldBoardId);
					}
					// The type of the match is logged before it is returned.
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldBoard.ObjectType);
					return this._fieldBoard;
				}

				if ( this._fieldPlacingAreaSpecificConfigurations != null )
				{
					// The dictionary's server objects are searched next.
					retval = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldPlacingAreaSpecificConfigurations).InternalFindServerObject(nServerObjectId);
					if ( retval != null ) 
					{
						return retval;
					}
				}
				

                // The custom hook handles anything the fields did not match.
                retval = OnInternalFindServerObject(nServerObjectId);
                return retval;
            }
            catch (global::System.Exception exc)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
			    throw;
            }
        }


		/// <summary>
		/// Walks down from this element and records server objects with their depth. For example, a
		/// call at level 0 records the board at level 1.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The increment is local, so siblings all share the same child level.
				nHierarchyLevel++;

				// When loaded objects are not required, the board proxy is created from its id so
				// it can be included.
				if ( !bOnlyIncludeLoaded )
				{
					if ((this._fieldBoard == null) && this._fieldBoardId.IsLoaded )
					{
						this._fieldBoard = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Board>(this.SessionInstance, this._fieldBoardId);
					}
				}
				if ( this._fieldBoard != null )
				{
					// Only a board that is a server object is recorded and descended into.
					if ( this._fieldBoard.IsServerObject )
					{
						// A board that is already in the dictionary keeps the level recorded
						// first.
						if ( !dictServerObjects.ContainsKey(this._fieldBoard) )
						{
							dictServerObjects.Add(this._fieldBoard, nHierarchyLevel);
						}
						((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldBoard).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				// The dictionary is walked unless it is marked as a resource object.
				if( this._fieldPlacingAreaSpecificConfigurations != null && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldPlacingAreaSpecificConfigurations).IsResourceObject)
				{
					((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldPlacingAreaSpecificConfigurations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

                // The custom hook can add further objects at the same level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception exc)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
			    throw;
            }
		}

        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This element is added before its sub-objects, so the list order is parent first.
                childObjects.Add(this);

				// Only a dictionary that is neither a resource object nor a named object
				// contributes sub-objects.
				if (this._fieldPlacingAreaSpecificConfigurations != null && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) this._fieldPlacingAreaSpecificConfigurations).IsResourceObject && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) this._fieldPlacingAreaSpecificConfigurations).IsNamedObject)
				{
					((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldPlacingAreaSpecificConfigurations).InternalGetChildSubObjects(childObjects);
				}

                // The custom hook runs after the built-in children have been added.
                this.OnInternalGetChildSubObjects(childObjects);
            }
			catch (global::System.Exception exc)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
			    throw;
            }
        }


		/// <summary>
		/// Returns true if the OID matches this object, the cached board or its subtree, or the
		/// dictionary. Otherwise the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if ( this.OID == nOid )
				{
					return true;
				}

				// Only a board proxy that has already been resolved is checked. A board known only
				// by its coupler id is skipped.
				if ( this._fieldBoard != null )
				{
					if ( ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldBoard).InternalIsReferencedInHierarchy(nOid) )
					{
						return true;
					}
					if ( ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) this._fieldBoard).OID == nOid )
					{
						return true;
					}
				}

				if ( this._fieldPlacingAreaSpecificConfigurations != null )
				{
					// The dictionary's contents are checked, then its own OID.
					if ( ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldPlacingAreaSpecificConfigurations).InternalIsReferencedInHierarchy(nOid) )
					{
						return true;
					}
					if ( ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject) this._fieldPlacingAreaSpecificConfigurations).OID == nOid )
					{
						return true;
					}
				}

				// The hook gives the final answer when nothing matched.
				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (global::System.Exception exc)
			{
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardElement.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
			    throw;
            }
		}

		#endregion

    }
}
