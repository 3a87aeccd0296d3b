/*
 * Exposes a recipe held on a remote server through a local proxy, where each property read, write
 * and method call is forwarded to a service channel with the recipe's OID_Long. Every call runs
 * the same retry loop. The loop first forces a liveness check if the session's service is not
 * marked alive and the session is not initializing, then calls the channel, marks the service
 * alive on success, and passes communication and socket failures to ReliableChannelHelper together
 * with the retry counter. Writes and some reads run inside a TransactionScope on the same session
 * that is committed after the loop, and a few methods then pass their result through business-rule
 * hooks. EnableProxyMode is the only member shown that keeps a local copy and records old values
 * with RollbackManager. The last section routes server create and delete notifications to the
 * recipe's child collections or its single AdditionalOperationInformation reference.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
	{
		#region Properties
		/// <summary>
		/// Not cached locally: every read and every write is a separate server round trip for this
		/// recipe's OID_Long.
		/// </summary>
		[Model(false)]
		public int LotSizeAssembledPCBs
		{
			get 
			{
				// Stays at default (0) if the loop ends without a successful call. For example, a
				// MaxNumberOfRetryAttempts of 0 skips the loop entirely, and 0 is returned without
				// contacting the server.
				int __result = default(int);
				Int32 __retryAttempts = 0;
				// The counter is passed by ref to ReliableChannelHelper, so the helpers, not this
				// loop, decide how many passes are made. The loop itself only leaves early through
				// the break after a successful call.
				while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the session is initializing, the call is attempted even if the
						// service is not marked alive, so start-up calls do not wait for a
						// liveness check.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// The continue skips the channel call and re-tests the loop condition
							// with whatever counter value the check left behind.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
							continue;
						}
						__result = GetChannel().get_LotSizeAssembledPCBs_Long(this.OID_Long);
						// Reaching this line proves the channel answered, so the session flag is
						// reset for every later call that tests IsServiceAlive.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException __e)
					{
						// Transport failures are not rethrown here; the loop goes around again and
						// the helper sees the shared counter and session.
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
					catch (Exception __e)
					{
						// Any other failure, such as a server-side fault that is not a
						// communication error, is logged with the property name and rethrown
						// unchanged, ending the loop at once.
						Logger.DoLog("Recipe:int LotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, __e);
						throw;
					}
				}
				return __result;
			}
			// The value is sent straight to the server with no local comparison or copy, so
			// setting the same value again still causes a call.
			set 
			{
				// The whole retry loop runs inside one transaction scope. If an exception leaves
				// the loop, Commit below is skipped while the using block still disposes the
				// scope.
				using(var __transaction = new TransactionScope(SessionInstance))
				{
					Int32 __retryAttempts = 0;
					while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
								continue;
							}
							GetChannel().set_LotSizeAssembledPCBs_Long(this.OID_Long, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException __e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException __e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
						}
						catch (Exception __e)
						{
							Logger.DoLog("Recipe:int LotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, __e);
							throw;
						}
					}
					// Reached after a successful break or after the loop condition fails, so the
					// scope is committed in both cases.
					__transaction.Commit();
				}

			}
		}
		/// <summary>
		/// Read-only, computed by the server on each access. There is no setter and no transaction,
		/// the same as IsAnyPanelCountZero below.
		/// </summary>
		[Model(false)]
		public bool IsMatchingPanelCount
		{
			get 
			{
				// If no call succeeds, the property reports false.
				bool __result = default(bool);
				Int32 __retryAttempts = 0;
				while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
							continue;
						}
						__result = GetChannel().get_IsMatchingPanelCount_Long(this.OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
					catch (Exception __e)
					{
						Logger.DoLog("Recipe:bool IsMatchingPanelCount: Got exception!", Logger.LogLevel.Error, __e);
						throw;
					}
				}
				return __result;
			}
		}
		[Model(false)]
		public bool IsAnyPanelCountZero
		{
			get 
			{
				bool __result = default(bool);
				Int32 __retryAttempts = 0;
				while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
							continue;
						}
						// If the loop ends without a successful call, this reads as false, the
						// same value as a server answer that no panel count is zero.
						__result = GetChannel().get_IsAnyPanelCountZero_Long(this.OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
					catch (Exception __e)
					{
						Logger.DoLog("Recipe:bool IsAnyPanelCountZero: Got exception!", Logger.LogLevel.Error, __e);
						throw;
					}
				}
				return __result;
			}
		}
		///<summary>
		/// Enables the proxy mode for an asynchronous recipe. It is allowed to specify additional board elements in the BoardElement2 collection. The optimizer will take these elements as proxies to generate headsteps for the second conveyor lane in case of I Placement.
		///</summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation("Enables the proxy mode for an asynchronous recipe. It is allowed to specify additional board elements in the BoardElement2 collection. The optimizer will take these elements as proxies to generate headsteps for the second conveyor lane in case of I Placement.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool EnableProxyMode
		{
			// Returns the local copy without contacting the server. The copy only changes through
			// the setter below, which updates it after a successful server write.
			get{ return _fieldEnableProxyMode; }
			set
			{
				// Assigning the current value is a no-op, with no transaction, no server call and
				// no undo entry.
				if (this._fieldEnableProxyMode.Equals(value))
				{
					return;
				}
				using(var __transaction = new TransactionScope(SessionInstance))
				{
					Int32 __retryAttempts = 0;
					while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
								continue;
							}
							// The server is written first. If this call throws, the two lines
							// below are skipped, so neither the undo record nor the local field
							// changes.
							GetChannel().set_EnableProxyMode_Long(this.OID_Long, value);
							// The old value is recorded under Recipe_EnableProxyMode before the
							// field is overwritten. Swapping these two lines would store the new
							// value as the undo state.
							RollbackManager.Set(this._fieldEnableProxyMode, PropertyId.Recipe_EnableProxyMode, this);
							this._fieldEnableProxyMode = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException __e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException __e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
						}
						catch (Exception __e)
						{
							Logger.DoLog("Recipe:bool EnableProxyMode: Got exception!", Logger.LogLevel.Error, __e);
							throw;
						}
					}
					// Commits even when retries ran out without a write; in that case the local
					// field still holds the old value.
					__transaction.Commit();
				}

			}
		}
		#endregion Properties

		#region Methods
		/// <summary>
		/// Pure server query with no transaction. Only the two transport exception types are
		/// retried inside the loop, while any other exception escapes to the outer catch.
		/// </summary>
		public double GetProductionTime()
		{
		 // This outer try spans the whole method, so every exception is logged once with the
		 // method name and then rethrown unchanged.
		 try {
			double __result = default(double);
			Int32 __retryAttempts = 0;
			while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
						continue;
					}
					__result = GetChannel().GetProductionTime_Long(this.OID_Long);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException __e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException __e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
				}
			}
		    // Returns 0.0 if no attempt reached the server.
		    return (double) __result;
		 }
		 catch(Exception e) {
		    Logger.DoLog("Recipe.GetProductionTime(): Got exception!", Logger.LogLevel.Error, e);
		    throw;
		 }
		}

		/// <summary>
		/// Same flow as GetProductionTime, only calling the placement-rate operation on the
		/// channel.
		/// </summary>
		public double GetPlacementRate()
		{
		 try {
			double __result = default(double);
			Int32 __retryAttempts = 0;
			while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
						continue;
					}
					__result = GetChannel().GetPlacementRate_Long(this.OID_Long);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException __e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException __e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
				}
			}
		    return (double) __result;
		 }
		 catch(Exception e) {
		    Logger.DoLog("Recipe.GetPlacementRate(): Got exception!", Logger.LogLevel.Error, e);
		    throw;
		 }
		}

		/// <summary>
		/// Returns four values through out parameters, not a return value. pbReturn is filled from
		/// the server along with the three coordinates.
		/// </summary>
		public void GetPCBOffsetToPlacementNest(bool bRightSideFixed, out double pdX, out double pdY, out double pdZ, out bool pbReturn)
		{
		 try {
			// The server writes into these locals, and the caller's out parameters are copied from
			// them only after the loop ends.
			bool _bRightSideFixed = bRightSideFixed;
			double _pdX = default(double);
			double _pdY = default(double);
			double _pdZ = default(double);
			bool _pbReturn = default(bool);
			pdX = default(double);
			pdY = default(double);
			pdZ = default(double);
			pbReturn = default(bool);
			Int32 __retryAttempts = 0;
			while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
						continue;
					}
					// bRightSideFixed is passed through unchanged; the server fills all four
					// outputs in one round trip.
					GetChannel().GetPCBOffsetToPlacementNest_Long(this.OID_Long, _bRightSideFixed, out _pdX, out _pdY, out _pdZ, out _pbReturn);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException __e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException __e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
				}
			}
		    // If no attempt succeeded, the locals still hold their defaults, so the caller gets
		    // 0.0, 0.0, 0.0 and false.
		    pdX = (double) _pdX;
		    pdY = (double) _pdY;
		    pdZ = (double) _pdZ;
		    pbReturn = (bool) _pbReturn;
		 }
		 catch(Exception e) {
		    Logger.DoLog("Recipe.GetPCBOffsetToPlacementNest(): Got exception!", Logger.LogLevel.Error, e);
		    throw;
		 }
		}
		
		/// <summary>
		/// The server changes the fixed state inside a transaction. After the transaction is
		/// committed, the local hook runs with the caller's original arguments.
		/// </summary>
		public void SetAllFixed(bool bSetFeedersFixed, bool bSetComponentsFixed)
		{
			try {
			bool _bSetFeedersFixed = bSetFeedersFixed;
			bool _bSetComponentsFixed = bSetComponentsFixed;
			// Commit is reached only if nothing is thrown inside the loop. The hook below runs
			// after the scope is disposed, so it is outside the transaction.
			using(var __transaction = new TransactionScope(SessionInstance))
			{
				Int32 __retryAttempts = 0;
				while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
							continue;
						}
						GetChannel().SetAllFixed_Long(this.OID_Long, _bSetFeedersFixed, _bSetComponentsFixed);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
				}
				__transaction.Commit();
			}
			// Called even when the retry loop ended without a successful server call, because
			// nothing here checks whether the call succeeded.
			OnSetAllFixedBusinessRuleCheck(bSetFeedersFixed, bSetComponentsFixed);
			}
			catch(Exception e) {
			  Logger.DoLog( "Recipe.SetAllFixed(): Got exception!", Logger.LogLevel.Error, e);
			  throw;
			}
		}

		/// <summary>
		/// Mirror of SetAllFixed: the same transaction, retry loop and post-commit hook order,
		/// calling the unfix operation and OnSetAllUnFixedBusinessRuleCheck.
		/// </summary>
		public void SetAllUnFixed(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
		{
			try {
			bool _bSetFeedersUnFixed = bSetFeedersUnFixed;
			bool _bSetComponentsUnFixed = bSetComponentsUnFixed;
			using(var __transaction = new TransactionScope(SessionInstance))
			{
				Int32 __retryAttempts = 0;
				while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
							continue;
						}
						GetChannel().SetAllUnFixed_Long(this.OID_Long, _bSetFeedersUnFixed, _bSetComponentsUnFixed);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
				}
				__transaction.Commit();
			}
			OnSetAllUnFixedBusinessRuleCheck(bSetFeedersUnFixed, bSetComponentsUnFixed);
			}
			catch(Exception e) {
			  Logger.DoLog( "Recipe.SetAllUnFixed(): Got exception!", Logger.LogLevel.Error, e);
			  throw;
			}
		}

		/// <summary>
		/// Unlike the plain queries, this read runs inside a transaction, and its result can be
		/// replaced by a local business-rule hook.
		/// </summary>
		public double GetCombinedBoardWidth()
		{
			try {
			double __result = default(double);
			using(var __transaction = new TransactionScope(SessionInstance))
			{
				double _tempResult45 = default(double);
				Int32 __retryAttempts = 0;
				while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
							continue;
						}
						// The server value is held in a temporary and copied to __result only
						// after the loop, just before Commit.
						_tempResult45 = GetChannel().GetCombinedBoardWidth_Long(this.OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
				}
				__result = (double) _tempResult45;
				__transaction.Commit();
			}
			// The hook receives the server width, or 0.0 if no attempt succeeded, and its return
			// value is what the caller gets. Any rewrite happens after the transaction has been
			// committed.
			__result = OnGetCombinedBoardWidthBusinessRuleCheck(__result);
			return __result;
			}
			catch(Exception e) {
			  Logger.DoLog( "Recipe.GetCombinedBoardWidth(): Got exception!", Logger.LogLevel.Error, e);
			  throw;
			}
		}

		/// <summary>
		/// Same pattern as GetCombinedBoardWidth, using the length operation and
		/// OnGetCombinedBoardLengthBusinessRuleCheck.
		/// </summary>
		public double GetCombinedBoardLength()
		{
			try {
			double __result = default(double);
			using(var __transaction = new TransactionScope(SessionInstance))
			{
				double _tempResult44 = default(double);
				Int32 __retryAttempts = 0;
				while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
							continue;
						}
						_tempResult44 = GetChannel().GetCombinedBoardLength_Long(this.OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
				}
				__result = (double) _tempResult44;
				__transaction.Commit();
			}
			__result = OnGetCombinedBoardLengthBusinessRuleCheck(__result);
			return __result;
			}
			catch(Exception e) {
			  Logger.DoLog( "Recipe.GetCombinedBoardLength(): Got exception!", Logger.LogLevel.Error, e);
			  throw;
			}
		}

		/// <summary>
		/// Converts a board lot size to an assembled-PCB lot size on the server, with no
		/// transaction and no hook. No attempt means a result of 0.
		/// </summary>
		public int CalculateLotsizeAssembledPCBsFromBoard(int lLotsizeBoards)
		{
		 try {
			int _lLotsizeBoards = lLotsizeBoards;
			int __result = default(int);
			Int32 __retryAttempts = 0;
			while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
						continue;
					}
					__result = GetChannel().CalculateLotsizeAssembledPCBsFromBoard_Long(this.OID_Long, _lLotsizeBoards);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException __e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException __e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
				}
			}
		    return (int) __result;
		 }
		 catch(Exception e) {
		    Logger.DoLog("Recipe.CalculateLotsizeAssembledPCBsFromBoard(): Got exception!", Logger.LogLevel.Error, e);
		    throw;
		 }
		}

		/// <summary>
		/// The reverse conversion of CalculateLotsizeAssembledPCBsFromBoard, with the same retry
		/// flow and 0 when no attempt succeeds.
		/// </summary>
		public int CalculateLotsizeBoardFromAssembledPCBs(int lLotsizeAssembledPCBs)
		{
		 try {
			int _lLotsizeAssembledPCBs = lLotsizeAssembledPCBs;
			int __result = default(int);
			Int32 __retryAttempts = 0;
			while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
						continue;
					}
					__result = GetChannel().CalculateLotsizeBoardFromAssembledPCBs_Long(this.OID_Long, _lLotsizeAssembledPCBs);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException __e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException __e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
				}
			}
		    return (int) __result;
		 }
		 catch(Exception e) {
		    Logger.DoLog("Recipe.CalculateLotsizeBoardFromAssembledPCBs(): Got exception!", Logger.LogLevel.Error, e);
		    throw;
		 }
		}

		/// <summary>
		/// Asks the server inside a transaction whether the PCB count matches nCompare, then lets a
		/// local hook decide the final answer.
		/// </summary>
		public bool DoesPCBCountMatch(int nCompare)
		{
			try {
			int _nCompare = nCompare;
			bool __result = default(bool);
			using(var __transaction = new TransactionScope(SessionInstance))
			{
				bool _tempResult43 = default(bool);
				Int32 __retryAttempts = 0;
				while(__retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempts);
							continue;
						}
						_tempResult43 = GetChannel().DoesPCBCountMatch_Long(this.OID_Long, _nCompare);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException __e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempts, __e, SessionInstance);
					}
				}
				__result = (bool) _tempResult43;
				__transaction.Commit();
			}
			// The hook gets both the server's answer (false if no attempt succeeded) and the
			// original nCompare, and may override the answer.
			__result = OnDoesPCBCountMatchBusinessRuleCheck(__result,nCompare);
			return __result;
			}
			catch(Exception e) {
			  Logger.DoLog( "Recipe.DoesPCBCountMatch(): Got exception!", Logger.LogLevel.Error, e);
			  throw;
			}
		}
		/// <summary>
		/// Every server call above resolves its channel through this method, keyed by the "IRecipe"
		/// contract name and this object's session.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRecipe GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRecipe>("IRecipe", SessionInstance);
		}
		/// <summary>
		/// Explicit interface member, so it is reachable only through an IProxy reference. It hands
		/// out the same channel that GetChannel returns.
		/// </summary>
		global::System.Object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion Methods

		#region Sub Object Handling

		/// <summary>
		/// Routes a server notice about a new child object to the member that owns that
		/// association. Each case returns, so each notice is handled by at most one target.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id comes from the notification as an int and is cast to
			// AssociationId. Ids with no case here fall through to the default branch.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.Recipe_m_spComments:
					this._fieldComments.ProcessCreateNotification(notificationCreate);
					return;
				case AssociationId.Recipe_m_spBoardElements:
					this._fieldBoardElements.ProcessCreateNotification(notificationCreate);
					return;
				case AssociationId.Recipe_m_spBoard2Elements:
					this._fieldBoard2Elements.ProcessCreateNotification(notificationCreate);
					return;
				case AssociationId.Recipe_m_spAdditionalOperationInformation:
					// The single reference is created only when it is missing or its OID_Long is
					// 0. A repeated notice for an existing reference with a nonzero OID leaves it
					// unchanged.
					if ((this._fieldAdditionalOperationInformation == null) || (this._fieldAdditionalOperationInformation.OID_Long == 0))
					{
						// ObjectInstanceHelper returns an existing or new
						// AdditionalOperationInformation for the notification, with this recipe
						// passed as the owner.
						this._fieldAdditionalOperationInformation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AdditionalOperationInformation)ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AdditionalOperationInformation>(SessionInstance, notificationCreate, this);
					}
					return;
				case AssociationId.Recipe_m_spWaferLevelPackageBoardElements:
					this._fieldWaferLevelPackageBoardElements.ProcessCreateNotification(notificationCreate);
					return;
				case AssociationId.Recipe_m_spExternalLinks:
					this._fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					return;
				// Associations not listed above go to a custom hook, which keeps extra association
				// handling out of this switch.
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					return;
			}
		}

		/// <summary>
		/// Offers a deleted child's OID to each owner in a fixed order and stops at the first one
		/// that claims it by returning true.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (this._fieldBoardElements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (this._fieldBoard2Elements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			// The single reference claims the delete only when it exists and its OID_Long equals
			// the deleted OID.
			if ((this._fieldAdditionalOperationInformation != null) && (((IObject)this._fieldAdditionalOperationInformation).OID_Long == nDeleteSubObjectOid))
			{
				// The object is detached from the named server parent, if one exists, before the
				// field is cleared, so the parent no longer lists it.
				if (this.ServerParentNamed != null)
				{
					this.ServerParentNamed.RemoveSubObject(this._fieldAdditionalOperationInformation);
				}
				this._fieldAdditionalOperationInformation = null;
				return true;
			}
			if (this._fieldWaferLevelPackageBoardElements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			// Reached only when none of the six owners above claimed the OID; the custom hook's
			// answer becomes the result.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion Sub Object Handling
	}
}
