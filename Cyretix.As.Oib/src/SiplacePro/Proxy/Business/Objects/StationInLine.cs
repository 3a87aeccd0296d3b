/*
 * Mirrors one server-side StationInLine object on the client. Some of its values are kept in local
 * fields, and every read or write of the others goes straight to a service channel taken from the
 * session. Data enters through LoadData, called from the constructors, Reload and
 * LoadDataFromBase, which fills the cached fields, the four child objects and a coupler holding
 * the Station OID. Most remote calls run under LockObject in a retry loop bounded by
 * MaxNumberOfRetryAttempts: a liveness check runs first when the service is marked dead,
 * communication and socket errors go to ReliableChannelHelper, and anything else is logged and
 * rethrown. Cached setters record the old value with RollbackManager so IUndo.Undo can swap it
 * back, and server notifications update the same fields. The Find and GetChild methods walk the
 * child fields in a fixed order and then call the On... hooks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Backbone.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxySvcCon = Cyretix.As.Oib.SiplacePro.Contracts.Service.Configuration;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractBizTypes= Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using DataContractTransfer = Cyretix.As.Oib.SiplacePro.Contracts.Data.Transfer.Objects;
using DataContractTransferTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Transfer.Types;

using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxySvcBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxySvcBizSys = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.System;
using ProxySvcTransf = Cyretix.As.Oib.SiplacePro.Contracts.Service.Transfer.Objects;
using ProxySvcJob = Cyretix.As.Oib.SiplacePro.Contracts.Service.Job.Objects;
using ProxySvcOpt = Cyretix.As.Oib.SiplacePro.Contracts.Service.Optimization.Objects;
using ProxySvcLib =Cyretix.As.Oib.SiplacePro.Contracts.Service.Library.Objects;

#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[System.Serializable]
	public  sealed partial class StationInLine : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy
	,	ProxyArch.Interfaces.IUndo
	{
		#region Fields
		/// <summary>
		/// Cached copy of the left reader position. It starts at DefinedAtStation to match the
		/// DefaultValue attribute on LeftBarcodeReaderPosition. LoadData overwrites it from the
		/// contract's int form, and update notifications and Undo also write it directly.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition _fieldLeftBarcodeReaderPosition= Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition.DefinedAtStation;
		/// <summary>
		/// Right-hand counterpart of the field above, with the same start value. It is overwritten
		/// the same way by LoadData, by update packets and by Undo.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition _fieldRightBarcodeReaderPosition= Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition.DefinedAtStation;
		/// <summary>
		/// Holds only the OID of the referenced Station, not the proxy. It is readonly, so the
		/// instance is never replaced: LoadData, the Station setter and Undo change it through
		/// SetOID, and OID 0 is what the setter and Undo write when there is no station.
		/// </summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldStationId=new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		/// <summary>
		/// Composite child with no public setter. Only LoadData, create, update and delete
		/// notifications change it, and it stays null when the server sends no configuration.
		/// </summary>
		private TheHermesStandardWhisperingConfiguration _fieldTheHermesStandardWhisperingConfiguration;
		/// <summary>
		/// Local copy behind IsConveyorMode. The setter changes it only after the remote call has
		/// returned without an exception.
		/// </summary>
		private bool _fieldIsConveyorMode;
		/// <summary>
		/// Aggregate child for the input side. The InputShuttle setter and Undo keep its parent
		/// link and sub-object cache entry in step with this field.
		/// </summary>
		private ConveyorShuttleOption _fieldInputShuttle;
		/// <summary>
		/// Output-side counterpart of _fieldInputShuttle, maintained by the same setter, Undo and
		/// notification paths.
		/// </summary>
		private ConveyorShuttleOption _fieldOutputShuttle;
		/// <summary>
		/// Local copy behind DisableManualPCBBarcodeInput, kept in step by LoadData, the setter,
		/// update packets and Undo.
		/// </summary>
		private bool _fieldDisableManualPCBBarcodeInput;
		/// <summary>
		/// Composite child exposed read-only through StationConveyorSystem. Only LoadData and
		/// notifications replace or clear it.
		/// </summary>
		private StationConveyorSystem _fieldStationConveyorSystem;
		/// <summary>
		/// Local copy behind InvertedOrientationInLine. The setter changes it only after the server
		/// has accepted the new value.
		/// </summary>
		private bool _fieldInvertedOrientationInLine;
		/// <summary>
		/// Lazily resolved Station proxy. A null value means "not resolved yet" rather than "no
		/// station" whenever _fieldStationId is loaded; LoadData resets it to null so the next read
		/// re-resolves it from the coupler.
		/// </summary>
		private Station _fieldStation;
		/// <summary>
		/// Local copy behind EndOfSMEMASynchronization, updated by LoadData, by its setter, by
		/// update packets and by Undo.
		/// </summary>
		private bool _fieldEndOfSMEMASynchronization;
		/// <summary>
		/// Starts at 4 so an unloaded instance reports the same value as the DefaultValue(4)
		/// attribute on Options. LoadData then replaces it with data.Options.
		/// </summary>
		private int _fieldOptions=4;
		#endregion

		#region StationInLine - Document comment
        #region Constructor:  StationInLine
        /// <summary>
        /// Creates a new server object from whichever of the arguments are non-null. It chains to
        /// the base constructor without a session argument, unlike the overload that takes one. The
        /// server's reply goes through LoadData, so after construction the fields reflect what the
        /// server actually stored, not just the arguments.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StationInLine(Int32? @nOptions, Boolean? @bIsConveyorMode, ProxyBizTypes.BarcodeReaderPosition? @objLeftBarcodeReaderPosition, ConveyorShuttleOption @objInputShuttle, ConveyorShuttleOption @objOutputShuttle, ProxyBizTypes.BarcodeReaderPosition? @objRightBarcodeReaderPosition, Boolean? @bDisableManualPCBBarcodeInput, Boolean? @bEndOfSMEMASynchronization, Boolean? @bInvertedOrientationInLine, Station @objStation)
		{
			// The debug line is built only when debug logging is on, so a normal construction pays
			// no formatting cost.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting StationInLine(nOptions,bIsConveyorMode,(DataContractBizTypes.BarcodeReaderPosition)(int)objLeftBarcodeReaderPosition,objInputShuttle==null?0:objInputShuttle.OID,objOutputShuttle==null?0:objOutputShuttle.OID,(DataContractBizTypes.BarcodeReaderPosition)(int)objRightBarcodeReaderPosition,bDisableManualPCBBarcodeInput,bEndOfSMEMASynchronization,bInvertedOrientationInLine,objStation==null?0:objStation.OID)" );
			}

			// Everything the constructor sends is grouped in one TransactionScope. Commit is
			// reached only if the loop ends without a rethrown exception; otherwise the using
			// block disposes the scope without committing.
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// The counter is passed by ref to ForceCheckAlive and HandleCommunicationError, so
				// those helpers decide how fast it moves toward MaxNumberOfRetryAttempts.
				int retryCounter = 0;
				// Holding LockObject across the whole retry loop keeps another thread from running
				// a call or LoadData on this object halfway through a create.
				lock (LockObject)
				{
					// The loop ends on success through break, on a rethrown exception, or when the
					// counter reaches the session's retry limit.
					while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the service is marked dead and the session is not starting up,
							// a liveness probe replaces this attempt. The continue then re-tests
							// the loop bound with the possibly advanced counter.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							// A fresh contract is built on every attempt, so a retry never reuses
							// a half-filled object from a failed try.
							DataContractBiz.StationInLine tempData = new DataContractBiz.StationInLine() { };

							// Each nullable argument is copied only when it has a value. For
							// example, nOptions = 7 sends Options = 7, while nOptions = null
							// leaves whatever the new contract object already holds.
							if (nOptions.HasValue)
							{
								tempData.Options = nOptions.Value;
							}
							if (bIsConveyorMode.HasValue)
							{
								// The conveyor-mode flag is sent only when the caller supplied
								// one.
								tempData.IsConveyorMode = bIsConveyorMode.Value;
							}
							if (objLeftBarcodeReaderPosition.HasValue)
							{
								// The contract carries the enum as an int (the _Int member), so
								// the value is cast here and cast back to the enum in LoadData.
								tempData.LeftBarcodeReaderPosition_Int = (int)objLeftBarcodeReaderPosition.Value;
							}
							if (objInputShuttle != null)
							{
								// Only the shuttle's OID travels to the server. The new contract
								// object carries nothing else, so the server works from the
								// existing shuttle it identifies.
								tempData.InputShuttle = new DataContractBiz.ConveyorShuttleOption()
								{
							        OID_Long = objInputShuttle.OID_Long						};
							}
							if (objOutputShuttle != null)
							{
								// Same OID-only reference for the output shuttle.
								tempData.OutputShuttle = new DataContractBiz.ConveyorShuttleOption()
								{
							        OID_Long = objOutputShuttle.OID_Long						};
							}
							if (objRightBarcodeReaderPosition.HasValue)
							{
								// Right reader position, cast to int like the left one.
								tempData.RightBarcodeReaderPosition_Int = (int)objRightBarcodeReaderPosition.Value;
							}
							if (bDisableManualPCBBarcodeInput.HasValue)
							{
								// Manual barcode input flag, copied only if supplied.
								tempData.DisableManualPCBBarcodeInput = bDisableManualPCBBarcodeInput.Value;
							}
							if (bEndOfSMEMASynchronization.HasValue)
							{
								// SMEMA end flag, copied only if supplied.
								tempData.EndOfSMEMASynchronization = bEndOfSMEMASynchronization.Value;
							}
							if (bInvertedOrientationInLine.HasValue)
							{
								// Inverted orientation is left unset when the shorter overloads
								// pass null for it.
								tempData.InvertedOrientationInLine = bInvertedOrientationInLine.Value;
							}
							if (objStation != null)
							{
								// The station is referenced by its long OID, not embedded.
								tempData.Station_Long = objStation.OID_Long;
							}
							// CreateWithInitialData returns the server's view of the new object,
							// and LoadData takes its OID and field values from that reply.
							LoadData(GetChannel().CreateWithInitialData(tempData));
							// A successful round trip marks the session alive, so later calls skip
							// the liveness probe.
							SessionInstance.IsServiceAlive = true;
							// Success leaves the retry loop at once.
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							// Communication faults are counted toward the retry limit by the
							// helper and then the loop tries again.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							// Socket failures take the same retry path as communication faults.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
						}
						catch (Exception exc)
						{
							// Any other failure is treated as final: it is logged with the full
							// signature and rethrown, which skips Commit.
							Logger.DoLog("StationInLine(int? nOptions,bool? bIsConveyorMode,ProxyBizTypes.BarcodeReaderPosition? objLeftBarcodeReaderPosition,ProxyBiz.ConveyorShuttleOption objInputShuttle,ProxyBiz.ConveyorShuttleOption objOutputShuttle,ProxyBizTypes.BarcodeReaderPosition? objRightBarcodeReaderPosition,bool? bDisableManualPCBBarcodeInput,bool? bEndOfSMEMASynchronization,bool? bInvertedOrientationInLine,ProxyBiz.Station objStation): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}
				// Reached after a successful create; it commits the scope opened above.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Same creation flow as the obsolete overload, but the object is bound to the given
		/// session through base(session). Every later GetChannel and SessionInstance lookup then
		/// uses that session.
		/// </summary>
		public StationInLine(Int32? @nOptions, Boolean? @bIsConveyorMode, ProxyBizTypes.BarcodeReaderPosition? @objLeftBarcodeReaderPosition, ConveyorShuttleOption @objInputShuttle, ConveyorShuttleOption @objOutputShuttle, ProxyBizTypes.BarcodeReaderPosition? @objRightBarcodeReaderPosition, Boolean? @bDisableManualPCBBarcodeInput, Boolean? @bEndOfSMEMASynchronization, Boolean? @bInvertedOrientationInLine, Station @objStation, ProxyArch.Objects.Session session)
			: base(session)
		{
			// The log text is fixed; it marks the start of construction only when debug logging is
			// enabled.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting StationInLine(nOptions,bIsConveyorMode,(DataContractBizTypes.BarcodeReaderPosition)(int)objLeftBarcodeReaderPosition,objInputShuttle==null?0:objInputShuttle.OID,objOutputShuttle==null?0:objOutputShuttle.OID,(DataContractBizTypes.BarcodeReaderPosition)(int)objRightBarcodeReaderPosition,bDisableManualPCBBarcodeInput,bEndOfSMEMASynchronization,bInvertedOrientationInLine,objStation==null?0:objStation.OID)" );
			}

			// The scope is tied to the session passed in, since SessionInstance already refers to
			// it here.
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Fresh retry budget for this construction.
				int retryCounter = 0;
				lock (LockObject)
				{
					while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// IsInitializing bypasses the probe, so objects created while the
							// session is starting go straight to the channel even if it is not yet
							// marked alive.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							// Rebuilt on each attempt, for the same reason as in the overload
							// above.
							DataContractBiz.StationInLine tempData = new DataContractBiz.StationInLine() { };

							// Unset options leave the contract's own value in place.
							if (nOptions.HasValue)
							{
								tempData.Options = nOptions.Value;
							}
							if (bIsConveyorMode.HasValue)
							{
								tempData.IsConveyorMode = bIsConveyorMode.Value;
							}
							if (objLeftBarcodeReaderPosition.HasValue)
							{
								// Enum-to-int cast, matching the contract's int member.
								tempData.LeftBarcodeReaderPosition_Int = (int)objLeftBarcodeReaderPosition.Value;
							}
							if (objInputShuttle != null)
							{
								// The input shuttle is referenced by OID only.
								tempData.InputShuttle = new DataContractBiz.ConveyorShuttleOption()
								{
							        OID_Long = objInputShuttle.OID_Long						};
							}
							if (objOutputShuttle != null)
							{
								// The output shuttle is referenced by OID only.
								tempData.OutputShuttle = new DataContractBiz.ConveyorShuttleOption()
								{
							        OID_Long = objOutputShuttle.OID_Long						};
							}
							if (objRightBarcodeReaderPosition.HasValue)
							{
								tempData.RightBarcodeReaderPosition_Int = (int)objRightBarcodeReaderPosition.Value;
							}
							if (bDisableManualPCBBarcodeInput.HasValue)
							{
								tempData.DisableManualPCBBarcodeInput = bDisableManualPCBBarcodeInput.Value;
							}
							if (bEndOfSMEMASynchronization.HasValue)
							{
								tempData.EndOfSMEMASynchronization = bEndOfSMEMASynchronization.Value;
							}
							if (bInvertedOrientationInLine.HasValue)
							{
								tempData.InvertedOrientationInLine = bInvertedOrientationInLine.Value;
							}
							if (objStation != null)
							{
								// Station reference by OID; a null station sends no reference.
								tempData.Station_Long = objStation.OID_Long;
							}
							// GetChannel is called inside the attempt, so each retry asks the
							// session manager for the channel again.
							LoadData(GetChannel().CreateWithInitialData(tempData));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							// Communication faults go to the retry helper.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							// Socket faults go to the retry helper.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
						}
						catch (Exception exc)
						{
							// The log message includes the session parameter so it can be told
							// apart from the sessionless overload's message.
							Logger.DoLog("StationInLine(int? nOptions,bool? bIsConveyorMode,ProxyBizTypes.BarcodeReaderPosition? objLeftBarcodeReaderPosition,ProxyBiz.ConveyorShuttleOption objInputShuttle,ProxyBiz.ConveyorShuttleOption objOutputShuttle,ProxyBizTypes.BarcodeReaderPosition? objRightBarcodeReaderPosition,bool? bDisableManualPCBBarcodeInput,bool? bEndOfSMEMASynchronization,bool? bInvertedOrientationInLine,ProxyBiz.Station objStation, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}
				// Commits the creation for the bound session.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Shorter obsolete overload: it passes null for both shuttles and for the inverted
		/// orientation, so those members are not set in the contract sent by the full constructor.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StationInLine(Int32? @nOptions, Boolean? @bIsConveyorMode, ProxyBizTypes.BarcodeReaderPosition? @objLeftBarcodeReaderPosition, ProxyBizTypes.BarcodeReaderPosition? @objRightBarcodeReaderPosition, Boolean? @bDisableManualPCBBarcodeInput, Boolean? @bEndOfSMEMASynchronization, Station @objStation)
			: this(@nOptions, @bIsConveyorMode, @objLeftBarcodeReaderPosition, null, null, @objRightBarcodeReaderPosition, @bDisableManualPCBBarcodeInput, @bEndOfSMEMASynchronization, null, @objStation)
		{
			}

		/// <summary>
		/// Session-bound form of the shorter overload; shuttles and inverted orientation are sent
		/// as null.
		/// </summary>
		public StationInLine(Int32? @nOptions, Boolean? @bIsConveyorMode, ProxyBizTypes.BarcodeReaderPosition? @objLeftBarcodeReaderPosition, ProxyBizTypes.BarcodeReaderPosition? @objRightBarcodeReaderPosition, Boolean? @bDisableManualPCBBarcodeInput, Boolean? @bEndOfSMEMASynchronization, Station @objStation, ProxyArch.Objects.Session session)
			: this(@nOptions, @bIsConveyorMode, @objLeftBarcodeReaderPosition, null, null, @objRightBarcodeReaderPosition, @bDisableManualPCBBarcodeInput, @bEndOfSMEMASynchronization, null, @objStation, session)
		{
		}

		/// <summary>
		/// Obsolete overload that adds the inverted orientation but still leaves both shuttles
		/// null.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StationInLine(Int32? @nOptions, Boolean? @bIsConveyorMode, ProxyBizTypes.BarcodeReaderPosition? @objLeftBarcodeReaderPosition, ProxyBizTypes.BarcodeReaderPosition? @objRightBarcodeReaderPosition, Boolean? @bDisableManualPCBBarcodeInput, Boolean? @bEndOfSMEMASynchronization, Boolean? @bInvertedOrientationInLine, Station @objStation)
			: this(@nOptions, @bIsConveyorMode, @objLeftBarcodeReaderPosition, null, null, @objRightBarcodeReaderPosition, @bDisableManualPCBBarcodeInput, @bEndOfSMEMASynchronization, @bInvertedOrientationInLine, @objStation)
		{
		}

		/// <summary>
		/// Session-bound overload with the inverted orientation; only the shuttles are left null.
		/// </summary>
		public StationInLine(Int32? @nOptions, Boolean? @bIsConveyorMode, ProxyBizTypes.BarcodeReaderPosition? @objLeftBarcodeReaderPosition, ProxyBizTypes.BarcodeReaderPosition? @objRightBarcodeReaderPosition, Boolean? @bDisableManualPCBBarcodeInput, Boolean? @bEndOfSMEMASynchronization, Boolean? @bInvertedOrientationInLine, Station @objStation, ProxyArch.Objects.Session session)
			: this(@nOptions, @bIsConveyorMode, @objLeftBarcodeReaderPosition, null, null, @objRightBarcodeReaderPosition, @bDisableManualPCBBarcodeInput, @bEndOfSMEMASynchronization, @bInvertedOrientationInLine, @objStation, session)
		{
		}
		#endregion

		/// <summary>
		/// Reference to the owning Station. Reads are served from a lazily filled cache, and writes
		/// go to the server and then trigger a full Reload.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		public Station @Station
		{
			// Resolves the proxy on first use instead of during LoadData, so loading a
			// StationInLine does not force the Station to be created.
			get
			{
				try
				{
					// Both conditions matter. A non-null cache is returned as is, and an unloaded
					// coupler yields null without a lookup.
					if (_fieldStation == null && _fieldStationId.IsLoaded)
					{
						// GetOrCreateServerFromCoupler turns the stored OID into a Station proxy
						// within this session.
						_fieldStation = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Station>(SessionInstance, _fieldStationId);
					}
					return _fieldStation;
				}
				catch (Exception exc)
				{
					// Resolution errors are logged and rethrown, so a failed lookup does not
					// return a stale or null value silently.
					Logger.DoLog( "StationInLine:ProxyBiz.Station Station: Got exception!", Logger.LogLevel.Error, exc );
					throw;
				}
			}
			// The write runs in the same transaction and retry pattern as the other setters, and a
			// successful write is followed by a reload.
			set
			{
				// Skips all remote work when the coupler reports equality with the incoming value.
				if ((_fieldStationId != null && _fieldStationId.Equals(value))
				|| (_fieldStationId == null && value == null))
				{
					return;
				}
				// Set to true only after a successful server call, so a failed or skipped write
				// never causes a reload.
				Boolean bPerformReload = false;
				// Runs before the transaction opens; if it throws, nothing has been sent and no
				// state has changed.
				ValidateObjectSessionInstances(value);
					
				
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Dead-service probe before the write, as in the constructors.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								
								// Non-null path: the server is told first, then the coupler, the
								// rollback log and the cache are updated. If the call throws, all
								// three keep their old state.
								if (value != null)
								{
									// The new station is identified to the service only by its
									// long OID.
									GetChannel().set_StationRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									_fieldStationId.SetOID(value.OID_Long, SessionInstance);
									// Logs the previous cached proxy, which is null if it was
									// never resolved, so Undo can put it back.
									RollbackManager.Set(_fieldStation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationRef, this);
									_fieldStation = value;
								}
								else
								{
									// Clearing path: a null reference goes to a separate channel
									// member, and the coupler is set to OID 0.
									GetChannel().set_Station_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									_fieldStationId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldStation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationRef, this);
									// With the cache null and the coupler at 0, later reads of
									// Station return null without a lookup.
									_fieldStation = null;
								}
								// Marks that the server accepted the change, so the state is
								// refreshed after commit.
								bPerformReload = true;

								// Success also marks the service alive.
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								// Communication faults are retried through the helper.
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								// Socket faults are retried through the helper.
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								// Other failures are logged and rethrown; bPerformReload stays
								// false, so no reload happens.
								Logger.DoLog( "StationInLine:ProxyBiz.Station Station: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commit comes before Reload, so the reload reads server state that includes
					// this change.
					transactionScope.Commit();
					
					
					// The reload refreshes every cached field and child from the server, not only
					// the station reference.
					if (bPerformReload)
					{
						// Reload goes through LoadData, which also resets _fieldStation, so the
						// next read resolves the station again from the updated coupler.
						Reload();
					}
				}
			}
		}

		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only property with no local field: each read and write is a remote call, and
		/// nothing is recorded for undo.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @IsInputConveyorConfigued
		{
			get
			{
				// Stays false if the session never becomes reachable within the retry limit.
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				lock (LockObject)
				{
					while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							// The value comes straight from the service, keyed by this object's
							// OID, its parent's id and the server object id.
							tempResult=GetChannel().get_IsInputConveyorConfigued_Long(OID_Long, ParentId_Long, ServerObjectId);
							
							// A successful read also marks the session alive.
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (System.ServiceModel.CommunicationException ce)
						{
							// Communication faults during the read are retried through the helper.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
						}

						catch (System.Net.Sockets.SocketException se)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
						}

						catch (Exception exc)
						{
							// Other read failures are logged and rethrown instead of returning
							// false.
							Logger.DoLog( "StationInLine:bool IsInputConveyorConfigued: Got exception!", Logger.LogLevel.Error, exc );
							throw;
						}
					}
				}
				return tempResult;
			}

			// Write path without an equality check or rollback entry; every assignment sends a
			// call, even one that repeats the current value.
			set
			{
				// The write is committed as its own transaction once the call returns.
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Forwards the flag unchanged to the server.
								GetChannel().set_IsInputConveyorConfigued_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool IsInputConveyorConfigued: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits only when the loop was not left by a rethrow.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only output-side flag. It uses channel members spelled …Configued, which are
		/// separate from those behind IsOutputConveyorConfigured.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @IsOutputConveyorConfigued
		{
			get
			{
				// Default false when no attempt succeeds.
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				lock (LockObject)
				{
					while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							// Read from the …Configued channel member.
							tempResult=GetChannel().get_IsOutputConveyorConfigued_Long(OID_Long, ParentId_Long, ServerObjectId);
							
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (System.ServiceModel.CommunicationException ce)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
						}

						catch (System.Net.Sockets.SocketException se)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
						}

						catch (Exception exc)
						{
							Logger.DoLog( "StationInLine:bool IsOutputConveyorConfigued: Got exception!", Logger.LogLevel.Error, exc );
							throw;
						}
					}
				}
				// Returns the remote value or the default.
				return tempResult;
			}

			// Setter with no local state, so there is nothing to roll back.
			set
			{
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Sends the flag through the …Configued channel member.
								GetChannel().set_IsOutputConveyorConfigued_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool IsOutputConveyorConfigued: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the single remote write.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region Method:  GetMaxBoardWidthForDefaultFixedRailPositions
		/// <summary>
		/// Asks the server for the maximum board width on one conveyor lane in the given placement
		/// mode. The bool result is the server's answer, and the width comes back through
		/// dMaxBoardWidth. This method has no liveness probe and does not update IsServiceAlive,
		/// and non-network errors are caught by the outer try.
		/// </summary>
		public Boolean GetMaxBoardWidthForDefaultFixedRailPositions (Int32 iConveyorLaneId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPlacementMode nPlacementMode, out Double dMaxBoardWidth)
		{
			// Default result when no attempt succeeds.
			Boolean bRet = false;
			try
			{
				// The lane id is passed through unchanged to the channel.
				int inConveyorLaneId=iConveyorLaneId;
				// The placement mode crosses the channel as its int value.
				int nePlacementMode=(Int32)nPlacementMode;
				// The out parameter is assigned before any call so every return path has a value;
				// it stays 0.0 if the retry limit is reached without a reply.
				dMaxBoardWidth = 0.0;
				
				int retryCounter = 0;
				lock (LockObject)
				{
					while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Receives the channel's out value before it is copied to the caller's
							// parameter.
							double tempMaxBoardWidth;
							// The channel returns both the flag and the width in one call.
							bRet = GetChannel().GetMaxBoardWidthForDefaultFixedRailPositions_Int_Long(OID_Long, ParentId_Long, ServerObjectId, inConveyorLaneId, nePlacementMode, out tempMaxBoardWidth);
							// The cast is between identical types (double and Double); the value
							// is copied as is.
							dMaxBoardWidth = (Double)tempMaxBoardWidth;
							// Leaves the loop on the first successful reply.
							break;
						}

						catch (System.ServiceModel.CommunicationException ce)
						{
							// Communication faults are retried; other exceptions escape the loop
							// to the outer handler.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
						}

						catch (System.Net.Sockets.SocketException se)
						{
							// Socket faults are retried.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
						}
					}
				}
				// For example, if the server returns true with a width of 330.0, the caller gets
				// true and 330.0. If every attempt fails with a network fault, the caller gets
				// false and 0.0.
				return bRet;
			}
			catch (Exception exc)
			{
				// Non-network failures from any attempt end here; they are logged once and
				// rethrown.
				Logger.DoLog( "StationInLine:GetMaxBoardWidthForDefaultFixedRailPositions(): Got exception!", Logger.LogLevel.Error, exc );
				throw ;
			}
		}
		#endregion

		#region Method:  OnDeserialization
		/// <summary>
		/// Runs after binary deserialization. It reconnects the object to a session and restores
		/// cache entries and parent links that serialization did not carry.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Binds to the session that the framework exposes for deserialization before anything
			// below reads _session.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects are put into the static cache, and only when a session was
			// found.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are rebuilt last, after the object is registered.
			SetParentsAfterDeserialization();
		}
		#endregion

        #region Constructor:  StationInLine
        /// <summary>
        /// Obsolete parameterless constructor: the server creates an object with its own defaults,
        /// and the reply is loaded. Unlike the constructors that take arguments, it opens no
        /// TransactionScope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationInLine()
		{
			// Debug-only start marker.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting StationInLine()" );
			}
			// Retry budget for the create call.
			int retryCounter = 0;
			lock (LockObject)
			{
				while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Probe first when the service is marked dead and not initializing.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
							continue;
						}
						// Create takes no input; every field comes from the server's reply through
						// LoadData.
						LoadData(GetChannel().Create());
						// Marks the session alive after a successful create.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
							// Communication faults are retried.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
							// Socket faults are retried.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
					}
					catch (Exception exc)
					{
						// Other failures are logged and rethrown, so no half-built object is
						// returned.
						Logger.DoLog( "StationInLine(): Got exception!", Logger.LogLevel.Error, exc );
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Session-bound form of the default create: base(session) fixes which session's channel
		/// and caches are used.
		/// </summary>
		public StationInLine(ProxyArch.Objects.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				// Logs the same start text as the sessionless form.
				Logger.DoLog( "Starting StationInLine()" );
			}
			int retryCounter = 0;
			lock (LockObject)
			{
				while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
							continue;
						}
						// Server-side default creation through this session's channel.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
					}
					catch (Exception exc)
					{
						// The error text names the session overload.
						Logger.DoLog( "StationInLine(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc );
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Builds the proxy for data that already arrived inside a parent's payload, without a
		/// remote call. Registration in the parent's sub-object cache runs after LoadData, so the
		/// object already carries its OID. This is the only constructor shown that passes true as
		/// the second SetParent argument.
		/// </summary>
		internal StationInLine(DataContractBiz.StationInLine data, ProxyArch.Interfaces.IObject parent,  ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent,true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the constructor above, but it also stores the association id used later by
		/// OnUpdatedAssociation, and it passes false to SetParent.
		/// </summary>
		internal StationInLine(DataContractBiz.StationInLine data, ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent,false, true);
			LoadData(data);
			// _aid is kept so OnUpdatedAssociation can report which association this object sits
			// in.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a server create notification instead of a data contract. The base
		/// constructor receives the notification, any update packets it carries are applied, and
		/// the object is then marked loaded.
		/// </summary>
		internal StationInLine(ProxyArch.Interfaces.IObject parent, DataContractArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent,false, true);
			// The object type is set explicitly because LoadData, which normally sets it, is not
			// called on this path.
			UpdateObjectType (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationInLine);
			if (notificationCreate.NotificationUpdate != null)
			{
				// An embedded update is optional; without one, the cached fields keep their
				// initial values.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Marked loaded even though no full contract was read, so later LoadData calls are not
			// skipped for a resource object that was never really loaded.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an empty, already-loaded proxy tied only to a parent and association id. No data
		/// is read, so every cached field keeps its initial value.
		/// </summary>
		internal StationInLine(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent,false, true);
			UpdateObjectType (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationInLine);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region Method:  LoadDataFromBase
		/// <summary>
		/// Entry point used with a base-typed contract. A contract of any other type is ignored
		/// without an error, because the as-cast yields null.
		/// </summary>
		internal override void LoadDataFromBase(DataContractArch.BaseClasses.ObjectBase data)
		{
			DataContractBiz.StationInLine tempData = data as DataContractBiz.StationInLine;
			if (tempData != null)
			{
				LoadData(tempData);
			}
		}
		#endregion

		#region Method:  LoadData
		/// <summary>
		/// Copies a contract into this proxy under LockObject. It maps temporary OIDs, registers
		/// the object in the session caches, updates primitive fields, reuses or replaces child
		/// proxies, and finishes by resetting the station cache and setting IsLoaded.
		/// </summary>
		internal void LoadData(DataContractBiz.StationInLine data)
		{
			lock (LockObject)
			{
				// Resource objects are loaded once; later calls, including those from Reload,
				// leave them unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading StationInLine with OID: {0}", data.OID_Long);
				// IsLoaded stays false while fields are half-copied, and is set back to true only
				// at the end.
				base.IsLoaded = false;
				// A negative OID found in MapOids is replaced by its mapped value. For example,
				// with MapOids[-3] = 812, data.OID_Long = -3 becomes 812 before SetOid. A negative
				// OID with no entry is kept.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey (data.OID_Long))
				{
					// The mapping writes back into the contract object itself, so the caller's
					// data also carries the mapped OID afterwards.
					data.OID_Long = SessionInstance.MapOids [data.OID_Long];
				}
				// The OID is set before base.LoadData and the cache calls below, which key this
				// object by OID_Long.
				base.SetOid(data.OID_Long);
				base.LoadData(data);
				// Registered as a reference and as newly created under the final, mapped OID.
				SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldOptions = data.Options;
				_fieldIsConveyorMode = data.IsConveyorMode;
				// The int from the contract is cast back to the enum without a range check; an
				// unknown number is kept as that number.
				_fieldLeftBarcodeReaderPosition = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition) data.LeftBarcodeReaderPosition_Int;
				_fieldRightBarcodeReaderPosition = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition) data.RightBarcodeReaderPosition_Int;
				_fieldDisableManualPCBBarcodeInput = data.DisableManualPCBBarcodeInput;
				_fieldInvertedOrientationInLine = data.InvertedOrientationInLine;
				_fieldEndOfSMEMASynchronization = data.EndOfSMEMASynchronization;
				// When the server sends a configuration, the existing proxy is refreshed in place
				// if it has the same OID and object type, so references callers already hold stay
				// valid. Otherwise a proxy is fetched or created for the association.
				if (data.TheHermesStandardWhisperingConfiguration != null)
				{
					if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.OID_Long == data.TheHermesStandardWhisperingConfiguration.OID_Long && (Int32)_fieldTheHermesStandardWhisperingConfiguration.ObjectType == data.TheHermesStandardWhisperingConfiguration.ObjectType_Int)
					{
						// Same identity: only the child's data is reloaded.
						_fieldTheHermesStandardWhisperingConfiguration.LoadData(data.TheHermesStandardWhisperingConfiguration);
					}
					else
					{
						// Different identity: the proxy is fetched or created with this object as
						// parent under the whispering-configuration association id.
						_fieldTheHermesStandardWhisperingConfiguration = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.TheHermesStandardWhisperingConfiguration, TheHermesStandardWhisperingConfiguration>(SessionInstance, data.TheHermesStandardWhisperingConfiguration, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spTheHermesStandardWhisperingConfiguration, false);
					}
				}
				else
				{
					// No configuration in the contract clears the local child.
					_fieldTheHermesStandardWhisperingConfiguration =null;
				}
				// Same reuse-or-replace rule for the input shuttle; the OID and the ObjectType
				// both have to match.
				if (data.InputShuttle != null)
				{
					if (_fieldInputShuttle != null && _fieldInputShuttle.OID_Long == data.InputShuttle.OID_Long && (Int32)_fieldInputShuttle.ObjectType == data.InputShuttle.ObjectType_Int)
					{
						_fieldInputShuttle.LoadData(data.InputShuttle);
					}
					else
					{
						// A new or cached shuttle proxy is attached under the input-shuttle
						// association id.
						_fieldInputShuttle = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.ConveyorShuttleOption, ConveyorShuttleOption>(SessionInstance, data.InputShuttle, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spInputShuttle, false);
					}
				}
				else
				{
					// The server sent no input shuttle, so the local reference is dropped.
					_fieldInputShuttle =null;
				}
				// Output shuttle, handled like the input one but with its own association id.
				if (data.OutputShuttle != null)
				{
					if (_fieldOutputShuttle != null && _fieldOutputShuttle.OID_Long == data.OutputShuttle.OID_Long && (Int32)_fieldOutputShuttle.ObjectType == data.OutputShuttle.ObjectType_Int)
					{
						_fieldOutputShuttle.LoadData(data.OutputShuttle);
					}
					else
					{
						// Fetches or creates the output shuttle proxy under its association id.
						_fieldOutputShuttle = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.ConveyorShuttleOption, ConveyorShuttleOption>(SessionInstance, data.OutputShuttle, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spOutputShuttle, false);
					}
				}
				else
				{
					_fieldOutputShuttle =null;
				}
				// Conveyor system child, with the same identity test as the other children.
				if (data.StationConveyorSystem != null)
				{
					if (_fieldStationConveyorSystem != null && _fieldStationConveyorSystem.OID_Long == data.StationConveyorSystem.OID_Long && (Int32)_fieldStationConveyorSystem.ObjectType == data.StationConveyorSystem.ObjectType_Int)
					{
						_fieldStationConveyorSystem.LoadData(data.StationConveyorSystem);
					}
					else
					{
						// Fetches or creates the conveyor system proxy under its association id.
						_fieldStationConveyorSystem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContractBiz.StationConveyorSystem, StationConveyorSystem>(SessionInstance, data.StationConveyorSystem, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spStationConveyorSystem, false);
					}
				}
				else
				{
					_fieldStationConveyorSystem =null;
				}
				// Only the station's OID is stored; the proxy is resolved on the next read of
				// Station.
				_fieldStationId.SetOID(data.Station_Long, SessionInstance);
				// Clearing the cache forces re-resolution, so a changed station OID is never
				// hidden behind an old proxy.
				_fieldStation = null;
				// Resource objects are also kept in the static non-server cache under their OID.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				// Ensures the object type is StationInLine whichever path built the instance.
				UpdateObjectType (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationInLine);

				// The completion hook runs before IsLoaded becomes true, so it sees the object as
				// still loading.
				OnLoadDataComplete(data);
				// Marks the load finished; for a resource object this makes later LoadData calls
				// return early.
				IsLoaded = true;
			}
		}
		#endregion

		/// <summary>
		/// Fetches the current server state for this object and loads it. For an already loaded
		/// resource object the fetch still happens, but LoadData discards the result.
		/// </summary>
		public override void Reload()
		{
				if (Logger.IsDebugEnabled)
				{
					// Debug-only start marker for the reload.
					Logger.DoLog( "Starting StationInLine.Reload()" );
				}
				int retryCounter = 0;
				lock (LockObject)
				{
					while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Dead-service probe before fetching.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							// Identified by this object's OID, its parent's id and the server
							// object id.
							DataContractBiz.StationInLine data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							// Loading happens inside the lock, so no other call on this object
							// interleaves with the refresh.
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
								// Communication faults during the reload are retried.
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
						}
						catch (Exception exc)
						{
							// Non-network reload failures are logged and rethrown.
							Logger.DoLog( "StationInLine.Reload(): Got exception!", Logger.LogLevel.Error, exc );
							throw;
						}
					}
				}
		}

		#region Properties

		#region StationInLine - Document comment
		/// <summary>
		/// Read-only access to the whispering configuration child. It can be null, and it changes
		/// only through loads and notifications.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Contains device specific information which is needed for the HERMES board data whispering protocol.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Composite)]
		public TheHermesStandardWhisperingConfiguration @TheHermesStandardWhisperingConfiguration
		{
			get
			{
				// Returns the cached child directly without contacting the server.
				return _fieldTheHermesStandardWhisperingConfiguration;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Cached integer option with a DefaultValue of 4. Reads are local; writes go to the server
		/// first and then update the cache and the rollback log.
		/// </summary>
		[System.ComponentModel.DefaultValue(4)]
		[ProxyArch.Attributes.Documentation("Station connection options for stations in a line. (default is RightFixed)")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public Int32 @Options
		{
			get
			{
				// Served from the cache filled by LoadData or by update packets.
				return _fieldOptions;
			}

			set
			{
				// Assigning the current value returns at once, with no remote call and no rollback
				// entry.
				if (_fieldOptions.Equals(value))
				{
					return;
				}
				// The write and its rollback entry belong to one transaction.
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// The server is updated first. If it throws, the rollback log and
								// the cache below are never touched.
								GetChannel().set_Options_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// Stores the old value, so undoing it restores, for example, 4
								// after a change to 6.
								RollbackManager.Set(_fieldOptions, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_Options, this);
								// The cache changes only after the server accepted the value.
								_fieldOptions = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								// Non-network failures leave the cached option unchanged.
								Logger.DoLog( "StationInLine:int Options: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the option change.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Cached flag for conveyor mode, with the same compare, send, log and assign order as
		/// Options.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[ProxyArch.Attributes.Documentation("Returns 'True' if station will not place any components but PCB's will be conveyed through the station. Default: False.")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public Boolean @IsConveyorMode
		{
			get
			{
				// Local read with no server call.
				return _fieldIsConveyorMode;
			}

			set
			{
				// Repeating the current flag costs nothing and records nothing.
				if (_fieldIsConveyorMode.Equals(value))
				{
					return;
				}
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Server first, so a failure leaves the local flag unchanged.
								GetChannel().set_IsConveyorMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// Records the previous flag for undo.
								RollbackManager.Set(_fieldIsConveyorMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_IsConveyorMode, this);
								_fieldIsConveyorMode = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool IsConveyorMode: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the mode change.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Cached left reader position. The enum is sent as its int value, and the old enum value
		/// is recorded for undo.
		/// </summary>
		[System.ComponentModel.DefaultValue(ProxyBizTypes.BarcodeReaderPosition.DefinedAtStation)]
		[ProxyArch.Attributes.Documentation("Left user/system-defined barcode reader position together with the PCB.")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public ProxyBizTypes.BarcodeReaderPosition @LeftBarcodeReaderPosition
		{
			get
			{
				// Returns the cached enum.
				return _fieldLeftBarcodeReaderPosition;
			}

			set
			{
				// Enum equality short-circuits the remote call.
				if (_fieldLeftBarcodeReaderPosition.Equals(value))
				{
					return;
				}
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// The channel takes the position as an int.
								GetChannel().set_LeftBarcodeReaderPosition_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32) value);
								// The old enum value goes to the rollback log before the field
								// changes.
								RollbackManager.Set(_fieldLeftBarcodeReaderPosition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_LeftBarcodeReaderPosition, this);
								_fieldLeftBarcodeReaderPosition = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:ProxyBizTypes.BarcodeReaderPosition LeftBarcodeReaderPosition: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the position change.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Aggregate input shuttle. Assignment moves ownership: the old shuttle is detached from
		/// this object's sub-object cache, the new one is parented here, and the server is told the
		/// new OID or null.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Configuration of a shuttle at the input conveyor of the station.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Aggregate)]
		public ConveyorShuttleOption @InputShuttle
		{
			get
			{
				// Returns the cached child, or null if none.
				return _fieldInputShuttle;
			}

			set
			{
				// Returns early only when a shuttle is set and equals the value. Assigning null
				// while none is set still sends a null to the server.
				if (_fieldInputShuttle != null && _fieldInputShuttle.Equals(value))
				{
					return;
				}
				// Checked before the transaction opens, so a rejected value has no side effects.
				ValidateObjectSessionInstances(value);
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// The previous shuttle loses its parent link only when it is being
								// replaced by a different instance.
								if (_fieldInputShuttle != null && _fieldInputShuttle !=  value)
								{
									_fieldInputShuttle.RemoveFromSubObjectCacheAndSetParentNull ();
								}
								if (value != null)
								{
									// The new shuttle is identified to the server by its OID.
									GetChannel().set_InputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									// The previous shuttle, possibly null, is logged for undo.
									RollbackManager.Set(_fieldInputShuttle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InputShuttle, this);
									_fieldInputShuttle = value;
									// Takes ownership: the parent link and the sub-object cache
									// entry now point at this object.
									_fieldInputShuttle.SetParent(this,false, true);
									_fieldInputShuttle.AddToServerObjectSubObjectCache (this);
								}
								else
								{
									// Clearing sends null to the server and drops the local
									// reference.
									GetChannel().set_InputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									RollbackManager.Set(_fieldInputShuttle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InputShuttle, this);
									_fieldInputShuttle = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								// Non-network failures are logged and rethrown.
								Logger.DoLog( "StationInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the shuttle change.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Output-side shuttle with the same ownership hand-over as InputShuttle.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Configuration of a shuttle at the output conveyor of the station.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Aggregate)]
		public ConveyorShuttleOption @OutputShuttle
		{
			get
			{
				return _fieldOutputShuttle;
			}

			set
			{
				// Same early-return rule as the input shuttle.
				if (_fieldOutputShuttle != null && _fieldOutputShuttle.Equals(value))
				{
					return;
				}
				// Validation runs before any state change.
				ValidateObjectSessionInstances(value);
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Detaches the outgoing shuttle when a different one replaces it.
								if (_fieldOutputShuttle != null && _fieldOutputShuttle !=  value)
								{
									_fieldOutputShuttle.RemoveFromSubObjectCacheAndSetParentNull ();
								}
								if (value != null)
								{
									// Sends the new shuttle's OID.
									GetChannel().set_OutputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									RollbackManager.Set(_fieldOutputShuttle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_OutputShuttle, this);
									_fieldOutputShuttle = value;
									_fieldOutputShuttle.SetParent(this,false, true);
									// Registers the new shuttle under this object.
									_fieldOutputShuttle.AddToServerObjectSubObjectCache (this);
								}
								else
								{
									// Null path: the server clears the shuttle and the local
									// reference follows.
									GetChannel().set_OutputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									RollbackManager.Set(_fieldOutputShuttle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_OutputShuttle, this);
									_fieldOutputShuttle = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the output shuttle change.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Cached right reader position, handled like the left one.
		/// </summary>
		[System.ComponentModel.DefaultValue(ProxyBizTypes.BarcodeReaderPosition.DefinedAtStation)]
		[ProxyArch.Attributes.Documentation("Right user/system-defined barcode reader position together with the PCB.")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public ProxyBizTypes.BarcodeReaderPosition @RightBarcodeReaderPosition
		{
			get
			{
				return _fieldRightBarcodeReaderPosition;
			}

			set
			{
				// Equal values skip the server.
				if (_fieldRightBarcodeReaderPosition.Equals(value))
				{
					return;
				}
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Sent as an int, like the left position.
								GetChannel().set_RightBarcodeReaderPosition_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32) value);
								// Old value recorded for undo.
								RollbackManager.Set(_fieldRightBarcodeReaderPosition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_RightBarcodeReaderPosition, this);
								_fieldRightBarcodeReaderPosition = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:ProxyBizTypes.BarcodeReaderPosition RightBarcodeReaderPosition: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the change.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Cached flag controlling manual PCB barcode entry, with the usual compare, send, log and
		/// assign order.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[ProxyArch.Attributes.Documentation("Attribute enables or disables the possibility to enter PCB barcodes manually on the station. This feature is supported with station software version 603 and later.")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public Boolean @DisableManualPCBBarcodeInput
		{
			get
			{
				return _fieldDisableManualPCBBarcodeInput;
			}

			set
			{
				// No-op when unchanged.
				if (_fieldDisableManualPCBBarcodeInput.Equals(value))
				{
					return;
				}
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Server first, so a failure leaves the local flag unchanged.
								GetChannel().set_DisableManualPCBBarcodeInput_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// Old flag saved for undo.
								RollbackManager.Set(_fieldDisableManualPCBBarcodeInput, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_DisableManualPCBBarcodeInput, this);
								_fieldDisableManualPCBBarcodeInput = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool DisableManualPCBBarcodeInput: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the flag.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Read-only access to the conveyor system child. It is replaced only by LoadData or
		/// notifications.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Settings of the conveyor system")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Composite)]
		public StationConveyorSystem @StationConveyorSystem
		{
			get
			{
				// Returns the cached child without a remote call.
				return _fieldStationConveyorSystem;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Cached orientation flag; the write path also records the old value for undo.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[ProxyArch.Attributes.Documentation("In case the type supports the inverted line orientation, this can be switched on here")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public Boolean @InvertedOrientationInLine
		{
			get
			{
				return _fieldInvertedOrientationInLine;
			}

			set
			{
				// Unchanged values return immediately.
				if (_fieldInvertedOrientationInLine.Equals(value))
				{
					return;
				}
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Server first, then the rollback entry and the cache.
								GetChannel().set_InvertedOrientationInLine_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// Saves the previous orientation.
								RollbackManager.Set(_fieldInvertedOrientationInLine, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InvertedOrientationInLine, this);
								_fieldInvertedOrientationInLine = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool InvertedOrientationInLine: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the orientation change.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only read. It returns Undefined when there is no session or no attempt succeeds,
		/// and otherwise the server's int cast to the enum.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public ProxyBizTypes.DeviceInLineSpecies @DeviceInLineSpecies
		{
			get
			{
				ProxyBizTypes.DeviceInLineSpecies tempResult = ProxyBizTypes.DeviceInLineSpecies.Undefined;
				int retryCounter = 0;
				// Without a session the loop is skipped and Undefined is returned.
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Int-to-enum cast with no range check.
								tempResult = (ProxyBizTypes.DeviceInLineSpecies) GetChannel().get_DeviceInLineSpecies_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								// Non-network failures are rethrown, not turned into Undefined.
								Logger.DoLog( "StationInLine:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only lane count. The RangeValue(1, 2) attribute is metadata only; neither
		/// accessor checks it.
		/// </summary>
		[ProxyArch.Attributes.RangeValue(1, 2)]
		[System.ComponentModel.DefaultValue(1)]
		[ProxyArch.Attributes.Documentation("Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.")]
		[ProxyArch.Attributes.Model(false)]
		public Int32 @ConveyorLaneCount
		{
			get
			{
				// Callers get 0, outside the 1–2 range, when there is no session or every attempt
				// failed.
				Int32 tempResult = default(Int32);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Reads the lane count from the service.
								tempResult=GetChannel().get_ConveyorLaneCount_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:int ConveyorLaneCount: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}

			// Forwards the value unchanged to the server. It has no equality check and no undo
			// entry.
			set
			{
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// The server receives the raw integer.
								GetChannel().set_ConveyorLaneCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:int ConveyorLaneCount: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the lane count write.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only capability flag for whispering support. It reads false when there is no
		/// session or no reply.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @SupportsTheHermesStandardWhispering
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Queried from the service on every access.
								tempResult=GetChannel().get_SupportsTheHermesStandardWhispering_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								// Non-network errors propagate after logging.
								Logger.DoLog( "StationInLine:bool SupportsTheHermesStandardWhispering: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only long-board flag with a remote read and a remote write, and nothing cached.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @SupportLongBoards
		{
			get
			{
				// False by default when no value is obtained.
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Remote read of the long-board flag.
								tempResult=GetChannel().get_SupportLongBoards_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool SupportLongBoards: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}

			// Remote write with no compare and no rollback.
			set
			{
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Sends the flag as given.
								GetChannel().set_SupportLongBoards_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool SupportLongBoards: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the write.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only barcode mode flag, read and written remotely on each access.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @BarcodeMode
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Remote read of the barcode mode.
								tempResult=GetChannel().get_BarcodeMode_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool BarcodeMode: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}

			// Write path without local state.
			set
			{
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Forwards the new mode.
								GetChannel().set_BarcodeMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool BarcodeMode: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the mode write.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only station type name. It returns null when there is no session or no attempt
		/// succeeds.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public String @StationTypeName
		{
			get
			{
				String tempResult = default(String);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Fetched from the service on every access.
								tempResult=GetChannel().get_StationTypeName_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:string StationTypeName: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only list of left reader positions. The returned array is a fresh copy of the
		/// service's array, so changing its entries does not change the array the channel returned.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public String[] @LeftBarcodeReaderPositionList
		{
			get
			{
				// Result stays null unless the service returned an array.
				String[] tempResult = null;
				String[] temptempResult = null;
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Raw array as returned by the channel.
								temptempResult=GetChannel().get_LeftBarcodeReaderPositionList_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter,ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter,se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:string [] LeftBarcodeReaderPositionList: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				// A null reply stays null and an empty reply becomes an empty array; otherwise the
				// entries are copied one by one in order.
				if (temptempResult != null && tempResult == null)
				{
					List<String> list = new List<String> ();
					foreach(var item in temptempResult) { list.Add(item); }
					// ToArray produces a new array independent of the channel's result.
					tempResult = list.ToArray();
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Right-hand counterpart of the position list, also returned as a copy.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public String[] @RightBarcodeReaderPositionList
		{
			get
			{
				String[] tempResult = null;
				String[] temptempResult = null;
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Raw array from the service.
								temptempResult=GetChannel().get_RightBarcodeReaderPositionList_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter,ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter,se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:string [] RightBarcodeReaderPositionList: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				// Copies a non-null reply into a new array; null passes through.
				if (temptempResult != null && tempResult == null)
				{
					List<String> list = new List<String> ();
					foreach(var item in temptempResult) { list.Add(item); }
					tempResult = list.ToArray();
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only host name of the station, or null when none is obtained.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public String @StationHostName
		{
			get
			{
				String tempResult = default(String);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Read remotely on every access.
								tempResult=GetChannel().get_StationHostName_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:string StationHostName: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only station address string, or null when none is obtained.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public String @StationIPAddress
		{
			get
			{
				String tempResult = default(String);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Read remotely on every access.
								tempResult=GetChannel().get_StationIPAddress_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:string StationIPAddress: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only, read-only path name string.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public String @StationPathNameReadOnly
		{
			get
			{
				String tempResult = default(String);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Fetched from the service on every access.
								tempResult=GetChannel().get_StationPathNameReadOnly_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:string StationPathNameReadOnly: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only flag for barcode support at the station, false without a reply.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @PCBBarcodeEnabledAtStation
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Remote read of the flag.
								tempResult=GetChannel().get_PCBBarcodeEnabledAtStation_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool PCBBarcodeEnabledAtStation: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only software version string, null without a reply.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public String @StationSoftwareVersion
		{
			get
			{
				String tempResult = default(String);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Fetched remotely on every access.
								tempResult=GetChannel().get_StationSoftwareVersion_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:string StationSoftwareVersion: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only conveyor width value carried over the channel as an int. The getter reads
		/// MaxNumberOfRetryAttempts from SessionInstance without a null check, so it needs a
		/// session.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public ProxyBizTypes.ConveyorWideness @ConveyorWidenessValue
		{
			get
			{
				// Undefined is returned if the loop ends without a reply.
				ProxyBizTypes.ConveyorWideness tempResult = ProxyBizTypes.ConveyorWideness.Undefined;
				int retryCounter = 0;
				lock (LockObject)
				{
					while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							// Int-to-enum cast without a range check.
							tempResult = (ProxyBizTypes.ConveyorWideness) GetChannel().get_ConveyorWidenessValue_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (System.ServiceModel.CommunicationException ce)
						{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
						}

						catch (System.Net.Sockets.SocketException se)
						{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
						}

						catch (Exception exc)
						{
							Logger.DoLog( "StationInLine:ProxyBizTypes.ConveyorWideness ConveyorWidenessValue: Got exception!", Logger.LogLevel.Error, exc );
							throw;
						}
					}
				}
				return tempResult;
			}

			// Sends the enum as an int, with no equality check or undo entry.
			set
			{
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Int form of the width value goes to the server.
								GetChannel().set_ConveyorWidenessValue_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32) value);
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:ProxyBizTypes.ConveyorWideness ConveyorWidenessValue: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the width write.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only flag saying whether the width is user-defined, false without a reply.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @IsUserDefinedConveyorWideness
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Remote read on every access.
								tempResult=GetChannel().get_IsUserDefinedConveyorWideness_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool IsUserDefinedConveyorWideness: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only SMEMA capability flag, false without a reply.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @SupportsSMEMASynchronization
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Remote read of the capability.
								tempResult=GetChannel().get_SupportsSMEMASynchronization_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool SupportsSMEMASynchronization: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only flag for input-side conveyor extension support.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @SupportsInputConveyorExtension
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Queried from the service on every access.
								tempResult=GetChannel().get_SupportsInputConveyorExtension_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool SupportsInputConveyorExtension: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only flag for output-side conveyor extension support.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @SupportsOutputConveyorExtension
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Queried from the service on every access.
								tempResult=GetChannel().get_SupportsOutputConveyorExtension_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool SupportsOutputConveyorExtension: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only output conveyor flag using the …Configured channel members, which are
		/// separate from the …Configued pair behind IsOutputConveyorConfigued.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @IsOutputConveyorConfigured
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Remote read through the …Configured member.
								tempResult=GetChannel().get_IsOutputConveyorConfigured_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool IsOutputConveyorConfigured: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}

			// Remote write with no local state.
			set
			{
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Sends the flag through the …Configured member.
								GetChannel().set_IsOutputConveyorConfigured_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool IsOutputConveyorConfigured: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the write.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only capability flag for an input shuttle.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @SupportsInputConveyorShuttle
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Remote read on every access.
								tempResult=GetChannel().get_SupportsInputConveyorShuttle_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool SupportsInputConveyorShuttle: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only capability flag for an output shuttle.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @SupportsOutputConveyorShuttle
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Remote read on every access.
								tempResult=GetChannel().get_SupportsOutputConveyorShuttle_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool SupportsOutputConveyorShuttle: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only input shuttle configuration flag. It is separate from the InputShuttle
		/// object reference and is not updated by that setter.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @IsInputConveyorShuttleConfigured
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Remote read of the flag.
								tempResult=GetChannel().get_IsInputConveyorShuttleConfigured_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool IsInputConveyorShuttleConfigured: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}

			// Forwards the flag without touching _fieldInputShuttle.
			set
			{
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Sends the value to the server.
								GetChannel().set_IsInputConveyorShuttleConfigured_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool IsInputConveyorShuttleConfigured: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the flag write.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only output shuttle configuration flag, independent of the OutputShuttle
		/// reference.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @IsOutputConveyorShuttleConfigured
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Remote read of the flag.
								tempResult=GetChannel().get_IsOutputConveyorShuttleConfigured_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool IsOutputConveyorShuttleConfigured: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}

			// Write path with no local state to roll back.
			set
			{
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Forwards the flag.
								GetChannel().set_IsOutputConveyorShuttleConfigured_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool IsOutputConveyorShuttleConfigured: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the write.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only flag about the neighbouring station before this one in the line.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @IsPredecessorSiplaceStation
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Recomputed by the server on every read.
								tempResult=GetChannel().get_IsPredecessorSiplaceStation_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool IsPredecessorSiplaceStation: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only flag about the neighbouring station after this one in the line.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @IsSuccessorSiplaceStation
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Recomputed by the server on every read.
								tempResult=GetChannel().get_IsSuccessorSiplaceStation_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool IsSuccessorSiplaceStation: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Cached SMEMA end flag. Unlike most cached flags it has no DefaultValue attribute, so its
		/// starting value is simply false until LoadData sets it.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Defines that the SMEMA synchronization is broken after this station in the line. That means board individual data (whisper data) is not received by the subsequent station in the line via the SMEMA interface.")]
		[ProxyArch.Attributes.Model(true)]
		public Boolean @EndOfSMEMASynchronization
		{
			get
			{
				// Local read with no server call.
				return _fieldEndOfSMEMASynchronization;
			}

			set
			{
				// Unchanged values skip the round trip.
				if (_fieldEndOfSMEMASynchronization.Equals(value))
				{
					return;
				}
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Server first, so a failure leaves local state untouched.
								GetChannel().set_EndOfSMEMASynchronization_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// Previous value logged for undo.
								RollbackManager.Set(_fieldEndOfSMEMASynchronization, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_EndOfSMEMASynchronization, this);
								_fieldEndOfSMEMASynchronization = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool EndOfSMEMASynchronization: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
					// Commits the change.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only flag for whether EndOfSMEMASynchronization may be configured. The
		/// EndOfSMEMASynchronization setter does not consult it.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public Boolean @ConfigurationOfEndOfSMEMASynchronizationIsAllowed
		{
			get
			{
				Boolean tempResult = default(Boolean);
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// Remote read on every access.
								tempResult=GetChannel().get_ConfigurationOfEndOfSMEMASynchronizationIsAllowed_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:bool ConfigurationOfEndOfSMEMASynchronizationIsAllowed: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Server-only list of allowed lane counts. Unlike the string arrays above, the list is
		/// returned exactly as the channel supplied it, without copying.
		/// </summary>
		[ProxyArch.Attributes.Model(false)]
		public List<Int32> @AllowedConveyorLaneCountList
		{
			get
			{
				List<Int32> tempResult = null;
				int retryCounter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}
								// The channel's list object is passed straight to the caller.
								tempResult=GetChannel().get_AllowedConveyorLaneCountList_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}

							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							}

							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							}

							catch (Exception exc)
							{
								Logger.DoLog( "StationInLine:List<int> AllowedConveyorLaneCountList: Got exception!", Logger.LogLevel.Error, exc );
								throw;
							}
						}
					}
				}
				return tempResult;
			}
		}
		#endregion

		#endregion

		#region Method:  OnUpdatedAssociation
		/// <summary>
		/// Tells the server that this object's association changed, sending the stored association
		/// id as an int. It is the only use of _aid in this class.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting StationInLine.OnUpdatedAssociation()" );
			}
			// Retry budget for the notification call.
			int retryCounter = 0;
			lock (LockObject)
			{
				while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
							continue;
						}
						// The first and third arguments are both ServerObjectId; the association
						// id is cast from _aid.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
							// Communication faults are retried.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
					}
					catch (Exception exc)
					{
						// Other failures are logged and rethrown.
						Logger.DoLog( "StationInLine.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc );
						throw;
					}
				}
			}
		}
		#endregion

		#region Methods

		#region Method:  GetChannel
		/// <summary>
		/// Every remote call in this class goes through here. The channel is looked up by contract
		/// name for the current session on each call, so no channel reference is kept between
		/// calls.
		/// </summary>
		private ProxySvcBiz.IStationInLine GetChannel()
		{
			return ProxyArch.Objects.SessionManager.GetChannel<ProxySvcBiz.IStationInLine>("IStationInLine", SessionInstance);
		}
		#endregion

		#region Method:  GetProxy
		/// <summary>
		/// Exposes the same channel to framework code that works through IProxy.
		/// </summary>
		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region Method:  ProcessCreateNotification
		/// <summary>
		/// Handles a server notice that a child was created. Only empty slots, meaning null or OID
		/// 0, are filled, so an existing live child is never replaced by this path; unknown
		/// association ids go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
            {
				// Whispering configuration slot.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spTheHermesStandardWhisperingConfiguration:
				// An OID of 0 counts as empty, so a placeholder proxy is replaced by the notified
				// one.
				if (_fieldTheHermesStandardWhisperingConfiguration == null || _fieldTheHermesStandardWhisperingConfiguration.OID_Long == 0)
				{
					_fieldTheHermesStandardWhisperingConfiguration = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<TheHermesStandardWhisperingConfiguration>(SessionInstance, notificationCreate, this);
	            }
				break;
				// Input shuttle slot, filled only when empty.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spInputShuttle:
				if (_fieldInputShuttle == null || _fieldInputShuttle.OID_Long == 0)
				{
					_fieldInputShuttle = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ConveyorShuttleOption>(SessionInstance, notificationCreate, this);
	            }
				break;
				// Output shuttle slot, filled only when empty.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spOutputShuttle:
				if (_fieldOutputShuttle == null || _fieldOutputShuttle.OID_Long == 0)
				{
					_fieldOutputShuttle = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ConveyorShuttleOption>(SessionInstance, notificationCreate, this);
	            }
				break;
				// Conveyor system slot, filled only when empty.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spStationConveyorSystem:
				if (_fieldStationConveyorSystem == null || _fieldStationConveyorSystem.OID_Long == 0)
				{
					_fieldStationConveyorSystem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StationConveyorSystem>(SessionInstance, notificationCreate, this);
	            }
				break;
				default:
				// Any other association id is handled by the custom hook.
				OnCustomProcessCreateNotification(notificationCreate);
				break;
			}
		}
		#endregion

		#region Method: ProcessDeleteSubObjectNotification
		/// <summary>
		/// Handles a server notice that a child was deleted. The first child whose OID matches is
		/// dropped from the named server parent, if there is one, and cleared, and the method
		/// returns true; if none matches, the custom hook decides.
		/// </summary>
		internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			// Matched by OID against the whispering configuration first.
			if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.OID_Long == nDeleteSubObjectOid)
			{
				// The named server parent is cleaned up only when one is known.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldTheHermesStandardWhisperingConfiguration);
				}
				_fieldTheHermesStandardWhisperingConfiguration =null;
				return true;
			}
			// Then the input shuttle.
			if (_fieldInputShuttle != null && _fieldInputShuttle.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldInputShuttle);
				}
				_fieldInputShuttle =null;
				return true;
			}
			// Then the output shuttle.
			if (_fieldOutputShuttle != null && _fieldOutputShuttle.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldOutputShuttle);
				}
				_fieldOutputShuttle =null;
				return true;
			}
			// Then the conveyor system.
			if (_fieldStationConveyorSystem != null && _fieldStationConveyorSystem.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldStationConveyorSystem);
				}
				_fieldStationConveyorSystem =null;
				return true;
			}
			// No built-in child matched, so the result comes from the custom hook.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion

		#region Method: ProcessUpdateNotification
		/// <summary>
		/// Applies each packet of an update notification in order. A packet's property id selects
		/// the field, and SetVersionAndUpdate receives the packet's version along with the new
		/// value.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (var packet in notificationUpdate.Packets)
			{
				// The version travels with each packet so the update helper can weigh it for that
				// property.
				Int32 version = packet.Version;
				switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_TheHermesStandardWhisperingConfiguration:
					// NewValue is cast to the field's type; a packet carrying another type raises
					// InvalidCastException.
					SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_TheHermesStandardWhisperingConfiguration, version, ref _fieldTheHermesStandardWhisperingConfiguration, ((TheHermesStandardWhisperingConfiguration)packet.NewValue));
					break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_Options:
					// Integer option updates land directly in _fieldOptions, with no remote call.
					SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_Options, version, ref _fieldOptions, ((Int32)packet.NewValue));
					break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_IsConveyorMode:
					SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_IsConveyorMode, version, ref _fieldIsConveyorMode, ((Boolean)packet.NewValue));
					break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_LeftBarcodeReaderPosition:
					// Enum values arrive already typed and are cast, not converted from int.
					SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_LeftBarcodeReaderPosition, version, ref _fieldLeftBarcodeReaderPosition, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition)packet.NewValue));
					break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InputShuttle:
					// Shuttle updates replace the reference through the helper, which is a
					// different path from the InputShuttle setter.
					SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InputShuttle, version, ref _fieldInputShuttle, ((ConveyorShuttleOption)packet.NewValue));
					break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_OutputShuttle:
					SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_OutputShuttle, version, ref _fieldOutputShuttle, ((ConveyorShuttleOption)packet.NewValue));
					break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_RightBarcodeReaderPosition:
					SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_RightBarcodeReaderPosition, version, ref _fieldRightBarcodeReaderPosition, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition)packet.NewValue));
					break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_DisableManualPCBBarcodeInput:
					SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_DisableManualPCBBarcodeInput, version, ref _fieldDisableManualPCBBarcodeInput, ((Boolean)packet.NewValue));
					break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationConveyorSystem:
					SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationConveyorSystem, version, ref _fieldStationConveyorSystem, ((StationConveyorSystem)packet.NewValue));
					break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InvertedOrientationInLine:
					SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InvertedOrientationInLine, version, ref _fieldInvertedOrientationInLine, ((Boolean)packet.NewValue));
					break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationRef:
					// Station updates carry only a long OID; the reference helper gets both the
					// cached proxy and the coupler to update.
					SetVersionAndUpdateReference(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationRef, version, ref _fieldStation, _fieldStationId , ((Int64)packet.NewValue));
					break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_EndOfSMEMASynchronization:
					SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_EndOfSMEMASynchronization, version, ref _fieldEndOfSMEMASynchronization, ((Boolean)packet.NewValue));
					break;
					default:
					// Property ids not listed here go to the custom hook.
					OnCustomProcessUpdateNotification(packet);
					break;
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
        /// <summary>
        /// Obsolete int overload; the int widens to long with no loss, so it finds the same objects
        /// as the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
            return FindObject(((long) nOid));
        }
		/// <summary>
		/// Public search for this object or a descendant by OID. It delegates to
		/// InternalFindObject, logs the outcome in finally, and rethrows any error after logging
		/// it.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(Int64 nOid)
		{
			ProxyArch.Interfaces.IObject tempResult = null;
			if (Logger.IsDebugEnabled)
			{
				// Debug-only start line; the result lines in finally are written whatever the log
				// level.
				Logger.DoLog( "Starting StationInLine[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				tempResult = InternalFindObject(nOid);
				return tempResult;
			}
			catch (Exception exc)
			{
				Logger.DoLog( "StationInLine.FindObject(): Got exception!", Logger.LogLevel.Error, exc );
				throw;
			}
			finally
			{
				// After an exception tempResult is still null, so a "did not find" line follows
				// the error entry.
				if (tempResult != null)
			{
			Logger.DoLog( "StationInLine[{2}].FindObject({0}) found object type: {1}", nOid, tempResult.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog( "StationInLine[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		#endregion

        #region StationInLine - Document comment
        /// <summary>
        /// Obsolete int overload of the deep search; the value widens to long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep(((long)nOid));
        }
		/// <summary>
		/// Public deep search. Unlike FindObject, it can also reach the referenced Station and
		/// resolve it as a side effect.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(Int64 nOid)
		{
			ProxyArch.Interfaces.IObject tempResult = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting StationInLine[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			try
			{
				tempResult = InternalFindObjectDeep(nOid);
				return tempResult;
			}
			catch (Exception exc)
			{
				Logger.DoLog( "StationInLine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc );
				throw;
			}
			finally
			{
				// Logs found or not found on every exit, including exceptional ones.
				if (tempResult != null)
			{
			Logger.DoLog( "StationInLine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, tempResult.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog( "StationInLine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Collects the server objects reachable from this object into dictServerObjects, keyed by
		/// object with its hierarchy level. The null check comes first because the finally block
		/// reads dictServerObjects.Count.
		/// </summary>
		public override void GetChildServerObjects(Boolean @bOnlyIncludeLoaded, Int32 @nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, Int32> @dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting StationInLine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try
			{
				// All the work happens in the internal method.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception exc)
			{
				Logger.DoLog( "StationInLine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc );
				throw;
			}
			finally
			{
			// Written on every exit and reports how many entries the dictionary holds afterwards,
			// including entries it already had.
			Logger.DoLog( "StationInLine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		#endregion

		#region StationInLine - Document comment
		/// <summary>
		/// Fills childObjects with this object and its owned sub-objects; a null list is rejected
		/// before any work.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				// The internal walk appends this object first, then its children.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog( "StationInLine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc );
				throw;
			}
		}
		#endregion

        #region StationInLine - Document comment
        /// <summary>
        /// Obsolete int overload of the server-object search.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
            return FindServerObject(((long) nServerObjectId));
        }
		/// <summary>
		/// Public search by server object id. Note that it does not compare this object's own id,
		/// only its children and the Station reference.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
		{
			ProxyArch.Interfaces.IObject tempResult = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting StationInLine[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				tempResult = InternalFindServerObject(nServerObjectId);
				return tempResult;
			}
			catch (Exception exc)
			{
				Logger.DoLog( "StationInLine.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc );
				throw;
			}
			finally
			{
				// Outcome logged in finally whether or not something was found.
				if (tempResult != null)
			{
			Logger.DoLog( "StationInLine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, tempResult.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog( "StationInLine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}
		#endregion

        #region StationInLine - Document comment
        /// <summary>
        /// Obsolete int overload of the reference check.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy(((long)nOid));
        }
		/// <summary>
		/// Reports whether the OID is this object, one of its children or the resolved Station,
		/// logging the answer on every exit.
		/// </summary>
		public override Boolean IsReferencedInHierarchy (Int64 @nOid)
		{
			Boolean tempResult = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting StationInLine[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			try
			{
				tempResult=InternalIsReferencedInHierarchy(nOid);
				return tempResult;
			}
			catch (Exception exc)
			{
				Logger.DoLog( "StationInLine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc );
				throw;
			}
			finally
			{
			// Logs false after an exception because tempResult keeps its initial value.
			Logger.DoLog( "StationInLine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, tempResult, OID_Long);
			}
		}
		#endregion

		/// <summary>
		/// Reverses one recorded change locally, with no server call. Only the first entry of the
		/// operation is read; its stored value goes back into the matching field, and references
		/// also get their parent or coupler state restored.
		/// </summary>
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			// Only index 0 of the operation is used.
			ProxyArch.Rollback.UndoProperty up = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = up.Id;
			// The property id selects which field is restored.
			object value = up.Value;			switch (id)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_Options:
				// Logs the current and the restored value before the swap.
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOptions.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
				// tempResult is declared here but is in scope for the whole switch, so the later
				// cases reuse it.
				object tempResult = _fieldOptions;
				// Unboxes the stored value; a value of another type throws InvalidCastException.
				_fieldOptions =(Int32) value;
				value = tempResult;
				break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_IsConveyorMode:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldIsConveyorMode.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
				// Holds the current conveyor flag before it is overwritten.
				tempResult = _fieldIsConveyorMode;
				_fieldIsConveyorMode =(Boolean) value;
				value = tempResult;
				break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_LeftBarcodeReaderPosition:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldLeftBarcodeReaderPosition.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
				// Holds the current left position before restoring.
				tempResult = _fieldLeftBarcodeReaderPosition;
				_fieldLeftBarcodeReaderPosition =(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition) value;
				value = tempResult;
				break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InputShuttle:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldInputShuttle?.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
				// The shuttle being undone loses its parent link when it differs from the one
				// being restored.
				if (_fieldInputShuttle != null && _fieldInputShuttle !=  (ConveyorShuttleOption)value)
				{
					_fieldInputShuttle.RemoveFromSubObjectCacheAndSetParentNull ();
				}
				// The current shuttle is kept so value can refer to it after the swap.
				ConveyorShuttleOption _fieldInputShuttleOld = _fieldInputShuttle;
				_fieldInputShuttle =(ConveyorShuttleOption) value;
				// A restored non-null shuttle is parented here and cached again; a restored null
				// leaves no child.
				if (_fieldInputShuttle != null)
				{
					_fieldInputShuttle.SetParent(this,false, true);
					_fieldInputShuttle.AddToServerObjectSubObjectCache (this);
				}
				value = _fieldInputShuttleOld;
				break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_OutputShuttle:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOutputShuttle?.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
				// Same detach step for the output shuttle.
				if (_fieldOutputShuttle != null && _fieldOutputShuttle !=  (ConveyorShuttleOption)value)
				{
					_fieldOutputShuttle.RemoveFromSubObjectCacheAndSetParentNull ();
				}
				ConveyorShuttleOption _fieldOutputShuttleOld = _fieldOutputShuttle;
				_fieldOutputShuttle =(ConveyorShuttleOption) value;
				// Re-attaches the restored output shuttle if there is one.
				if (_fieldOutputShuttle != null)
				{
					_fieldOutputShuttle.SetParent(this,false, true);
					_fieldOutputShuttle.AddToServerObjectSubObjectCache (this);
				}
				value = _fieldOutputShuttleOld;
				break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_RightBarcodeReaderPosition:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRightBarcodeReaderPosition.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
				// Holds the current right position before restoring.
				tempResult = _fieldRightBarcodeReaderPosition;
				_fieldRightBarcodeReaderPosition =(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition) value;
				value = tempResult;
				break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_DisableManualPCBBarcodeInput:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDisableManualPCBBarcodeInput.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
				// Holds the current manual-input flag.
				tempResult = _fieldDisableManualPCBBarcodeInput;
				_fieldDisableManualPCBBarcodeInput =(Boolean) value;
				value = tempResult;
				break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InvertedOrientationInLine:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldInvertedOrientationInLine.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
				// Holds the current orientation flag.
				tempResult = _fieldInvertedOrientationInLine;
				_fieldInvertedOrientationInLine =(Boolean) value;
				value = tempResult;
				break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationRef:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldStation?.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
				// The station cache and the coupler are restored together so they agree.
				Station _fieldStationOld = _fieldStation;
				_fieldStation =(Station) value;
				// A restored station sets the coupler to its OID; a null sets the coupler to 0.
				if (_fieldStation != null )
				{
					_fieldStationId.SetOID(_fieldStation.OID_Long, SessionInstance);
				}
				else
				{
					_fieldStationId.SetOID(0, SessionInstance);
				}
				value = _fieldStationOld;
				break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_EndOfSMEMASynchronization:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldEndOfSMEMASynchronization.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
				// Holds the current SMEMA flag.
				tempResult = _fieldEndOfSMEMASynchronization;
				_fieldEndOfSMEMASynchronization =(Boolean) value;
				value = tempResult;
				break;
				default:
				// Unknown property ids are handed to the custom undo hook.
				value = OnCustomUndo(id, value);
				break;
			}
		}
		#region Method:  InternalFindObject
		/// <summary>
		/// Obsolete int overload; widens to long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long) nOid);
		}
		/// <summary>
		/// Searches by OID in a fixed order: this object, then the whispering configuration, the
		/// input shuttle, the output shuttle and the conveyor system. For each child its own OID is
		/// checked first, then its subtree, and the first hit wins. The Station reference is not
		/// searched here; FindObjectDeep does that.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				// This object's own OID matches first.
				if (OID_Long == nOid)
				{
					return this;
				}
				ProxyArch.Interfaces.IObject tempResult = null;
				// Each child is checked only when present.
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
					{
						return _fieldTheHermesStandardWhisperingConfiguration;
					}
					// Recurses into the child through the internal interface.
					tempResult= ((ProxyArch.Interfaces.InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalFindObject(nOid);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				if (_fieldInputShuttle != null)
				{
					if (_fieldInputShuttle.OID_Long == nOid)
					{
						return _fieldInputShuttle;
					}
					// Recurses into the input shuttle.
					tempResult= ((ProxyArch.Interfaces.InternalIObject)_fieldInputShuttle).InternalFindObject(nOid);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				if (_fieldOutputShuttle != null)
				{
					if (_fieldOutputShuttle.OID_Long == nOid)
					{
						return _fieldOutputShuttle;
					}
					// Recurses into the output shuttle.
					tempResult= ((ProxyArch.Interfaces.InternalIObject)_fieldOutputShuttle).InternalFindObject(nOid);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				if (_fieldStationConveyorSystem != null)
				{
					if (_fieldStationConveyorSystem.OID_Long == nOid)
					{
						return _fieldStationConveyorSystem;
					}
					// Recurses into the conveyor system.
					tempResult= ((ProxyArch.Interfaces.InternalIObject)_fieldStationConveyorSystem).InternalFindObject(nOid);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				// Nothing built in matched, so the custom hook decides; it may return null.
				tempResult = OnInternalFindObject(nOid);
				return tempResult;
			}
			catch (Exception exc)
			{
				// Errors from any child are logged here and rethrown.
				Logger.DoLog( "StationInLine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc );
				throw;
			}
		}
		#endregion
		#region Method:  InternalFindObjectDeep
		/// <summary>
		/// Obsolete int overload of the deep search.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}
		/// <summary>
		/// Same order as InternalFindObject, followed by the Station reference, which is resolved
		/// from the coupler if needed before its own OID and its subtree are searched.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject tempResult = null;
				// Self match comes first.
				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
					{
						return _fieldTheHermesStandardWhisperingConfiguration;
					}
					// Deep recursion into the whispering configuration.
					tempResult= ((ProxyArch.Interfaces.InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalFindObjectDeep(nOid);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				if (_fieldInputShuttle != null)
				{
					if (_fieldInputShuttle.OID_Long == nOid)
					{
						return _fieldInputShuttle;
					}
					// Deep recursion into the input shuttle.
					tempResult= ((ProxyArch.Interfaces.InternalIObject)_fieldInputShuttle).InternalFindObjectDeep(nOid);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				if (_fieldOutputShuttle != null)
				{
					if (_fieldOutputShuttle.OID_Long == nOid)
					{
						return _fieldOutputShuttle;
					}
					// Deep recursion into the output shuttle.
					tempResult= ((ProxyArch.Interfaces.InternalIObject)_fieldOutputShuttle).InternalFindObjectDeep(nOid);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				if (_fieldStationConveyorSystem != null)
				{
					if (_fieldStationConveyorSystem.OID_Long == nOid)
					{
						return _fieldStationConveyorSystem;
					}
					// Deep recursion into the conveyor system.
					tempResult= ((ProxyArch.Interfaces.InternalIObject)_fieldStationConveyorSystem).InternalFindObjectDeep(nOid);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				// A deep search resolves the Station proxy, so afterwards the Station getter finds
				// it already cached.
				if (_fieldStation == null && _fieldStationId.IsLoaded)
				{
					_fieldStation = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Station>(SessionInstance, _fieldStationId);
				}
				if (_fieldStation != null)
				{
					if (_fieldStation.OID_Long == nOid)
					{
						return _fieldStation;
					}
					// Recurses into the station's own subtree.
					tempResult= ((ProxyArch.Interfaces.InternalIObject)_fieldStation).InternalFindObjectDeep(nOid);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				// Falls back to the custom hook.
				tempResult = OnInternalFindObjectDeep(nOid);
				return tempResult;
			}
			catch (Exception exc)
			{
				Logger.DoLog( "StationInLine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc );
				throw;
			}
		}
		#endregion
		#region Method:  FindServerObject
		/// <summary>
		/// Obsolete int overload; widens to long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		}
		/// <summary>
		/// Asks each child for a server object with the id, then compares the id with the Station
		/// coupler's OID, resolving the proxy on a match. Children are searched before the Station.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject tempResult = null;
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					// Child subtrees are searched first.
					tempResult = ((ProxyArch.Interfaces.InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalFindServerObject(nServerObjectId);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				if (_fieldInputShuttle != null)
				{
					tempResult = ((ProxyArch.Interfaces.InternalIObject)_fieldInputShuttle).InternalFindServerObject(nServerObjectId);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				if (_fieldOutputShuttle != null)
				{
					tempResult = ((ProxyArch.Interfaces.InternalIObject)_fieldOutputShuttle).InternalFindServerObject(nServerObjectId);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				if (_fieldStationConveyorSystem != null)
				{
					tempResult = ((ProxyArch.Interfaces.InternalIObject)_fieldStationConveyorSystem).InternalFindServerObject(nServerObjectId);
					if (tempResult != null)
					{
						return tempResult;
					}
				}
				// The match is made on the coupler's OID, so it works even when the proxy is not
				// resolved yet.
				if (_fieldStationId.IsLoaded && _fieldStationId.OID == nServerObjectId)
				{
					if( _fieldStation == null)
					{
						// Resolves the proxy only once it is known to be the one requested.
						_fieldStation = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Station>(SessionInstance, _fieldStationId);
					}
					// Logs the object type of the station that was found.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldStation.ObjectType);
					return _fieldStation;
				}
				// Falls back to the custom hook.
				tempResult = OnInternalFindServerObject(nServerObjectId);
				return tempResult;
			}
			catch (Exception exc)
			{
				Logger.DoLog( "StationInLine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc );
				throw;
			}
		}
		#endregion
		#region Method:  InternalGetChildServerObjects
		/// <summary>
		/// Walks children and the Station to gather server objects. The increment on
		/// nHierarchyLevel is local: called with 2, the station is recorded at 3, and children
		/// receive 3 and increment it themselves.
		/// </summary>
		public override void InternalGetChildServerObjects(Boolean @bOnlyIncludeLoaded, Int32 @nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, Int32> @dictServerObjects)
		{
			try
			{
				// Children are reported one level deeper than this object.
				nHierarchyLevel++;
				// Resource children are skipped, and with them everything below them.
				if (_fieldTheHermesStandardWhisperingConfiguration != null  && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldInputShuttle != null  && !_fieldInputShuttle.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldInputShuttle).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldOutputShuttle != null  && !_fieldOutputShuttle.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldOutputShuttle).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldStationConveyorSystem != null  && !_fieldStationConveyorSystem.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldStationConveyorSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// When bOnlyIncludeLoaded is false the station proxy is resolved so it can be
				// reported; when it is true an unresolved station is left out.
				if (!bOnlyIncludeLoaded && _fieldStation == null && _fieldStationId.IsLoaded)
				{
					_fieldStation = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Station>(SessionInstance, _fieldStationId);
				}
				// Only a station that is a server object is recorded.
				if (_fieldStation != null && _fieldStation.IsServerObject)
				{
					// The guard avoids Dictionary.Add throwing ArgumentException for a station
					// already present. Only the Add is guarded; the recursion on the following
					// line runs either way.
					if (!dictServerObjects.ContainsKey(_fieldStation))
					dictServerObjects.Add(_fieldStation, nHierarchyLevel);
					((ProxyArch.Interfaces.InternalIObject)_fieldStation).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The custom hook adds any further server objects at the same level.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog( "StationInLine.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc );
				throw;
			}
		}
		#endregion
		#region Method:  InternalGetChildSubObjects
		/// <summary>
		/// Appends this object, then recurses into each owned child that is neither a resource nor
		/// a named object. The Station is never added, since it is referenced, not owned.
		/// </summary>
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its descendants, so the list is in parent-first
				// order.
				childObjects.Add(this);
				// Named and resource children are excluded together with their subtrees.
				if (_fieldTheHermesStandardWhisperingConfiguration != null && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject && !_fieldTheHermesStandardWhisperingConfiguration.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldInputShuttle != null && !_fieldInputShuttle.IsResourceObject && !_fieldInputShuttle.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldInputShuttle).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldOutputShuttle != null && !_fieldOutputShuttle.IsResourceObject && !_fieldOutputShuttle.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldOutputShuttle).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldStationConveyorSystem != null && !_fieldStationConveyorSystem.IsResourceObject && !_fieldStationConveyorSystem.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldStationConveyorSystem).InternalGetChildSubObjects(childObjects);
				}
				// The custom hook can append more sub-objects.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog( "StationInLine.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc );
				throw;
			}
		}
		#endregion
		#region Method:  InternalIsReferencedInHierarchy
		/// <summary>
		/// Obsolete int overload; widens to long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}
		/// <summary>
		/// True when the OID is this object, a child, a child's descendant, or the Station and its
		/// hierarchy. Unlike the deep search, the Station is checked only if it is already
		/// resolved; an unresolved coupler is not followed.
		/// </summary>
		public override Boolean InternalIsReferencedInHierarchy (Int64 @nOid)
		{
			try
			{
				// Self match comes first.
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
					{
						return true;
					}
					// Asks the whispering configuration's subtree.
					if (((ProxyArch.Interfaces.InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldInputShuttle != null)
				{
					if (_fieldInputShuttle.OID_Long == nOid)
					{
						return true;
					}
					// Asks the input shuttle's subtree.
					if (((ProxyArch.Interfaces.InternalIObject)_fieldInputShuttle).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldOutputShuttle != null)
				{
					if (_fieldOutputShuttle.OID_Long == nOid)
					{
						return true;
					}
					// Asks the output shuttle's subtree.
					if (((ProxyArch.Interfaces.InternalIObject)_fieldOutputShuttle).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldStationConveyorSystem != null)
				{
					if (_fieldStationConveyorSystem.OID_Long == nOid)
					{
						return true;
					}
					// Asks the conveyor system's subtree.
					if (((ProxyArch.Interfaces.InternalIObject)_fieldStationConveyorSystem).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// Uses only the cached proxy; a station known only by its OID is not checked here.
				if (_fieldStation != null)
				{
					if (_fieldStation.OID_Long == nOid)
					{
						return true;
					}
					if (((ProxyArch.Interfaces.InternalIObject)_fieldStation).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// The custom hook gives the final answer.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				// Errors are logged and rethrown, not reported as false.
				Logger.DoLog( "StationInLine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc );
				throw;
			}
		}
		#endregion
		#endregion
	}
}
