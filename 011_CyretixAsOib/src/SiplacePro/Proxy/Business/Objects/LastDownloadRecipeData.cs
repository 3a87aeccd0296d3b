/*
 * Client-side proxy for one server object that records the last recipe download on a line, with
 * fourteen values: a recipe path, two time stamps, display names, two GUIDs, two flags and three
 * enum modes. An object comes into being in one of three ways: the server creates it through the
 * channel (empty or with initial values), it is built from server data for a containment or
 * association, or it is built from a create notification. In each case LoadData copies a data
 * contract into the private fields under a lock and registers the object in the session caches.
 * Each property setter sends the new value to the server first, then records the old value with
 * RollbackManager, then updates the field, all inside a TransactionScope and the same
 * liveness-and-retry loop. Server update notifications and IUndo.Undo write the fields directly
 * with no server call. The IObject members wrap Internal* methods that check this object's own OID
 * and otherwise defer to On* hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using DataContractArchNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using DataContractObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    /// <summary>
    /// Holds data about the last downloaded recipe on a line. This data is required for download operations that download
    /// data to all stations / printers.
    /// </summary>
    [Serializable]
    public sealed class LastDownloadRecipeData : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Fields

        /// <summary>
        /// Unlike the other fields, _fieldDownloadTimeStamp has no initializer, so until LoadData
        /// or a notification sets it, it holds default(DateTime). Every other field starts at the
        /// value its property's DefaultValueAttribute names, for example "" for the strings and
        /// ConveyorMode.Single for the conveyor mode.
        /// </summary>
        private DateTime _fieldDownloadTimeStamp;
        private string _fieldRecipeDisplayPath = "";
        /// <summary>
        /// The recipe time stamp is kept as a double, not a DateTime. It travels unchanged through
        /// the contract, the setter and Undo, and nothing in this class converts or interprets it.
        /// </summary>
        private double _fieldRecipeTimeStamp = 0d;
        private string _fieldProductionScheduleDisplayName = "";
        private string _fieldProductionScheduleElementID = "";
        private string _fieldJobDisplayName = "";
        private string _fieldLineDisplayName = "";
        /// <summary>
        /// Backing field for two public properties: DownloadableDeviceDataGUID reads and writes it,
        /// and StationDataGUID forwards to DownloadableDeviceDataGUID. Notifications and Undo reach
        /// it only under the DownloadableDeviceDataGUID property id.
        /// </summary>
        private string _fieldDownloadableDeviceDataGUID = "";
        private string _fieldLineJobGUID = "";
        /// <summary>
        /// Both flags are plain bools on the proxy side and in the contract. Unlike the enum
        /// fields, they need no int conversion when loaded or sent.
        /// </summary>
        private bool _fieldIsStopped = false;
        private bool _fieldIsDeactivated = false;
        /// <summary>
        /// The three enum fields are stored as proxy enums but cross the service boundary as ints
        /// through the contract's *_Int members. LoadData and the setters convert them with plain
        /// casts in both directions.
        /// </summary>
        private ProxyBizTypes.ConveyorMode _fieldConveyorMode = ProxyBizTypes.ConveyorMode.Single;
        private ProxyBizTypes.RecipeDownloadTeachMode _fieldTeachMode = ProxyBizTypes.RecipeDownloadTeachMode.TeachDuringProduction;
        private ProxyBizTypes.RecipeDownloadMode _fieldDownloadMode = ProxyBizTypes.RecipeDownloadMode.Undefined;

        #endregion

        /// <summary>
        /// Maximum string length 50
        /// </summary>
        [RangeValueAttribute(50)]
        [DefaultValueAttribute("")]
        [DocumentationAttribute(@"GIUD of the last downloaded station data. This GUID is used to identify the data on the station interface")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string StationDataGUID
        {
            get
            {
                // Reads the same backing field as DownloadableDeviceDataGUID. This class keeps no
                // separate station GUID, so the two properties always return the same string.
                return DownloadableDeviceDataGUID;
            }

            set
            {
                // Delegates to the DownloadableDeviceDataGUID setter. A write here therefore makes
                // that setter's server call, opens its transaction scope and registers rollback
                // under the DownloadableDeviceDataGUID property id, and an equal value returns
                // early there.
                DownloadableDeviceDataGUID = value;
            }
        }

        #region Constructors
        /// <summary>
        /// Constructor that give a chance to set with initial values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " + 
            "Please use LastDownloadRecipeData(ProxyArch.Session session) if you are " +
            "connecting to more than one adapter.")]
        public LastDownloadRecipeData(
			string strRecipeDisplayPath,
			DateTime? objDownloadTimeStamp,
			double? dRecipeTimeStamp,
			string strProductionScheduleDisplayName,
			string strProductionScheduleElementID,
			string strJobDisplayName,
			string strLineDisplayName,
			string strDownloadableDeviceDataGUID,
			string strLineJobGUID,
			bool? bIsStopped,
			bool? bIsDeactivated,
			ProxyBizTypes.ConveyorMode? objConveyorMode,
			ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode,
			ProxyBizTypes.RecipeDownloadMode? objDownloadMode)
        {
            // This overload does not call a session-taking base constructor. SessionInstance, with
            // its retry limit, liveness flags, channel and transaction, is therefore whatever the
            // base class's parameterless construction provides. The overload taking a
            // ProxyArch.Session binds those to an explicit session instead.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LastDownloadRecipeData(strRecipeDisplayPath,objDownloadTimeStamp,dRecipeTimeStamp,strProductionScheduleDisplayName,strProductionScheduleElementID,strJobDisplayName,strLineDisplayName,strDownloadableDeviceDataGUID,strLineJobGUID,bIsStopped,bIsDeactivated,(DataContractBizTypes.ConveyorMode)(int)objConveyorMode,(DataContractBizTypes.RecipeDownloadTeachMode)(int)objTeachMode,(DataContractBizTypes.RecipeDownloadMode)(int)objDownloadMode)");
            }

            // The scope is opened before the server call and committed only after the retry loop
            // ends normally. An exception rethrown from the loop skips Commit, and the using block
            // then disposes the scope without it.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // The for loop has no increment clause, so retryAttempt changes only when
                // ForceCheckAlive or HandleCommunicationError receives it by ref. The loop ends on
                // break after a successful create, on a rethrown exception, or once retryAttempt
                // reaches MaxNumberOfRetryAttempts. If that maximum is 0, the body never runs,
                // nothing is created or loaded, and the scope is still committed.
                for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // When the session marks the service as not alive and is not initializing,
                        // this pass attempts no create. ForceCheckAlive probes the service and may
                        // advance retryAttempt, then the loop goes around again. While the session
                        // is initializing, the create is attempted even if the service is marked
                        // as not alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            // A fresh data contract carries only the arguments that were supplied.
                            // A null string, or a nullable with no value, leaves that contract
                            // member at whatever the contract type gives it on construction, and
                            // the member is still sent to the server.
                            DataContractObjects.LastDownloadRecipeData objectDataContract = new DataContractObjects.LastDownloadRecipeData();

							// Only null is skipped, so an empty string "" is written into the
							// contract while null is not. Passing "" and passing null are
							// therefore different requests.
							if (strRecipeDisplayPath != null)
							{
								objectDataContract.RecipeDisplayPath = strRecipeDisplayPath;
							}


							// DateTime? lets the caller omit the download time stamp completely.
							// When omitted, the contract's own initial value goes to the server
							// instead of a proxy default.
							if (objDownloadTimeStamp.HasValue)
							{
								objectDataContract.DownloadTimeStamp = objDownloadTimeStamp.Value;
							}


							if (dRecipeTimeStamp.HasValue)
							{
								objectDataContract.RecipeTimeStamp = dRecipeTimeStamp.Value;
							}


							if (strProductionScheduleDisplayName != null)
							{
								objectDataContract.ProductionScheduleDisplayName = strProductionScheduleDisplayName;
							}


							if (strProductionScheduleElementID != null)
							{
								objectDataContract.ProductionScheduleElementID = strProductionScheduleElementID;
							}


							if (strJobDisplayName != null)
							{
								objectDataContract.JobDisplayName = strJobDisplayName;
							}


							if (strLineDisplayName != null)
							{
								objectDataContract.LineDisplayName = strLineDisplayName;
							}


							if (strDownloadableDeviceDataGUID != null)
							{
								objectDataContract.DownloadableDeviceDataGUID = strDownloadableDeviceDataGUID;
							}


							if (strLineJobGUID != null)
							{
								objectDataContract.LineJobGUID = strLineJobGUID;
							}


							// Using bool? lets false be sent explicitly. A null bIsStopped leaves
							// IsStopped at the contract's initial value instead of forcing false.
							if (bIsStopped.HasValue)
							{
								objectDataContract.IsStopped = bIsStopped.Value;
							}


							if (bIsDeactivated.HasValue)
							{
								objectDataContract.IsDeactivated = bIsDeactivated.Value;
							}


							if (objConveyorMode.HasValue)
							{
								// The enum is sent as its numeric value. LoadData later casts the
								// returned int back to the proxy enum, so the value round-trips by
								// number. For example, if the server echoes the same int,
								// _fieldConveyorMode ends up equal to objConveyorMode.Value.
								objectDataContract.ConveyorMode_Int = (int)objConveyorMode.Value;
							}


							if (objTeachMode.HasValue)
							{
								objectDataContract.TeachMode_Int = (int)objTeachMode.Value;
							}


							if (objDownloadMode.HasValue)
							{
								objectDataContract.DownloadMode_Int = (int)objDownloadMode.Value;
							}


							// CreateWithInitialData returns the server's version of the new
							// object, and LoadData copies that reply into the fields. The fields
							// therefore reflect what the server returned, not the constructor
							// arguments directly, and the OID and cache entries also come from
							// this call.
							LoadData(GetChannel().CreateWithInitialData(objectDataContract));
							// A successful call marks the service alive again, so later operations
							// on this session skip the ForceCheckAlive branch. The break then
							// leaves the retry loop before Commit.
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ceEx)
                    {
                        // WCF communication failures go to the helper with retryAttempt by ref.
                        // The loop continues with another pass unless the helper throws or moves
                        // retryAttempt to the maximum.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException seEx)
                    {
                        // Socket errors get the same retry handling as communication exceptions,
                        // so a refused or dropped connection does not end the constructor at once.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged at Error level and rethrown unchanged. It
                        // skips all remaining retries and the Commit below, so the transaction
                        // scope is disposed uncommitted.
                        Logger.DoLog("LastDownloadRecipeData(string strRecipeDisplayPath,System.DateTime? objDownloadTimeStamp,double? dRecipeTimeStamp,string strProductionScheduleDisplayName,string strProductionScheduleElementID,string strJobDisplayName,string strLineDisplayName,string strDownloadableDeviceDataGUID,string strLineJobGUID,bool? bIsStopped,bool? bIsDeactivated,ProxyBizTypes.ConveyorMode? objConveyorMode,ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode,ProxyBizTypes.RecipeDownloadMode? objDownloadMode): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Reached only when the loop ends without an exception. That includes the case
                // where the retries ran out before any create succeeded, in which case the fields
                // still hold their initializers.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Constructor that give a chance to set with initial values.
        /// </summary>
        public LastDownloadRecipeData(
			string strRecipeDisplayPath,
			DateTime? objDownloadTimeStamp,
			double? dRecipeTimeStamp,
			string strProductionScheduleDisplayName,
			string strProductionScheduleElementID,
			string strJobDisplayName,
			string strLineDisplayName,
			string strDownloadableDeviceDataGUID,
			string strLineJobGUID,
			bool? bIsStopped,
			bool? bIsDeactivated,
			ProxyBizTypes.ConveyorMode? objConveyorMode,
			ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode,
			ProxyBizTypes.RecipeDownloadMode? objDownloadMode, ProxyArch.Session session)
        : base(session)
        {
            // The flow matches the overload without a session, except that base(session) binds
            // SessionInstance to the given session. The retry limit, liveness flags, channel
            // lookup and transaction scope all come from that session, which lets several sessions
            // be used side by side.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LastDownloadRecipeData(strRecipeDisplayPath,objDownloadTimeStamp,dRecipeTimeStamp,strProductionScheduleDisplayName,strProductionScheduleElementID,strJobDisplayName,strLineDisplayName,strDownloadableDeviceDataGUID,strLineJobGUID,bIsStopped,bIsDeactivated,(DataContractBizTypes.ConveyorMode)(int)objConveyorMode,(DataContractBizTypes.RecipeDownloadTeachMode)(int)objTeachMode,(DataContractBizTypes.RecipeDownloadMode)(int)objDownloadMode)");
            }

            // The scope belongs to the passed session. Commit below is reached only if no
            // exception leaves the retry loop.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Worked case: if each communication error handled by the helper raised
                // retryAttempt by one and MaxNumberOfRetryAttempts were 3, three consecutive
                // failures would take retryAttempt from 0 to 1, 2 and 3. The loop would then stop
                // with nothing loaded, and Commit would still run.
                for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // The liveness check is repeated on every pass, so a service found dead on
                        // one pass is probed again before the next create attempt.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            // A new contract object is built on each pass. If a communication
                            // error interrupts one pass, the next pass starts from an untouched
                            // contract.
                            DataContractObjects.LastDownloadRecipeData objectDataContract = new DataContractObjects.LastDownloadRecipeData();

							// As in the other overload, only null strings are skipped. An empty
							// string is a real value and is sent.
							if (strRecipeDisplayPath != null)
							{
								objectDataContract.RecipeDisplayPath = strRecipeDisplayPath;
							}


							// When objDownloadTimeStamp is null, the contract keeps its own
							// initial DateTime. This class does not substitute a current time.
							if (objDownloadTimeStamp.HasValue)
							{
								objectDataContract.DownloadTimeStamp = objDownloadTimeStamp.Value;
							}


							if (dRecipeTimeStamp.HasValue)
							{
								objectDataContract.RecipeTimeStamp = dRecipeTimeStamp.Value;
							}


							if (strProductionScheduleDisplayName != null)
							{
								objectDataContract.ProductionScheduleDisplayName = strProductionScheduleDisplayName;
							}


							if (strProductionScheduleElementID != null)
							{
								objectDataContract.ProductionScheduleElementID = strProductionScheduleElementID;
							}


							if (strJobDisplayName != null)
							{
								objectDataContract.JobDisplayName = strJobDisplayName;
							}


							if (strLineDisplayName != null)
							{
								objectDataContract.LineDisplayName = strLineDisplayName;
							}


							if (strDownloadableDeviceDataGUID != null)
							{
								objectDataContract.DownloadableDeviceDataGUID = strDownloadableDeviceDataGUID;
							}


							if (strLineJobGUID != null)
							{
								objectDataContract.LineJobGUID = strLineJobGUID;
							}


							if (bIsStopped.HasValue)
							{
								objectDataContract.IsStopped = bIsStopped.Value;
							}


							if (bIsDeactivated.HasValue)
							{
								objectDataContract.IsDeactivated = bIsDeactivated.Value;
							}


							// The three nullable enums follow the same rule. A missing value
							// leaves the contract's *_Int member untouched, and a present value is
							// sent as its int.
							if (objConveyorMode.HasValue)
							{
								objectDataContract.ConveyorMode_Int = (int)objConveyorMode.Value;
							}


							if (objTeachMode.HasValue)
							{
								objectDataContract.TeachMode_Int = (int)objTeachMode.Value;
							}


							if (objDownloadMode.HasValue)
							{
								objectDataContract.DownloadMode_Int = (int)objDownloadMode.Value;
							}


							// The server reply is what LoadData copies. OID remapping, cache
							// registration and IsLoaded all happen inside that call, before
							// SessionInstance is marked alive.
							LoadData(GetChannel().CreateWithInitialData(objectDataContract));
							// Marks the bound session's service alive and ends the loop. Later
							// setters on this object then go straight to the server call.
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ceEx)
                    {
                        // Communication failures are counted against the bound session's retry
                        // limit through the helper.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException seEx)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The log message names the session overload, so log entries show which
                        // constructor failed. The exception is then rethrown and Commit is
                        // skipped.
                        Logger.DoLog("LastDownloadRecipeData(string strRecipeDisplayPath,System.DateTime? objDownloadTimeStamp,double? dRecipeTimeStamp,string strProductionScheduleDisplayName,string strProductionScheduleElementID,string strJobDisplayName,string strLineDisplayName,string strDownloadableDeviceDataGUID,string strLineJobGUID,bool? bIsStopped,bool? bIsDeactivated,ProxyBizTypes.ConveyorMode? objConveyorMode,ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode,ProxyBizTypes.RecipeDownloadMode? objDownloadMode, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Commits the bound session's scope after a successful create, or after the
                // retries ran out without one.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Constructor that give a chance to set with initial values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " + 
            "Please use LastDownloadRecipeData(ProxyArch.Session session) if you are " +
            "connecting to more than one adapter.")]
        public LastDownloadRecipeData(
			string strRecipeDisplayPath,
			DateTime? objDownloadTimeStamp,
			double? dRecipeTimeStamp,
			string strProductionScheduleDisplayName,
			string strProductionScheduleElementID,
			string strJobDisplayName,
			string strLineDisplayName,
			string strStationDataGUID,
			string strLineJobGUID,
			bool? bIsStopped,
			bool? bIsDeactivated,
			ProxyBizTypes.ConveyorMode? objConveyorMode)
        : this(strRecipeDisplayPath,objDownloadTimeStamp,dRecipeTimeStamp,strProductionScheduleDisplayName,strProductionScheduleElementID,strJobDisplayName,strLineDisplayName,strStationDataGUID,strLineJobGUID,bIsStopped,bIsDeactivated,objConveyorMode,default(ProxyBizTypes.RecipeDownloadTeachMode?))
    {
    }

		/// <summary>
        /// Constructor that give a chance to set with initial values.
        /// </summary>
        public LastDownloadRecipeData(
			string strRecipeDisplayPath,
			DateTime? objDownloadTimeStamp,
			double? dRecipeTimeStamp,
			string strProductionScheduleDisplayName,
			string strProductionScheduleElementID,
			string strJobDisplayName,
			string strLineDisplayName,
			string strStationDataGUID,
			string strLineJobGUID,
			bool? bIsStopped,
			bool? bIsDeactivated,
			ProxyBizTypes.ConveyorMode? objConveyorMode, ProxyArch.Session session)
        : this(strRecipeDisplayPath,objDownloadTimeStamp,dRecipeTimeStamp,strProductionScheduleDisplayName,strProductionScheduleElementID,strJobDisplayName,strLineDisplayName,strStationDataGUID,strLineJobGUID,bIsStopped,bIsDeactivated,objConveyorMode,default(ProxyBizTypes.RecipeDownloadTeachMode?),session)
    {
    }

		/// <summary>
        /// Constructor that give a chance to set with initial values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " + 
            "Please use LastDownloadRecipeData(ProxyArch.Session session) if you are " +
            "connecting to more than one adapter.")]
        public LastDownloadRecipeData(
			string strRecipeDisplayPath,
			DateTime? objDownloadTimeStamp,
			double? dRecipeTimeStamp,
			string strProductionScheduleDisplayName,
			string strProductionScheduleElementID,
			string strJobDisplayName,
			string strLineDisplayName,
			string strStationDataGUID,
			string strLineJobGUID,
			bool? bIsStopped,
			bool? bIsDeactivated,
			ProxyBizTypes.ConveyorMode? objConveyorMode,
			ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode)
        : this(strRecipeDisplayPath,objDownloadTimeStamp,dRecipeTimeStamp,strProductionScheduleDisplayName,strProductionScheduleElementID,strJobDisplayName,strLineDisplayName,strStationDataGUID,strLineJobGUID,bIsStopped,bIsDeactivated,objConveyorMode,objTeachMode,default(ProxyBizTypes.RecipeDownloadMode?))
    {
    }

		/// <summary>
        /// Constructor that give a chance to set with initial values.
        /// </summary>
        public LastDownloadRecipeData(
			string strRecipeDisplayPath,
			DateTime? objDownloadTimeStamp,
			double? dRecipeTimeStamp,
			string strProductionScheduleDisplayName,
			string strProductionScheduleElementID,
			string strJobDisplayName,
			string strLineDisplayName,
			string strStationDataGUID,
			string strLineJobGUID,
			bool? bIsStopped,
			bool? bIsDeactivated,
			ProxyBizTypes.ConveyorMode? objConveyorMode,
			ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode, ProxyArch.Session session)
        : this(strRecipeDisplayPath,objDownloadTimeStamp,dRecipeTimeStamp,strProductionScheduleDisplayName,strProductionScheduleElementID,strJobDisplayName,strLineDisplayName,strStationDataGUID,strLineJobGUID,bIsStopped,bIsDeactivated,objConveyorMode,objTeachMode,default(ProxyBizTypes.RecipeDownloadMode?),session)
    {
    }

		/// <summary>
		/// Runs after binary deserialization has rebuilt the object graph. It attaches the instance
		/// to the session designated for deserialization, and if that session is set and this is a
		/// resource object, registers the object in the session's static non-server cache under its
		/// OID. It then restores parent links. The cache entry is therefore in place before
		/// SetParentsAfterDeserialization runs.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			// When _session is null, cache registration is skipped, but parent links are still
			// restored below. Non-resource objects are never put into the static cache here.
			if ((_session != null) && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}

            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor that give a chance to set with initial values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " + 
            "Please use LastDownloadRecipeData(ProxyArch.Session session) if you are " +
            "connecting to more than one adapter.")]
        public LastDownloadRecipeData()
        {
            // The obsolete empty constructor has the same liveness-and-retry flow as the
            // initial-value overloads. It asks the server for a default object with Create() and
            // opens no TransactionScope.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LastDownloadRecipeData()");
            }

            // The counter works as in the constructors above. Without a transaction scope, running
            // out of retries simply leaves the object unloaded, with its field initializers.
            for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                    }
                    else
                    {
                        // Create() takes no arguments, so every value comes from the server's
                        // reply through LoadData.
                        LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ceEx)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException seEx)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("LastDownloadRecipeData(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Session-bound counterpart of the parameterless constructor. The server creates the
        /// object with its own values, LoadData fills the fields from the reply, and no
        /// TransactionScope wraps the create.
        /// </summary>
        public LastDownloadRecipeData(ProxyArch.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                // This debug message is identical to the one in the parameterless constructor, so
                // only the error message below tells the two overloads apart in the log.
                Logger.DoLog("Starting LastDownloadRecipeData()");
            }

            for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                    }
                    else
                    {
                        // Create goes through the channel of the bound session. LoadData then sets
                        // the OID and registers the object in that session's caches.
                        LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ceEx)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException seEx)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Non-communication exceptions end construction at once. The object is left
                    // unloaded and the exception propagates to the caller.
                    Logger.DoLog("LastDownloadRecipeData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

        }
        
		/// <summary>
        /// Constructor for containment association initialization from server data.
        /// </summary>
        /// <param name="parent">parent object reference</param>
        /// <param name="data">data from the server</param>
		internal LastDownloadRecipeData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyArch.Session session)
            : base(session)
        {
		    // Containment case: SetParent receives true as its first flag, where the association
		    // constructors pass false. LoadData then fills the fields and sets the OID, and the
		    // object is added to the parent's server-object sub-object cache last, once its OID is
		    // known.
		    SetParent(parent, true, true);
            LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
        /// Constructor for association initialization from server data.
        /// </summary>
        /// <param name="parent">parent object reference</param>
        /// <param name="data">data from the server</param>
        /// <param name="aid">association id</param>
		internal LastDownloadRecipeData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
		    // Association case: the same sequence as containment, but with false as SetParent's
		    // first flag and the association id kept as well.
		    SetParent(parent, false, true);
            LoadData(data);
            // _aid is stored after LoadData. OnUpdatedAssociation later sends it to the server as
            // an int.
            _aid = aid;
			// Cache registration comes after both LoadData and _aid, so the cached object already
			// carries its OID and association id.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
        /// Constructor for containment association initialization from server data by notification.
        /// </summary>
        /// <param name="parent">parent object reference</param>
        /// <param name="notificationCreate">Notification</param>
		internal LastDownloadRecipeData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, DataContractArchNotifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
		    // Built from a create notification instead of a data contract. The base constructor
		    // receives the notification, the parent is set with false as the first flag, and no
		    // channel call is made.
		    SetParent(parent, false, true);

		    // The object type is set explicitly because LoadData, which normally sets it, does not
		    // run on this path.
		    UpdateObjectType(ProxyTypes.ObjectType.LastDownloadRecipeData);

		    // An attached update notification is optional. When present, its packets fill the
		    // fields through ProcessUpdateNotification; when absent, the fields keep their
		    // initializers.
		    if (notificationCreate.NotificationUpdate != null)
		    {
			    ProcessUpdateNotification(notificationCreate.NotificationUpdate);
		    }

			// IsLoaded is set by hand because LoadData is skipped. For a resource object, a later
			// LoadData call will then return early without applying data.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
        /// Constructor for association initialization from server data.
        /// </summary>
        /// <param name="parent">parent object reference</param>
        /// <param name="aid">association id</param>
		internal LastDownloadRecipeData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
		    // Association without any data: the fields keep their initializers (DownloadTimeStamp
		    // is default(DateTime)), yet the object is marked as loaded below.
		    SetParent(parent, false, true);

		    UpdateObjectType(ProxyTypes.ObjectType.LastDownloadRecipeData);
            // The association id is kept so that OnUpdatedAssociation can report it to the server.
            _aid = aid;

			IsLoaded = true;
			// The object joins the parent's sub-object cache even though none of its values came
			// from the server.
			AddToServerObjectSubObjectCache(parent);
		}

        #endregion

        #region Internal methods

        /// <summary>
        /// Entry point for base-typed data. The as-cast gives null for a contract of any other
        /// type, and then nothing happens, with no log entry and no exception. Only a
        /// LastDownloadRecipeData contract reaches LoadData.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            DataContractObjects.LastDownloadRecipeData objData = data as DataContractObjects.LastDownloadRecipeData;
            if (objData != null)
            {
                LoadData(objData);
            }
        }

        /// <summary>
        /// Load Data
        /// </summary>
        /// <param name="data">the data transfer object containing the data</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData data)
        {
            // LockObject serialises concurrent LoadData calls on this instance. OID remapping,
            // cache registration, the field copy and the IsLoaded transitions all happen while it
            // is held.
            lock (LockObject)
	        {
		        // A resource object loads only once. After IsLoaded becomes true, any later
		        // contract from Reload or a create is ignored entirely, including OID remapping.
		        // Non-resource objects take new data on every call.
		        if (IsLoaded && IsResourceObject)
		        {
			        return;
		        }

		        // This message is logged on every load that passes the check above, without the
		        // IsDebugEnabled guard the constructors use.
		        Logger.DoLog("Loading LastDownloadRecipeData with OID: {0}", data.OID);

				// Cleared while copying, so an exception partway through leaves IsLoaded false
				// instead of reporting a complete load.
				IsLoaded = false;

		        // A negative OID is looked up in the session's MapOids. If it is found, the
		        // contract's own OID is overwritten with the mapped value before anything uses it;
		        // a negative OID with no entry is kept as is. Example: data.OID = -5 and
		        // MapOids[-5] = 812 give the proxy OID 812, and the contract now carries 812 as
		        // well.
		        if (data.OID < 0)
		        {
			        if (SessionInstance.MapOids.ContainsKey((int)data.OID))
			        {
				        data.OID = SessionInstance.MapOids[(int)data.OID];
			        }
		        }

		        // SetOid runs before base.LoadData and before either cache call, so every cache
		        // entry below is keyed by the final, remapped OID.
		        SetOid(data.OID);

                base.LoadData(data);

                // Every load registers the object in the newly-created non-server cache, before
                // the fields are copied.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // The values are copied straight from the contract, without the equality checks,
                // server calls or rollback entries that the setters make.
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
                // Plain int-to-enum casts perform no range check, so an int that matches no named
                // member is still stored and later returned by the property.
                _fieldConveyorMode = (ProxyBizTypes.ConveyorMode)data.ConveyorMode_Int;
                _fieldTeachMode = (ProxyBizTypes.RecipeDownloadTeachMode)data.TeachMode_Int;
                _fieldDownloadMode = (ProxyBizTypes.RecipeDownloadMode)data.DownloadMode_Int;

		        // Resource objects also go into the static non-server cache, which is the same
		        // cache OnDeserialization fills.
		        if (IsResourceObject)
		        {
			        SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
		        }

		        // UpdateObjectType and OnLoadDataComplete run before IsLoaded is set back to true,
		        // so a hook that reads IsLoaded here still sees false.
		        UpdateObjectType(ProxyTypes.ObjectType.LastDownloadRecipeData);
                OnLoadDataComplete(data);
		        IsLoaded = true;
			}
        }

		/// <summary>
        /// Reload the Object from the server
        /// </summary>
        public override void Reload()
        {
            // Reload opens no transaction scope and records no rollback. It only refreshes local
            // fields from the server.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LastDownloadRecipeData.Reload()");
            }

            for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                    }
                    else
                    {
                        // The object is fetched by OID, ParentId and ServerObjectId. LoadData
                        // applies the result, except for a resource object that is already loaded:
                        // LoadData returns at once, so the fetched values are dropped.
                        DataContractObjects.LastDownloadRecipeData data = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(data);

						SessionInstance.IsServiceAlive = true;
						break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ceEx)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException seEx)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Non-communication errors end the reload and are rethrown. The fields keep
                    // the values they had before the call.
                    Logger.DoLog("LastDownloadRecipeData.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

		/// <summary>
        /// Maximum string length 200
        /// </summary>
        [RangeValueAttribute(200)]
        [DefaultValueAttribute("")]
        [DocumentationAttribute(@"Display Path of last downloaded Recipe")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string RecipeDisplayPath
        {
            get 
			{             
                return _fieldRecipeDisplayPath;
            }
			
			set
            {
                // A value equal to the current one returns before any transaction, server call or
                // rollback entry, so repeated assignments are free. String equality here is
                // ordinal and case-sensitive: changing "Recipe" to "recipe" still triggers a
                // server call.
                if (_fieldRecipeDisplayPath.Equals(value))
                {
                    return;
                }

                // Each assignment opens its own scope on the session. Commit below is reached only
                // when the retry loop exits without an exception.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // If the service is marked dead and the session is not initializing,
                            // this pass only runs ForceCheckAlive, and the write is tried on a
                            // later pass.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // The order matters. The server is updated first,
                                // RollbackManager.Set records the old field value only after the
                                // server accepted the change, and the field changes last. If
                                // set_RecipeDisplayPath throws, neither the rollback log nor the
                                // field is touched.
                                GetChannel().set_RecipeDisplayPath(OID, ParentId, ServerObjectId, value);
                                // The old value is recorded under the same property id that
                                // IUndo.Undo switches on when it restores this field.
                                RollbackManager.Set(_fieldRecipeDisplayPath, ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeDisplayPath, this);
                                _fieldRecipeDisplayPath = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:string RecipeDisplayPath: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commit also runs when the retries ran out before the server call succeeded.
                    // In that case the field and the rollback log are unchanged.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// DownloadTimeStamp carries no RangeValueAttribute and declares DefaultValue(null),
        /// although its field is a non-nullable DateTime that starts at default(DateTime).
        /// </summary>
        [DocumentationAttribute(@"Time Stamp from current  time when last download occurred.")]
        [DefaultValueAttribute(null)]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public DateTime DownloadTimeStamp
        {
            get 
			{             
                return _fieldDownloadTimeStamp;
            }
			
			set
            {
                // DateTime.Equals compares only Ticks, so two values with the same ticks but a
                // different Kind count as equal, and no server call is made.
                if (_fieldDownloadTimeStamp.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // The DateTime is sent as-is. The old value goes to
                                // RollbackManager only after the server call returns, and only
                                // then does the field change.
                                GetChannel().set_DownloadTimeStamp(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldDownloadTimeStamp, ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadTimeStamp, this);
                                _fieldDownloadTimeStamp = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:System.DateTime DownloadTimeStamp: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits the scope opened for this one assignment. A rethrown exception skips
                    // this line.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// RecipeTimeStamp defaults to 0, matching its field initializer.
        /// </summary>
        [DefaultValueAttribute(0)]
        [DocumentationAttribute(@"Time Stamp of recipe when last download occurred.")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double RecipeTimeStamp
        {
            get 
			{             
                return _fieldRecipeTimeStamp;
            }
			
			set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
                // either twice returns early without a server call.
                if (_fieldRecipeTimeStamp.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // Server first, then rollback record, then field. A failure in
                                // set_RecipeTimeStamp leaves the old number in place.
                                GetChannel().set_RecipeTimeStamp(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldRecipeTimeStamp, ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeTimeStamp, this);
                                _fieldRecipeTimeStamp = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:double RecipeTimeStamp: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commit runs only after the retry loop ends without a rethrown exception.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Maximum string length 200
        /// </summary>
        [RangeValueAttribute(200)]
        [DefaultValueAttribute("")]
        [DocumentationAttribute(@"Display Name of the Production Schedule that was downloaded.")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string ProductionScheduleDisplayName
        {
            get 
			{             
                return _fieldProductionScheduleDisplayName;
            }
			
			set
            {
                // An identical display name returns before any server traffic. Any difference,
                // including whitespace, goes to the server.
                if (_fieldProductionScheduleDisplayName.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // The new name is sent with the three identifiers OID, ParentId
                                // and ServerObjectId, which let the server locate this object.
                                GetChannel().set_ProductionScheduleDisplayName(OID, ParentId, ServerObjectId, value);
                                // The previous name is stored with its property id, so Undo can
                                // put it back without a server call.
                                RollbackManager.Set(_fieldProductionScheduleDisplayName, ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName, this);
                                _fieldProductionScheduleDisplayName = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:string ProductionScheduleDisplayName: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits this assignment's scope. Retries used up without success still reach
                    // this line with the field unchanged.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Maximum string length 200
        /// </summary>
        [RangeValueAttribute(200)]
        [DefaultValueAttribute("")]
        [DocumentationAttribute(@"Production Schedule element ID of the last downloaded recipe.")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string ProductionScheduleElementID
        {
            get 
			{             
                return _fieldProductionScheduleElementID;
            }
			
			set
            {
                // An unchanged element ID skips the whole transaction and retry sequence.
                if (_fieldProductionScheduleElementID.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // If this call throws a communication or socket exception, the
                                // helper decides whether another pass runs. The field is updated
                                // only on a pass where the call returns.
                                GetChannel().set_ProductionScheduleElementID(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldProductionScheduleElementID, ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleElementID, this);
                                _fieldProductionScheduleElementID = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:string ProductionScheduleElementID: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commit follows a successful write, or retries that ran out before one.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Maximum string length 200
        /// </summary>
        [RangeValueAttribute(200)]
        [DefaultValueAttribute("")]
        [DocumentationAttribute(@"Display Name of the Line")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string JobDisplayName
        {
            get 
			{             
                return _fieldJobDisplayName;
            }
			
			set
            {
                // Equal names return early. Only a real change costs a server round trip and a
                // rollback entry.
                if (_fieldJobDisplayName.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // The server receives the job name before anything changes
                                // locally, so a rejected value leaves the proxy as it was.
                                GetChannel().set_JobDisplayName(OID, ParentId, ServerObjectId, value);
                                // The rollback entry holds the value the field had before this
                                // assignment.
                                RollbackManager.Set(_fieldJobDisplayName, ProxyTypes.PropertyId.LastDownloadRecipeData_JobDisplayName, this);
                                _fieldJobDisplayName = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:string JobDisplayName: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // The scope commits only when no exception escaped the loop.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Maximum string length 200
        /// </summary>
        [RangeValueAttribute(200)]
        [DefaultValueAttribute("")]
        [DocumentationAttribute(@"Display Name of the Line")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string LineDisplayName
        {
            get 
			{             
                return _fieldLineDisplayName;
            }
			
			set
            {
                // An identical line name returns early with no server call.
                if (_fieldLineDisplayName.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // Same order as every setter here: server call, then the rollback
                                // record of the old value, then the field.
                                GetChannel().set_LineDisplayName(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldLineDisplayName, ProxyTypes.PropertyId.LastDownloadRecipeData_LineDisplayName, this);
                                _fieldLineDisplayName = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:string LineDisplayName: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits after the loop; a non-communication exception bypasses this and
                    // propagates.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Maximum string length 50
        /// </summary>
        [RangeValueAttribute(50)]
        [DefaultValueAttribute("")]
        [DocumentationAttribute(@"GIUD ot the last downloaded station/printer ... data. This GUID is used to identify the data on the station interface")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string DownloadableDeviceDataGUID
        {
            get 
			{             
                return _fieldDownloadableDeviceDataGUID;
            }
			
			set
            {
                // StationDataGUID also arrives here, so both public names share this equality
                // check and the server round trip that follows.
                if (_fieldDownloadableDeviceDataGUID.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // The server call is set_DownloadableDeviceDataGUID even when the
                                // caller used StationDataGUID.
                                GetChannel().set_DownloadableDeviceDataGUID(OID, ParentId, ServerObjectId, value);
                                // Rollback is always recorded under the DownloadableDeviceDataGUID
                                // id, which is the only id Undo knows for this field.
                                RollbackManager.Set(_fieldDownloadableDeviceDataGUID, ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID, this);
                                _fieldDownloadableDeviceDataGUID = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:string DownloadableDeviceDataGUID: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // One commit per assignment, reached after the loop ends without an exception.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Maximum string length 50
        /// </summary>
        [RangeValueAttribute(50)]
        [DefaultValueAttribute("")]
        [DocumentationAttribute(@"GUID that identifies uniquely a download of a job to a production line")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string LineJobGUID
        {
            get 
			{             
                return _fieldLineJobGUID;
            }
			
			set
            {
                // An unchanged job GUID returns early, and an empty string compared to the initial
                // "" also returns early.
                if (_fieldLineJobGUID.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // The GUID goes to the server as a plain string. This class does
                                // not check its format or the 50-character range declared on the
                                // property.
                                GetChannel().set_LineJobGUID(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldLineJobGUID, ProxyTypes.PropertyId.LastDownloadRecipeData_LineJobGUID, this);
                                _fieldLineJobGUID = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:string LineJobGUID: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits the single-property transaction for LineJobGUID.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// IsStopped and IsDeactivated are plain bool properties. Their setters send the bool
        /// directly, unlike the enum properties below, which are sent as ints.
        /// </summary>
        [DefaultValueAttribute(false)]
        [DocumentationAttribute(@"Determines whether the production of a recipe on a line has been stopped")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool IsStopped
        {
            get 
			{             
                return _fieldIsStopped;
            }
			
			set
            {
                // Setting the flag to its current value returns early, so only a real
                // false-to-true or true-to-false change reaches the server.
                if (_fieldIsStopped.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // The flag is set on the server before the old value is recorded
                                // and the field is flipped.
                                GetChannel().set_IsStopped(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldIsStopped, ProxyTypes.PropertyId.LastDownloadRecipeData_IsStopped, this);
                                _fieldIsStopped = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:bool IsStopped: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits after a successful write or after the retries run out.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// The second flag follows the same pattern and has its own property id for rollback and
        /// notifications.
        /// </summary>
        [DefaultValueAttribute(false)]
        [DocumentationAttribute(@"Determines whether the production of a recipe on a line has been stopped")]
        [ModelAttribute(true)]
        [PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool IsDeactivated
        {
            get 
			{             
                return _fieldIsDeactivated;
            }
			
			set
            {
                // An unchanged flag returns before the transaction opens.
                if (_fieldIsDeactivated.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // If the server call throws a non-communication exception, it is
                                // logged and rethrown, and the field keeps its old value.
                                GetChannel().set_IsDeactivated(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldIsDeactivated, ProxyTypes.PropertyId.LastDownloadRecipeData_IsDeactivated, this);
                                _fieldIsDeactivated = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:bool IsDeactivated: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commit is reached only when no exception escaped the loop.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// ConveyorMode, TeachMode and DownloadMode carry no PropertyStereoTypeAttribute, unlike
        /// the properties above. Their setters send (int)value through *_Int channel methods.
        /// </summary>
        [DefaultValueAttribute(ProxyBizTypes.ConveyorMode.Single)]
        [DocumentationAttribute(@"Determines which conveyor mode was active when the recipe was downloaded.")]
        [ModelAttribute(true)]
		public ProxyBizTypes.ConveyorMode ConveyorMode
        {
            get 
			{             
                return _fieldConveyorMode;
            }
			
			set
            {
                // Enum Equals compares the underlying values, so assigning the current mode
                // returns early.
                if (_fieldConveyorMode.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // The enum is cast to int for the channel, and the cast does not
                                // check that the value is a named member.
                                GetChannel().set_ConveyorMode_Int(OID, ParentId, ServerObjectId, (int)value);
                                // The rollback record keeps the enum-typed old value, which Undo
                                // casts back to ProxyBizTypes.ConveyorMode.
                                RollbackManager.Set(_fieldConveyorMode, ProxyTypes.PropertyId.LastDownloadRecipeData_ConveyorMode, this);
                                _fieldConveyorMode = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:ProxyBizTypes.ConveyorMode ConveyorMode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits this assignment's scope after the loop.
                    transactionScope.Commit();
                }
            }
        }
        [DefaultValueAttribute(ProxyBizTypes.RecipeDownloadTeachMode.TeachDuringProduction)]
        [DocumentationAttribute(@"Teach mode for job download")]
        [ModelAttribute(true)]
		public ProxyBizTypes.RecipeDownloadTeachMode TeachMode
        {
            get 
			{             
                return _fieldTeachMode;
            }
			
			set
            {
                // An unchanged teach mode skips the server call entirely.
                if (_fieldTeachMode.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // Sent through set_TeachMode_Int as a number. LoadData converts
                                // the server's TeachMode_Int back with the opposite cast.
                                GetChannel().set_TeachMode_Int(OID, ParentId, ServerObjectId, (int)value);
                                RollbackManager.Set(_fieldTeachMode, ProxyTypes.PropertyId.LastDownloadRecipeData_TeachMode, this);
                                _fieldTeachMode = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:ProxyBizTypes.RecipeDownloadTeachMode TeachMode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commit follows the loop unless an exception was rethrown.
                    transactionScope.Commit();
                }
            }
        }
        [DefaultValueAttribute(ProxyBizTypes.RecipeDownloadMode.Undefined)]
        [DocumentationAttribute(@"Determines in which mode the recipe has been down loaded (e.g. linewise, stationwise, automatically)")]
        [ModelAttribute(true)]
		public ProxyBizTypes.RecipeDownloadMode DownloadMode
        {
            get 
			{             
                return _fieldDownloadMode;
            }
			
			set
            {
                // Assigning the mode the field already holds, including Undefined on a fresh
                // object, returns without any server call.
                if (_fieldDownloadMode.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // The mode's int value goes to the server before the rollback
                                // record and the field update.
                                GetChannel().set_DownloadMode_Int(OID, ParentId, ServerObjectId, (int)value);
                                RollbackManager.Set(_fieldDownloadMode, ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadMode, this);
                                _fieldDownloadMode = value;

								SessionInstance.IsServiceAlive = true;
								break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException seEx)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LastDownloadRecipeData:ProxyBizTypes.RecipeDownloadMode DownloadMode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits the transaction for this DownloadMode change.
                    transactionScope.Commit();
                }
            }
        }

        #endregion

        #region Misc methods

        /// <summary>
        /// Reports an association change to the server with the same liveness-and-retry loop as the
        /// setters, but with no transaction scope and no local field change. _aid is the id that
        /// the association constructors stored.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LastDownloadRecipeData.OnUpdatedAssociation()");
            }

            for (int retryAttempt = 0; retryAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                    }
                    else
                    {
                        // The association id travels as an int, together with ServerObjectId and
                        // ParentId.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);

						// A successful notification marks the service alive and ends the loop.
						SessionInstance.IsServiceAlive = true;
						break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ceEx)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ceEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException seEx)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, seEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Any other failure is logged and rethrown to whoever triggered the
                    // association update.
                    Logger.DoLog("LastDownloadRecipeData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Get communication channel from session manager
        /// </summary>
        /// <returns>I/F reference</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILastDownloadRecipeData GetChannel()
        {
            // The channel for the ILastDownloadRecipeData contract is requested from
            // SessionManager for this object's session on every call. This class stores no channel
            // in a field, so each retry pass requests it again.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILastDownloadRecipeData>("ILastDownloadRecipeData", SessionInstance);
        }

        /// <summary>
        /// Get Proxy
        /// </summary>
        /// <returns>Service Channel Object</returns>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // Exposes the same channel that GetChannel resolves, through the IProxy interface.
            return GetChannel();
        }

        /// <summary>
        /// Process SubObject Creation due to notification
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
			// Sub-object creation is handed entirely to the custom hook; no association is handled
			// in this class itself.
			OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Delete Subobject
        /// </summary>
        /// <param name="nDeleteSubObjectOid">oid of sub object to delete</param>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
			// Deletion is also delegated, and the hook's bool result is returned unchanged.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
        /// <summary>
        /// Applies a server update notification packet by packet, in the order the packets arrive.
        /// Each packet names one property id and carries a version.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notification in notificationUpdate.Packets)
            {
                int nVersion = notification.Version;
                // PropertyId_Int is cast to the proxy enum. Any id not listed below, including ids
                // of other types, goes to OnCustomProcessUpdateNotification.
                switch ((ProxyTypes.PropertyId)notification.PropertyId_Int)
                {
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeDisplayPath:
                        // SetVersionAndUpdate receives the packet version and the field by ref, so
                        // whether the new value is written is decided there. Unlike the setters,
                        // this makes no server call and records no rollback entry.
                        this.SetVersionAndUpdate<string>(ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeDisplayPath, nVersion, ref _fieldRecipeDisplayPath, (string)notification.NewValue);
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadTimeStamp:
                        // DownloadTimeStamp is taken from the packet's DateTimeValue and assigned
                        // directly, without nVersion, so it is written whatever version the packet
                        // carries.
                        _fieldDownloadTimeStamp = notification.DateTimeValue;
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeTimeStamp:
                        // (double)notification.NewValue is an unboxing cast, so NewValue must hold
                        // a boxed double. A boxed float or int would throw InvalidCastException
                        // here.
                        this.SetVersionAndUpdate<double>(ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeTimeStamp, nVersion, ref _fieldRecipeTimeStamp, (double)notification.NewValue);
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName:
                        this.SetVersionAndUpdate<string>(ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName, nVersion, ref _fieldProductionScheduleDisplayName, (string)notification.NewValue);
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleElementID:
                        this.SetVersionAndUpdate<string>(ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleElementID, nVersion, ref _fieldProductionScheduleElementID, (string)notification.NewValue);
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_JobDisplayName:
                        this.SetVersionAndUpdate<string>(ProxyTypes.PropertyId.LastDownloadRecipeData_JobDisplayName, nVersion, ref _fieldJobDisplayName, (string)notification.NewValue);
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_LineDisplayName:
                        this.SetVersionAndUpdate<string>(ProxyTypes.PropertyId.LastDownloadRecipeData_LineDisplayName, nVersion, ref _fieldLineDisplayName, (string)notification.NewValue);
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID:
                        // A StationDataGUID change also arrives under this id, because both
                        // properties share the one backing field.
                        this.SetVersionAndUpdate<string>(ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID, nVersion, ref _fieldDownloadableDeviceDataGUID, (string)notification.NewValue);
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_LineJobGUID:
                        this.SetVersionAndUpdate<string>(ProxyTypes.PropertyId.LastDownloadRecipeData_LineJobGUID, nVersion, ref _fieldLineJobGUID, (string)notification.NewValue);
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_IsStopped:
                        // Boolean packets must carry a boxed bool. The cast does not convert from
                        // strings or numbers.
                        this.SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.LastDownloadRecipeData_IsStopped, nVersion, ref _fieldIsStopped, (bool)notification.NewValue);
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_IsDeactivated:
                        this.SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.LastDownloadRecipeData_IsDeactivated, nVersion, ref _fieldIsDeactivated, (bool)notification.NewValue);
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_ConveyorMode:
                        // Unboxing to an enum accepts a boxed value of that enum or of its
                        // underlying integer type, so an int payload works if the enum's
                        // underlying type is int.
                        this.SetVersionAndUpdate<ProxyBizTypes.ConveyorMode>(ProxyTypes.PropertyId.LastDownloadRecipeData_ConveyorMode, nVersion, ref _fieldConveyorMode, (ProxyBizTypes.ConveyorMode)notification.NewValue);
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_TeachMode:
                        this.SetVersionAndUpdate<ProxyBizTypes.RecipeDownloadTeachMode>(ProxyTypes.PropertyId.LastDownloadRecipeData_TeachMode, nVersion, ref _fieldTeachMode, (ProxyBizTypes.RecipeDownloadTeachMode)notification.NewValue);
                        break;
	                case ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadMode:
                        this.SetVersionAndUpdate<ProxyBizTypes.RecipeDownloadMode>(ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadMode, nVersion, ref _fieldDownloadMode, (ProxyBizTypes.RecipeDownloadMode)notification.NewValue);
                        break;
                    default:
                        // Unknown ids are passed on packet by packet, so one foreign packet does
                        // not stop the rest of the notification from being applied.
                        OnCustomProcessUpdateNotification(notification);
                        break;
                }
            }
        }

        #endregion

	    #region IObject Implementation

		/// <summary>
        /// Find Object.
        /// </summary>
        /// <param name="nOid">Oid of the Object to find</param>
        /// <returns>Found Object.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
	        // FindObject returns this object when nOid matches its own OID, and otherwise whatever
	        // OnInternalFindObject finds. The finally block logs the outcome even when the search
	        // throws. In that case returnObj is still null, so "did not find" is logged before the
	        // exception propagates.
	        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;

	        if (Logger.IsDebugEnabled)
	        {
		        Logger.DoLog("Starting LastDownloadRecipeData[{1}]:FindObject({0})", nOid, OID);
	        }

	        try
	        {
		        returnObj = InternalFindObject(nOid);
	        }
	        catch (Exception ex)
	        {
		        Logger.DoLog("LastDownloadRecipeData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
	        }
	        finally
	        {
		        if (returnObj != null)
		        {
			        // The found object's runtime type name is logged, which shows whether the
			        // match was this object or one found by the hook.
			        Logger.DoLog("LastDownloadRecipeData[{2}].FindObject({0}) found object type: {1}", nOid, returnObj.GetType().Name, OID);
		        }
		        else
		        {
			        Logger.DoLog("LastDownloadRecipeData[{1}].FindObject({0}) did not find Object", nOid, OID);
		        }
	        }

	        return returnObj;
        }

        /// <summary>
        /// Find Object. (Deep)
        /// </summary>
        /// <param name="nOid">Oid of the Object to find</param>
        /// <returns>Found Object.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
	        // The deep variant has the same logging and error handling as FindObject, but calls
	        // InternalFindObjectDeep.
	        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;

	        if (Logger.IsDebugEnabled)
	        {
		        Logger.DoLog("Starting LastDownloadRecipeData[{1}]:FindObjectDeep({0})", nOid, OID);
	        }

	        try
	        {
		        // On an exception, the finally block still runs and logs a miss before the
		        // exception is rethrown.
		        returnObj = InternalFindObjectDeep(nOid);
	        }
	        catch (Exception ex)
	        {
		        Logger.DoLog("LastDownloadRecipeData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
	        }
	        finally
	        {
		        if (returnObj != null)
		        {
			        Logger.DoLog("LastDownloadRecipeData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObj.GetType().Name, OID);
		        }
		        else
		        {
			        Logger.DoLog("LastDownloadRecipeData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
		        }
	        }

	        return returnObj;
        }

        /// <summary>
        /// Gets a Dictionary of server ids/object references of the ServerObject hierarchy.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True if you want only currently loaded server objects to be included.</param>
        /// <param name="nHierarchyLevel">current hierarchy level</param>
        /// <param name="dictServerObjects">reference to dictionary to store server server object ids in.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
	        // Null is rejected before any logging or traversal, which guarantees the finally
	        // block's dictServerObjects.Count never reads a null reference.
	        if (dictServerObjects == null)
	        {
		        throw new ArgumentNullException("dictServerObjects");
	        }

	        if (Logger.IsDebugEnabled)
	        {
		        Logger.DoLog("Starting LastDownloadRecipeData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
	        }

            try
            {
	            // The caller's hierarchy level is passed unchanged; the Internal method is the one
	            // that raises it.
	            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LastDownloadRecipeData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
	        finally
	        {
		        // Count is the size of the whole dictionary, including entries the caller added
		        // before this call, not only the entries added here.
		        Logger.DoLog("LastDownloadRecipeData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
	        }
        }

        /// <summary>
        /// Gets an array of all the child SubObjects
        /// </summary>
        /// <param name="childObjects">A list of all the child objects.</param>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
	        // A null list is rejected up front with ArgumentNullException, so
	        // InternalGetChildSubObjects can add to it without checking.
	        if (childObjects == null)
	        {
		        throw new ArgumentNullException("childObjects");
	        }

            try
            {
	            // The list receives this object first, then whatever the hook adds.
	            InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LastDownloadRecipeData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find Server Object.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId of the ServerObject to find.</param>
        /// <returns>Server Object found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
	        // Wraps InternalFindServerObject with the same log-in-finally pattern, so a thrown
	        // exception is reported as a miss before it propagates.
	        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;

	        if (Logger.IsDebugEnabled)
	        {
		        Logger.DoLog("Starting LastDownloadRecipeData[{1}]:FindServerObject({0})", nServerObjectId, OID);
	        }

	        try
	        {
		        returnObj = InternalFindServerObject(nServerObjectId);
	        }
	        catch (Exception ex)
	        {
		        Logger.DoLog("LastDownloadRecipeData.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
	        }
	        finally
	        {
		        if (returnObj != null)
		        {
			        Logger.DoLog("LastDownloadRecipeData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObj.GetType().Name, OID);
		        }
		        else
		        {
			        Logger.DoLog("LastDownloadRecipeData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
		        }
	        }

	        return returnObj;
        }

        /// <summary>
        /// Walk the hierarchy looking for a reference to a ServerObject.
        /// </summary>
        /// <param name="nOid">Oid to look for</param>
        /// <returns>True if oid was found in the hierarchy.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
	        // Starts at false, so an exception from the internal walk is logged as "returning:
	        // False" in the finally block before it is rethrown.
	        bool returnVal = false;

	        if (Logger.IsDebugEnabled)
	        {
		        Logger.DoLog("Starting LastDownloadRecipeData[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
	        }

	        try
	        {
		        returnVal = InternalIsReferencedInHierarchy(nOid);
	        }
	        catch (Exception ex)
	        {
		        Logger.DoLog("LastDownloadRecipeData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
	        }
	        finally
	        {
                // This message is written unconditionally, unlike the debug-guarded start message.
                Logger.DoLog("LastDownloadRecipeData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnVal, OID);
	        }

	        return returnVal;
        }
        #endregion

        #region IUndo Implementation
        /// <summary>
        /// Restores one property from an undo operation. Only the first UndoProperty, at index 0,
        /// is read, and its id selects the field to overwrite directly, with no server call.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
            ProxyTypes.PropertyId propId = prop.Id;
            object undoValue = prop.Value;
            switch (propId)
            {
                case ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeDisplayPath:
                {
                    // Logged before the swap, so the message shows the current value followed by
                    // the value being restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldRecipeDisplayPath + "] Orig Value = [" + undoValue + "].", "Undo");
                    // The field takes the recorded value, and the value it replaced ends up in the
                    // local undoValue.
                    object swapValue = _fieldRecipeDisplayPath;
                    _fieldRecipeDisplayPath = (string)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadTimeStamp:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldDownloadTimeStamp + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldDownloadTimeStamp;
                    // (DateTime)undoValue unboxes, so the recorded value must be a boxed DateTime.
                    // The setter passes a DateTime field to RollbackManager.Set.
                    _fieldDownloadTimeStamp = (DateTime)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_RecipeTimeStamp:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldRecipeTimeStamp + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldRecipeTimeStamp;
                    // Unboxes the recorded double, the value the RecipeTimeStamp setter passed to
                    // RollbackManager.
                    _fieldRecipeTimeStamp = (double)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldProductionScheduleDisplayName + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldProductionScheduleDisplayName;
                    _fieldProductionScheduleDisplayName = (string)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_ProductionScheduleElementID:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldProductionScheduleElementID + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldProductionScheduleElementID;
                    _fieldProductionScheduleElementID = (string)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_JobDisplayName:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldJobDisplayName + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldJobDisplayName;
                    _fieldJobDisplayName = (string)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_LineDisplayName:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldLineDisplayName + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldLineDisplayName;
                    _fieldLineDisplayName = (string)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldDownloadableDeviceDataGUID + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldDownloadableDeviceDataGUID;
                    // This case also restores values written through StationDataGUID, because that
                    // property records its rollback under this id.
                    _fieldDownloadableDeviceDataGUID = (string)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_LineJobGUID:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldLineJobGUID + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldLineJobGUID;
                    _fieldLineJobGUID = (string)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_IsStopped:
                {
                    // The bool cases call ToString explicitly for the log text; the swap itself
                    // works the same way as in the other cases.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldIsStopped.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldIsStopped;
                    _fieldIsStopped = (bool)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_IsDeactivated:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldIsDeactivated.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldIsDeactivated;
                    _fieldIsDeactivated = (bool)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_ConveyorMode:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldConveyorMode + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldConveyorMode;
                    // The recorded value must unbox to ProxyBizTypes.ConveyorMode, which is the
                    // type the ConveyorMode setter records.
                    _fieldConveyorMode = (ProxyBizTypes.ConveyorMode)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_TeachMode:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldTeachMode + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldTeachMode;
                    _fieldTeachMode = (ProxyBizTypes.RecipeDownloadTeachMode)undoValue;
                    undoValue = swapValue;
                    break;
                }
                case ProxyTypes.PropertyId.LastDownloadRecipeData_DownloadMode:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldDownloadMode + "] Orig Value = [" + undoValue + "].", "Undo");
                    object swapValue = _fieldDownloadMode;
                    _fieldDownloadMode = (ProxyBizTypes.RecipeDownloadMode)undoValue;
                    undoValue = swapValue;
                    break;
                }
                default:
                {
                    // Property ids that this class does not handle go to OnCustomUndo, and the
                    // value it returns replaces undoValue.
                    undoValue = OnCustomUndo(propId, undoValue);
                    break;
                }
            }
        }
        #endregion

		#region Internal Thread Methods

		/// <summary>
		/// Find Object - Private Implementation.
        /// </summary>
        /// <param name="nOid">Oid of the Object to find</param>
        /// <returns>Found Object.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
	        try
	        {
		        // The self match comes first, so a lookup of this object's own OID never reaches
		        // the hook.
		        if (OID == nOid)
		        {
                    return this;
		        }

				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;
				// Any other OID is delegated. A null result from the hook means not found, and it
				// is returned as is.
				returnObj = OnInternalFindObject(nOid);
		        return returnObj;
	        }
	        catch (Exception ex)
	        {
		        Logger.DoLog("LastDownloadRecipeData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
	        }
        }

		/// <summary>
		/// Find Object. (Deep) - Private Implementation.
        /// </summary>
        /// <param name="nOid">Oid of the Object to find</param>
        /// <returns>Found Object.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
	        try
	        {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;

	            // The deep search also checks this object's own OID before asking the hook.
	            if (OID == nOid)
	            {
                    return this;
	            }

	            returnObj = OnInternalFindObjectDeep(nOid);
		        return returnObj;
	        }
	        catch (Exception ex)
	        {
		        Logger.DoLog("LastDownloadRecipeData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
	        }
        }

		/// <summary>
		/// Find Server Object - Private Implementation.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId of the ServerObject to find.</param>
        /// <returns>Server Object found.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
	        try
	        {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;
				// There is no self check here: the server-object search is left entirely to the
				// hook, since it matches on ServerObjectId rather than OID.
				returnObj = OnInternalFindServerObject(nServerObjectId);
		        return returnObj;
	        }
	        catch (Exception ex)
	        {
		        Logger.DoLog("LastDownloadRecipeData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
	        }
        }

		/// <summary>
		/// Gets a Dictionary of server ids/object references of the ServerObject hierarchy - Private Implementation.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True if you want only currently loaded server objects to be included.</param>
        /// <param name="nHierarchyLevel">current hierarchy level</param>
        /// <param name="dictServerObjects">reference to dictionary to store server server object ids in.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
	        try
	        {
		        // The level is raised by one before the hook runs, so children are reported one
		        // level below the level this method received. Example: called with 2, the hook
		        // gets 3. The int is a copy, so the caller's variable stays 2.
		        nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
	        }
	        catch (Exception ex)
	        {
		        Logger.DoLog("LastDownloadRecipeData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
	        }
        }

		/// <summary>
        /// Gets an array of all the child SubObjects - Private Implementation
        /// </summary>
        /// <param name="childObjects">A list of all the child objects.</param>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
	        try
	        {
		        // This object is added before the hook adds any children, so it always comes
		        // before them in the list. No duplicate check is made, so a list that already
		        // holds this object gets a second entry.
		        childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
	        }
	        catch (Exception ex)
	        {
		        Logger.DoLog("LastDownloadRecipeData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
	        }
        }

		/// <summary>
        /// Walk the hierarchy looking for a reference to a ServerObject.  - Private Implementation
        /// </summary>
        /// <param name="nOid">Oid to look for</param>
        /// <returns>True if oid was found in the hierarchy.</returns>
		public override bool InternalIsReferencedInHierarchy(int nOid)
        {
	        try
	        {
		        // A match on this object's own OID answers true at once, without asking the hook.
		        if (OID == nOid)
		        {
			        return true;
		        }

				// Otherwise the answer is whatever OnInternalIsReferencedInHierarchy returns.
				return OnInternalIsReferencedInHierarchy(nOid);
	        }
	        catch (Exception ex)
	        {
		        Logger.DoLog("LastDownloadRecipeData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
	        }
        }

        #endregion
    }
}
