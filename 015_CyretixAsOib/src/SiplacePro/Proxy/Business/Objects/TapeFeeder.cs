/*
 * Mirrors one tape feeder held by a service, reached through the ITapeFeeder channel. Each
 * constructor, setter and operation sends its request over that channel and, once the request
 * succeeds, updates the locally cached fields so that later reads stay local. Nearly every call
 * holds LockObject inside a retry loop that waits for the session to be alive and hands
 * communication and socket failures to ReliableChannelHelper; writing calls also commit a
 * TransactionScope afterward. LoadData is the one path that copies a data contract into the fields
 * and merges the owned TapeReserves dictionary, whether the data comes from creation, Reload, a
 * parent or the base class. Server notifications, undo operations and the find and hierarchy walks
 * read and write the same private fields, and the feeder type is kept as a lazily resolved proxy
 * plus a coupler holding its OID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	///  TapeFeeder view representation object for digital feeder device where components are supplied in sequence from pre-spliced reels containing identical components.
	/// </summary>
	[Serializable]
	public sealed class TapeFeeder : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// Owned dictionary of tape reserves keyed by TapeFixedReserve. It stays null until
		/// LoadData or an internal constructor builds it. For non-resource feeders, its Adding,
		/// Removing and Clearing events are wired to handlers that always throw, so its contents
		/// are kept in step with the server by LoadData and by the notification methods rather than
		/// by callers.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve,TapeReserve> _fieldTapeReserves;
		/// <summary>
		/// StartTrack, Fixed and the offsets are plain cached copies. LoadData writes them, each
		/// setter writes its field after the server call succeeds, and ProcessUpdateNotification
		/// and Undo write them as well.
		/// </summary>
		private int _fieldStartTrack;
		private bool _fieldFixed;
		/// <summary>
		/// The three offsets are also overwritten by SetOffset through
		/// OnSetOffsetBusinessRuleCheck. That path adds no RollbackManager entry and registers the
		/// object for reload on rollback instead.
		/// </summary>
		private double _fieldOffsetX;
		private double _fieldOffsetY;
		private double _fieldOffsetZ;
		/// <summary>
		/// Starts as Tape, which matches the DefaultValue on Species, and LoadData replaces it by
		/// casting the contract's integer. With no setter, only loads and TapeFeeder_Species
		/// notifications change it.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies _fieldSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Tape;
		/// <summary>
		/// Cached TapeFeederType proxy. It is null either when no type is set or when the type has
		/// not been resolved yet. LoadData clears it on every load, and the Type getter,
		/// InternalFindObjectDeep and InternalFindServerObject resolve it from _fieldTypeId on
		/// demand.
		/// </summary>
		private TapeFeederType _fieldType;
		/// <summary>
		/// Holds the OID of the referenced feeder type. The code checks its IsLoaded flag to tell
		/// an unresolved type from no type at all. It is readonly and updated in place through
		/// SetOID, with 0 written when the type is cleared.
		/// </summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldTypeId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

		/// <summary>
		/// Constructs a new feeder within a targeted session.
		/// All input parameters are optional.
		/// Call with all nulls to construct and initialize a new TapeFeeder which can later have items added.
		/// </summary>
		/// <param name="nStartTrack">Where first track feeder will begin at (0 for empty).</param>
		/// <param name="bFixed">If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.</param>
		/// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</param>
		/// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</param>
		/// <param name="dOffsetZ">Offset Z vector relative to the parent object.</param>
		/// <param name="objType">FeederType ObjectType</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TapeFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TapeFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType objType)
		{
			// The log context scope is disposed at the end of the using block, so the "TapeFeeder"
			// context covers every log line written during construction, including retries and
			// errors.
			using (new Common.Utilities.Log4NetRuntimeContextScope("TapeFeeder"))
			{

				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting TapeFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
				}
				// The TransactionScope wraps the whole retry loop, and Commit is called only after
				// the loop exits without an exception. A rethrown exception leaves through the
				// using block, which disposes the scope without committing it.
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					// The counter is passed by reference to ForceCheckAlive and
					// HandleCommunicationError, and only those helpers change it. The loop ends
					// with break after a successful request, with the rethrow of any other
					// exception, or once the counter reaches the session's
					// MaxNumberOfRetryAttempts.
					int numberOfRetryAttempts = 0;
					// LockObject serializes this request with every other channel call and with
					// LoadData on the same proxy. LoadData takes the same lock again inside, which
					// is allowed because C# locks are re-entrant on the same thread.
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// No request is sent while the session is marked not alive and
									// is not initializing. The helper probes the service, and
									// continue re-tests the loop condition with whatever counter
									// value the helper left. While the session is initializing,
									// the request goes out even if IsServiceAlive is false.
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								// Only parameters that carry a value are copied onto the contract,
								// and nulls keep the contract's own defaults. For example,
								// nStartTrack 3 with dOffsetX null sends StartTrack 3 and leaves
								// OffsetX untouched.
								var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder();
								if (nStartTrack.HasValue)
								{
									data.StartTrack = nStartTrack.Value;
								}
								if (bFixed.HasValue)
								{
									data.Fixed = bFixed.Value;
								}
								if (dOffsetX.HasValue)
								{
									data.OffsetX = dOffsetX.Value;
								}
								if (dOffsetY.HasValue)
								{
									data.OffsetY = dOffsetY.Value;
								}
								if (dOffsetZ.HasValue)
								{
									data.OffsetZ = dOffsetZ.Value;
								}
								if (objType != null)
								{
									// The type is sent by OID only. A null objType leaves
									// Type_Long unset, so the feeder is created without a type
									// reference.
									data.Type_Long = objType.OID_Long;
								}
								// The service returns the created feeder's data. LoadData turns it
								// into this proxy's OID, fields and tape reserve dictionary.
								// Setting IsServiceAlive afterward records that the channel
								// answered.
								LoadData(GetChannel().CreateWithInitialData(data));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								// Communication and socket failures are handed to the helper
								// together with the counter. If attempts remain, the loop goes
								// round again and rebuilds the contract from the same parameters.
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
							}
							catch (Exception ex)
							{
								// Any other exception is logged with the full signature text and
								// rethrown unchanged. This ends the loop and leaves the
								// transaction scope uncommitted.
								Common.Proxy.Logging.Logger.DoLog("TapeFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TapeFeederType objType): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Constructs a new feeder within a targeted session.
		/// All input parameters are optional.
		/// Call with all nulls to construct and initialize a new TapeFeeder which can later have items added.
		/// </summary>
		/// <param name="nStartTrack">Where first track feeder will begin at (0 for empty).</param>
		/// <param name="bFixed">If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.</param>
		/// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</param>
		/// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</param>
		/// <param name="dOffsetZ">Offset Z vector relative to the parent object.</param>
		/// <param name="objType">FeederType ObjectType</param>
		/// <param name="session">The session instance to use.</param>
		public TapeFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType objType,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("TapeFeeder"))
			{

				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting TapeFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
				}
				// Same steps as the overload without a session, but SessionInstance here is the
				// session given to the base constructor. The transaction, the alive checks, the
				// retry limit and the channel from GetChannel therefore all belong to that
				// session.
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder();
								if (nStartTrack.HasValue)
								{
									data.StartTrack = nStartTrack.Value;
								}
								if (bFixed.HasValue)
								{
									data.Fixed = bFixed.Value;
								}
								if (dOffsetX.HasValue)
								{
									data.OffsetX = dOffsetX.Value;
								}
								if (dOffsetY.HasValue)
								{
									data.OffsetY = dOffsetY.Value;
								}
								if (dOffsetZ.HasValue)
								{
									data.OffsetZ = dOffsetZ.Value;
								}
								if (objType != null)
								{
									data.Type_Long = objType.OID_Long;
								}
								// LoadData runs inside the lock that is already held, so the
								// fields and the dictionary are filled before another thread can
								// issue a call on this proxy.
								LoadData(GetChannel().CreateWithInitialData(data));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("TapeFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TapeFeederType objType, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}

		}

		/// <summary>
		///  FeederType
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType IFeederType
		{
			get
			{
				// Delegates to GetFeederType, which returns Type, so reading through the interface
				// triggers the same lazy resolution of the type proxy.
				return GetFeederType();
			}
			set
			{
				// Writing through the interface goes to PutFeederType, not to the Type setter.
				// PutFeederType sends PutFeederType_Long and then reloads, without touching
				// _fieldType, _fieldTypeId or RollbackManager. A value that is not an ObjectBase
				// fails the cast inside PutFeederType with InvalidCastException.
				PutFeederType(value);
			}
		}

		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table TableOwner
		{
			get
			{
				// The owning Table is taken to be three levels up: parent, grandparent,
				// great-grandparent. The property returns null when any level is missing. If the
				// third ancestor is not a Table, the cast throws InvalidCastException.
				if (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null)
				{
					return (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table)Parent.Parent.Parent;
				}
				else
				{
					return null;
				}
			}
		}
        

        /// <summary>
        /// Called by SetOffset only after its transaction has committed, so the local offsets never
        /// change when the server request failed.
        /// </summary>
        private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
        {
            //-------------------------
            // Set new offset data since server will not return it.
            //-------------------------
            _fieldOffsetX = dX;
			_fieldOffsetY = dY;
			_fieldOffsetZ = dZ;

			// These three field writes have no RollbackManager entries. Asking the session to
			// reload this object on rollback is the only rollback provision made for them.
			SessionInstance.RequiresReloadOnRollback(this);
        }

        private void OnSetAllFixedBusinessRuleCheck()
        {
            // SetAllFixed changes no local field. BusinessRuleReload, run after the commit, is how
            // this proxy picks up the new state.
            BusinessRuleReload();
        }

        private void OnPutFeederTypeBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType)
        {
            // PutFeederType itself sets neither _fieldType nor _fieldTypeId. This reload runs
            // after its commit and is the only local follow-up to that request.
            BusinessRuleReload();            
        }

        private void OnCopyComponentsBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder sourceFeeder)
        {
            // CopyComponents appends components on the service side only, so the proxy reloads
            // afterward instead of editing its own collections.
            BusinessRuleReload();
        }

        private void OnSetAllUnFixedBusinessRuleCheck()
        {
            // Mirrors the SetAllFixed case: SetAllUnFixed changes nothing locally, and the reload
            // follows the commit.
            BusinessRuleReload();
        }

		/// <summary>
		///  Get the TapeReserve at the specified division from this tape feeder
		/// </summary>
		/// <param name="nDivision">The tape reserve's division</param>
		/// <returns></returns>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeReserve TapeReserveFromDivision(int nDivision)
		{
			// Flexible feeder splitter stations starts at division 1. Tape Feeders starts at 0.
			int divisionCorrected = nDivision - 1;
			// The caller's division is shifted down by one before the comparison. nDivision 1
			// matches the key whose ID is 0, and nDivision 3 matches ID 2. The scan is linear over
			// TapeReserves and returns the value of the first matching key; it returns null when
			// no key matches, including for nDivision 0, which looks for ID -1.
			foreach (var k in TapeReserves)
			{
				var tfr = k.Key;
				if (divisionCorrected == tfr.ID)
				{
					return k.Value;
				}
			}

			return null;
		}

        /// <summary>
        ///  Gets this feeders FeederType.
        /// </summary>
        /// <returns>The FeederType for this feeder.</returns>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType GetFeederType()
        {
			// Goes through the Type property, so the proxy is resolved from the coupler on first
			// access and cached until the next load, set or undo.
			return Type;
		}

	    void IDeserializationCallback.OnDeserialization(object sender)
	    {
		    // A deserialized instance has no usable session, so the deserialization session must
		    // be attached before _session and its cache are touched. Resource objects are then
		    // re-registered in the static cache under their OID. Parent links are restored last.
		    SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
		    if (_session != null && IsResourceObject)
		    {
			    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
		    }
            SetParentsAfterDeserialization();
        }

		#region Constructors

		/// <summary>
		/// Default constructor creating an empty Tape Feeder. Because this constructor doesn't provide any parameters, this constructor only works when connecting to one SPI adapter.
		/// Please use TapeFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		 public TapeFeeder() 
			:base()
		{
			// The parameterless base constructor supplies the session used below for the
			// transaction, the retry limit and the channel.
			using (new Common.Utilities.Log4NetRuntimeContextScope("TapeFeeder()"))
			{
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                // prevent sending wcf requests during initializing, which would allow sequence comparison to fail
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								// Create sends no initial values, so every field comes back from
								// the service's defaults through LoadData.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}	


		/// <summary>
		/// Constructor for optionally specifying initial values.
		/// </summary>
		public TapeFeeder(
			Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType initObj)
			:base()
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("TapeFeeder(ProxyBiz.TapeFeederType initObj)"))
			{
				// The transaction, the alive checks and the retry limit use initObj's session,
				// while GetChannel uses this proxy's session from the parameterless base
				// constructor. A null initObj throws NullReferenceException here, before any
				// request is sent.
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(initObj.SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < initObj.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                // prevent sending wcf requests during initializing, which would allow sequence comparison to fail
                                if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								// Create_Long passes the type's OID, so the feeder comes back from
								// the service with that type already referenced, and LoadData
								// stores the reference in _fieldTypeId.
								LoadData(GetChannel().Create_Long(initObj.OID_Long)); 
								initObj.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, initObj.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, initObj.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder(ProxyBiz.TapeFeederType initObj): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Constructs a new empty Tape Feeder within a targeted session.
		/// </summary>
		public TapeFeeder(
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			:base(session)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("TapeFeeder(ProxyArch.Session session)"))
			{
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                // prevent sending wcf requests during initializing, which would allow sequence comparison to fail
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								// Same empty creation as the parameterless constructor, but
								// against the session given to the base constructor.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Constructs a new optionally initialized Tape Feeder within a targeted session.
		/// </summary>
		public TapeFeeder(
			Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType initObj, 
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			:base(session)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("TapeFeeder(ProxyBiz.TapeFeederType initObj, ProxyArch.Session session)"))
			{
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								// Here initObj contributes only its OID, and everything else uses
								// the given session. A null initObj throws NullReferenceException
								// inside the try; the general catch logs it and rethrows.
								LoadData(GetChannel().Create_Long(initObj.OID_Long)); 
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		#endregion

		#region Internal Constructors


		/// <summary>
		/// Initializing constructor for this class
		/// </summary>
		/// <param name="data">Aggregate containing the initial data for this proxy</param>
		/// <param name="parent">Parent proxy for this new instance</param>
		/// <param name="session">Core session object</param>
		internal TapeFeeder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
				: base(session)
		{
			// No channel call or transaction here: the contract passed in is loaded directly. The
			// parent is attached before LoadData runs.
			SetParent(parent, false, true);
			LoadData(data);
			//--------------------------
			// Need to cache object before any subobject in case back reference
			// happens during creation of associations.
			//--------------------------
			AddToServerObjectSubObjectCache(parent);

		}


		/// <summary>
		/// Initializing constructor for this class
		/// </summary>
		/// <param name="data">Aggregate containing the initial data for this proxy</param>
		/// <param name="parent">Parent proxy for this new instance</param>
		/// <param name="aid">AssociationId for this object</param>
		/// <param name="session">Core session object</param>
		internal TapeFeeder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
				: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// _aid is kept for OnUpdatedAssociation, which sends it to the service as the
			// association that changed.
			_aid = aid;
			//--------------------------
			// Need to cache object before any subobject in case back reference
			// happens during creation of associations.
			//--------------------------
			AddToServerObjectSubObjectCache(parent);

		}


		/// <summary>
		/// Initializing constructor
		/// </summary>
		internal TapeFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, 
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
				: base(session, notificationCreate)
		{
			// The base constructor receives the create notification. The object type is then fixed
			// before any embedded property update is applied.
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeeder);
			if (notificationCreate.NotificationUpdate != null)
			{
				// Embedded property values go through the same per-property switch as later update
				// notifications, so each one is version-tracked the same way.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			var bResourceObject = new List<bool>();
			bResourceObject.Add(true);
			// The dictionary is created empty. Reserves for this feeder arrive later through
			// ProcessCreateNotification rather than from a data contract.
			_fieldTapeReserves = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve,TapeReserve>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeFeeder_m_spTapeReserves, false, bResourceObject);
			_fieldTapeReserves.DictionaryAdding += OnTapeReservesAdding;
			_fieldTapeReserves.DictionaryRemoving += OnTapeReservesRemoving;
			_fieldTapeReserves.DictionaryClearing += OnTapeReservesClearing;

			// Marked loaded although LoadData never ran. Fields not covered by the embedded update
			// keep their initial values, so Species stays Tape and the offsets stay 0.
			IsLoaded = true;
		//--------------------------
		// Need to cache object before any subobject in case back reference
		// happens during creation of associations.
		//--------------------------
		AddToServerObjectSubObjectCache(parent);

		}


		/// <summary>
		/// Initializing constructor for this class
		/// </summary>
		internal TapeFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
				Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, 
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
				: base(session)
		{
			// Builds an empty, loaded feeder proxy for a known association, with no data and no
			// server call. The tape reserve dictionary gets the same throwing handlers as in
			// LoadData.
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeeder);

			var bResourceObject = new List<bool>();
			bResourceObject.Add(true);
			_fieldTapeReserves = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve,TapeReserve>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeFeeder_m_spTapeReserves, false, bResourceObject);
			_fieldTapeReserves.DictionaryAdding += OnTapeReservesAdding;
			_fieldTapeReserves.DictionaryRemoving += OnTapeReservesRemoving;
			_fieldTapeReserves.DictionaryClearing += OnTapeReservesClearing;
		_aid = aid;

			IsLoaded = true;
		//--------------------------
		// Need to cache object before any subobject in case back reference
		// happens during creation of associations.
		//--------------------------
		AddToServerObjectSubObjectCache(parent);

		}


		#endregion


		#region Methods and Properties

		public override void Reload()
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
			{
				// Reload opens no TransactionScope, unlike the setters, but uses the same lock and
				// retry loop around the channel call.
				int numberOfRetryAttempts = 0;
				lock (LockObject)
				{
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								continue;
							}


							// The server is asked by OID, parent id and server object id, and the
							// answer goes through LoadData. For a resource object that is already
							// loaded, LoadData returns at once and the reloaded data is discarded.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder data = GetChannel().Reload_Long( OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
						}
						
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Add collection items from base class ObjectBase (BuilitInObjectHelper)
		/// </summary>
		/// <param name="data"></param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Anything that is not a TapeFeeder contract, including null, yields null from the
			// as-cast and is ignored without error.
			var objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder;
			if (objData != null)
			{
				LoadData(objData);
			}
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder data)
		{
			lock (LockObject)
			{
				// Logged at the default level on every load, not only when debug is enabled,
				// unlike the constructor start messages.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading TapeFeeder with OID: {0}", data.OID_Long);
				//
				// resource objects are auto generated and exchanged during API calls.
				// They do not need to be re-loaded because they are static objects
				//
				if (IsLoaded && this.IsResourceObject)
				{
					// Resource objects are loaded once and then left as they are. Every later load
					// of the same proxy is skipped, including its tape reserves.
					return;
				}

				// IsLoaded stays false for the whole load and becomes true only on the last line.
				// An exception part-way through leaves it false with some fields already
				// overwritten.
				IsLoaded = false;
				//--------------------------
				// Temporary objects may be mapped to actual
				//--------------------------
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// Negative OIDs are temporary ones. If the session has mapped one, the
					// contract is rewritten to the real OID before anything uses it. For example,
					// data OID -5 with MapOids[-5] = 1234 makes this proxy OID 1234.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);

				//--------------------------
				// Notify the global object cache that this proxy has been newly created
				//--------------------------
				base.LoadData(data);
				// Registers under the possibly remapped OID, so the cache entry matches what
				// SetOid just assigned.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldStartTrack = data.StartTrack;
				_fieldFixed = data.Fixed;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetZ = data.OffsetZ;
				// Enum casts in C# accept any integer, so an unknown Species_Int is stored as that
				// numeric FeederSpecies value without error.
				_fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)data.Species_Int;

				//--------------------------
				// load Owned Collections on Reload (full or partial)
				//--------------------------
				if (_fieldTapeReserves == null)
				{
					// First load: the dictionary does not exist yet, so it is built here and
					// filled straight from the contract. There is nothing to merge.
					var bResourceObject = new List<bool>();
					bResourceObject.Add(true);
					if (IsResourceObject)
					{
						// A resource feeder gets a dictionary with no association id and no
						// throwing handlers.
						_fieldTapeReserves = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve,TapeReserve>(SessionInstance, this, false, bResourceObject);
					}
					else
					{
						_fieldTapeReserves = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve,TapeReserve>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeFeeder_m_spTapeReserves, false, bResourceObject);
						_fieldTapeReserves.DictionaryAdding += OnTapeReservesAdding;
						_fieldTapeReserves.DictionaryRemoving += OnTapeReservesRemoving;
						_fieldTapeReserves.DictionaryClearing += OnTapeReservesClearing;
					}

					if ( data.TapeReserves != null)
					{
						foreach(var kvp in data.TapeReserves)
						{
							var keyData = kvp.Key;
							// Keys are obtained as static non-server objects and values as
							// non-server objects tied to the tape reserve association. An entry
							// whose key comes back null is skipped, while its value is still
							// created or fetched.
							var key = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve,TapeFixedReserve>(SessionInstance, keyData, _fieldTapeReserves);
							var valueData = kvp.Value;
							var value = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve,TapeReserve>(SessionInstance, valueData, _fieldTapeReserves, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeFeeder_m_spTapeReserves, false);
							if (key != null)
							{
								//All dictionary keys are initialized from above routine so just
								//set directly to prevent double enter "throw"
								_fieldTapeReserves.AddInternal(key, value, -1L);
							}
						}
					}
				}
				else //init or reinit
				{
					if ( data.TapeReserves != null)
					{
						// On a repeat load, the keys to drop are computed from the current
						// contents against the incoming data before anything is added. They are
						// removed only after the merge loop has run.
						List<TapeFixedReserve> itemsFoundToRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved(ref _fieldTapeReserves, data.TapeReserves);

						foreach(var kvp in data.TapeReserves)
						{
							var keyData = kvp.Key;
							var key = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve,TapeFixedReserve>(SessionInstance, keyData, _fieldTapeReserves);
							var valueData = kvp.Value;
							var value = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve,TapeReserve>(SessionInstance, valueData, _fieldTapeReserves, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TapeFeeder_m_spTapeReserves, false);
							if (key != null)
							{
								// An existing key with a different value is removed and added
								// again, an existing key with the same value is left alone, and a
								// new key is added. Example: current {A: a1}, incoming {A: a2, C:
								// c1} removes and re-adds A with a2 and adds C.
								bool bExists = _fieldTapeReserves.ContainsKey(key);
								if (bExists && value != _fieldTapeReserves[key])
								{
									_fieldTapeReserves.RemoveInternal(key);
									_fieldTapeReserves.AddInternal(key, value, -1L);
								} 
								else if  (!bExists)
								{
									_fieldTapeReserves.AddInternal(key, value, -1L);
								}
							}
						}
						foreach(var itemToRemove in itemsFoundToRemove)
						{
							_fieldTapeReserves.RemoveInternal(itemToRemove);
						}
					}
					else
					{
						// A null TapeReserves on a repeat load empties the dictionary. On a first
						// load, null leaves the newly built dictionary empty.
						_fieldTapeReserves.ClearInternal();
					}
				}
				// The type is taken by OID only. Clearing _fieldType makes the next access resolve
				// a proxy for the new OID instead of reusing the old one.
				_fieldTypeId.SetOID(data.Type_Long, SessionInstance);
				_fieldType = null;

				if (this.IsResourceObject)
				{
					// Resource objects are also placed in the static cache, the same cache that
					// OnDeserialization refills.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				//--------------------------
				// Notify collection system that load data is complete
				//--------------------------
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeeder);

				// Called only after all fields, the dictionary and the type reference are set, so
				// the hook sees a fully loaded object.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		/// <summary>
		/// All three handlers always throw, so no long value is ever returned. Because they are
		/// static, they carry no per-feeder state.
		/// </summary>
		private static long OnTapeReservesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
		}

		private static long OnTapeReservesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
		}

		private static long OnTapeReservesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
		}

		/// <summary>
		/// Link to TapeReserveCollection.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to TapeReserveCollection.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("TapeFixedReserve", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeReserveCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("TapeReserve", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeReserveCollection_Token2)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<TapeFixedReserve,TapeReserve> TapeReserves
		{
			get
			{
				// Returns the live dictionary, which may be null on a proxy whose LoadData has not
				// run.
				return _fieldTapeReserves;
			}
		}

		/// <summary>
		/// Where first track feeder will begin at (0 for empty).
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Where first track feeder will begin at (0 for empty).")]
		[System.ComponentModel.DefaultValue(0)]
		public int StartTrack
		{
			get 
			{ 
				return _fieldStartTrack;
			}
			set
			{
				// The setter returns before any transaction or request when the value is
				// unchanged.
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_int StartTrack"))
				{
					//--------------------------
					// Property value has not changed so return (performance improvement)
					//--------------------------
					if (_fieldStartTrack.Equals(value))
					{
						return;
					}

					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
										continue;
									}

									// The server is written first, then the old value is recorded
									// for rollback, then the field changes. If the request throws,
									// neither a rollback entry nor a local change is left behind.
									// Example: StartTrack 2 set to 5 sends 5, records 2, stores 5,
									// and a later Undo swaps it back to 2.
									GetChannel().set_StartTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldStartTrack, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_StartTrack, this);
									_fieldStartTrack = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ce)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException se)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
								}
								
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder:int StartTrack: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
		[System.ComponentModel.DefaultValue(false)]
		public bool Fixed
		{
			get 
			{ 
				return _fieldFixed;
			}
			set
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool Fixed"))
				{
					//--------------------------
					// Property value has not changed so return (performance improvement)
					//--------------------------
					if (_fieldFixed.Equals(value))
					{
						return;
					}

					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
										continue;
									}

									// Same order as StartTrack: request, then rollback record of
									// the old flag, then the local field.
									GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldFixed, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Fixed, this);
									_fieldFixed = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ce)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException se)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
								}
								
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder:bool Fixed: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[System.ComponentModel.DefaultValue(0)]
		public double OffsetX
		{
			get 
			{ 
				return _fieldOffsetX;
			}
			set
			{
				// double.Equals treats NaN as equal to NaN, and 0.0 as equal to -0.0. Assigning
				// NaN over NaN, or -0.0 over 0.0, therefore sends no request.
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetX"))
				{
					//--------------------------
					// Property value has not changed so return (performance improvement)
					//--------------------------
					if (_fieldOffsetX.Equals(value))
					{
						return;
					}

					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
										continue;
									}

									// The cast is a no-op on a double. Rollback and field update
									// follow only after the server accepted the value.
									GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
									RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetX, this);
									_fieldOffsetX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ce)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException se)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
								}
								
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[System.ComponentModel.DefaultValue(0)]
		public double OffsetY
		{
			get 
			{ 
				return _fieldOffsetY;
			}
			set
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetY"))
				{
					//--------------------------
					// Property value has not changed so return (performance improvement)
					//--------------------------
					if (_fieldOffsetY.Equals(value))
					{
						return;
					}

					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
										continue;
									}

									// Identical flow to OffsetX, with its own rollback property
									// id, so Undo can restore Y independently of the other
									// offsets.
									GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
									RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetY, this);
									_fieldOffsetY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ce)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException se)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
								}
								
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder:double OffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset Z vector relative to the parent object.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Z vector relative to the parent object.")]
		[System.ComponentModel.DefaultValue(0)]
		public double OffsetZ
		{
			get 
			{ 
				return _fieldOffsetZ;
			}
			set
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZ"))
				{
					//--------------------------
					// Property value has not changed so return (performance improvement)
					//--------------------------
					if (_fieldOffsetZ.Equals(value))
					{
						return;
					}

					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
										continue;
									}

									// Identical flow for Z. SetOffset changes all three at once
									// through a separate path with no rollback entries.
									GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
									RollbackManager.Set(_fieldOffsetZ, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetZ, this);
									_fieldOffsetZ = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ce)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException se)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
								}
								
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder:double OffsetZ: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Read-only.  Categorization of feeder types that subdivides SubClass.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Tape)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species
		{
			get
			{ 
				// Read-only. The value changes only through LoadData and TapeFeeder_Species update
				// notifications.
				return _fieldSpecies;
			}
		}

		/// <summary>
		/// Obtain the feeder type (raw)
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Obtain the feeder type (raw)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType Type
		{
			get
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.TapeFeederType Type"))
				{
					try
					{
						// A proxy is resolved only when none is cached and the coupler holds an
						// OID. When no type is set, null is returned without a lookup. Lookup
						// failures are logged and rethrown.
						if (_fieldType == null && _fieldTypeId.IsLoaded)
						{
							_fieldType = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFeederType>(SessionInstance, _fieldTypeId);
						}
						return _fieldType;
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder:ProxyBiz.TapeFeederType Type: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			set
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.TapeFeederType Type"))
				{
					//--------------------------
					// Property value has not changed so return (performance improvement)
					//--------------------------
					if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded  && value == null))
					{
						// Returns early when the cached proxy equals the new value, or when no
						// type is set and null is assigned. When an OID is set but not yet
						// resolved, _fieldType is null, so assigning that same type still sends a
						// request.
						return;
					}
					// The session check runs before the transaction opens, so a value from another
					// session is handled before anything is sent.
					ValidateObjectSessionInstances(value);
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
										continue;
									}
									if (value != null)
									{
										// A non-null type is sent by OID, the coupler is pointed
										// at it, the previous cached proxy is recorded for
										// rollback, and the new proxy is cached so it needs no
										// later lookup.
										GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										_fieldTypeId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(_fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Type, this);
										_fieldType = value;
									}
									else
									{
										// Clearing uses set_Type_Long with null rather than the
										// reference call. The coupler is reset to 0 so the getter
										// returns null without a lookup.
										GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										_fieldTypeId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Type, this);
										_fieldType = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ce)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException se)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
								}
								
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder:ProxyBiz.TapeFeederType Type: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		///  Obtains the local offset between the feeder and the machine table in mm's. These values are used to offset the feeder and all components loaded within it.
		/// </summary>
		/// <param name="pdX">X offset</param>
		/// <param name="pdY">Y offset</param>
		/// <param name="pdZ">Z offset</param>
		public void GetOffset(out double pdX,out double pdY,out double pdZ)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("GetOffset_Long"))
			{
				try
				{
					// The result comes from the server, not from the cached offset fields. The out
					// parameters hold zeros until the call succeeds, and C# needs them assigned
					// before any normal return.
					double _pdX = 0;
					double _pdY = 0;
					double _pdZ = 0;
					pdX = (double)0;
					pdY = (double)0;
					pdZ = (double)0;
					int numberOfRetryAttempts = 0;
					lock (LockObject)
					{
						// Read-only, so no TransactionScope is used. Only communication and socket
						// failures are retried inside; any other exception reaches the outer
						// catch, which logs and rethrows.
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
									continue;
								}

								GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out _pdX, out _pdY, out _pdZ);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
							}
						}
					}
					pdX = _pdX;
					pdY = _pdY;
					pdZ = _pdZ;
					return;
				}
				catch (System.Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder.GetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}	
		}

        
		/// <summary>
		///  Assigns the local offset between the feeder and the machine table in mm's. These values will be used to offset the feeder and all components loaded within it.
		/// </summary>
		/// <param name="dX">X offset</param>
		/// <param name="dY">Y offset</param>
		/// <param name="dZ">Z offset</param>
		public void SetOffset(double dX,double dY,double dZ)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("SetOffset_Long"))
			{
				try
				{
					// The three values are sent in one request rather than through the individual
					// offset setters, so no per-property rollback entries are made.
					double _dX = dX;
					double _dY = dY;
					double _dZ = dZ;
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
										continue;
									}

									GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, _dX, _dY, _dZ);
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ce)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException se)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
								}
							}
						}
						scope.Commit();
					}
                    // Runs only when the transaction committed without an exception. It writes the
                    // arguments into the cached offsets because the service call returns no data.
                    OnSetOffsetBusinessRuleCheck(dX,dY,dZ);
					return;
				}
				catch (System.Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder.SetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}	
		}

		/// <summary>
		///  Mark all components in the feeder as fixed (do not move).   
		///  Sets the components within Fixed, so that they will be used as part of a blocked job list, it is not used on feeders.
		/// </summary>
		public void SetAllFixed()
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("SetAllFixed_Long"))
			{
				try
				{
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
										continue;
									}

									// One request marks every component in this feeder; the
									// feeder's own Fixed property is not touched.
									GetChannel().SetAllFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ce)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException se)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
								}
							}
						}
						scope.Commit();
					}
                    OnSetAllFixedBusinessRuleCheck();
					return;
				}
				catch (System.Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder.SetAllFixed(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}	
		}
        /// <summary>
        ///  Updates this feeders FeederType.
        /// </summary>
        /// <param name="pFeederType">The new FeederType.</param>
        public void PutFeederType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("PutFeederType_Long"))
            {
                try
                {
                    // The argument is cast to ObjectBase to obtain its OID. A null argument throws
                    // NullReferenceException and a foreign implementation throws
                    // InvalidCastException; both happen before any request and are logged and
                    // rethrown by the outer catch.
                    System.Int64 _pFeederType = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase) pFeederType).OID_Long;
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // prevent sending wcf requests during initializing, which would allow sequence comparison to fail
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // Only the OID travels to the service, and the local type
                                    // reference is left as it was until the reload after commit.
                                    GetChannel().PutFeederType_Long(OID_Long, ParentId_Long, ServerObjectId, _pFeederType);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                                }
                            }
                        }
                        scope.Commit();
                    }
                    OnPutFeederTypeBusinessRuleCheck(pFeederType);
                    return;
                }
                catch (System.Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder.PutFeederType(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        ///  Mark all components in the feeder as NOT fixed (may move).   
        ///  Sets the components within Fixed, so that they will be used as part of a blocked job list, it is not used on feeders.
        /// </summary>
        public void SetAllUnFixed()
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("SetAllUnFixed_Long"))
            {
                try
                {
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // prevent sending wcf requests during initializing, which would allow sequence comparison to fail
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // Mirror of SetAllFixed, clearing the mark on every component
                                    // in one request.
                                    GetChannel().SetAllUnFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                                }
                            }
                        }
                        scope.Commit();
                    }
                    OnSetAllUnFixedBusinessRuleCheck();
                    return;
                }
                catch (System.Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder.SetAllUnFixed(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        ///  Copies the components from the 'sourceFeeder' to this feeder.  If this feeder is not empty then the components are appended to the components that already exist in this feeder.  
        /// </summary>
        /// <param name="sourceFeeder">The source feeder to copy components from.</param>
        public void CopyComponents(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder sourceFeeder)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("CopyComponents_Long"))
            {
                try
                {
                    // Same cast as PutFeederType: the source feeder must be an ObjectBase, and its
                    // OID is read before the transaction opens.
                    System.Int64 _sourceFeeder = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase) sourceFeeder).OID_Long;
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // prevent sending wcf requests during initializing, which would allow sequence comparison to fail
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    // Components are appended on the service side to whatever this
                                    // feeder already holds, and the local view is refreshed
                                    // afterward by reload.
                                    GetChannel().CopyComponents_Long(OID_Long, ParentId_Long, ServerObjectId, _sourceFeeder);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                                }
                            }
                        }
                        scope.Commit();
                    }
                    OnCopyComponentsBusinessRuleCheck(sourceFeeder);
                    return;
                }
                catch (System.Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder.CopyComponents(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
		#endregion

        
        protected override void OnUpdatedAssociation()
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                int numberOfRetryAttempts = 0;
                lock (LockObject)
                {
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							// prevent sending wcf requests during initializing, which would allow sequence comparison to fail
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								continue;
							}

							// Reports the stored association id, cast to int, for this object. No
							// TransactionScope wraps this call.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, ((System.Int32)_aid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                        }
                        
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TapeFeeder.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }



		#region Private Methods
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeFeeder GetChannel()
		{ 
				// The channel is looked up on every call by contract name and this proxy's
				// session, so every request follows whichever session SessionInstance returns at
				// that moment.
				return Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeFeeder>("ITapeFeeder", SessionInstance);
		}

		object Architecture.Interfaces.IProxy.GetProxy() 
		{
				// Exposes the same channel that the proxy's own calls use.
				return GetChannel();
		}

		#endregion

		#region Internal methods

		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// A notification whose AID_Int equals the case value is handed to the tape reserve
			// dictionary. Every other value goes to the custom hook.
			switch (notificationCreate.AID_Int)
			{
			case 273:
				_fieldTapeReserves.ProcessCreateNotification(notificationCreate); 
				break;
			default:
				OnCustomProcessCreateNotification(notificationCreate);
				break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The dictionary gets the deletion first, and the hook runs only when the dictionary
			// reports that the OID was not one of its own. A null dictionary makes this throw
			// NullReferenceException.
			if (_fieldTapeReserves.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true; 
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order, each carrying its own version to SetVersionAndUpdate,
			// so several changes to one property arrive as separate versioned updates.
			foreach( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				var nVersion = packet.Version;
				switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
				{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_StartTrack:
					// Unboxing needs the exact boxed type. A NewValue boxed as long for
					// StartTrack, or as float for an offset, throws InvalidCastException and stops
					// the remaining packets.
					SetVersionAndUpdate<int>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_StartTrack, nVersion, ref _fieldStartTrack, (int)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Fixed:
					SetVersionAndUpdate<bool>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Fixed, nVersion, ref _fieldFixed, (bool)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetX:
					SetVersionAndUpdate<double>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetX, nVersion, ref _fieldOffsetX, (double)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetY:
					SetVersionAndUpdate<double>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetY, nVersion, ref _fieldOffsetY, (double)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetZ:
					SetVersionAndUpdate<double>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetZ, nVersion, ref _fieldOffsetZ, (double)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Species:
					SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Species, nVersion, ref _fieldSpecies, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)packet.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Type:
					// The type arrives as a long OID and goes through the reference helper, which
					// is given both the cached proxy and the coupler.
					SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Type, nVersion, ref _fieldType, _fieldTypeId, (long)packet.NewValue);
					break;
				default:
					// Property ids this class does not handle are passed to the custom hook
					// instead of being dropped.
					OnCustomProcessUpdateNotification(packet);
					break;
				}
			}
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObject( 
					int nOid)
		{
			// Widening int to long loses nothing, so the int overload finds the same objects as
			// the long one.
			return FindObject((long)nOid);
		}

		public override Architecture.Interfaces.IObject FindObject( 
					long nOid)
		{
			Architecture.Interfaces.IObject obj = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting TapeFeeder[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				// The finally block logs the outcome. After an exception, obj is still null, so
				// the log reports "did not find" before the exception propagates.
				obj = InternalFindObject( nOid);
				return obj;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFeeder.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally 
			{
				if (obj != null)
				{
					Common.Proxy.Logging.Logger.DoLog("TapeFeeder[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("TapeFeeder[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObjectDeep( 
					int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		public override Architecture.Interfaces.IObject FindObjectDeep( 
					long nOid)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				Architecture.Interfaces.IObject obj = null;
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting TapeFeeder[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}
				try
				{
					// Same logging shape as FindObject, but the deep search also follows the
					// feeder type reference.
					obj = InternalFindObjectDeep( nOid);
					return obj;
				}
				catch (Exception ex)
				{
					Common.Proxy.Logging.Logger.DoLog("TapeFeeder.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally 
				{
					if (obj != null)
					{
						Common.Proxy.Logging.Logger.DoLog("TapeFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
					}
					else
					{
						Common.Proxy.Logging.Logger.DoLog("TapeFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
			}
		}


		public override void GetChildServerObjects( 
					bool bOnlyIncludeLoaded, 
					int nHierarchyLevel, 
			System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check sits before the try, so the finally block can read
				// dictServerObjects.Count safely.
				if (dictServerObjects == null)
				{
					throw new System.ArgumentNullException("dictServerObjects");
				}
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting TapeFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
				try
				{
					// The results accumulate in the caller's dictionary, and the finally block
					// logs its total size, including entries that were there before this call.
					InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					return;
				}
				catch (Exception ex)
				{
					Common.Proxy.Logging.Logger.DoLog("TapeFeeder.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally 
				{
					Common.Proxy.Logging.Logger.DoLog("TapeFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}


		public override void GetChildSubObjects( 
			System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}
			try
			{
				// No logging context or debug log here, unlike the other public walks; failures
				// are still logged and rethrown.
				InternalGetChildSubObjects( childObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFeeder.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindServerObject( 
					int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		public override Architecture.Interfaces.IObject FindServerObject( 
					long nServerObjectId)
		{
			Architecture.Interfaces.IObject obj = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting TapeFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				// Results are logged in the finally block just as in FindObject, so an exception
				// is also logged as a miss.
				obj = InternalFindServerObject( nServerObjectId);
				return obj;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFeeder.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally 
			{
				if (obj != null)
				{
					Common.Proxy.Logging.Logger.DoLog("TapeFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("TapeFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy( 
					int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy( 
					long nOid)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool bReturnValue = false;
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting TapeFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
				try
				{
					// bReturnValue starts false, so the finally block logs false when the internal
					// check throws.
					bReturnValue = InternalIsReferencedInHierarchy( nOid);
					return bReturnValue;
				}
				catch (Exception ex)
				{
					Common.Proxy.Logging.Logger.DoLog("TapeFeeder.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally 
				{
					Common.Proxy.Logging.Logger.DoLog("TapeFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturnValue, OID_Long);
				}
			}
		}


		void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
		{
			// Only the first property entry of the operation is applied.
			var undoProperty = operation[0];
			var propertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)undoProperty.Id;
			var value = undoProperty.Value;

			switch (propertyId)
			{
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_StartTrack:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldStartTrack.ToString() + "] Orig Value = [" + (value != null ? (string)value.ToString() : null) + "].", "Undo");
				// Current and stored values are swapped, so the undo entry then holds the value it
				// replaced, and applying it again reverses the undo. Example: field 5, stored 3
				// leaves the field at 3 and the entry holding 5.
				object temp__Cyretix_As_Oib_SiplacePro_Proxy_Architecture_Rollback_b__namespace__Value__ = _fieldStartTrack;
				_fieldStartTrack = (int)value;
				value = temp__Cyretix_As_Oib_SiplacePro_Proxy_Architecture_Rollback_b__namespace__Value__;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Fixed:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFixed.ToString() + "] Orig Value = [" + (value != null ? (string)value.ToString() : null) + "].", "Undo");
				object temp__Cyretix_As_Oib_SiplacePro_Proxy_Architecture_Rollback_b__namespace__Value__1 = _fieldFixed;
				_fieldFixed = (bool)value;
				value = temp__Cyretix_As_Oib_SiplacePro_Proxy_Architecture_Rollback_b__namespace__Value__1;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetX:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (value != null ? (string)value.ToString() : null) + "].", "Undo");
				object temp__Cyretix_As_Oib_SiplacePro_Proxy_Architecture_Rollback_b__namespace__Value__2 = _fieldOffsetX;
				_fieldOffsetX = (double)value;
				value = temp__Cyretix_As_Oib_SiplacePro_Proxy_Architecture_Rollback_b__namespace__Value__2;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetY:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (value != null ? (string)value.ToString() : null) + "].", "Undo");
				object temp__Cyretix_As_Oib_SiplacePro_Proxy_Architecture_Rollback_b__namespace__Value__3 = _fieldOffsetY;
				_fieldOffsetY = (double)value;
				value = temp__Cyretix_As_Oib_SiplacePro_Proxy_Architecture_Rollback_b__namespace__Value__3;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_OffsetZ:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + (value != null ? (string)value.ToString() : null) + "].", "Undo");
				object temp__Cyretix_As_Oib_SiplacePro_Proxy_Architecture_Rollback_b__namespace__Value__4 = _fieldOffsetZ;
				_fieldOffsetZ = (double)value;
				value = temp__Cyretix_As_Oib_SiplacePro_Proxy_Architecture_Rollback_b__namespace__Value__4;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeeder_Type:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (object)_fieldType + "] Orig Value = [" + (value != null ? (string)value.ToString() : null) + "].", "Undo");
				var temp_TapeFeederType__Cyretix_As_Oib_SiplacePro_Proxy_Architecture_Rollback_b__namespace__Value__ = _fieldType;
				// The coupler is realigned with the restored proxy, with 0 when it is null, so the
				// getter agrees with the restored reference.
				_fieldType = (TapeFeederType)value;
				if (_fieldType != null)
				{
					_fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
				}
				else
				{
					_fieldTypeId.SetOID(0, SessionInstance);
				}
				value = temp_TapeFeederType__Cyretix_As_Oib_SiplacePro_Proxy_Architecture_Rollback_b__namespace__Value__;
				break;
			default:
				// Property ids this class does not handle are undone by the hook, whose return
				// value becomes the stored value.
				value = OnCustomUndo(propertyId, value);
				break;
			}
			// The swapped-out value is written back into the operation for the next reversal.
			undoProperty.Value = value;
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindObject( 
					int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		public override Architecture.Interfaces.IObject InternalFindObject( 
					long nOid)
		{
			try
			{
				Architecture.Interfaces.IObject obj = null;
				// Search order: this object, then the dictionary itself, then inside the
				// dictionary, then the hook. The type reference is not searched at this level.
				if (OID_Long == nOid)
				{
					return this;
				}

				if (_fieldTapeReserves != null)
				{
					if (_fieldTapeReserves.OID_Long == nOid)
					{
						return _fieldTapeReserves;
					}
					else
					{
						obj = ((Architecture.Interfaces.InternalIObject)_fieldTapeReserves).InternalFindObject(nOid);
						if (obj !=  null)
						{
							return obj;
						}
					}
				}
				
				obj = OnInternalFindObject(nOid);
				return obj;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFeeder.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindObjectDeep( 
					int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		public override Architecture.Interfaces.IObject InternalFindObjectDeep( 
					long nOid)
		{
			try
			{
				Architecture.Interfaces.IObject obj = null;
				if (OID_Long == nOid)
				{
					return this;
				}

				if (_fieldTapeReserves != null)
				{
					if (_fieldTapeReserves.OID_Long == nOid)
					{
						return _fieldTapeReserves;
					}
					else
					{
						obj = ((Architecture.Interfaces.InternalIObject)_fieldTapeReserves).InternalFindObjectDeep( nOid);
						if (obj !=  null)
						{
							return obj;
						}
					}
				}
				// Resolving the type here caches the proxy in _fieldType as a side effect, so a
				// deep search can load the type even when no caller read Type.
				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFeederType>(SessionInstance, _fieldTypeId);
				}
				if (_fieldType != null)
				{
					if (_fieldType.OID_Long == nOid)
					{
						return _fieldType;
					}
					else
					{
						// The search continues into the type proxy's own hierarchy, after the tape
						// reserves and before the hook.
						obj = ((Architecture.Interfaces.InternalIObject)_fieldType).InternalFindObjectDeep( nOid);
						if (obj !=  null)
						{
							return obj;
						}
					}
				}
				
				obj = OnInternalFindObjectDeep(nOid);
				return obj;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFeeder.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindServerObject( 
					int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		public override Architecture.Interfaces.IObject InternalFindServerObject( 
					long nServerObjectId)
		{
			try
			{
				Architecture.Interfaces.IObject obj = null;
				// This object's own OID is not compared: only children held in the dictionary,
				// then the type coupler, then the hook.
				if (_fieldTapeReserves != null)
				{
					obj = ((Architecture.Interfaces.InternalIObject)_fieldTapeReserves).InternalFindServerObject( nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
			
				// The match uses the coupler's OID, so the type is found even before it is
				// resolved, and it is resolved only when it matches.
				if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					if (_fieldType == null)
					{
						_fieldType = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFeederType>(SessionInstance, _fieldTypeId);
					}
					Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType; //Stop checking any further.
				}
			
				obj = OnInternalFindServerObject(nServerObjectId);
				return obj;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFeeder.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects( 
					bool bOnlyIncludeLoaded, 
					int nHierarchyLevel, 
			System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is incremented once before both children are visited, so both receive
				// the same level. Called with 0, the reserves and the type see 1.
				nHierarchyLevel++;
				if (_fieldTapeReserves != null && !_fieldTapeReserves.IsResourceObject)
				{
					((Architecture.Interfaces.InternalIObject)_fieldTapeReserves).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Only a type that has already been resolved is walked. A type known only by its
				// coupler OID contributes nothing here.
				if (_fieldType != null  && !_fieldType.IsResourceObject)
				{
					((Architecture.Interfaces.InternalIObject)_fieldType).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFeeder.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects( 
			System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list is in parent-first order.
				// Resource and named children are left out.
				childObjects.Add(this);

				if (_fieldTapeReserves != null && !_fieldTapeReserves.IsResourceObject && !_fieldTapeReserves.IsNamedObject)
				{
					((Architecture.Interfaces.InternalIObject)_fieldTapeReserves).InternalGetChildSubObjects( childObjects);
				}
				if (_fieldType != null && !_fieldType.IsResourceObject && !_fieldType.IsNamedObject)
				{
					((Architecture.Interfaces.InternalIObject)_fieldType).InternalGetChildSubObjects( childObjects);
				}
				
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFeeder.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy( 
					int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		public override bool InternalIsReferencedInHierarchy( 
					long nOid)
		{
			try
			{
				// Checks this object, then the dictionary, then the cached type proxy, then the
				// hook. A type not yet resolved from its coupler is not considered, unlike in
				// InternalFindObjectDeep.
				if (OID_Long == nOid)
				{
					return true;
				}

				if (_fieldTapeReserves != null)
				{
					if (_fieldTapeReserves.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((Architecture.Interfaces.InternalIObject)_fieldTapeReserves).InternalIsReferencedInHierarchy( nOid))
						{
							return true;
						}
					}
				}
				
				if (_fieldType != null)
				{
					if (_fieldType.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((Architecture.Interfaces.InternalIObject)_fieldType).InternalIsReferencedInHierarchy( nOid))
						{
							return true;
						}
					}
				}
				
				return OnInternalIsReferencedInHierarchy( nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFeeder.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
    #endregion
	}
}
