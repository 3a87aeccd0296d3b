/*
 * Exposes a tray reserve type's extended margins and tray-feeder settings as properties. Every
 * read and write goes to a remote channel, keyed by this object's OID_Long. Each accessor runs the
 * same pattern under LockObject: a bounded retry loop that calls ForceCheckAlive while
 * SessionInstance reports the service down and not initializing, and otherwise makes the channel
 * call, marks the service alive and stops. Communication and socket failures go to
 * ReliableChannelHelper.HandleCommunicationError, which gets the retry counter by reference; any
 * other exception is logged and rethrown. Setters also wrap the loop in a TransactionScope on the
 * session and commit it afterwards, and no value is cached locally.
 */
using System;
using System.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using System.ComponentModel;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Documentation
	///
	/// <summary>
	/// Represents a tray reserve type. <BR></BR>
	/// </summary>
	/// 
	#endregion // Documentation
	public sealed partial class TrayReserveType : ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITrayReserveType	
	{
			
		#region Properties

		#region Properties
		#region PocketLength
		/// <summary>
		/// Pocket length held on the remote side. The DefaultValue of 0 matches the 0 the getter
		/// returns when no call succeeds.
		/// </summary>
		[Documentation("PocketLength of Receptacle")]
		[Model(false)]
		[DefaultValue(0)]		
		public double PocketLength			
		{

			get
			{
// Returns 0 without any remote call when SessionInstance is null. Otherwise the loop runs while
// the counter is below MaxNumberOfRetryAttempts. The counter changes only inside ForceCheckAlive
// and HandleCommunicationError, which take it by ref, so those helpers decide how many rounds pass
// before the loop gives up. If it gives up without a successful call, the initial 0 is returned
// and no exception is raised. The lock is held across all retries, so other accessors on this
// object wait until this one finishes.
double valueToGet = 0; int numberOfRetryAttempt = 0; if (SessionInstance != null) {lock (LockObject) {while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { valueToGet = GetChannel().get_PocketLength_Long(this.OID_Long); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "double" + " " + "PocketLength" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }}return valueToGet;
			}
			
			// Each set makes at least one remote call even if the value is unchanged, since no
			// current value is kept or compared here.
			set
			{			
// The TransactionScope is opened before the lock is taken. It is committed once the loop ends,
// whether the set succeeded or the attempts ran out. An unexpected exception is rethrown out of
// the using block, so Commit is skipped and the scope is only disposed.
using (TransactionScope transaction = new TransactionScope(SessionInstance)) { int numberOfRetryAttempt = 0; lock (LockObject) { while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { GetChannel().set_PocketLength_Long(this.OID_Long, value); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "double" + " " + "PocketLength" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }transaction.Commit(); }				
			}
			
		}
		#endregion PocketLength
		
		#region SymmetricMargins
		/// <summary>
		/// Whether the margins are symmetric. The attribute default is true, but the getter falls
		/// back to false when there is no session or every attempt fails.
		/// </summary>
		[Documentation("Specify if the margin is symmetric")]
		[Model(false)]
		[DefaultValue((object) true)]		
		public bool SymmetricMargins			
		{

			get
			{
// Same retry loop as the PocketLength getter. The log text names the bool type and
// SymmetricMargins, so failures can be told apart in the log.
bool valueToGet = false; int numberOfRetryAttempt = 0; if (SessionInstance != null) {lock (LockObject) {while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { valueToGet = GetChannel().get_SymmetricMargins_Long(this.OID_Long); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "bool" + " " + "SymmetricMargins" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }}return valueToGet;
			}
			
			set
			{			
// Each call opens and commits its own TransactionScope, so setting true and then false makes two
// separate commits.
using (TransactionScope transaction = new TransactionScope(SessionInstance)) { int numberOfRetryAttempt = 0; lock (LockObject) { while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { GetChannel().set_SymmetricMargins_Long(this.OID_Long, value); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "bool" + " " + "SymmetricMargins" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }transaction.Commit(); }				
			}
			
		}
		#endregion SymmetricMargins
		
		#region TrayFeederList
		/// <summary>
		/// Read-only list of available tray feeders as an untyped ArrayList. There is no setter, so
		/// the list cannot be assigned through this property.
		/// </summary>
		[Documentation("Returns a string Array of the available Tray Feeders")]
		[Model(false)]
		public ArrayList TrayFeederList		
		{
			
			get
			{
// Returns null, not an empty list, when SessionInstance is null or no attempt succeeds, so callers
// need a null check before enumerating. Reads use no TransactionScope.
ArrayList valueToGet = null; int numberOfRetryAttempt = 0; if (SessionInstance != null) {lock (LockObject) {while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { valueToGet = GetChannel().get_TrayFeederList_Long(this.OID_Long); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "System.Collections.ArrayList" + " " + "TrayFeederList" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }}return valueToGet;
			}
			
		}
		#endregion TrayFeederList
		
		#region LeftMarginEx
		/// <summary>
		/// Extra offset on the left of the reserves. The attributes declare a default of 2.5 and a
		/// range of 0 to 999.999, while the getter's own fallback is 0.
		/// </summary>
		[Documentation("Specify the margin definition to describe additional offset on the left of reserves")]
		[Model(false)]
		[DefaultValue((object) 2.5)]		
		[RangeValue(0, 999.999)]		
		public double LeftMarginEx			
		{

			get
			{
// A result of 0 cannot be told apart from a real left margin of 0. That value is both inside the
// declared range and what comes back when the session is null or the attempts run out.
double valueToGet = 0; int numberOfRetryAttempt = 0; if (SessionInstance != null) {lock (LockObject) {while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { valueToGet = GetChannel().get_LeftMarginEx_Long(this.OID_Long); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "double" + " " + "LeftMarginEx" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }}return valueToGet;
			}
			
			set
			{			
// The RangeValue bounds are not checked in this setter. For example, 1000 or -1 is passed to
// set_LeftMarginEx_Long unchanged.
using (TransactionScope transaction = new TransactionScope(SessionInstance)) { int numberOfRetryAttempt = 0; lock (LockObject) { while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { GetChannel().set_LeftMarginEx_Long(this.OID_Long, value); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "double" + " " + "LeftMarginEx" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }transaction.Commit(); }				
			}
			
		}
		#endregion LeftMarginEx
		
		#region RightMarginEx
		/// <summary>
		/// Right-side counterpart of LeftMarginEx, with the same 2.5 default and 0 to 999.999
		/// range. The margin properties are stored and fetched independently, one remote call each.
		/// </summary>
		[Documentation("Specify the margin definition to describe additional offset on the right of reserves")]
		[Model(false)]
		[DefaultValue((object) 2.5)]		
		[RangeValue(0, 999.999)]		
		public double RightMarginEx			
		{

			get
			{
// Reading all four margins costs four separate locked retry loops. Each may call ForceCheckAlive
// when the service is marked down.
double valueToGet = 0; int numberOfRetryAttempt = 0; if (SessionInstance != null) {lock (LockObject) {while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { valueToGet = GetChannel().get_RightMarginEx_Long(this.OID_Long); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "double" + " " + "RightMarginEx" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }}return valueToGet;
			}
			
			set
			{			
// Writes only the right margin. It does not touch LeftMarginEx even when SymmetricMargins is true,
// because no code here links the two properties.
using (TransactionScope transaction = new TransactionScope(SessionInstance)) { int numberOfRetryAttempt = 0; lock (LockObject) { while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { GetChannel().set_RightMarginEx_Long(this.OID_Long, value); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "double" + " " + "RightMarginEx" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }transaction.Commit(); }				
			}
			
		}
		#endregion RightMarginEx
		
		#region TopMarginEx
		/// <summary>
		/// Offset at the top of the reserves, with the same default and range as the side margins.
		/// </summary>
		[Documentation("Specify the margin definition to describe additional offset at the top of reserves")]
		[Model(false)]
		[DefaultValue((object) 2.5)]		
		[RangeValue(0, 999.999)]
		public double TopMarginEx			
		{

			get
			{
// On success this sets IsServiceAlive on the session to true. A single successful read therefore
// clears a down state that later accessors on the same session would otherwise meet through
// ForceCheckAlive.
double valueToGet = 0; int numberOfRetryAttempt = 0; if (SessionInstance != null) {lock (LockObject) {while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { valueToGet = GetChannel().get_TopMarginEx_Long(this.OID_Long); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "double" + " " + "TopMarginEx" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }}return valueToGet;
			}
			
			set
			{			
// As in the other setters, the TransactionScope is created before LockObject is taken, so the
// scope already exists while this thread waits for the lock.
using (TransactionScope transaction = new TransactionScope(SessionInstance)) { int numberOfRetryAttempt = 0; lock (LockObject) { while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { GetChannel().set_TopMarginEx_Long(this.OID_Long, value); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "double" + " " + "TopMarginEx" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }transaction.Commit(); }				
			}
			
		}
		#endregion TopMarginEx
		
		#region BottomMarginEx
		/// <summary>
		/// Offset at the bottom of the reserves, completing the left, right, top and bottom set of
		/// extended margins.
		/// </summary>
		[Documentation("Specify the margin definition to describe additional offset at the bottom of reserves")]
		[Model(false)]
		[DefaultValue((object) 2.5)]		
		[RangeValue(0, 999.999)]		
		public double BottomMarginEx			
		{

			get
			{
// Returns 0 when the session is missing. The error log includes the double type and the property
// name, so each margin getter logs a distinct message.
double valueToGet = 0; int numberOfRetryAttempt = 0; if (SessionInstance != null) {lock (LockObject) {while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { valueToGet = GetChannel().get_BottomMarginEx_Long(this.OID_Long); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "double" + " " + "BottomMarginEx" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }}return valueToGet;
			}
			
			set
			{			
// On a CommunicationException or SocketException the helper is called and the loop may try again.
// The same value can then be sent a second time.
using (TransactionScope transaction = new TransactionScope(SessionInstance)) { int numberOfRetryAttempt = 0; lock (LockObject) { while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { GetChannel().set_BottomMarginEx_Long(this.OID_Long, value); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "double" + " " + "BottomMarginEx" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }transaction.Commit(); }				
			}
			
		}
		#endregion BottomMarginEx
		
		#region TrayFeederListShortName
		/// <summary>
		/// Read-only list of tray feeders by short name, fetched through its own channel call,
		/// separate from TrayFeederList. Its documentation text matches TrayFeederList's.
		/// </summary>
		[Documentation("Returns a string Array of the available Tray Feeders")]
		[Model(false)]
		public ArrayList TrayFeederListShortName		
		{
			
			get
			{
// Null when the session is missing or no attempt succeeds. Each getter locks and calls the channel
// on its own, so nothing here ties this list to the one from TrayFeederList as a single consistent
// read.
ArrayList valueToGet = null; int numberOfRetryAttempt = 0; if (SessionInstance != null) {lock (LockObject) {while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { valueToGet = GetChannel().get_TrayFeederListShortName_Long(this.OID_Long); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "System.Collections.ArrayList" + " " + "TrayFeederListShortName" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }}return valueToGet;
			}
			
		}
		#endregion TrayFeederListShortName
		
		#region DefaultFeederShortName
		/// <summary>
		/// Default feeder short name as a readable and writable string. No DefaultValue attribute
		/// is declared for it.
		/// </summary>
		[Documentation("Get the default feeder short name")]
		[Model(false)]
		public String DefaultFeederShortName		
		{

			get
			{
// A null result can come from a missing session, from exhausted attempts, or from the channel
// itself. Null alone does not tell which.
string valueToGet = null; int numberOfRetryAttempt = 0; if (SessionInstance != null) {lock (LockObject) {while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { valueToGet = GetChannel().get_DefaultFeederShortName_Long(this.OID_Long); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "string" + " " + "DefaultFeederShortName" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }}return valueToGet;
			}
			
			set
			{			
// The string is sent as given, including null. The transaction is committed after the loop, in the
// same way as in the numeric setters.
using (TransactionScope transaction = new TransactionScope(SessionInstance)) { int numberOfRetryAttempt = 0; lock (LockObject) { while (numberOfRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) { try { if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempt); } else { GetChannel().set_DefaultFeederShortName_Long(this.OID_Long, value); SessionInstance.IsServiceAlive = true; break; } } catch (System.ServiceModel.CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (System.Net.Sockets.SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempt, exception, SessionInstance); } catch (Exception exception) { Common.Proxy.Logging.Logger.DoLog("TrayReserveType:" + "string" + " " + "DefaultFeederShortName" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception); throw; } } }transaction.Commit(); }				
			}
			
		}
		#endregion DefaultFeederShortName
		#endregion Properties
		#endregion Properties
	}
}
