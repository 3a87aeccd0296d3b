/*
 * Recipe members here read and write recipe data held by a remote service, addressing this recipe
 * by its OID over a typed IRecipe channel. Each remote call sits in the same loop. It checks that
 * the session is alive, makes the call, marks the service alive and breaks. CommunicationException
 * and SocketException go to ReliableChannelHelper, and any other exception is logged and rethrown.
 * Setters and methods wrap that loop in a TransactionScope on the shared SessionInstance and
 * commit it afterwards. EnableProxyMode is kept in a local field, the other properties are read
 * live on every access, and several methods pass the server result through an On…BusinessRuleCheck
 * hook.
 */
#pragma warning disable 0618,0109,1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Security.Permissions;
	using System.ServiceModel;

	using Cyretix.As.Oib.Common.Proxy.Logging;


	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business;

	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Enums.HW;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

	public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IProxy
	{

		#region Model Properties

		/// <summary>
		/// Live server property with no local cache: each get and each set is a separate round trip
		/// through GetChannel.
		/// </summary>
		[Model(false)]
		public int LotSizeBoards {
			get {
				// The loop runs while tries is below SessionInstance.MaxNumberOfRetryAttempts.
				// When the service is not marked alive and the session is not initializing,
				// ForceCheckAlive is given tries by reference and the loop restarts without making
				// the call. A new channel is fetched on every attempt.
				int value = 0; int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				value = GetChannel().get_LotSizeBoards(this.OID);
				// Only communication and socket failures stay in the loop for another attempt. Any
				// other exception is logged with the property name and rethrown at once, without
				// another attempt.
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (Exception ex) { Logger.DoLog("Recipe:int LotSizeBoards: Got exception!", Logger.LogLevel.Error, ex); throw; } }
				// If the loop ends without a successful call, the initial 0 is what the getter
				// returns.
				return value;
			}
			set {
				// The write runs inside a TransactionScope bound to SessionInstance, so it is part
				// of the session's transaction handling. The getter opens no scope.
				using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				GetChannel().set_LotSizeBoards(this.OID, value);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (Exception ex) { Logger.DoLog("Recipe:int LotSizeBoards: Got exception!", Logger.LogLevel.Error, ex); throw; } }

				// Commit is reached only when nothing escaped the loop. A rethrown exception
				// leaves the using block through Dispose without committing.
				scope.Commit(); }
			}
		}
		/// <summary>
		/// Same read and write pattern as LotSizeBoards, against the server's assembled-PCB lot
		/// size for this OID.
		/// </summary>
		[Model(false)]
		public int LotSizeAssembledPCBs {
			get {
				int value = 0; int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				value = GetChannel().get_LotSizeAssembledPCBs(this.OID);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (Exception ex) { Logger.DoLog("Recipe:int LotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, ex); throw; } }
				return value;
			}
			set {
				using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				GetChannel().set_LotSizeAssembledPCBs(this.OID, value);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (Exception ex) { Logger.DoLog("Recipe:int LotSizeAssembledPCBs: Got exception!", Logger.LogLevel.Error, ex); throw; } }

				scope.Commit(); }
			}
		}
		/// <summary>
		/// Read-only and computed on the server. There is no setter, and an exhausted retry loop
		/// yields false.
		/// </summary>
		[Model(false)]
		public bool IsMatchingPanelCount {
			get {
				bool value = false; int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				value = GetChannel().get_IsMatchingPanelCount(this.OID);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (Exception ex) { Logger.DoLog("Recipe:bool IsMatchingPanelCount: Got exception!", Logger.LogLevel.Error, ex); throw; } }
				return value;
			}
		}
		/// <summary>
		/// Read-only server flag fetched on every access. If no attempt succeeds, the result is
		/// false.
		/// </summary>
		[Model(false)]
		public bool IsAnyPanelCountZero {
			get {
				bool value = false; int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				value = GetChannel().get_IsAnyPanelCountZero(this.OID);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (Exception ex) { Logger.DoLog("Recipe:bool IsAnyPanelCountZero: Got exception!", Logger.LogLevel.Error, ex); throw; } }
				return value;
			}
		}
		/// <summary>
		/// Unlike the properties above, this one is backed by _fieldEnableProxyMode, so reads never
		/// contact the server.
		/// </summary>
		[DefaultValue(false)]
		[Model(true)]
		[Documentation("Enables the proxy mode for an asynchronous recipe. It is allowed to specify additional board elements in the BoardElement2 collection. The optimizer will take these elements as proxies to generate headsteps for the second conveyor lane in case of I Placement.")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool EnableProxyMode {
			get {
				// Returns the cached value. It reflects the server only as far as the field was
				// loaded or last set through this setter.
				return _fieldEnableProxyMode;
			}
			set {
				// Setting the current value again does nothing: no server call, no transaction and
				// no rollback entry.
				if (_fieldEnableProxyMode.Equals(value)) {
				}
				else {
					using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
					ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
					// The server is updated first. If this call throws, neither the rollback
					// record nor the cached field changes.
					GetChannel().set_EnableProxyMode(this.OID, value);
					// The previous field value is handed to RollbackManager under
					// Recipe_EnableProxyMode. This must happen before the field is overwritten on
					// the next line, or the old value would be lost.
					RollbackManager.Set(_fieldEnableProxyMode, PropertyId.Recipe_EnableProxyMode, this);
					// The cache is updated only after a successful server write. If the loop
					// exhausts its attempts, the field keeps its old value, yet the scope still
					// commits.
					_fieldEnableProxyMode = value;
					SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (Exception ex) { Logger.DoLog("Recipe:bool EnableProxyMode: Got exception!", Logger.LogLevel.Error, ex); throw; } }

					scope.Commit(); }
				}
			}
		}

		#endregion

		/// <summary>
		/// Reads a production time from the server inside a transaction. The outer try/catch logs
		/// anything that escapes, including exceptions from the helper, and rethrows it.
		/// </summary>
		public double GetProductionTime()
		{
			try {
			double value = 0;
// out_pdSeconds starts at 0, so a loop that exhausts its attempts returns 0. Unlike the
// properties, this loop has no general catch, so other exceptions go to the outer handler.
double out_pdSeconds = 0; using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				out_pdSeconds = GetChannel().GetProductionTime(this.OID);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } }
 // The cast is an identity conversion from double. The value is copied before Commit, so a Commit
 // failure still reaches the outer catch and is logged.
 value = (double)out_pdSeconds; scope.Commit(); }
				return value;
			}
			catch (Exception e)
			{
				// The whole method is the only logging point for non-communication errors. The
				// message names the method, and the exception is rethrown unchanged.
				Logger.DoLog("Recipe.GetProductionTime(): Got exception!", Logger.LogLevel.Error, e);
				throw ;
			}
		}

		/// <summary>
		/// Same shape as GetProductionTime but fetches the PCBs-per-hour rate. It returns 0 when no
		/// attempt succeeds.
		/// </summary>
		public double GetPlacementRate()
		{
			try {
			double value = 0;
double out_pdPCBsPerHour = 0; using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				out_pdPCBsPerHour = GetChannel().GetPlacementRate(this.OID);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } }
 value = (double)out_pdPCBsPerHour; scope.Commit(); }
				return value;
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.GetPlacementRate(): Got exception!", Logger.LogLevel.Error, e);
				throw ;
			}
		}

		/// <summary>
		/// bRightSideFixed is passed through unchanged. The four results come back as out
		/// parameters, and pbReturn carries the server's own success flag, separate from
		/// exceptions.
		/// </summary>
		public void GetPCBOffsetToPlacementNest(System.Boolean bRightSideFixed, out double pdX, out double pdY, out double pdZ, out System.Boolean pbReturn)
		{
			try {
			System.Boolean _bRightSideFixed = (System.Boolean)bRightSideFixed;
// Both the local copies and the out parameters are set to zero or false first, so that if no
// attempt succeeds, callers receive 0, 0, 0 and false rather than stale data.
System.Double _pdX = 0; System.Double _pdY = 0; System.Double _pdZ = 0; System.Boolean _pbReturn = false; pdX = 0; pdY = 0; pdZ = 0; pbReturn = false; using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				GetChannel().GetPCBOffsetToPlacementNest(this.OID, _bRightSideFixed, out _pdX, out _pdY, out _pdZ, out _pbReturn);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } }
 // The server values are copied to the caller's out parameters only after the loop. Commit
 // follows, so a Commit failure rethrows after the outs are already assigned.
 pdX = (double)_pdX; pdY = (double)_pdY; pdZ = (double)_pdZ; pbReturn = (bool)_pbReturn; scope.Commit(); }
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.GetPCBOffsetToPlacementNest(): Got exception!", Logger.LogLevel.Error, e);
				throw ;
			}
		}

		/// <summary>
		/// Sends both flags in a single server call. No value is returned, so a silently exhausted
		/// retry loop is invisible to the caller.
		/// </summary>
		public void SetAllFixed(System.Boolean bSetFeedersFixed, System.Boolean bSetComponentsFixed)
		{
			try {
			System.Boolean _bSetFeedersFixed = (System.Boolean)bSetFeedersFixed;
System.Boolean _bSetComponentsFixed = (System.Boolean)bSetComponentsFixed; using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				GetChannel().SetAllFixed(this.OID, _bSetFeedersFixed, _bSetComponentsFixed);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } }
 scope.Commit(); }
				// The business-rule hook runs after the transaction has committed and outside the
				// scope, using the original arguments. An exception it throws is logged as a
				// SetAllFixed failure.
				OnSetAllFixedBusinessRuleCheck(bSetFeedersFixed, bSetComponentsFixed);
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.SetAllFixed(): Got exception!", Logger.LogLevel.Error, e);
				throw ;
			}
		}

		/// <summary>
		/// Counterpart of SetAllFixed, with the same transaction, retry and hook order.
		/// </summary>
		public void SetAllUnFixed(System.Boolean bSetFeedersUnFixed, System.Boolean bSetComponentsUnFixed)
		{
			try {
			System.Boolean _bSetFeedersUnFixed = (System.Boolean)bSetFeedersUnFixed;
System.Boolean _bSetComponentsUnFixed = (System.Boolean)bSetComponentsUnFixed; using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				GetChannel().SetAllUnFixed(this.OID, _bSetFeedersUnFixed, _bSetComponentsUnFixed);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } }
 scope.Commit(); }
				// This runs only after Commit. If the server call or commit throws, the hook is
				// skipped.
				OnSetAllUnFixedBusinessRuleCheck(bSetFeedersUnFixed, bSetComponentsUnFixed);
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.SetAllUnFixed(): Got exception!", Logger.LogLevel.Error, e);
				throw ;
			}
		}

		/// <summary>
		/// Fetches the combined width, then lets the business-rule hook replace it. Callers receive
		/// the hook's result, not necessarily the server value.
		/// </summary>
		public double GetCombinedBoardWidth()
		{
			try {
			double value = 0;
double out_pdWidth = 0; using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				out_pdWidth = GetChannel().GetCombinedBoardWidth(this.OID);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } }
 value = (double)out_pdWidth; scope.Commit(); }
				// The hook gets the server value, or 0 after exhausted attempts, and its return
				// overwrites value.
				value = OnGetCombinedBoardWidthBusinessRuleCheck(value);
				return value;
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.GetCombinedBoardWidth(): Got exception!", Logger.LogLevel.Error, e);
				throw ;
			}
		}

		/// <summary>
		/// Same flow as GetCombinedBoardWidth, for length: server call inside a transaction, then
		/// the hook's result is returned.
		/// </summary>
		public double GetCombinedBoardLength()
		{
			try {
			double value = 0;
double out_pdLength = 0; using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				out_pdLength = GetChannel().GetCombinedBoardLength(this.OID);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } }
 value = (double)out_pdLength; scope.Commit(); }
				// The hook's return value is final. Whatever it returns replaces the server's
				// length before return.
				value = OnGetCombinedBoardLengthBusinessRuleCheck(value);
				return value;
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.GetCombinedBoardLength(): Got exception!", Logger.LogLevel.Error, e);
				throw ;
			}
		}

		/// <summary>
		/// The conversion from board lot size to assembled-PCB lot size is done entirely by the
		/// server for this recipe. Nothing is computed locally, and a failed loop returns 0.
		/// </summary>
		public int CalculateLotsizeAssembledPCBsFromBoard(int lLotsizeBoards)
		{
			try {
			System.Int32 _lLotsizeBoards = (System.Int32)lLotsizeBoards;
int value = 0;
System.Int32 out_lLotsizeAssembledPCBs = 0; using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				out_lLotsizeAssembledPCBs = GetChannel().CalculateLotsizeAssembledPCBsFromBoard(this.OID, _lLotsizeBoards);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } }
 value = (int)out_lLotsizeAssembledPCBs; scope.Commit(); }
				return value;
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.CalculateLotsizeAssembledPCBsFromBoard(): Got exception!", Logger.LogLevel.Error, e);
				throw ;
			}
		}

		/// <summary>
		/// Inverse of CalculateLotsizeAssembledPCBsFromBoard, also computed on the server. The
		/// argument is passed unchecked, so zero or negative inputs are the server's to judge.
		/// </summary>
		public int CalculateLotsizeBoardFromAssembledPCBs(int lLotsizeAssembledPCBs)
		{
			try {
			System.Int32 _lLotsizeAssembledPCBs = (System.Int32)lLotsizeAssembledPCBs;
int value = 0;
System.Int32 out_lLotsizeBoards = 0; using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				out_lLotsizeBoards = GetChannel().CalculateLotsizeBoardFromAssembledPCBs(this.OID, _lLotsizeAssembledPCBs);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } }
 value = (int)out_lLotsizeBoards; scope.Commit(); }
				return value;
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.CalculateLotsizeBoardFromAssembledPCBs(): Got exception!", Logger.LogLevel.Error, e);
				throw ;
			}
		}

		/// <summary>
		/// The server decides whether nCompare matches. The hook then receives both that answer and
		/// the original nCompare and may override the result.
		/// </summary>
		public bool DoesPCBCountMatch(int nCompare)
		{
			try {
			System.Int32 _nCompare = (System.Int32)nCompare;
System.Boolean value = false;
System.Boolean out_pbMatch = false; using (TransactionScope scope = new TransactionScope(SessionInstance)) { int tries = 0; while (tries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries); continue; }
				out_pbMatch = GetChannel().DoesPCBCountMatch(this.OID, _nCompare);
				SessionInstance.IsServiceAlive = true; break; } catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance); } }
 value = (bool)out_pbMatch; scope.Commit(); }
				// If no attempt succeeded, the hook sees false. Its return value is the method's
				// result.
				value = OnDoesPCBCountMatchBusinessRuleCheck(value, nCompare);
				return value;
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.DoesPCBCountMatch(): Got exception!", Logger.LogLevel.Error, e);
				throw ;
			}
		}

		#region ServiceAccess
		/// <summary>
		/// Every call site asks SessionManager for an IRecipe channel keyed "IRecipe" on this
		/// recipe's SessionInstance. Calling it inside each loop iteration lets a retry pick up
		/// whatever channel the session holds at that moment.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRecipe GetChannel()
		{ return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRecipe>("IRecipe", SessionInstance); }

		/// <summary>
		/// Explicit IProxy implementation that exposes the same channel GetChannel returns,
		/// reachable only through an IProxy reference.
		/// </summary>
		object IProxy.GetProxy()
		{ return GetChannel(); }

		#endregion

	}
}
