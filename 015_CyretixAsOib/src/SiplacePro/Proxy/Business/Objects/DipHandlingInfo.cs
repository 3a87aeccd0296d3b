/*
 * Keeps a client-side copy of one component's dip-handling settings that lives on a server,
 * reached through an IDipHandlingInfo channel that SessionManager hands out for the session.
 * Constructors create the server record, either empty or from the non-null arguments, and LoadData
 * copies the returned data contract into private fields. Most getters return those cached fields.
 * Most setters send the new value to the server first, then record the old value with
 * RollbackManager, then update the field, all inside a TransactionScope that commits at the end.
 * InspectAfterDipping, UseLowForce and UseStandardForce have no local field and call the server on
 * every read and write. Server notifications, IUndo.Undo and the find/hierarchy walks all work on
 * the same cached fields and the assigned flux material. Every channel call here runs in the same
 * loop: lock LockObject, retry up to MaxNumberOfRetryAttempts, and call only while the session is
 * alive or initializing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// The class is binary-serializable. IDeserializationCallback re-attaches a deserialized
	/// instance to a session, and IUndo lets the rollback machinery restore the fields that the
	/// setters recorded.
	/// </summary>
	[Serializable]
	public sealed class DipHandlingInfo : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Cached dwell time. It changes only through LoadData, the DwellTime setter after the
		/// server call succeeds, update notifications, and Undo.
		/// </summary>
		private int _fieldDwellTime;

		/// <summary>
		/// The initializer matches the DefaultValue(100) on FluxThickness, so an instance built
		/// without LoadData (the association constructor) reports that default.
		/// </summary>
		private int _fieldFluxThickness = 100;

		/// <summary>
		/// Holds only the OID of the assigned flux material, set by LoadData, the setter and Undo.
		/// When it is not loaded, no material is assigned. The ProcessMaterial object itself is
		/// resolved from this coupler on demand.
		/// </summary>
		private readonly Coupler _fieldAssignedFluxMaterialId = new Coupler();

		/// <summary>
		/// Lazily resolved material object. Null means either that no material is assigned or that
		/// it has not been resolved from the coupler yet, so code must check
		/// _fieldAssignedFluxMaterialId.IsLoaded before treating null as "none".
		/// </summary>
		private ProcessMaterial _fieldAssignedFluxMaterial;

		private bool _fieldCustomDippingCreepDistanceSettings;

		private double _fieldCreepDistanceZ;

		/// <summary>
		/// This initializer and the ones for MinimumComponentDistance (0.5), Force (2.0) and both
		/// speed percentages (100) match their DefaultValue attributes. They only matter until
		/// LoadData overwrites them.
		/// </summary>
		private PlacementForceSetting _fieldDippingForceSetting = PlacementForceSetting.Standard;

		private double _fieldMinimumComponentDistance = 0.5;

		private bool _fieldMinimumComponentDistanceEnabled;

		private bool _fieldDippingActive;

		private double _fieldForce = 2.0;

		private int _fieldAxisTravelSpeedDownPercentage = 100;

		private int _fieldAxisTravelSpeedUpPercentage = 100;

		/// <summary>
		/// No initializer, so this holds the enum's zero value until LoadData or a setter assigns
		/// it.
		/// </summary>
		private DippingMode _fieldMode;

		/// <summary>
		/// Forwards to the 12-argument overload that takes speeds before force, with
		/// bUseStandardForce and dForce left null. No session is passed, so the session comes from
		/// the base class's parameterless constructor.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipHandlingInfo(DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProcessMaterial objAssignedFluxMaterial, bool? bCustomDippingCreepDistanceSettings, double? dCreepDistanceZ, int? nAxisTravelSpeedDownPercentage, int? nAxisTravelSpeedUpPercentage, bool? bUseLowForce)
			: this(objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, bCustomDippingCreepDistanceSettings, dCreepDistanceZ, nAxisTravelSpeedDownPercentage, nAxisTravelSpeedUpPercentage, null, bUseLowForce, null)
		{
		}

		/// <summary>
		/// Session-aware twin of the previous constructor. It passes null for the standard-force
		/// flag and the force value.
		/// </summary>
		public DipHandlingInfo(DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProcessMaterial objAssignedFluxMaterial, bool? bCustomDippingCreepDistanceSettings, double? dCreepDistanceZ, int? nAxisTravelSpeedDownPercentage, int? nAxisTravelSpeedUpPercentage, bool? bUseLowForce, Session session)
			: this(objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, bCustomDippingCreepDistanceSettings, dCreepDistanceZ, nAxisTravelSpeedDownPercentage, nAxisTravelSpeedUpPercentage, null, bUseLowForce, null, session)
		{
		}

		/// <summary>
		/// The (bool?)null cast in the forwarded call is what picks the primary overload, whose
		/// eighth parameter is bool?. Without it, an all-null tail would match two 12-argument
		/// overloads.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProxyBiz.ProcessMaterial objAssignedFluxMaterial, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipHandlingInfo(DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProcessMaterial objAssignedFluxMaterial)
			: this(objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, null, null, (bool?)null, null, null, null, null)
		{
		}

		/// <summary>
		/// Same as the previous constructor but bound to an explicit session. Every setting after
		/// the flux material is left null and therefore not sent.
		/// </summary>
		public DipHandlingInfo(DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProcessMaterial objAssignedFluxMaterial, Session session)
			: this(objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, null, null, (bool?)null, null, null, null, null, session)
		{
		}

		/// <summary>
		/// Shortest initial-data form: only mode, dwell time and inspection flag can be supplied.
		/// The cast again selects the primary overload.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipHandlingInfo(DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping)
			: this(objMode, nDwellTime, bInspectAfterDipping, null, null, null, null, (bool?)null, null, null, null, null)
		{
		}

		/// <summary>
		/// Session-aware version of the three-value constructor. It forwards through the same cast
		/// to the session-taking primary overload.
		/// </summary>
		public DipHandlingInfo(DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, Session session)
			: this(objMode, nDwellTime, bInspectAfterDipping, null, null, null, null, (bool?)null, null, null, null, null, session)
		{
		}

		/// <summary>
		/// Only reorders arguments: speeds come before the force settings here but after them in
		/// the primary overload it calls.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipHandlingInfo(DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProcessMaterial objAssignedFluxMaterial, bool? bCustomDippingCreepDistanceSettings, double? dCreepDistanceZ, int? nAxisTravelSpeedDownPercentage, int? nAxisTravelSpeedUpPercentage, bool? bUseStandardForce, bool? bUseLowForce, double? dForce)
			: this(objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, bCustomDippingCreepDistanceSettings, dCreepDistanceZ, bUseStandardForce, bUseLowForce, dForce, nAxisTravelSpeedDownPercentage, nAxisTravelSpeedUpPercentage)
		{
		}

		/// <summary>
		/// Session-aware reordering overload. It maps the speeds-first parameter order onto the
		/// force-first order of the primary constructor.
		/// </summary>
		public DipHandlingInfo(DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProcessMaterial objAssignedFluxMaterial, bool? bCustomDippingCreepDistanceSettings, double? dCreepDistanceZ, int? nAxisTravelSpeedDownPercentage, int? nAxisTravelSpeedUpPercentage, bool? bUseStandardForce, bool? bUseLowForce, double? dForce, Session session)
			: this(objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, bCustomDippingCreepDistanceSettings, dCreepDistanceZ, bUseStandardForce, bUseLowForce, dForce, nAxisTravelSpeedDownPercentage, nAxisTravelSpeedUpPercentage, session)
		{
		}

		/// <summary>
		/// Primary constructor without a session. It fills a data contract with only the arguments
		/// that have values, asks the server to create the record from it, and loads the server's
		/// reply into the fields. Nullable arguments left null keep whatever default the data
		/// contract carries.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipHandlingInfo(DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProcessMaterial objAssignedFluxMaterial, bool? bCustomDippingCreepDistanceSettings, double? dCreepDistanceZ, bool? bUseStandardForce, bool? bUseLowForce, double? dForce, int? nAxisTravelSpeedDownPercentage, int? nAxisTravelSpeedUpPercentage)
		{
			using (new Log4NetRuntimeContextScope("DipHandlingInfo"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting DipHandlingInfo((DataContractBizTypes.DippingMode)(int)objMode,nDwellTime,bInspectAfterDipping,nFluxThickness,objAssignedFluxMaterial==null?0:objAssignedFluxMaterial.OID,bCustomDippingCreepDistanceSettings,dCreepDistanceZ,bUseStandardForce,bUseLowForce,dForce,nAxisTravelSpeedDownPercentage,nAxisTravelSpeedUpPercentage)");
				}
				// The server creation joins the session's transaction scope. Commit is reached
				// only when no exception escaped the retry loop; otherwise disposing the scope
				// ends it without commit.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					// Attempt counter. It is passed by ref to ReliableChannelHelper, which is the
					// only code here that changes it, so those helper calls decide how many rounds
					// the loop makes.
					int num = 0;
					// LockObject serializes this object's server calls with its other property
					// accessors and with LoadData, which takes the same lock (a re-entrant Monitor
					// lock here).
					lock (LockObject)
					{
						while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// The server is contacted only while the session is alive or still
								// initializing. Otherwise ForceCheckAlive below is given the
								// chance to revive the session and update the counter.
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// Fully qualified because the proxy class and the data
									// contract share the simple name DipHandlingInfo.
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo();
									// Each value is copied only when supplied. For example,
									// passing only objMode and nDwellTime = 50 sends Mode_Int and
									// DwellTime = 50 and leaves every other contract member as the
									// contract constructed it.
									if (objMode.HasValue)
									{
										data.Mode_Int = (int)objMode.Value;
									}
									if (nDwellTime.HasValue)
									{
										data.DwellTime = nDwellTime.Value;
									}
									if (bInspectAfterDipping.HasValue)
									{
										data.InspectAfterDipping = bInspectAfterDipping.Value;
									}
									if (nFluxThickness.HasValue)
									{
										data.FluxThickness = nFluxThickness.Value;
									}
									// The material is sent by its long OID, not as an object. A
									// null material leaves AssignedFluxMaterial_Long at the
									// contract's default.
									if (objAssignedFluxMaterial != null)
									{
										data.AssignedFluxMaterial_Long = objAssignedFluxMaterial.OID_Long;
									}
									if (bCustomDippingCreepDistanceSettings.HasValue)
									{
										data.CustomDippingCreepDistanceSettings = bCustomDippingCreepDistanceSettings.Value;
									}
									if (dCreepDistanceZ.HasValue)
									{
										data.CreepDistanceZ = dCreepDistanceZ.Value;
									}
									if (bUseStandardForce.HasValue)
									{
										data.UseStandardForce = bUseStandardForce.Value;
									}
									if (bUseLowForce.HasValue)
									{
										data.UseLowForce = bUseLowForce.Value;
									}
									if (dForce.HasValue)
									{
										data.Force = dForce.Value;
									}
									if (nAxisTravelSpeedDownPercentage.HasValue)
									{
										data.AxisTravelSpeedDownPercentage = nAxisTravelSpeedDownPercentage.Value;
									}
									if (nAxisTravelSpeedUpPercentage.HasValue)
									{
										data.AxisTravelSpeedUpPercentage = nAxisTravelSpeedUpPercentage.Value;
									}
									// The server's returned contract, not the locally built one,
									// is loaded, so OID and any server-applied defaults end up in
									// the fields.
									LoadData(GetChannel().CreateWithInitialData(data));
									// A successful call marks the session alive again, so later
									// calls skip the alive check path.
									SessionInstance.IsServiceAlive = true;
									break;
								}
								// Reached only when the session is neither alive nor initializing.
								// The helper checks liveness and may advance the counter.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
							}
							catch (CommunicationException ex)
							{
								// Communication and socket failures are handed to the helper with
								// the counter and the loop goes round again. Any other exception
								// type is logged and rethrown below.
								ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
							}
							catch (SocketException ex2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
							}
							catch (Exception ex3)
							{
								// Rethrowing here leaves the transaction scope uncommitted and the
								// object unloaded.
								Logger.DoLog("DipHandlingInfo(ProxyBizTypes.DippingMode? objMode,int? nDwellTime,bool? bInspectAfterDipping,int? nFluxThickness,ProxyBiz.ProcessMaterial objAssignedFluxMaterial,bool? bCustomDippingCreepDistanceSettings,double? dCreepDistanceZ,bool? bUseStandardForce,bool? bUseLowForce,double? dForce,int? nAxisTravelSpeedDownPercentage,int? nAxisTravelSpeedUpPercentage): Got exception!", Logger.LogLevel.Error, ex3);
								throw;
							}
						}
					}
					// Commits the creation in the session transaction once the loop has ended.
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Same flow as the primary constructor above, but the session is given to the base class
		/// explicitly.
		/// </summary>
		public DipHandlingInfo(DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProcessMaterial objAssignedFluxMaterial, bool? bCustomDippingCreepDistanceSettings, double? dCreepDistanceZ, bool? bUseStandardForce, bool? bUseLowForce, double? dForce, int? nAxisTravelSpeedDownPercentage, int? nAxisTravelSpeedUpPercentage, Session session)
			: base(session)
		{
			using (new Log4NetRuntimeContextScope("DipHandlingInfo"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting DipHandlingInfo((DataContractBizTypes.DippingMode)(int)objMode,nDwellTime,bInspectAfterDipping,nFluxThickness,objAssignedFluxMaterial==null?0:objAssignedFluxMaterial.OID,bCustomDippingCreepDistanceSettings,dCreepDistanceZ,bUseStandardForce,bUseLowForce,dForce,nAxisTravelSpeedDownPercentage,nAxisTravelSpeedUpPercentage)");
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int num = 0;
					lock (LockObject)
					{
						while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// Only non-null arguments are copied, as in the session-less
									// primary constructor.
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo();
									if (objMode.HasValue)
									{
										data.Mode_Int = (int)objMode.Value;
									}
									if (nDwellTime.HasValue)
									{
										data.DwellTime = nDwellTime.Value;
									}
									if (bInspectAfterDipping.HasValue)
									{
										data.InspectAfterDipping = bInspectAfterDipping.Value;
									}
									if (nFluxThickness.HasValue)
									{
										data.FluxThickness = nFluxThickness.Value;
									}
									if (objAssignedFluxMaterial != null)
									{
										data.AssignedFluxMaterial_Long = objAssignedFluxMaterial.OID_Long;
									}
									if (bCustomDippingCreepDistanceSettings.HasValue)
									{
										data.CustomDippingCreepDistanceSettings = bCustomDippingCreepDistanceSettings.Value;
									}
									if (dCreepDistanceZ.HasValue)
									{
										data.CreepDistanceZ = dCreepDistanceZ.Value;
									}
									if (bUseStandardForce.HasValue)
									{
										data.UseStandardForce = bUseStandardForce.Value;
									}
									if (bUseLowForce.HasValue)
									{
										data.UseLowForce = bUseLowForce.Value;
									}
									if (dForce.HasValue)
									{
										data.Force = dForce.Value;
									}
									if (nAxisTravelSpeedDownPercentage.HasValue)
									{
										data.AxisTravelSpeedDownPercentage = nAxisTravelSpeedDownPercentage.Value;
									}
									if (nAxisTravelSpeedUpPercentage.HasValue)
									{
										data.AxisTravelSpeedUpPercentage = nAxisTravelSpeedUpPercentage.Value;
									}
									// Loading the server reply sets OID, parent data and all
									// cached fields for the new instance.
									LoadData(GetChannel().CreateWithInitialData(data));
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
							}
							catch (SocketException ex2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
							}
							catch (Exception ex3)
							{
								Logger.DoLog("DipHandlingInfo(ProxyBizTypes.DippingMode? objMode,int? nDwellTime,bool? bInspectAfterDipping,int? nFluxThickness,ProxyBiz.ProcessMaterial objAssignedFluxMaterial,bool? bCustomDippingCreepDistanceSettings,double? dCreepDistanceZ,bool? bUseStandardForce,bool? bUseLowForce,double? dForce,int? nAxisTravelSpeedDownPercentage,int? nAxisTravelSpeedUpPercentage, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex3);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Model(false) and no backing field: the value lives only on the server, so each get and
		/// set is a remote call.
		/// </summary>
		[Model(false)]
		public bool InspectAfterDipping
		{
			get
			{
				using (new Log4NetRuntimeContextScope("InspectAfterDipping"))
				{
					bool result = false;
					int num = 0;
					lock (LockObject)
					{
						while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									// OID_Long, ParentId_Long and ServerObjectId together identify
									// this sub-object on the server. Every per-property call in
									// the class passes the same three.
									result = GetChannel().get_InspectAfterDipping_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
							}
							catch (SocketException ex2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
							}
							catch (Exception ex3)
							{
								Logger.DoLog("DipHandlingInfo:bool InspectAfterDipping: Got exception!", Logger.LogLevel.Error, ex3);
								throw;
							}
						}
					}
					// If the loop ends without a successful call, the result is the initial false.
					return result;
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("InspectAfterDipping"))
				{
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int num = 0;
						lock (LockObject)
						{
							while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
									{
										// No RollbackManager entry is recorded for this property,
										// because there is no local value to restore.
										GetChannel().set_InspectAfterDipping_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
								}
								catch (SocketException ex2)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
								}
								catch (Exception ex3)
								{
									Logger.DoLog("DipHandlingInfo:bool InspectAfterDipping: Got exception!", Logger.LogLevel.Error, ex3);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
					// Runs after the transaction has committed and only if no exception escaped,
					// so business rules are refreshed against the new server value.
					BusinessRuleReload();
				}
			}
		}

		/// <summary>
		/// Called by the runtime after binary deserialization. The order matters: the session is
		/// set first because the cache registration and parent restoration below go through it.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// A deserialized object has no session of its own, so it is bound to the session that
			// the deserialization process marks as initializing.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects are put in the static non-server cache, mirroring what
			// LoadData does for them.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are rebuilt after the session is set, so they resolve against that
			// session.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Creates an empty server record with Create() and loads it. Unlike the initial-data
		/// constructors, this path opens no TransactionScope.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipHandlingInfo()
		{
			using (new Log4NetRuntimeContextScope("DipHandlingInfo()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting DipHandlingInfo()");
				}
				int num = 0;
				lock (LockObject)
				{
					while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
							{
								// Create() takes no arguments, so every setting starts from what
								// the server returns.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
						}
						catch (SocketException ex2)
						{
							ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
						}
						catch (Exception ex3)
						{
							Logger.DoLog("DipHandlingInfo(): Got exception!", Logger.LogLevel.Error, ex3);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Session-bound version of the empty constructor. The retry and load sequence is the same.
		/// </summary>
		public DipHandlingInfo(Session session)
			: base(session)
		{
			using (new Log4NetRuntimeContextScope("DipHandlingInfo(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting DipHandlingInfo()");
				}
				int num = 0;
				lock (LockObject)
				{
					while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
							{
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
						}
						catch (SocketException ex2)
						{
							ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
						}
						catch (Exception ex3)
						{
							Logger.DoLog("DipHandlingInfo(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex3);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Wraps data already fetched for a parent object. The parent is set before LoadData so the
		/// load sees it, and the parent's server id is stored.
		/// </summary>
		internal DipHandlingInfo(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data, IObject parent, Session session)
			: base(session)
		{
			// storeParentServerId is true only in this constructor. The association and
			// notification constructors pass false.
			SetParent(parent, storeParentServerId: true, useServerObjectCache: true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the previous constructor, but for an instance reached through an association. The
		/// parent's server id is not stored, and the association id is kept for
		/// OnUpdatedAssociation.
		/// </summary>
		internal DipHandlingInfo(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, storeParentServerId: false, useServerObjectCache: true);
			LoadData(data);
			// Assigned after LoadData, so the association id stays as given no matter what
			// LoadData changes.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the instance from a server create notification instead of a data contract. The
		/// fields keep their initializers unless the nested update notification overrides them.
		/// </summary>
		internal DipHandlingInfo(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, storeParentServerId: false, useServerObjectCache: true);
			UpdateObjectType(ObjectType.DipHandlingInfo);
			// An embedded update is applied through the same per-property switch that handles
			// later update notifications.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set by hand here because LoadData, which normally sets it, is never
			// called on this path.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a placeholder tied to an association without any server data. All fields keep
		/// their initializer values and the object counts as loaded.
		/// </summary>
		internal DipHandlingInfo(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, storeParentServerId: false, useServerObjectCache: true);
			UpdateObjectType(ObjectType.DipHandlingInfo);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Entry point used by base-class code with an untyped contract. Any other contract type is
		/// silently ignored.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data)
		{
			if (data is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data2)
			{
				LoadData(data2);
			}
		}

		/// <summary>
		/// Copies a data contract into the fields under LockObject. Loaded resource objects are
		/// left untouched, so calling this a second time on them has no effect.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data)
		{
			lock (LockObject)
			{
				// Early exit for resource objects that are already loaded. Reload, for example,
				// will fetch data but change nothing on such an instance.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading DipHandlingInfo with OID: {0}", data.OID_Long);
				// IsLoaded stays false for the whole copy and is set true only at the end.
				IsLoaded = false;
				// Negative OIDs found in the session's MapOids are replaced before use. For
				// example, if data.OID_Long is -5 and MapOids[-5] is 1200, the caller's contract
				// is rewritten to 1200 and SetOid(1200) follows. A negative OID that is not in the
				// map is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				// Base fields load before this class registers itself under OID_Long, so the OID
				// used for the cache is already the mapped one.
				base.LoadData(data);
				// Registered as a newly created non-server object under the final OID.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldDwellTime = data.DwellTime;
				_fieldFluxThickness = data.FluxThickness;
				_fieldCustomDippingCreepDistanceSettings = data.CustomDippingCreepDistanceSettings;
				_fieldCreepDistanceZ = data.CreepDistanceZ;
				_fieldDippingForceSetting = (PlacementForceSetting)data.DippingForceSetting_Int;
				_fieldMinimumComponentDistance = data.MinimumComponentDistance;
				_fieldMinimumComponentDistanceEnabled = data.MinimumComponentDistanceEnabled;
				_fieldDippingActive = data.DippingActive;
				_fieldForce = data.Force;
				_fieldAxisTravelSpeedDownPercentage = data.AxisTravelSpeedDownPercentage;
				_fieldAxisTravelSpeedUpPercentage = data.AxisTravelSpeedUpPercentage;
				_fieldMode = (DippingMode)data.Mode_Int;
				// Only the material's OID is taken from the contract. The ProcessMaterial object
				// is resolved later from this coupler.
				_fieldAssignedFluxMaterialId.SetOID(data.AssignedFluxMaterial_Long, SessionInstance);
				// Clearing the cached object forces the next read to resolve the material from the
				// new OID, so a stale material is not returned after a reload.
				_fieldAssignedFluxMaterial = null;
				// Resource objects also go into the static cache. This is the same condition that
				// makes later loads return early.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ObjectType.DipHandlingInfo);
				OnLoadDataComplete(data);
				// Set last, so a load that throws part way through leaves the object marked not
				// loaded.
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches the current server state and passes it through LoadData. No transaction scope is
		/// used because nothing is written.
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting DipHandlingInfo.Reload()");
				}
				int num = 0;
				lock (LockObject)
				{
					while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
							{
								// The three identifiers select this sub-object. The fetched
								// contract then goes through the same negative-OID mapping and
								// field copy as any other load.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
						}
						catch (SocketException ex2)
						{
							ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
						}
						catch (Exception ex3)
						{
							Logger.DoLog("DipHandlingInfo.Reload(): Got exception!", Logger.LogLevel.Error, ex3);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// DwellTime reads the cached field. The setter applies no range check of its own: the
		/// value is sent to the server as given.
		/// </summary>
		[RangeValue(0, 100000)]
		[DefaultValue(0)]
		[Documentation("Time in ms how long the Component has to remain in the Dip-Medium")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int DwellTime
		{
			get
			{
				return _fieldDwellTime;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int DwellTime"))
				{
					// Setting the current value again costs no server call and records no rollback
					// entry.
					if (!_fieldDwellTime.Equals(value))
					{
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int num = 0;
							lock (LockObject)
							{
								while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
										{
											// The server call comes first, so if it throws,
											// neither the rollback log nor the field changes.
											GetChannel().set_DwellTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											// The old value is recorded before the field is
											// overwritten. IUndo.Undo later unboxes it as int for
											// this PropertyId.
											RollbackManager.Set(_fieldDwellTime, PropertyId.DipHandlingInfo_DwellTime, this);
											_fieldDwellTime = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
									}
									catch (CommunicationException ex)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
									}
									catch (SocketException ex2)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
									}
									catch (Exception ex3)
									{
										Logger.DoLog("DipHandlingInfo:int DwellTime: Got exception!", Logger.LogLevel.Error, ex3);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// FluxThickness follows the same cached-read and write-through-then-record sequence as
		/// DwellTime.
		/// </summary>
		[RangeValue(0, 999999)]
		[DefaultValue(100)]
		[Documentation("Flux thickness specifies, at which level the component has to be dipped. The parameter is used by the optimizer, to bind a component to a specific Dipping unit, which is configured with this level.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int FluxThickness
		{
			get
			{
				return _fieldFluxThickness;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int FluxThickness"))
				{
					if (!_fieldFluxThickness.Equals(value))
					{
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int num = 0;
							lock (LockObject)
							{
								while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
										{
											GetChannel().set_FluxThickness_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldFluxThickness, PropertyId.DipHandlingInfo_FluxThickness, this);
											_fieldFluxThickness = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
									}
									catch (CommunicationException ex)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
									}
									catch (SocketException ex2)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
									}
									catch (Exception ex3)
									{
										Logger.DoLog("DipHandlingInfo:int FluxThickness: Got exception!", Logger.LogLevel.Error, ex3);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Reference property backed by the coupler and the lazily resolved object. Reads never
		/// call the channel. Writes send either the material's OID or null.
		/// </summary>
		[Documentation("The dip flux material, which has to be used when the component is processed.")]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public ProcessMaterial AssignedFluxMaterial
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.ProcessMaterial AssignedFluxMaterial"))
				{
					try
					{
						// Resolves the material on first read only if an OID is present. Without a
						// loaded coupler the getter returns null.
						if (_fieldAssignedFluxMaterial == null && _fieldAssignedFluxMaterialId.IsLoaded)
						{
							_fieldAssignedFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldAssignedFluxMaterialId);
						}
						return _fieldAssignedFluxMaterial;
					}
					catch (Exception ex)
					{
						Logger.DoLog("DipHandlingInfo:ProxyBiz.ProcessMaterial AssignedFluxMaterial: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.ProcessMaterial AssignedFluxMaterial"))
				{
					// Skips the write when the cached material equals the new one, or when nothing
					// is assigned and null is requested. If a material is assigned but not yet
					// resolved, the cached field is null, so the first test cannot short-circuit
					// and the server is called.
					if ((_fieldAssignedFluxMaterial != null && _fieldAssignedFluxMaterial.Equals(value)) || (!_fieldAssignedFluxMaterialId.IsLoaded && value == null))
					{
						return;
					}
					// Runs before the transaction scope opens and before any server call.
					ValidateObjectSessionInstances(value);
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int num = 0;
						lock (LockObject)
						{
							while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
									{
										// A material is assigned by OID through the Ref channel
										// call. Clearing uses a separate call with null and resets
										// the coupler OID to 0.
										if (value != null)
										{
											GetChannel().set_AssignedFluxMaterialRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
											_fieldAssignedFluxMaterialId.SetOID(value.OID_Long, SessionInstance);
											RollbackManager.Set(_fieldAssignedFluxMaterial, PropertyId.DipHandlingInfo_AssignedFluxMaterialRef, this);
											_fieldAssignedFluxMaterial = value;
										}
										else
										{
											// After clearing, the coupler holds OID 0 and the
											// cached object is null, so the getter returns null as
											// long as the coupler does not report itself loaded.
											GetChannel().set_AssignedFluxMaterial_Long(OID_Long, ParentId_Long, ServerObjectId, null);
											// The coupler is updated before the rollback entry is
											// recorded. Undo resynchronises the coupler from
											// whichever object it restores.
											_fieldAssignedFluxMaterialId.SetOID(0L, SessionInstance);
											RollbackManager.Set(_fieldAssignedFluxMaterial, PropertyId.DipHandlingInfo_AssignedFluxMaterialRef, this);
											_fieldAssignedFluxMaterial = null;
										}
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
								}
								catch (SocketException ex2)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
								}
								catch (Exception ex3)
								{
									Logger.DoLog("DipHandlingInfo:ProxyBiz.ProcessMaterial AssignedFluxMaterial: Got exception!", Logger.LogLevel.Error, ex3);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Flag read from the cache and written through to the server with a rollback entry, like
		/// the other primitive settings.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Defines if custom settings for the creed distance while dipping are used.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool CustomDippingCreepDistanceSettings
		{
			get
			{
				return _fieldCustomDippingCreepDistanceSettings;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool CustomDippingCreepDistanceSettings"))
				{
					if (!_fieldCustomDippingCreepDistanceSettings.Equals(value))
					{
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int num = 0;
							lock (LockObject)
							{
								while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
										{
											GetChannel().set_CustomDippingCreepDistanceSettings_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldCustomDippingCreepDistanceSettings, PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings, this);
											_fieldCustomDippingCreepDistanceSettings = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
									}
									catch (CommunicationException ex)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
									}
									catch (SocketException ex2)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
									}
									catch (Exception ex3)
									{
										Logger.DoLog("DipHandlingInfo:bool CustomDippingCreepDistanceSettings: Got exception!", Logger.LogLevel.Error, ex3);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// The double is compared with Equals, so only an exact bitwise-equal value is skipped. For
		/// example, 0.1 + 0.2 differs from 0.3 and is sent.
		/// </summary>
		[RangeValue(0, 40)]
		[DefaultValue(0)]
		[Documentation("In the placement process, the value determines the distance, which the placement head will creep before the component is expected to touch the surface of the dipping unit. The attribute takes only affect on stations running station software 709 and higher. On other stations this will be ignored.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double CreepDistanceZ
		{
			get
			{
				return _fieldCreepDistanceZ;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double CreepDistanceZ"))
				{
					if (!_fieldCreepDistanceZ.Equals(value))
					{
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int num = 0;
							lock (LockObject)
							{
								while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
										{
											GetChannel().set_CreepDistanceZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldCreepDistanceZ, PropertyId.DipHandlingInfo_CreepDistanceZ, this);
											_fieldCreepDistanceZ = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
									}
									catch (CommunicationException ex)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
									}
									catch (SocketException ex2)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
									}
									catch (Exception ex3)
									{
										Logger.DoLog("DipHandlingInfo:double CreepDistanceZ: Got exception!", Logger.LogLevel.Error, ex3);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// The enum travels as int: the setter casts it for set_DippingForceSetting_Int_Long, and
		/// LoadData casts DippingForceSetting_Int back.
		/// </summary>
		[DefaultValue(PlacementForceSetting.Standard)]
		[Documentation("Special settings for the force, which is applied while dipping.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public PlacementForceSetting DippingForceSetting
		{
			get
			{
				return _fieldDippingForceSetting;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PlacementForceSetting DippingForceSetting"))
				{
					if (!_fieldDippingForceSetting.Equals(value))
					{
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int num = 0;
							lock (LockObject)
							{
								while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
										{
											// Only the int is sent. An int with no named enum
											// member would still be accepted by the cast.
											GetChannel().set_DippingForceSetting_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
											RollbackManager.Set(_fieldDippingForceSetting, PropertyId.DipHandlingInfo_DippingForceSetting, this);
											_fieldDippingForceSetting = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
									}
									catch (CommunicationException ex)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
									}
									catch (SocketException ex2)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
									}
									catch (Exception ex3)
									{
										Logger.DoLog("DipHandlingInfo:ProxyBizTypes.PlacementForceSetting DippingForceSetting: Got exception!", Logger.LogLevel.Error, ex3);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Exact double comparison, as for CreepDistanceZ. The setter applies no range check of its
		/// own.
		/// </summary>
		[RangeValue(0, 1000)]
		[DefaultValue(0.5)]
		[Documentation("The distance of the components which are dipped in the flux without any squeegee cycle in [mm].")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double MinimumComponentDistance
		{
			get
			{
				return _fieldMinimumComponentDistance;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double MinimumComponentDistance"))
				{
					if (!_fieldMinimumComponentDistance.Equals(value))
					{
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int num = 0;
							lock (LockObject)
							{
								while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
										{
											GetChannel().set_MinimumComponentDistance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldMinimumComponentDistance, PropertyId.DipHandlingInfo_MinimumComponentDistance, this);
											_fieldMinimumComponentDistance = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
									}
									catch (CommunicationException ex)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
									}
									catch (SocketException ex2)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
									}
									catch (Exception ex3)
									{
										Logger.DoLog("DipHandlingInfo:double MinimumComponentDistance: Got exception!", Logger.LogLevel.Error, ex3);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Cached flag with write-through. It is independent of MinimumComponentDistance in this
		/// class, and neither setter touches the other field.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Switches the usage of the minimum component distance on and off.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool MinimumComponentDistanceEnabled
		{
			get
			{
				return _fieldMinimumComponentDistanceEnabled;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool MinimumComponentDistanceEnabled"))
				{
					if (!_fieldMinimumComponentDistanceEnabled.Equals(value))
					{
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int num = 0;
							lock (LockObject)
							{
								while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
										{
											GetChannel().set_MinimumComponentDistanceEnabled_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldMinimumComponentDistanceEnabled, PropertyId.DipHandlingInfo_MinimumComponentDistanceEnabled, this);
											_fieldMinimumComponentDistanceEnabled = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
									}
									catch (CommunicationException ex)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
									}
									catch (SocketException ex2)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
									}
									catch (Exception ex3)
									{
										Logger.DoLog("DipHandlingInfo:bool MinimumComponentDistanceEnabled: Got exception!", Logger.LogLevel.Error, ex3);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Cached flag with write-through. It is not linked in this class to Mode or to any other
		/// field.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Switches the dipping of a component in a dip flux device on and off.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool DippingActive
		{
			get
			{
				return _fieldDippingActive;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool DippingActive"))
				{
					if (!_fieldDippingActive.Equals(value))
					{
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int num = 0;
							lock (LockObject)
							{
								while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
										{
											GetChannel().set_DippingActive_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldDippingActive, PropertyId.DipHandlingInfo_DippingActive, this);
											_fieldDippingActive = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
									}
									catch (CommunicationException ex)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
									}
									catch (SocketException ex2)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
									}
									catch (Exception ex3)
									{
										Logger.DoLog("DipHandlingInfo:bool DippingActive: Got exception!", Logger.LogLevel.Error, ex3);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Server-only property with no cached field or rollback entry. Writing it does not touch
		/// _fieldForce or _fieldDippingForceSetting; those change only through LoadData,
		/// notifications, Undo or their own setters.
		/// </summary>
		[Documentation("Method for compatibility reasons only: sets the dipping force to low force (1N) in case it is less than 2N")]
		[Model(false)]
		public bool UseLowForce
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool UseLowForce"))
				{
					bool result = false;
					int num = 0;
					// The getter tolerates a missing session and then returns false without any
					// server call. The setter has no such guard.
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
									{
										result = GetChannel().get_UseLowForce_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
								}
								catch (SocketException ex2)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
								}
								catch (Exception ex3)
								{
									Logger.DoLog("DipHandlingInfo:bool UseLowForce: Got exception!", Logger.LogLevel.Error, ex3);
									throw;
								}
							}
						}
					}
					// Stays false when no attempt succeeded or when there is no session.
					return result;
				}
			}
			// Every write goes to the server, even if the value is unchanged, because there is no
			// local value to compare against.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseLowForce"))
				{
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int num = 0;
						lock (LockObject)
						{
							while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
									{
										GetChannel().set_UseLowForce_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
								}
								catch (SocketException ex2)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
								}
								catch (Exception ex3)
								{
									Logger.DoLog("DipHandlingInfo:bool UseLowForce: Got exception!", Logger.LogLevel.Error, ex3);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Returns the cached value as stored. The getter does no substitution based on
		/// UseStandardForce.
		/// </summary>
		[RangeValue(1, 10)]
		[DefaultValue(2)]
		[Documentation("Force which is used when the component is dipped in the flux. In case UseStandardForce is set to true this property will return 2.0 N.")]
		[Model(true)]
		public double Force
		{
			get
			{
				return _fieldForce;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double Force"))
				{
					if (!_fieldForce.Equals(value))
					{
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int num = 0;
							lock (LockObject)
							{
								while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
										{
											GetChannel().set_Force_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldForce, PropertyId.DipHandlingInfo_Force, this);
											_fieldForce = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
									}
									catch (CommunicationException ex)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
									}
									catch (SocketException ex2)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
									}
									catch (Exception ex3)
									{
										Logger.DoLog("DipHandlingInfo:double Force: Got exception!", Logger.LogLevel.Error, ex3);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Percentage of axis speed on the way down, cached and written through like the other
		/// ints.
		/// </summary>
		[RangeValue(1, 100)]
		[DefaultValue(100)]
		[Documentation("Can be used to reduce the speed of the axis when dipping while moving down towards the dipping surface.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int AxisTravelSpeedDownPercentage
		{
			get
			{
				return _fieldAxisTravelSpeedDownPercentage;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int AxisTravelSpeedDownPercentage"))
				{
					if (!_fieldAxisTravelSpeedDownPercentage.Equals(value))
					{
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int num = 0;
							lock (LockObject)
							{
								while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
										{
											GetChannel().set_AxisTravelSpeedDownPercentage_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldAxisTravelSpeedDownPercentage, PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage, this);
											_fieldAxisTravelSpeedDownPercentage = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
									}
									catch (CommunicationException ex)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
									}
									catch (SocketException ex2)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
									}
									catch (Exception ex3)
									{
										Logger.DoLog("DipHandlingInfo:int AxisTravelSpeedDownPercentage: Got exception!", Logger.LogLevel.Error, ex3);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Percentage of axis speed on the way up. It behaves like the down percentage but uses its
		/// own PropertyId and rollback entry.
		/// </summary>
		[RangeValue(1, 100)]
		[DefaultValue(100)]
		[Documentation("Can be used to reduce the speed of the axis when dipping while moving up from the dipping surface.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int AxisTravelSpeedUpPercentage
		{
			get
			{
				return _fieldAxisTravelSpeedUpPercentage;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int AxisTravelSpeedUpPercentage"))
				{
					if (!_fieldAxisTravelSpeedUpPercentage.Equals(value))
					{
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int num = 0;
							lock (LockObject)
							{
								while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
										{
											GetChannel().set_AxisTravelSpeedUpPercentage_Long(OID_Long, ParentId_Long, ServerObjectId, value);
											RollbackManager.Set(_fieldAxisTravelSpeedUpPercentage, PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage, this);
											_fieldAxisTravelSpeedUpPercentage = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
									}
									catch (CommunicationException ex)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
									}
									catch (SocketException ex2)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
									}
									catch (Exception ex3)
									{
										Logger.DoLog("DipHandlingInfo:int AxisTravelSpeedUpPercentage: Got exception!", Logger.LogLevel.Error, ex3);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Server-only flag, handled like UseLowForce: it has a null-session guard in the getter,
		/// and every set is a transaction with no rollback entry.
		/// </summary>
		[Documentation("Determines if the standard force is used for dipping the component")]
		[Model(false)]
		public bool UseStandardForce
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool UseStandardForce"))
				{
					bool result = false;
					int num = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
									{
										result = GetChannel().get_UseStandardForce_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
								}
								catch (SocketException ex2)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
								}
								catch (Exception ex3)
								{
									Logger.DoLog("DipHandlingInfo:bool UseStandardForce: Got exception!", Logger.LogLevel.Error, ex3);
									throw;
								}
							}
						}
					}
					return result;
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseStandardForce"))
				{
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int num = 0;
						lock (LockObject)
						{
							while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
									{
										GetChannel().set_UseStandardForce_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
								}
								catch (SocketException ex2)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
								}
								catch (Exception ex3)
								{
									Logger.DoLog("DipHandlingInfo:bool UseStandardForce: Got exception!", Logger.LogLevel.Error, ex3);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Enum sent as int through set_Mode_Int_Long. LoadData reads it back from Mode_Int.
		/// </summary>
		[DefaultValue(DippingMode.NoDipping)]
		[Documentation("DM_NO_DIPPING = 0, DM_DIPPING_VISION, DM_VISION_DIPPING")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public DippingMode Mode
		{
			get
			{
				return _fieldMode;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.DippingMode Mode"))
				{
					if (!_fieldMode.Equals(value))
					{
						using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
						{
							int num = 0;
							lock (LockObject)
							{
								while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
										{
											// The server receives the raw int. The rollback entry
											// stores the enum, and Undo casts it back to
											// DippingMode.
											GetChannel().set_Mode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
											RollbackManager.Set(_fieldMode, PropertyId.DipHandlingInfo_Mode, this);
											_fieldMode = value;
											SessionInstance.IsServiceAlive = true;
											break;
										}
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
									}
									catch (CommunicationException ex)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
									}
									catch (SocketException ex2)
									{
										ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
									}
									catch (Exception ex3)
									{
										Logger.DoLog("DipHandlingInfo:ProxyBizTypes.DippingMode Mode: Got exception!", Logger.LogLevel.Error, ex3);
										throw;
									}
								}
							}
							transactionScope.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Tells the server that the association identified by _aid has changed, using the retry
		/// loop without a transaction scope. _aid is set only by the two association-aware
		/// constructors.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting DipHandlingInfo.OnUpdatedAssociation()");
				}
				int num = 0;
				lock (LockObject)
				{
					while ((long)num < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
							{
								// _aid is sent as its int value.
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
						}
						catch (SocketException ex2)
						{
							ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
						}
						catch (Exception ex3)
						{
							Logger.DoLog("DipHandlingInfo.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex3);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks the channel up from SessionManager by name for the current session on every call.
		/// Each retry therefore asks for the channel again instead of reusing a failed one.
		/// </summary>
		private IDipHandlingInfo GetChannel()
		{
			return SessionManager.GetChannel<IDipHandlingInfo>("IDipHandlingInfo", SessionInstance);
		}

		/// <summary>
		/// Exposes the same channel that the property accessors use.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// This class has no sub-objects of its own to create, so the notification goes straight to
		/// the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies server-pushed changes to the cached fields in packet order. Each packet's
		/// NewValue is unboxed to the field's type, so a packet whose boxed type does not match
		/// throws InvalidCastException and stops the remaining packets.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				// The wire id is an int, matched against PropertyId. Ids that are not listed here
				// fall to the custom hook.
				switch ((PropertyId)packet.PropertyId_Int)
				{
				case PropertyId.DipHandlingInfo_DwellTime:
					// The packet version is passed along with the value so that
					// SetVersionAndUpdate can apply it against the property's version tracking.
					SetVersionAndUpdate(PropertyId.DipHandlingInfo_DwellTime, version, ref _fieldDwellTime, (int)packet.NewValue);
					break;
				case PropertyId.DipHandlingInfo_FluxThickness:
					SetVersionAndUpdate(PropertyId.DipHandlingInfo_FluxThickness, version, ref _fieldFluxThickness, (int)packet.NewValue);
					break;
				case PropertyId.DipHandlingInfo_AssignedFluxMaterialRef:
					// A reference update carries a long OID and passes both the cached object and
					// the coupler, so the two can be updated together.
					SetVersionAndUpdateReference(PropertyId.DipHandlingInfo_AssignedFluxMaterialRef, version, ref _fieldAssignedFluxMaterial, _fieldAssignedFluxMaterialId, (long)packet.NewValue);
					break;
				case PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings:
					SetVersionAndUpdate(PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings, version, ref _fieldCustomDippingCreepDistanceSettings, (bool)packet.NewValue);
					break;
				case PropertyId.DipHandlingInfo_CreepDistanceZ:
					SetVersionAndUpdate(PropertyId.DipHandlingInfo_CreepDistanceZ, version, ref _fieldCreepDistanceZ, (double)packet.NewValue);
					break;
				case PropertyId.DipHandlingInfo_DippingForceSetting:
					// The enum cast unboxes NewValue, which works when NewValue is a boxed
					// PlacementForceSetting or a boxed value of its underlying type.
					SetVersionAndUpdate(PropertyId.DipHandlingInfo_DippingForceSetting, version, ref _fieldDippingForceSetting, (PlacementForceSetting)packet.NewValue);
					break;
				case PropertyId.DipHandlingInfo_MinimumComponentDistance:
					SetVersionAndUpdate(PropertyId.DipHandlingInfo_MinimumComponentDistance, version, ref _fieldMinimumComponentDistance, (double)packet.NewValue);
					break;
				case PropertyId.DipHandlingInfo_MinimumComponentDistanceEnabled:
					SetVersionAndUpdate(PropertyId.DipHandlingInfo_MinimumComponentDistanceEnabled, version, ref _fieldMinimumComponentDistanceEnabled, (bool)packet.NewValue);
					break;
				case PropertyId.DipHandlingInfo_DippingActive:
					SetVersionAndUpdate(PropertyId.DipHandlingInfo_DippingActive, version, ref _fieldDippingActive, (bool)packet.NewValue);
					break;
				case PropertyId.DipHandlingInfo_Force:
					SetVersionAndUpdate(PropertyId.DipHandlingInfo_Force, version, ref _fieldForce, (double)packet.NewValue);
					break;
				case PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage:
					SetVersionAndUpdate(PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage, version, ref _fieldAxisTravelSpeedDownPercentage, (int)packet.NewValue);
					break;
				case PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage:
					SetVersionAndUpdate(PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage, version, ref _fieldAxisTravelSpeedUpPercentage, (int)packet.NewValue);
					break;
				case PropertyId.DipHandlingInfo_Mode:
					SetVersionAndUpdate(PropertyId.DipHandlingInfo_Mode, version, ref _fieldMode, (DippingMode)packet.NewValue);
					break;
				// Properties without a cached field, such as InspectAfterDipping, and any id not
				// listed here go to OnCustomProcessUpdateNotification.
				default:
					OnCustomProcessUpdateNotification(packet);
					break;
				}
			}
		}

		/// <summary>
		/// Widens the int OID to long and delegates to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Public, logged wrapper over InternalFindObject. Exceptions are logged and rethrown.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DipHandlingInfo[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				result = InternalFindObject(nOid);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("DipHandlingInfo.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The finally block also runs after an exception. result is then still null, so
				// the "did not find" line is logged as well.
				if (result != null)
				{
					Logger.DoLog("DipHandlingInfo[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("DipHandlingInfo[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Logged wrapper over InternalFindObjectDeep. Unlike FindObject, the debug log and lookup
		/// run inside a runtime-context scope.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject result = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting DipHandlingInfo[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}
				try
				{
					result = InternalFindObjectDeep(nOid);
					return result;
				}
				catch (Exception ex)
				{
					Logger.DoLog("DipHandlingInfo.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (result != null)
					{
						Logger.DoLog("DipHandlingInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("DipHandlingInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
			}
		}

		/// <summary>
		/// Collects the server objects below this one into the dictionary, with their hierarchy
		/// levels, by delegating to InternalGetChildServerObjects.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check comes before logging, because the finally block reads
				// dictServerObjects.Count.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting DipHandlingInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("DipHandlingInfo.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// Logs the total size of the dictionary, including entries that were there
					// before the call, not just those added now.
					Logger.DoLog("DipHandlingInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Gathers this object and any sub-objects added by the custom hook into the caller's list.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DipHandlingInfo.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logged wrapper over InternalFindServerObject. For this class, the only server object it
		/// can find directly is the assigned flux material.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DipHandlingInfo[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				result = InternalFindServerObject(nServerObjectId);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("DipHandlingInfo.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("DipHandlingInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("DipHandlingInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Logged wrapper over InternalIsReferencedInHierarchy. The result is logged in finally,
		/// and is false if an exception escaped.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool result = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting DipHandlingInfo[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
				try
				{
					result = InternalIsReferencedInHierarchy(nOid);
					return result;
				}
				catch (Exception ex)
				{
					Logger.DoLog("DipHandlingInfo.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("DipHandlingInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
				}
			}
		}

		/// <summary>
		/// Restores cached fields from the rollback record without calling the server. Only the
		/// first property in the operation is handled.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// operation[0] is the single entry recorded by one setter call. A record with more
			// properties would restore only the first.
			UndoProperty undoProperty = operation[0];
			PropertyId id = undoProperty.Id;
			object oldValue = undoProperty.Value;
			switch (id)
			{
			case PropertyId.DipHandlingInfo_DwellTime:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDwellTime + "] Orig Value = [" + oldValue + "].", "Undo");
				// The unbox must match the type recorded by RollbackManager.Set, here the int that
				// the DwellTime setter stored.
				_fieldDwellTime = (int)oldValue;
				break;
			case PropertyId.DipHandlingInfo_FluxThickness:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldFluxThickness + "] Orig Value = [" + oldValue + "].", "Undo");
				_fieldFluxThickness = (int)oldValue;
				break;
			case PropertyId.DipHandlingInfo_AssignedFluxMaterialRef:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAssignedFluxMaterial + "] Orig Value = [" + oldValue + "].", "Undo");
				// The recorded value is the previously cached object, which may be null.
				_fieldAssignedFluxMaterial = (ProcessMaterial)oldValue;
				if (_fieldAssignedFluxMaterial != null)
				{
					_fieldAssignedFluxMaterialId.SetOID(_fieldAssignedFluxMaterial.OID_Long, SessionInstance);
				}
				else
				{
					// When the restored object is null, the coupler OID is reset to 0, just as the
					// setter does when clearing.
					_fieldAssignedFluxMaterialId.SetOID(0L, SessionInstance);
				}
				break;
			case PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldCustomDippingCreepDistanceSettings + "] Orig Value = [" + oldValue + "].", "Undo");
				_fieldCustomDippingCreepDistanceSettings = (bool)oldValue;
				break;
			case PropertyId.DipHandlingInfo_CreepDistanceZ:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldCreepDistanceZ + "] Orig Value = [" + oldValue + "].", "Undo");
				_fieldCreepDistanceZ = (double)oldValue;
				break;
			case PropertyId.DipHandlingInfo_DippingForceSetting:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDippingForceSetting + "] Orig Value = [" + oldValue + "].", "Undo");
				_fieldDippingForceSetting = (PlacementForceSetting)oldValue;
				break;
			case PropertyId.DipHandlingInfo_MinimumComponentDistance:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMinimumComponentDistance + "] Orig Value = [" + oldValue + "].", "Undo");
				_fieldMinimumComponentDistance = (double)oldValue;
				break;
			case PropertyId.DipHandlingInfo_MinimumComponentDistanceEnabled:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMinimumComponentDistanceEnabled + "] Orig Value = [" + oldValue + "].", "Undo");
				_fieldMinimumComponentDistanceEnabled = (bool)oldValue;
				break;
			case PropertyId.DipHandlingInfo_DippingActive:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDippingActive + "] Orig Value = [" + oldValue + "].", "Undo");
				_fieldDippingActive = (bool)oldValue;
				break;
			case PropertyId.DipHandlingInfo_Force:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldForce + "] Orig Value = [" + oldValue + "].", "Undo");
				_fieldForce = (double)oldValue;
				break;
			case PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAxisTravelSpeedDownPercentage + "] Orig Value = [" + oldValue + "].", "Undo");
				_fieldAxisTravelSpeedDownPercentage = (int)oldValue;
				break;
			case PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAxisTravelSpeedUpPercentage + "] Orig Value = [" + oldValue + "].", "Undo");
				_fieldAxisTravelSpeedUpPercentage = (int)oldValue;
				break;
			case PropertyId.DipHandlingInfo_Mode:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMode + "] Orig Value = [" + oldValue + "].", "Undo");
				_fieldMode = (DippingMode)oldValue;
				break;
			default:
				// Ids not listed here go to the custom undo hook.
				oldValue = OnCustomUndo(id, oldValue);
				break;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Matches this object by its own OID only. Anything else goes to the custom hook, without
		/// looking at the flux material.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DipHandlingInfo.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Searches this object, then the assigned flux material and its hierarchy, then the custom
		/// hook, returning the first match.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject value = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				// Resolves the material as a side effect, so a deep search can load a material
				// that was not yet resolved.
				if (_fieldAssignedFluxMaterial == null && _fieldAssignedFluxMaterialId.IsLoaded)
				{
					_fieldAssignedFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldAssignedFluxMaterialId);
				}
				if (_fieldAssignedFluxMaterial != null)
				{
					if (_fieldAssignedFluxMaterial.OID_Long == nOid)
					{
						return _fieldAssignedFluxMaterial;
					}
					// Recurses into the material's own deep search only after its OID did not
					// match. A non-null result ends the search before the custom hook runs.
					value = (_fieldAssignedFluxMaterial as InternalIObject).InternalFindObjectDeep(nOid);
					if (value != null)
					{
						return value;
					}
				}
				// Reached when neither this object nor the material hierarchy matched, or when no
				// material is assigned.
				value = OnInternalFindObjectDeep(nOid);
				return value;
			}
			catch (Exception ex)
			{
				Logger.DoLog("DipHandlingInfo.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Compares the id with the coupler's OID, so the material can be matched without resolving
		/// it first. It is resolved only on a match.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// If the coupler is not loaded, the custom hook is the only remaining lookup.
				if (_fieldAssignedFluxMaterialId.IsLoaded && _fieldAssignedFluxMaterialId.OID == nServerObjectId)
				{
					if (_fieldAssignedFluxMaterial == null)
					{
						_fieldAssignedFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldAssignedFluxMaterialId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldAssignedFluxMaterial.ObjectType);
					return _fieldAssignedFluxMaterial;
				}
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DipHandlingInfo.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Adds the assigned flux material, if it is a server object, to dictServerObjects one
		/// level below this object, then recurses into it and finally calls the custom hook.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before anything is added. Called with level 0, the material
				// is added at level 1 and its own children are visited with 1 as the starting
				// level, so its method adds them at level 2.
				nHierarchyLevel++;
				// When only loaded objects are wanted, an unresolved material is not resolved and
				// so is left out.
				if (!bOnlyIncludeLoaded && _fieldAssignedFluxMaterial == null && _fieldAssignedFluxMaterialId.IsLoaded)
				{
					_fieldAssignedFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldAssignedFluxMaterialId);
				}
				// Only materials that report IsServerObject are added or recursed into. Non-server
				// materials are skipped entirely.
				if (_fieldAssignedFluxMaterial != null && _fieldAssignedFluxMaterial.IsServerObject)
				{
					// The first level recorded for an object is kept. The recursion still runs
					// when the material is already in the dictionary.
					if (!dictServerObjects.ContainsKey(_fieldAssignedFluxMaterial))
					{
						dictServerObjects.Add(_fieldAssignedFluxMaterial, nHierarchyLevel);
					}
					((InternalIObject)_fieldAssignedFluxMaterial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The custom hook receives the already raised level.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DipHandlingInfo.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Adds this instance first, then whatever the custom hook contributes. There is no
		/// duplicate check.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DipHandlingInfo.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// True if the OID is this object, the cached flux material, or anything below that
		/// material, and otherwise whatever the custom hook reports.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				// Unlike the deep find, this uses only the cached material and never resolves it
				// from the coupler. An assigned but unresolved material is therefore not examined.
				if (_fieldAssignedFluxMaterial != null)
				{
					if (_fieldAssignedFluxMaterial.OID_Long == nOid)
					{
						return true;
					}
					if ((_fieldAssignedFluxMaterial as InternalIObject).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DipHandlingInfo.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
