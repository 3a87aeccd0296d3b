/*
 * Client-side proxy for the record of the most recent recipe download. It keeps sixteen values in
 * private fields and mirrors each property write to a remote service channel. Constructors either
 * ask the service to create the object and load the returned contract data, or build the proxy
 * from data, a parent, an association id or a notification supplied by the framework. Each setter
 * runs a retry loop under LockObject inside a session transaction. The loop calls the service
 * first, then hands the old value to RollbackManager, then stores the new value. Server
 * notifications and IUndo.Undo change fields locally, and the search methods log around
 * overridable hooks.
 */
using System;
using System.Collections.Generic;
using ProxyContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ContractDataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ProxyContract = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Proxy LastDownloadRecipeData.
	/// </summary>
	[Serializable]
	public sealed partial class LastDownloadRecipeData : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Private Fields
	    /// <summary>
	    /// String fields start as empty strings rather than null. Each setter begins by calling
	    /// Equals on the current field, so that field must be non-null when a setter runs.
	    /// LoadData, notifications and undo replace these values with whatever the contract data,
	    /// packet or undo entry carries.
	    /// </summary>
	    private string _fieldRecipeDisplayPath = "";
	    /// <summary>
	    /// new DateTime() equals DateTime.MinValue. The getter returns that value until LoadData or
	    /// an update notification supplies a real timestamp.
	    /// </summary>
	    private DateTime _fieldDownloadTimeStamp = new DateTime();
	    /// <summary>
	    /// The recipe's timestamp is kept as a double, not a DateTime. It defaults to 0.0 and
	    /// passes to and from the service as a double with no conversion.
	    /// </summary>
	    private double _fieldRecipeTimeStamp;
	    /// <summary>
	    /// Filled from the constructor argument of the same name when one is given; otherwise its
	    /// value comes from the service's reply.
	    /// </summary>
	    private string _fieldProductionScheduleDisplayName = "";
	    private string _fieldProductionScheduleElementID = "";
	    /// <summary>
	    /// Holds the job display name; like the other string fields it starts empty so the setter's
	    /// Equals check works before the first load.
	    /// </summary>
	    private string _fieldJobDisplayName = "";
	    private string _fieldLineDisplayName = "";
	    /// <summary>
	    /// Backing field for both DownloadableDeviceDataGUID and the StationDataGUID alias, which
	    /// reads and writes through the former. Constructor overloads that name the argument
	    /// strStationDataGUID also end up storing it here.
	    /// </summary>
	    private string _fieldDownloadableDeviceDataGUID = "";
	    /// <summary>
	    /// Set from LoadData or the LineJobGUID setter; the constructors pass it to the service
	    /// inside the contract object rather than writing it here directly.
	    /// </summary>
	    private string _fieldLineJobGUID = "";
	    /// <summary>
	    /// Starts false; the two flags below are written by separate setters and separate
	    /// notification packets, and nothing in this class links them.
	    /// </summary>
	    private bool _fieldIsStopped;
	    private bool _fieldIsDeactivated;
	    /// <summary>
	    /// Starts at ConveyorMode.Single, the same value the ConveyorMode property declares as its
	    /// DefaultValue. LoadData overwrites it with the integer sent by the service, cast back to
	    /// the enum.
	    /// </summary>
	    private ProxyBizTypes.ConveyorMode _fieldConveyorMode = ProxyBizTypes.ConveyorMode.Single;
	    /// <summary>
	    /// Has no initializer, so it holds the enum's zero value until LoadData casts TeachMode_Int
	    /// into it.
	    /// </summary>
	    private ProxyBizTypes.RecipeDownloadTeachMode _fieldTeachMode;
	    /// <summary>
	    /// Also has no initializer; LoadData fills it from DownloadMode_Int without checking that
	    /// the integer names a member.
	    /// </summary>
	    private ProxyBizTypes.RecipeDownloadMode _fieldDownloadMode;
	    /// <summary>
	    /// No constructor parameter sets the two client fields. A newly created object gets
	    /// whatever the service returns from CreateWithInitialData or Create.
	    /// </summary>
	    private string _fieldClientComputerName = "";
	    /// <summary>
	    /// Changed only by LoadData, its own setter, an update notification or undo.
	    /// </summary>
	    private string _fieldClientApplicationName = "";
		#endregion Private Fields
		
		#region Constructors
		
		/// <summary>
		/// Creates the remote object from up to fourteen optional values without a session
		/// argument, so it uses whatever SessionInstance the parameterless base constructor leaves.
		/// Each null argument is not copied into the contract object, so that contract field keeps
		/// its constructed value. The service's reply then goes through LoadData, so the proxy
		/// shows what the service stored.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadRecipeData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LastDownloadRecipeData(string strRecipeDisplayPath , DateTime? objDownloadTimeStamp , double? dRecipeTimeStamp , string strProductionScheduleDisplayName , string strProductionScheduleElementID , string strJobDisplayName , string strLineDisplayName , string strDownloadableDeviceDataGUID , string strLineJobGUID , bool? bIsStopped , bool? bIsDeactivated , ProxyBizTypes.ConveyorMode? objConveyorMode , ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode , ProxyBizTypes.RecipeDownloadMode? objDownloadMode)
		{
            // The debug message lists parameter names only, not their values, so it cannot show
            // which optional arguments were supplied.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LastDownloadRecipeData(strRecipeDisplayPath,objDownloadTimeStamp,dRecipeTimeStamp,strProductionScheduleDisplayName,strProductionScheduleElementID,strJobDisplayName,strLineDisplayName,strDownloadableDeviceDataGUID,strLineJobGUID,bIsStopped,bIsDeactivated,(DataContractBizTypes.ConveyorMode)(int)objConveyorMode,(DataContractBizTypes.RecipeDownloadTeachMode)(int)objTeachMode,(DataContractBizTypes.RecipeDownloadMode)(int)objDownloadMode)");
            }

			// The transaction scope wraps the whole retry loop. Commit runs only after the loop
			// ends. An exception rethrown from the catch-all leaves the using block before Commit,
			// so the scope is disposed uncommitted.
			using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
			{
			    // The attempt counter for this one create. The shown code changes it only through
			    // the ref parameters of ForceCheckAlive and HandleCommunicationError, so how fast
			    // the loop ends depends on those helpers.
			    var retryAttempt = 0;

                // LockObject is held for the whole exchange, so no other thread using this lock
                // can load or change the fields between the remote create and LoadData.
                lock (LockObject)
                {
                    // If retryAttempt reaches MaxNumberOfRetryAttempts before a call succeeds, the
                    // loop exits and nothing in this constructor throws. In that case LoadData is
                    // never reached and the fields keep their initializer values.
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session is marked dead and is not initializing, this pass
                            // only probes the connection, and the create is tried on a later pass.
                            // While the session is initializing, the create goes ahead even if
                            // IsServiceAlive is still false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // A fresh contract object that carries only the arguments the
                                // caller actually supplied.
                                ProxyContractData.LastDownloadRecipeData newData = new ProxyContractData.LastDownloadRecipeData();
						
                                // A null string or an empty nullable means "not given". For
                                // example, null for strJobDisplayName and true for bIsStopped sets
                                // only IsStopped on newData. JobDisplayName then keeps the
                                // contract object's own value.
                                if (strRecipeDisplayPath != null)
                                {
                                    newData.RecipeDisplayPath = strRecipeDisplayPath;
                                }
                                if (objDownloadTimeStamp.HasValue)
                                {
                                    newData.DownloadTimeStamp = objDownloadTimeStamp.Value;
                                }
                                if (dRecipeTimeStamp.HasValue)
                                {
                                    newData.RecipeTimeStamp = dRecipeTimeStamp.Value;
                                }
                                // An empty string is not null, so passing "" sends an explicit
                                // empty name, unlike passing null.
                                if (strProductionScheduleDisplayName != null)
                                {
                                    newData.ProductionScheduleDisplayName = strProductionScheduleDisplayName;
                                }
                                if (strProductionScheduleElementID != null)
                                {
                                    newData.ProductionScheduleElementID = strProductionScheduleElementID;
                                }
                                if (strJobDisplayName != null)
                                {
                                    newData.JobDisplayName = strJobDisplayName;
                                }
                                if (strLineDisplayName != null)
                                {
                                    newData.LineDisplayName = strLineDisplayName;
                                }
                                if (strDownloadableDeviceDataGUID != null)
                                {
                                    newData.DownloadableDeviceDataGUID = strDownloadableDeviceDataGUID;
                                }
                                if (strLineJobGUID != null)
                                {
                                    newData.LineJobGUID = strLineJobGUID;
                                }
                                // bool? distinguishes three cases: null leaves IsStopped unset on
                                // newData, while false and true are both written.
                                if (bIsStopped.HasValue)
                                {
                                    newData.IsStopped = bIsStopped.Value;
                                }
                                if (bIsDeactivated.HasValue)
                                {
                                    newData.IsDeactivated = bIsDeactivated.Value;
                                }
                                // Enum values cross the contract as ints. They are cast here and
                                // cast back in LoadData, with no range check on either side.
                                if (objConveyorMode.HasValue)
                                {
                                    newData.ConveyorMode_Int = (int)objConveyorMode.Value;
                                }
                                if (objTeachMode.HasValue)
                                {
                                    newData.TeachMode_Int = (int)objTeachMode.Value;
                                }
                                if (objDownloadMode.HasValue)
                                {
                                    newData.DownloadMode_Int = (int)objDownloadMode.Value;
                                }
                                // The service creates the object from the initial data and returns
                                // the stored version. LoadData applies it, so the proxy reflects
                                // what the service kept rather than only the arguments given here.
                                LoadData(GetChannel().CreateWithInitialData(newData));
                                // A successful call marks the session alive again, so later calls
                                // on any proxy of this session skip the liveness probe.
                                SessionInstance.IsServiceAlive = true;
                                // Leaving the loop here is the only success path; every other pass
                                // either probes, retries after a communication error, or rethrows.
                                break; // No exception call succeeded, return!
                            }
                        }
                        catch (CommunicationException commException)
                        {
                            // Communication and socket failures go to the helper together with the
                            // attempt counter, and the loop runs again. Any other exception is
                            // logged at error level and rethrown unchanged.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockException)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData(string strRecipeDisplayPath,System.DateTime? objDownloadTimeStamp,double? dRecipeTimeStamp,string strProductionScheduleDisplayName,string strProductionScheduleElementID,string strJobDisplayName,string strLineDisplayName,string strDownloadableDeviceDataGUID,string strLineJobGUID,bool? bIsStopped,bool? bIsDeactivated,ProxyBizTypes.ConveyorMode? objConveyorMode,ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode,ProxyBizTypes.RecipeDownloadMode? objDownloadMode): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit is reached both after a successful create and after the retries run out
                // without a rethrown exception.
                transaction.Commit();
			}
		}
		
		
		
		/// <summary>
		/// Runs the same create sequence as the obsolete fourteen-argument constructor, but passes
		/// the session to the base constructor first. SessionInstance, the lock and the retry limit
		/// therefore come from the given session. The shorter overloads that take a session all end
		/// up here.
		/// </summary>
		public LastDownloadRecipeData(string strRecipeDisplayPath , DateTime? objDownloadTimeStamp , double? dRecipeTimeStamp , string strProductionScheduleDisplayName , string strProductionScheduleElementID , string strJobDisplayName , string strLineDisplayName , string strDownloadableDeviceDataGUID , string strLineJobGUID , bool? bIsStopped , bool? bIsDeactivated , ProxyBizTypes.ConveyorMode? objConveyorMode , ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode , ProxyBizTypes.RecipeDownloadMode? objDownloadMode , ProxyArch.Session session) : base(session)
		{
			if (Logger.IsDebugEnabled)
			    Logger.DoLog("Starting LastDownloadRecipeData(strRecipeDisplayPath,objDownloadTimeStamp,dRecipeTimeStamp,strProductionScheduleDisplayName,strProductionScheduleElementID,strJobDisplayName,strLineDisplayName,strDownloadableDeviceDataGUID,strLineJobGUID,bIsStopped,bIsDeactivated,(DataContractBizTypes.ConveyorMode)(int)objConveyorMode,(DataContractBizTypes.RecipeDownloadTeachMode)(int)objTeachMode,(DataContractBizTypes.RecipeDownloadMode)(int)objDownloadMode)");
			// The scope belongs to the session passed in, so its commit is tied to that session
			// and not to one chosen by the base class.
			using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
			{
			    var retryAttempt = 0;

                lock (LockObject)
                {
                    // The retry limit is read from the session on every pass, so all proxies of
                    // one session share the same budget setting.
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // Built inside the loop, so each retry creates a new contract
                                // object from the same arguments instead of reusing one from a
                                // failed pass.
                                ProxyContractData.LastDownloadRecipeData newData = new ProxyContractData.LastDownloadRecipeData();
						
                                if (strRecipeDisplayPath != null)
                                {
                                    newData.RecipeDisplayPath = strRecipeDisplayPath;
                                }
                                // DateTime? lets a caller leave the download time unset; any
                                // supplied value is copied as is, including DateTime.MinValue.
                                if (objDownloadTimeStamp.HasValue)
                                {
                                    newData.DownloadTimeStamp = objDownloadTimeStamp.Value;
                                }
                                if (dRecipeTimeStamp.HasValue)
                                {
                                    newData.RecipeTimeStamp = dRecipeTimeStamp.Value;
                                }
                                if (strProductionScheduleDisplayName != null)
                                {
                                    newData.ProductionScheduleDisplayName = strProductionScheduleDisplayName;
                                }
                                if (strProductionScheduleElementID != null)
                                {
                                    newData.ProductionScheduleElementID = strProductionScheduleElementID;
                                }
                                if (strJobDisplayName != null)
                                {
                                    newData.JobDisplayName = strJobDisplayName;
                                }
                                if (strLineDisplayName != null)
                                {
                                    newData.LineDisplayName = strLineDisplayName;
                                }
                                if (strDownloadableDeviceDataGUID != null)
                                {
                                    newData.DownloadableDeviceDataGUID = strDownloadableDeviceDataGUID;
                                }
                                if (strLineJobGUID != null)
                                {
                                    newData.LineJobGUID = strLineJobGUID;
                                }
                                // As in the obsolete overload, only flags the caller actually gave
                                // are placed on newData.
                                if (bIsStopped.HasValue)
                                {
                                    newData.IsStopped = bIsStopped.Value;
                                }
                                if (bIsDeactivated.HasValue)
                                {
                                    newData.IsDeactivated = bIsDeactivated.Value;
                                }
                                // For example, ConveyorMode.Single is sent as its underlying
                                // integer in ConveyorMode_Int. A null objConveyorMode leaves
                                // ConveyorMode_Int unset.
                                if (objConveyorMode.HasValue)
                                {
                                    newData.ConveyorMode_Int = (int)objConveyorMode.Value;
                                }
                                if (objTeachMode.HasValue)
                                {
                                    newData.TeachMode_Int = (int)objTeachMode.Value;
                                }
                                if (objDownloadMode.HasValue)
                                {
                                    newData.DownloadMode_Int = (int)objDownloadMode.Value;
                                }
                                // GetChannel is called on every attempt, so each retry asks
                                // SessionManager for the channel again instead of keeping one from
                                // a failed pass.
                                LoadData(GetChannel().CreateWithInitialData(newData));
                                SessionInstance.IsServiceAlive = true;
                                break; // No exception call succeeded, return!
                            }
                        }
                        catch (CommunicationException commException)
                        {
                            // HandleCommunicationError receives retryAttempt by reference. The
                            // loop's end condition depends on how that helper changes the counter.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockException)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // The message names this overload, including the session parameter, so
                            // its log entry can be told apart from the obsolete constructor's.
                            Logger.DoLog("LastDownloadRecipeData(string strRecipeDisplayPath,System.DateTime? objDownloadTimeStamp,double? dRecipeTimeStamp,string strProductionScheduleDisplayName,string strProductionScheduleElementID,string strJobDisplayName,string strLineDisplayName,string strDownloadableDeviceDataGUID,string strLineJobGUID,bool? bIsStopped,bool? bIsDeactivated,ProxyBizTypes.ConveyorMode? objConveyorMode,ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode,ProxyBizTypes.RecipeDownloadMode? objDownloadMode, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // As in the obsolete overload, commit follows the loop whether the create
                // succeeded or the attempts ran out.
                transaction.Commit();
			}
		}
		
		/// <summary>
		/// Chains to the obsolete thirteen-parameter overload with no teach mode. The cast on null
		/// is needed because a bare null would also fit the session-taking overload with the same
		/// parameter count. The strStationDataGUID argument lands in the DownloadableDeviceDataGUID
		/// slot.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadRecipeData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LastDownloadRecipeData(string strRecipeDisplayPath , DateTime? objDownloadTimeStamp , double? dRecipeTimeStamp , string strProductionScheduleDisplayName , string strProductionScheduleElementID , string strJobDisplayName , string strLineDisplayName , string strStationDataGUID , string strLineJobGUID , bool? bIsStopped , bool? bIsDeactivated , ProxyBizTypes.ConveyorMode? objConveyorMode) : this(strRecipeDisplayPath, objDownloadTimeStamp, dRecipeTimeStamp, strProductionScheduleDisplayName, strProductionScheduleElementID, strJobDisplayName, strLineDisplayName, strStationDataGUID, strLineJobGUID, bIsStopped, bIsDeactivated, objConveyorMode, (ProxyBizTypes.RecipeDownloadTeachMode?)null)
		{
			
		}
		
		/// <summary>
		/// Passes null for the teach mode. With a session as the last argument, this resolves to
		/// the teach-mode-plus-session overload, which adds a null download mode and reaches the
		/// full session constructor.
		/// </summary>
		public LastDownloadRecipeData(string strRecipeDisplayPath , DateTime? objDownloadTimeStamp , double? dRecipeTimeStamp , string strProductionScheduleDisplayName , string strProductionScheduleElementID , string strJobDisplayName , string strLineDisplayName , string strStationDataGUID , string strLineJobGUID , bool? bIsStopped , bool? bIsDeactivated , ProxyBizTypes.ConveyorMode? objConveyorMode , ProxyArch.Session session) : this(strRecipeDisplayPath, objDownloadTimeStamp, dRecipeTimeStamp, strProductionScheduleDisplayName, strProductionScheduleElementID, strJobDisplayName, strLineDisplayName, strStationDataGUID, strLineJobGUID, bIsStopped, bIsDeactivated, objConveyorMode, null, session)
		{
			
		}
		
		/// <summary>
		/// Adds a typed null download mode and reaches the obsolete fourteen-parameter constructor,
		/// so the whole chain runs without a session argument.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadRecipeData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LastDownloadRecipeData(string strRecipeDisplayPath , DateTime? objDownloadTimeStamp , double? dRecipeTimeStamp , string strProductionScheduleDisplayName , string strProductionScheduleElementID , string strJobDisplayName , string strLineDisplayName , string strStationDataGUID , string strLineJobGUID , bool? bIsStopped , bool? bIsDeactivated , ProxyBizTypes.ConveyorMode? objConveyorMode , ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode) : this(strRecipeDisplayPath, objDownloadTimeStamp, dRecipeTimeStamp, strProductionScheduleDisplayName, strProductionScheduleElementID, strJobDisplayName, strLineDisplayName, strStationDataGUID, strLineJobGUID, bIsStopped, bIsDeactivated, objConveyorMode, objTeachMode, (ProxyBizTypes.RecipeDownloadMode?)null)
		{
			
		}
		
		/// <summary>
		/// Last link of the session chain. The download mode is passed as null, so DownloadMode_Int
		/// is not set on the contract object before the create.
		/// </summary>
		public LastDownloadRecipeData(string strRecipeDisplayPath , DateTime? objDownloadTimeStamp , double? dRecipeTimeStamp , string strProductionScheduleDisplayName , string strProductionScheduleElementID , string strJobDisplayName , string strLineDisplayName , string strStationDataGUID , string strLineJobGUID , bool? bIsStopped , bool? bIsDeactivated , ProxyBizTypes.ConveyorMode? objConveyorMode , ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode , ProxyArch.Session session) : this(strRecipeDisplayPath, objDownloadTimeStamp, dRecipeTimeStamp, strProductionScheduleDisplayName, strProductionScheduleElementID, strJobDisplayName, strLineDisplayName, strStationDataGUID, strLineJobGUID, bIsStopped, bIsDeactivated, objConveyorMode, objTeachMode, null, session)
		{
			
		}
		
		/// <summary>
		/// Called by the runtime after binary deserialization has finished. The proxy is bound to
		/// the session reserved for deserialization. A resource object is re-registered in that
		/// session's static non-server cache when a session is present. Parent links are restored
		/// last.
		/// </summary>
		void IDeserializationCallback.OnDeserialization( object sender)
		{
		    SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            // Both conditions must hold; a non-resource object, or one left without a session, is
            // not put back into the cache.
            if (_session != null && IsResourceObject)
		        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
		    SetParentsAfterDeserialization();
		}
		
		
		
		/// <summary>
		/// Asks the service to create a default object and loads the reply, using the session from
		/// the parameterless base constructor. Unlike the data-taking constructors, it opens no
		/// TransactionScope around the create.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadRecipeData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		
		public LastDownloadRecipeData()
		{
			if (Logger.IsDebugEnabled)
			    Logger.DoLog("Starting LastDownloadRecipeData()");
			// The counter is local, so each constructor call gets a fresh retry budget.
			var retryAttempt = 0;

            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Same liveness rule as the other remote calls: probe while the session is
                        // marked dead, unless it is still initializing.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
						    // Create takes no input, so every value in this proxy comes from the
						    // data the service returns.
						    LoadData(GetChannel().Create());
						    SessionInstance.IsServiceAlive = true;
						    break; // No exception call succeeded, return!
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockException)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Only exceptions other than communication and socket failures reach this
                        // point and end the constructor.
                        Logger.DoLog("LastDownloadRecipeData(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}
		
        

        
		/// <summary>
		/// Session-bound form of the parameterless create. The debug text matches the obsolete
		/// overload, but the error log names the session parameter.
		/// </summary>
		public LastDownloadRecipeData(ProxyArch.Session session) : base(session)
		{
			if (Logger.IsDebugEnabled)
			    Logger.DoLog("Starting LastDownloadRecipeData()");
			var retryAttempt = 0;

            // The lock comes from the base object built with the given session, so the create and
            // LoadData are serialized with other users of this proxy's lock.
            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
						    // The reply from the session's own channel is loaded; no
						    // TransactionScope surrounds it here either.
						    LoadData(GetChannel().Create());
						    SessionInstance.IsServiceAlive = true;
						    break; // No exception call succeeded, return!
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockException)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LastDownloadRecipeData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}
		
		/// <summary>
		/// Wraps contract data the caller already holds, without any service call. The parent is
		/// set before LoadData, and the object is added to the parent's sub-object cache only after
		/// it has its OID and fields.
		/// </summary>
		internal LastDownloadRecipeData(ProxyContractData.LastDownloadRecipeData data, IObject parent, ProxyArch.Session session) : base(session)
		{
		    // Passes true for both flags, while the association-id and notification constructors
		    // pass false as the second flag.
		    SetParent(parent, true, true);
            LoadData(data);
            // Caching comes last so the cache never holds this proxy before its data is loaded.
            AddToServerObjectSubObjectCache(parent);
		}
		
        /// <summary>
        /// Same as the previous constructor, but passes false as the second SetParent argument and
        /// keeps the association id in _aid. OnUpdatedAssociation later sends that id to the
        /// service.
        /// </summary>
        internal LastDownloadRecipeData(ProxyContractData.LastDownloadRecipeData data, IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

	    /// <summary>
	    /// Builds the proxy from a create notification pushed by the service. The base constructor
	    /// receives the notification. This body then fixes the object type, applies any update
	    /// packets carried inside it, and only then marks the object loaded and caches it under the
	    /// parent.
	    /// </summary>
	    internal LastDownloadRecipeData(IObject parent, ContractDataArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
		{
		    SetParent(parent, false, true);
            // The object type is set explicitly because this path does not go through LoadData,
            // which otherwise sets it.
            UpdateObjectType(ProxyTypes.ObjectType.LastDownloadRecipeData);
            // A create notification may arrive without update data. The fields then keep their
            // initializer values, and the object is still marked loaded.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set here without LoadData running. For a resource object, a later
            // LoadData or Reload therefore returns early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}

	    /// <summary>
	    /// Creates an already-loaded proxy under a parent with only an association id. No service
	    /// call is made, and all fields keep their initializers until notifications or other code
	    /// fill them.
	    /// </summary>
	    internal LastDownloadRecipeData(IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session) : base(session)
	    {
	        SetParent(parent, false, true);
	        UpdateObjectType(ProxyTypes.ObjectType.LastDownloadRecipeData);
	        _aid = aid;
	        IsLoaded = true;
	        AddToServerObjectSubObjectCache(parent);
	    }
		#endregion Constructors
		
		/// <summary>
		/// Lets base-class code load from the common contract base type. Data that is not a
		/// LastDownloadRecipeData, or that is null, is ignored silently because the as-cast yields
		/// null.
		/// </summary>
		internal override void LoadDataFromBase(ContractDataArch.BaseClasses.ObjectBase data)
		{
			ProxyContractData.LastDownloadRecipeData corba = data as ProxyContractData.LastDownloadRecipeData;
			if (corba != null)
				LoadData(corba);
		}
		
		/// <summary>
		/// Copies a contract object into this proxy under LockObject. A temporary negative OID is
		/// translated through the session's MapOids table, and the base class loads the common
		/// data. The object is registered as newly created before the fields are copied. IsLoaded
		/// becomes true only after OnLoadDataComplete has run.
		/// </summary>
		internal void LoadData(ProxyContractData.LastDownloadRecipeData data)
		{
			lock (LockObject)
			{
			    // Resource objects are loaded once. Later Reload or LoadData calls return here
			    // without touching the fields or the caches.
			    if (IsLoaded && IsResourceObject)
			        return;
			    // This message is logged without the debug-level check used elsewhere, so every
			    // load appears in the log.
			    Logger.DoLog("Loading LastDownloadRecipeData with OID: {0}", data.OID_Long);
			    // Cleared while the copy runs so code checking IsLoaded does not treat a
			    // half-filled object as complete.
			    IsLoaded = false;
			    // Negative OIDs are looked up in MapOids. For example, a data.OID_Long of -7
			    // mapped to 1500 is rewritten on the data object itself before SetOid, so both the
			    // proxy and the contract data carry 1500. A negative OID with no mapping is kept
			    // as is.
			    if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
			        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			    SetOid(data.OID_Long);
				// base.LoadData runs after SetOid, so base code sees the final OID.
				base.LoadData(data);
		        // The cache entry uses the mapped OID set just above.
		        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
		        _fieldRecipeDisplayPath = data.RecipeDisplayPath;
		        _fieldDownloadTimeStamp = data.DownloadTimeStamp;
		        _fieldRecipeTimeStamp = data.RecipeTimeStamp;
		        _fieldProductionScheduleDisplayName = data.ProductionScheduleDisplayName;
		        _fieldProductionScheduleElementID = data.ProductionScheduleElementID;
		        _fieldJobDisplayName = data.JobDisplayName;
		        _fieldLineDisplayName = data.LineDisplayName;
		        _fieldDownloadableDeviceDataGUID = data.DownloadableDeviceDataGUID;
		        _fieldLineJobGUID = data.LineJobGUID;
		        _fieldIsStopped = data.IsStopped;
		        _fieldIsDeactivated = data.IsDeactivated;
				// Integer values are cast to the enums without validation. An integer with no
				// named member is stored as that raw value, and the getter returns it.
				_fieldConveyorMode = (ProxyBizTypes.ConveyorMode)data.ConveyorMode_Int;
				_fieldTeachMode = (ProxyBizTypes.RecipeDownloadTeachMode)data.TeachMode_Int;
				_fieldDownloadMode = (ProxyBizTypes.RecipeDownloadMode)data.DownloadMode_Int;
		        // No null check is made here. A null name from the service is stored as null,
		        // unlike the empty-string initializers.
		        _fieldClientComputerName = data.ClientComputerName;
		        _fieldClientApplicationName = data.ClientApplicationName;
			    // Resource objects are registered again, this time in the static non-server cache,
			    // after their fields are filled.
			    if (IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			    UpdateObjectType(ProxyTypes.ObjectType.LastDownloadRecipeData);
			    // OnLoadDataComplete sees the object with all fields set but with IsLoaded still
			    // false.
			    OnLoadDataComplete(data);
			    IsLoaded = true;
		    }
		}
		
		
		
		/// <summary>
		/// Reloads the object data from the service.
		/// </summary>
		public override void Reload()
		{
			// Fetches the current data by OID, parent id and ServerObjectId through the same retry
			// pattern as the constructors, without a TransactionScope, and passes it to LoadData.
			// Because LoadData returns early for loaded resource objects, reloading one of those
			// leaves its fields unchanged.
			if (Logger.IsDebugEnabled)
			    Logger.DoLog("Starting LastDownloadRecipeData.Reload()");
			var retryAttempt = 0;

            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
						    // The lookup sends this proxy's OID_Long, ParentId_Long and
						    // ServerObjectId together, the same three values each setter sends
						    // with its new value.
						    ProxyContractData.LastDownloadRecipeData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						    // Loading happens inside the lock and the try block. An exception
						    // thrown by LoadData that is not a communication or socket error is
						    // logged and rethrown like a service error.
						    LoadData(data);
						    SessionInstance.IsServiceAlive = true;
						    break; // No exception call succeeded, return!
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockException)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LastDownloadRecipeData.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}
		
		

#region Proxy Properties

		/// <summary>
		/// GIUD of the last downloaded station data. This GUID is used to identify the data on the station interface
		/// </summary>
		[RangeValue(50)]
		[Documentation("GIUD of the last downloaded station data. This GUID is used to identify the data on the station interface")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(@"")]
		[Model(true)]
		public string StationDataGUID
		{
			// An alias with no field of its own. Reads return DownloadableDeviceDataGUID, and
			// writes go through that setter, including its service call, rollback record and
			// transaction.
			get { return DownloadableDeviceDataGUID; }
			set { DownloadableDeviceDataGUID = value; }
		}
		
		
		/// <summary>
		/// Display Path of last downloaded Recipe
		/// </summary>
		[RangeValue(200)]
		[Documentation("Display Path of last downloaded Recipe")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(@"")]
		[Model(true)]
		public string RecipeDisplayPath
		{
			get { return _fieldRecipeDisplayPath; }
			set
			{
				// Equal values return before any transaction or service call. Equals is called on
				// the current field, so a null value never counts as equal and is sent on to the
				// service.
				if (_fieldRecipeDisplayPath.Equals(value)) return;

				// A scope is opened only for real changes, so repeating the current value creates
				// no transaction at all.
				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is marked dead and not initializing, this pass
                                // only probes, and the write waits for a later pass.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // The service is written first. If it throws, the rollback
						            // record and the local field below are untouched, so the proxy
						            // keeps the last value the service accepted.
						            GetChannel().set_RecipeDisplayPath_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            // The old value is handed over before the field is
						            // overwritten, keyed by this property's id, which is also the
						            // case label IUndo.Undo uses for this field.
						            RollbackManager.Set(_fieldRecipeDisplayPath, ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeDisplayPath, this);
						            _fieldRecipeDisplayPath = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                // After a communication failure, the loop retries the whole
                                // sequence, including the service write, with the same value.
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:string RecipeDisplayPath: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // If the attempts run out without a rethrown exception, the commit still runs
                    // and the field keeps its old value, so the getter does not report the new
                    // value.
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// Time Stamp from current  time when last download occurred.
		/// </summary>
		[Documentation("Time Stamp from current  time when last download occurred.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(null)]
		[Model(true)]
		public DateTime DownloadTimeStamp
		{
			get { return _fieldDownloadTimeStamp; }
			set
			{
				// DateTime.Equals compares ticks only. Two values with the same ticks but a
				// different Kind count as equal, and no call is made.
				if (_fieldDownloadTimeStamp.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The probe branch does not touch the field, so a failed probe
                                // leaves the old timestamp visible.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // The DateTime is sent as is; the shown code performs no
						            // time-zone conversion.
						            GetChannel().set_DownloadTimeStamp_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            // The rollback record boxes the old DateTime; undo for this id
						            // unboxes it back as DateTime.
						            RollbackManager.Set(_fieldDownloadTimeStamp, ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadTimeStamp, this);
						            _fieldDownloadTimeStamp = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:System.DateTime DownloadTimeStamp: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit happens outside the lock, after LockObject has been released.
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// Time Stamp of recipe when last download occurred.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Time Stamp of recipe when last download occurred.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		public double RecipeTimeStamp
		{
			get { return _fieldRecipeTimeStamp; }
			set
			{
				// double.Equals treats NaN as equal to NaN, so setting NaN twice makes one service
				// call. 0.0 and -0.0 compare equal, so switching between them makes none.
				if (_fieldRecipeTimeStamp.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    // The counter starts at zero on each set, so the retry budget applies per
				    // write and is not shared across properties.
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // The double is sent without rounding; the getter then returns
						            // exactly the value passed in.
						            GetChannel().set_RecipeTimeStamp_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            RollbackManager.Set(_fieldRecipeTimeStamp, ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeTimeStamp, this);
						            // The field changes only after both the service write and the
						            // rollback record have succeeded.
						            _fieldRecipeTimeStamp = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:double RecipeTimeStamp: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// Display Name of the Production Schedule that was downloaded.
		/// </summary>
		[RangeValue(200)]
		[Documentation("Display Name of the Production Schedule that was downloaded.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(@"")]
		[Model(true)]
		public string ProductionScheduleDisplayName
		{
			get { return _fieldProductionScheduleDisplayName; }
			set
			{
				// string.Equals here is ordinal and case-sensitive. Changing "Plan A" to "plan a"
				// is a real change and goes to the service.
				if (_fieldProductionScheduleDisplayName.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    // Holding the lock across the remote call means a slow service delays every
                    // other locked operation on this proxy until the loop ends.
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // The new value is sent before any local state changes, the
						            // same order as in the other setters.
						            GetChannel().set_ProductionScheduleDisplayName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            RollbackManager.Set(_fieldProductionScheduleDisplayName, ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName, this);
						            _fieldProductionScheduleDisplayName = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:string ProductionScheduleDisplayName: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // A successful write is committed together with its rollback record through
                    // this scope.
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// Production Schedule element ID of the last downloaded recipe.
		/// </summary>
		[RangeValue(200)]
		[Documentation("Production Schedule element ID of the last downloaded recipe.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(@"")]
		[Model(true)]
		public string ProductionScheduleElementID
		{
			get { return _fieldProductionScheduleElementID; }
			set
			{
				// Whitespace counts too: "42" and "42 " differ, so the second triggers a write.
				if (_fieldProductionScheduleElementID.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // During session initialization, the write is tried even while
                                // IsServiceAlive is false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // The element id is sent as a plain string, and the setter
						            // does not check its format or length.
						            GetChannel().set_ProductionScheduleElementID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            RollbackManager.Set(_fieldProductionScheduleElementID, ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleElementID, this);
						            _fieldProductionScheduleElementID = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:string ProductionScheduleElementID: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit runs after the retry loop, whichever way the loop ended.
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// Display Name of the Line
		/// </summary>
		[RangeValue(200)]
		[Documentation("Display Name of the Line")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(@"")]
		[Model(true)]
		public string JobDisplayName
		{
			get { return _fieldJobDisplayName; }
			set
			{
				// Writing the current job name again returns at once, without a lock or
				// transaction.
				if (_fieldJobDisplayName.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    // Writes of other properties on this proxy wait for LockObject, so two setters
                    // never interleave their service call, rollback record and field change.
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // Any exception other than a communication or socket failure
						            // propagates from this call before the rollback record is
						            // made.
						            GetChannel().set_JobDisplayName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            RollbackManager.Set(_fieldJobDisplayName, ProxyTypes.PropertyId.LastDownloadRecipeData_JobDisplayName, this);
						            // The new name becomes visible to readers only after the
						            // service has accepted it.
						            _fieldJobDisplayName = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:string JobDisplayName: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// Display Name of the Line
		/// </summary>
		[RangeValue(200)]
		[Documentation("Display Name of the Line")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(@"")]
		[Model(true)]
		public string LineDisplayName
		{
			get { return _fieldLineDisplayName; }
			set
			{
				// Same ordinal comparison as the other string properties; only a different
				// character sequence triggers a write.
				if (_fieldLineDisplayName.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        // A failed probe or communication error leads to another pass with the
                        // same value until the budget is used up.
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            GetChannel().set_LineDisplayName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            // Rollback is recorded only after the service accepted the
						            // value, so a failed write leaves no entry to undo.
						            RollbackManager.Set(_fieldLineDisplayName, ProxyTypes.PropertyId.LastDownloadRecipeData_LineDisplayName, this);
						            _fieldLineDisplayName = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:string LineDisplayName: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // The scope commits even when the loop ended without a successful write.
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// GIUD ot the last downloaded station/printer ... data. This GUID is used to identify the data on the station interface
		/// </summary>
		[RangeValue(50)]
		[Documentation("GIUD ot the last downloaded station/printer ... data. This GUID is used to identify the data on the station interface")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(@"")]
		[Model(true)]
		public string DownloadableDeviceDataGUID
		{
			get { return _fieldDownloadableDeviceDataGUID; }
			set
			{
				// Also reached through StationDataGUID, so both names share this one comparison
				// and one service call.
				if (_fieldDownloadableDeviceDataGUID.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The liveness check is repeated on every pass, so a session
                                // marked alive by another call in the meantime lets the next pass
                                // write.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // The service method is named after this property; the
						            // StationDataGUID alias has no service call of its own.
						            GetChannel().set_DownloadableDeviceDataGUID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            // Rollback is keyed to DownloadableDeviceDataGUID even when
						            // the write came through StationDataGUID.
						            RollbackManager.Set(_fieldDownloadableDeviceDataGUID, ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID, this);
						            _fieldDownloadableDeviceDataGUID = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:string DownloadableDeviceDataGUID: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// GUID that identifies uniquely a download of a job to a production line
		/// </summary>
		[RangeValue(50)]
		[Documentation("GUID that identifies uniquely a download of a job to a production line")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(@"")]
		[Model(true)]
		public string LineJobGUID
		{
			get { return _fieldLineJobGUID; }
			set
			{
				// GUID strings are compared as plain text, so the same GUID written in different
				// letter case counts as a change.
				if (_fieldLineJobGUID.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Probing here does not throw by itself; the loop simply tries
                                // again on the next pass.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // The GUID text is sent unchanged; no parsing or normalization
						            // is done in this class.
						            GetChannel().set_LineJobGUID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            RollbackManager.Set(_fieldLineJobGUID, ProxyTypes.PropertyId.LastDownloadRecipeData_LineJobGUID, this);
						            _fieldLineJobGUID = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:string LineJobGUID: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // If the rethrow path is taken, this line is skipped and the scope is disposed
                    // without a commit.
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// Determines whether the production of a recipe on a line has been stopped
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation("Determines whether the production of a recipe on a line has been stopped")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		public bool IsStopped
		{
			get { return _fieldIsStopped; }
			set
			{
				// For a bool, setting the current value again is a no-op with no transaction.
				if (_fieldIsStopped.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // The flag goes through its own service method, so changing it
						            // does not rewrite any other field.
						            GetChannel().set_IsStopped_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            // Undo for this property id unboxes the original value as
						            // bool, so whatever is stored under this id must be a boxed
						            // bool.
						            RollbackManager.Set(_fieldIsStopped, ProxyTypes.PropertyId.LastDownloadRecipeData_IsStopped, this);
						            _fieldIsStopped = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:bool IsStopped: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop as in the other setters.
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// Determines whether the production of a recipe on a line has been stopped
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation("Determines whether the production of a recipe on a line has been stopped")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		public bool IsDeactivated
		{
			get { return _fieldIsDeactivated; }
			set
			{
				// Same no-op rule as IsStopped: an unchanged flag produces no call.
				if (_fieldIsDeactivated.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // Written through its own service method, independently of
						            // IsStopped; the shown code does not tie the two flags
						            // together.
						            GetChannel().set_IsDeactivated_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            RollbackManager.Set(_fieldIsDeactivated, ProxyTypes.PropertyId.LastDownloadRecipeData_IsDeactivated, this);
						            _fieldIsDeactivated = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:bool IsDeactivated: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit runs after the lock has been released.
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// Determines which conveyor mode was active when the recipe was downloaded.
		/// </summary>
		[Documentation("Determines which conveyor mode was active when the recipe was downloaded.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(ProxyBizTypes.ConveyorMode.Single)]
		[Model(true)]
		public ProxyBizTypes.ConveyorMode ConveyorMode
		{
			get { return _fieldConveyorMode; }
			set
			{
				// Enum Equals compares the underlying values, so two enums cast from the same
				// integer count as equal.
				if (_fieldConveyorMode.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // The enum goes to the service as its integer, matching
						            // ConveyorMode_Int used at create and load, while the local
						            // field keeps the enum type.
						            GetChannel().set_ConveyorMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
						            // The rollback id is LastDownloadRecipeData_ConveyorMode,
						            // which is also the id handled by ProcessUpdateNotification
						            // and IUndo.Undo.
						            RollbackManager.Set(_fieldConveyorMode, ProxyTypes.PropertyId.LastDownloadRecipeData_ConveyorMode, this);
						            _fieldConveyorMode = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:ProxyBizTypes.ConveyorMode ConveyorMode: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // A committed scope covers both the service write and the rollback record made
                    // above.
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// Teach mode for job download
		/// </summary>
		[Documentation("Teach mode for job download")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(ProxyBizTypes.RecipeDownloadTeachMode.TeachDuringProduction)]
		[Model(true)]
		public ProxyBizTypes.RecipeDownloadTeachMode TeachMode
		{
			get { return _fieldTeachMode; }
			set
			{
				// An unchanged teach mode returns at once, even when the value is an unnamed
				// integer cast to the enum.
				if (_fieldTeachMode.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // Any enum value, including one cast from an unnamed integer,
						            // is sent as its int without checking.
						            GetChannel().set_TeachMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
						            RollbackManager.Set(_fieldTeachMode, ProxyTypes.PropertyId.LastDownloadRecipeData_TeachMode, this);
						            // The local field keeps the enum, so the getter returns the
						            // same value that was sent.
						            _fieldTeachMode = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:ProxyBizTypes.RecipeDownloadTeachMode TeachMode: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit is reached after success or after the attempts run out.
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// Determines in which mode the recipe has been down loaded (e.g. linewise, stationwise, automatically)
		/// </summary>
		[Documentation("Determines in which mode the recipe has been down loaded (e.g. linewise, stationwise, automatically)")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(ProxyBizTypes.RecipeDownloadMode.Undefined)]
		[Model(true)]
		public ProxyBizTypes.RecipeDownloadMode DownloadMode
		{
			get { return _fieldDownloadMode; }
			set
			{
				// As with the other two modes, the comparison is on underlying values.
				if (_fieldDownloadMode.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // Same integer conversion as the other two mode properties;
						            // the service sees only the number.
						            GetChannel().set_DownloadMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
						            // The old mode is stored boxed as the enum type, and undo for
						            // this id casts it back to RecipeDownloadMode.
						            RollbackManager.Set(_fieldDownloadMode, ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadMode, this);
						            _fieldDownloadMode = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:ProxyBizTypes.RecipeDownloadMode DownloadMode: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop as in every setter of this class.
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// Client computer name where the download was triggered at the LC Server.
		/// </summary>
		[RangeValue(50)]
		[Documentation("Client computer name where the download was triggered at the LC Server.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(@"")]
		[Model(true)]
		public string ClientComputerName
		{
			get { return _fieldClientComputerName; }
			set
			{
				// Besides LoadData, notifications and undo, this setter is the only writer of the
				// client computer name.
				if (_fieldClientComputerName.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The same liveness rule applies here as in the other setters.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // The name is sent without trimming or length checks.
						            GetChannel().set_ClientComputerName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            RollbackManager.Set(_fieldClientComputerName, ProxyTypes.PropertyId.LastDownloadRecipeData_ClientComputerName, this);
						            _fieldClientComputerName = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:string ClientComputerName: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop after success or after the attempts run out.
                    transaction.Commit();
				}
			}
		}

		
		
		
		/// <summary>
		/// The client application which triggered the download at the LC Server.
		/// </summary>
		[RangeValue(50)]
		[Documentation("The client application which triggered the download at the LC Server.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(@"")]
		[Model(true)]
		public string ClientApplicationName
		{
			get { return _fieldClientApplicationName; }
			set
			{
				// Same ordinal comparison and write order as ClientComputerName.
				if (_fieldClientApplicationName.Equals(value)) return;

				using (var transaction = new ProxyArch.TransactionScope(SessionInstance))
				{
				    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
						            // The application name is sent as given; the local field
						            // changes only after this call returns.
						            GetChannel().set_ClientApplicationName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						            RollbackManager.Set(_fieldClientApplicationName, ProxyTypes.PropertyId.LastDownloadRecipeData_ClientApplicationName, this);
						            _fieldClientApplicationName = value;	
						            SessionInstance.IsServiceAlive = true;
						            break; // No exception call succeeded, return!
                                }
                            }
                            catch (CommunicationException commException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LastDownloadRecipeData:string ClientApplicationName: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit closes the scope opened for this write.
                    transaction.Commit();
				}
			}
		}

#endregion
		
		
		protected override void OnUpdatedAssociation()
		{
            // Tells the service that this proxy's association changed, using the same retry loop
            // but no transaction. The arguments are ServerObjectId, ParentId_Long, ServerObjectId
            // again, and the association id from _aid cast to int.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LastDownloadRecipeData.OnUpdatedAssociation()");
            var retryAttempt = 0;

            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
						    // _aid is set only by the association-id constructors; the other
						    // constructors leave it as it was.
						    GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						    // Success marks the session alive, as after any remote call.
						    SessionInstance.IsServiceAlive = true;
						    break; // No exception call succeeded, return!
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockException)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LastDownloadRecipeData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}

		private ProxyContract.ILastDownloadRecipeData GetChannel()
		{
			// Every remote call in this class goes through here. The channel is requested by
			// contract type and name for the current SessionInstance, so it follows the session
			// this proxy is attached to.
			return ProxyArch.SessionManager.GetChannel<ProxyContract.ILastDownloadRecipeData>("ILastDownloadRecipeData", SessionInstance);
		}


		object IProxy.GetProxy()
		{
			// Exposes the service channel through IProxy. Calls made on it skip this class's retry
			// loop, transaction and rollback handling.
			return GetChannel();
		}

        internal override void ProcessCreateNotification(ContractDataArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            int aidInt = notificationCreate.AID_Int;
            
	        // Create notifications get no built-in handling for this type; they go straight to the
	        // custom hook.
	        OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Delete notifications are decided entirely by the custom hook, and its return value
            // is passed back unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

	    /// <summary>
	    /// Applies server-side changes to the fields directly, without calling the service or
	    /// recording rollback entries. Each packet names one property and carries a version. Known
	    /// ids go through SetVersionAndUpdate with that version, and other ids fall through to
	    /// OnCustomProcessUpdateNotification.
	    /// </summary>
	    internal override void ProcessUpdateNotification(ContractDataArch.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order received. Two packets for the same property both go
			// through SetVersionAndUpdate, and its version handling decides which value stays.
			foreach (ContractDataArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
				switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
				{
                    case ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeDisplayPath:
                        // The string cast accepts null as well as a string; any other payload type
                        // throws InvalidCastException and stops the remaining packets.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeDisplayPath, nVersion, ref _fieldRecipeDisplayPath, (string)packet.NewValue);
						break;

					// The timestamp comes from the packet's DateTimeValue and is assigned
					// directly. This case does not pass the packet version to SetVersionAndUpdate,
					// unlike the others.
					case ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadTimeStamp:
						_fieldDownloadTimeStamp = packet.DateTimeValue;
						break;


                    case ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeTimeStamp:
                        // The cast unboxes NewValue, so the packet must carry a boxed double; a
                        // boxed float or int would throw InvalidCastException.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeTimeStamp, nVersion, ref _fieldRecipeTimeStamp, (double)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName, nVersion, ref _fieldProductionScheduleDisplayName, (string)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleElementID:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleElementID, nVersion, ref _fieldProductionScheduleElementID, (string)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_JobDisplayName:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_JobDisplayName, nVersion, ref _fieldJobDisplayName, (string)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_LineDisplayName:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_LineDisplayName, nVersion, ref _fieldLineDisplayName, (string)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID, nVersion, ref _fieldDownloadableDeviceDataGUID, (string)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_LineJobGUID:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_LineJobGUID, nVersion, ref _fieldLineJobGUID, (string)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_IsStopped:
                        // A null NewValue cannot be unboxed to bool and would throw here.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_IsStopped, nVersion, ref _fieldIsStopped, (bool)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_IsDeactivated:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_IsDeactivated, nVersion, ref _fieldIsDeactivated, (bool)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_ConveyorMode:
                        // Unboxing to the enum needs a boxed value of the enum or of its exact
                        // underlying type.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_ConveyorMode, nVersion, ref _fieldConveyorMode, (ProxyBizTypes.ConveyorMode)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_TeachMode:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_TeachMode, nVersion, ref _fieldTeachMode, (ProxyBizTypes.RecipeDownloadTeachMode)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadMode:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadMode, nVersion, ref _fieldDownloadMode, (ProxyBizTypes.RecipeDownloadMode)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_ClientComputerName:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_ClientComputerName, nVersion, ref _fieldClientComputerName, (string)packet.NewValue);
						break;

                    case ProxyTypes.PropertyId.LastDownloadRecipeData_ClientApplicationName:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.LastDownloadRecipeData_ClientApplicationName, nVersion, ref _fieldClientApplicationName, (string)packet.NewValue);
						break;

					default:
						// Ids not listed above, including ids of other types, go to the hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
		    // Kept for int callers. The int widens to long without loss, so 42 finds the same
		    // object as 42L.
		    return FindObject((long)nOid);
		}

		public override IObject FindObject(long nOid)
		{
		    IObject retObject = null;
			// The start message is written only at debug level, while the result message in
			// finally is written without a level check.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LastDownloadRecipeData[{1}]:FindObject({0})", nOid, OID_Long);
			try
			{
				// Delegates to InternalFindObject, which matches this proxy's own OID before
				// asking the hook.
				retObject =  InternalFindObject(nOid);
				return retObject;
			}
			catch (Exception ex)
			{
                Logger.DoLog("LastDownloadRecipeData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
            finally
			{
                // Runs on every exit. When InternalFindObject throws, retObject is still null, so
                // the error is logged twice: once as an error and once as "did not find".
                if (retObject!=null)
                {
                    Logger.DoLog("LastDownloadRecipeData[{2}].FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LastDownloadRecipeData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
		    // Same widening as FindObject(int), forwarding to the long overload.
		    return FindObjectDeep((long)nOid);
			
		}

		public override IObject FindObjectDeep(long nOid)
		{
		    IObject retObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LastDownloadRecipeData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			try
			{
				// Same wrapper as FindObject around InternalFindObjectDeep; the two differ only in
				// which hook is consulted after the OID check.
				retObject =  InternalFindObjectDeep(nOid);
				return retObject;
			}
			catch (Exception ex)
			{
                Logger.DoLog("LastDownloadRecipeData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
            finally
			{
                if (retObject != null)
                {
                    Logger.DoLog("LastDownloadRecipeData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LastDownloadRecipeData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
		}
		
		
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The dictionary is validated first, because the finally block reads its Count.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LastDownloadRecipeData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			try
			{
				// The level passed here is raised by one in InternalGetChildServerObjects before
				// the hook sees it.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception ex)
			{
                Logger.DoLog("LastDownloadRecipeData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
            finally
			{
                // Count includes entries the caller put in the dictionary before this call, not
                // only those added now.
                Logger.DoLog("LastDownloadRecipeData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
		}
		
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// After the null check, the list receives this proxy followed by whatever the hook
			// adds.
			if (childObjects == null) 
				throw new ArgumentNullException("childObjects");
			
			try
			{
				// Unlike the other wrappers, nothing is logged on success; only exceptions are
				// logged.
				InternalGetChildSubObjects(childObjects);
				return;
			}
			catch (Exception ex)
			{
                Logger.DoLog("LastDownloadRecipeData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
		    // Widens the id and forwards, so int and long callers reach the same search.
		    return FindServerObject((long)nServerObjectId);
		}

		public override IObject FindServerObject(long nServerObjectId)
		{
		    IObject retObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LastDownloadRecipeData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			try
			{
				// This search never matches the proxy itself, because InternalFindServerObject
				// asks only the hook.
				retObject =  InternalFindServerObject(nServerObjectId);
				return retObject;
			}
			catch (Exception ex)
			{
                Logger.DoLog("LastDownloadRecipeData.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
            finally
			{
                if (retObject!=null)
                {
                    Logger.DoLog("LastDownloadRecipeData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LastDownloadRecipeData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
		}
				
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(int nOid)
		{
		    return IsReferencedInHierarchy((long)nOid);
		}

		public override Boolean IsReferencedInHierarchy(long nOid)
		{
		    // retVal starts false, so the finally log reports false when
		    // InternalIsReferencedInHierarchy throws.
		    Boolean retVal = false;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LastDownloadRecipeData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
                Logger.DoLog("LastDownloadRecipeData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
            finally
			{
                // Logged on every exit without a debug-level check, together with the result.
                Logger.DoLog("LastDownloadRecipeData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
            }
		}

		/// <summary>
		/// Reverses one property change locally, without calling the service. Only the first
		/// UndoProperty in the operation is read, and its id picks the field, which is swapped with
		/// the stored original value. For example, if RecipeDisplayPath is "B" and the original is
		/// "A", the field becomes "A" and the local propertyOriginalValue becomes "B".
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry is consulted, so an operation carrying several properties
			// restores just one of them here.
			UndoProperty undoProperty = operation[0];
			ProxyTypes.PropertyId propertyId = undoProperty.Id;
			object propertyOriginalValue = undoProperty.Value;

			switch (propertyId)
			{
                case ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeDisplayPath:
	            {
	                // The log reads the field before the swap, so it shows both the value being
	                // replaced and the one being restored, under the "Undo" tag.
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldRecipeDisplayPath + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                string swapRecipeDisplayPath = _fieldRecipeDisplayPath;
	                // The string cast accepts null, so undoing to a null original stores null in
	                // the field.
	                _fieldRecipeDisplayPath = (string)propertyOriginalValue;
	                propertyOriginalValue = swapRecipeDisplayPath;
	                break;
	            }
	            case ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadTimeStamp:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldDownloadTimeStamp + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                object swapDownloadTimeStamp = _fieldDownloadTimeStamp;
	                // The cast unboxes the stored value, so the original must be a boxed DateTime;
	                // the replaced value is kept boxed as an object.
	                _fieldDownloadTimeStamp = (DateTime)propertyOriginalValue;
	                propertyOriginalValue = swapDownloadTimeStamp;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeTimeStamp:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldRecipeTimeStamp + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                object swapRecipeTimeStamp = _fieldRecipeTimeStamp;
	                // Unboxing requires a boxed double; a value stored as any other numeric type
	                // throws InvalidCastException.
	                _fieldRecipeTimeStamp = (double)propertyOriginalValue;
	                propertyOriginalValue = swapRecipeTimeStamp;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldProductionScheduleDisplayName + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                string swapProductionScheduleDisplayName = _fieldProductionScheduleDisplayName;
	                _fieldProductionScheduleDisplayName = (string)propertyOriginalValue;
	                propertyOriginalValue = swapProductionScheduleDisplayName;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleElementID:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldProductionScheduleElementID + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                string swapProductionScheduleElementID = _fieldProductionScheduleElementID;
	                _fieldProductionScheduleElementID = (string)propertyOriginalValue;
	                propertyOriginalValue = swapProductionScheduleElementID;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_JobDisplayName:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldJobDisplayName + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                string swapJobDisplayName = _fieldJobDisplayName;
	                _fieldJobDisplayName = (string)propertyOriginalValue;
	                propertyOriginalValue = swapJobDisplayName;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_LineDisplayName:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldLineDisplayName + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                string swapLineDisplayName = _fieldLineDisplayName;
	                _fieldLineDisplayName = (string)propertyOriginalValue;
	                propertyOriginalValue = swapLineDisplayName;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldDownloadableDeviceDataGUID + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                string swapDownloadableDeviceDataGUID = _fieldDownloadableDeviceDataGUID;
	                _fieldDownloadableDeviceDataGUID = (string)propertyOriginalValue;
	                propertyOriginalValue = swapDownloadableDeviceDataGUID;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_LineJobGUID:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldLineJobGUID + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                string swapLineJobGUID = _fieldLineJobGUID;
	                _fieldLineJobGUID = (string)propertyOriginalValue;
	                propertyOriginalValue = swapLineJobGUID;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_IsStopped:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldIsStopped + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                object swapIsStopped = _fieldIsStopped;
	                // Value-type properties keep the replaced value boxed as object, while string
	                // properties use a typed local.
	                _fieldIsStopped = (bool)propertyOriginalValue;
	                propertyOriginalValue = swapIsStopped;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_IsDeactivated:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldIsDeactivated + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                object swapIsDeactivated = _fieldIsDeactivated;
	                _fieldIsDeactivated = (bool)propertyOriginalValue;
	                propertyOriginalValue = swapIsDeactivated;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_ConveyorMode:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldConveyorMode + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                object swapConveyorMode = _fieldConveyorMode;
	                // The enum cast unboxes the original, which must be a boxed ConveyorMode or
	                // its exact underlying type.
	                _fieldConveyorMode = (ProxyBizTypes.ConveyorMode)propertyOriginalValue;
	                propertyOriginalValue = swapConveyorMode;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_TeachMode:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldTeachMode + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                object swapTeachMode = _fieldTeachMode;
	                _fieldTeachMode = (ProxyBizTypes.RecipeDownloadTeachMode)propertyOriginalValue;
	                propertyOriginalValue = swapTeachMode;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadMode:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldDownloadMode + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                object swapDownloadMode = _fieldDownloadMode;
	                _fieldDownloadMode = (ProxyBizTypes.RecipeDownloadMode)propertyOriginalValue;
	                propertyOriginalValue = swapDownloadMode;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_ClientComputerName:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldClientComputerName + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                string swapClientComputerName = _fieldClientComputerName;
	                _fieldClientComputerName = (string)propertyOriginalValue;
	                propertyOriginalValue = swapClientComputerName;
	                break;
	            }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_ClientApplicationName:
	            {
	                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
	                        "] Value ] [" + _fieldClientApplicationName + "] Orig Value = [" + propertyOriginalValue + "].", "Undo");
	                string swapClientApplicationName = _fieldClientApplicationName;
	                _fieldClientApplicationName = (string)propertyOriginalValue;
	                propertyOriginalValue = swapClientApplicationName;
	                break;
	            }
				default:
			        // Ids not handled here go to OnCustomUndo, and its return value replaces the
			        // local original value.
			        propertyOriginalValue = OnCustomUndo(propertyId, propertyOriginalValue);
                    break;
			}

		}
		
		#region Internal searching and Traversing operations

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
		    // Widens and forwards to the long overload below.
		    return InternalFindObject((long)nOid);
			
		}

		public override IObject InternalFindObject(long nOid)
		{
			try
			{
	            // This proxy is matched by its own OID before the hook is asked, so a request for
	            // this OID never reaches OnInternalFindObject.
	            if (OID_Long == nOid)
	                return this;
	            return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
                Logger.DoLog("LastDownloadRecipeData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
		}

		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
		    // Widens and forwards, like the other obsolete int overloads.
		    return InternalFindObjectDeep((long)nOid);
			
		}

		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
	            // Same self-check as InternalFindObject; the deep variant differs only in
	            // delegating to OnInternalFindObjectDeep.
	            if (OID_Long == nOid)
	                return this;
	            return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
                Logger.DoLog("LastDownloadRecipeData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
		}

		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
		    // Widens the server object id and forwards to the long overload.
		    return InternalFindServerObject((long)nServerObjectId);
			
		}

		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
			    // Unlike the OID searches, there is no comparison with this proxy's own ids; the
			    // result comes only from the hook.
			    return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
                Logger.DoLog("LastDownloadRecipeData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
		}

		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
                // Example: GetChildServerObjects(false, 2, dict) reaches here with 2, and the hook
                // receives 3, one level below this proxy.
                ++nHierarchyLevel;
                
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
	            return;
			}
			catch (Exception ex)
			{
                Logger.DoLog("LastDownloadRecipeData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
		}

		
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Adding this proxy before the hook puts it ahead of any sub-objects the hook
				// appends. The list is not null-checked here; only the public wrapper checks it.
				childObjects.Add(this);
	
                OnInternalGetChildSubObjects(childObjects);
	            return;
			}
			catch (Exception ex)
			{
                Logger.DoLog("LastDownloadRecipeData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(int nOid)
		{
		    // Widens and forwards to the long overload.
		    return InternalIsReferencedInHierarchy((long)nOid);
			
		}

		public override Boolean InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Returns true at once when asked about its own OID; other OIDs are decided by the
				// hook.
				if (OID_Long == nOid)
				    return true;
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
                Logger.DoLog("LastDownloadRecipeData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
		}

		#endregion Internal searching and Traversing operations
	}
}
