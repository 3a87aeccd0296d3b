/*
 * Wraps one server-side nozzle type behind a WCF proxy. Model properties (the ones with a setter)
 * read from local fields; their setters first send the new value to the server, then record the
 * old value with RollbackManager, then update the field. Properties without a setter are fetched
 * from the server on every read and are not cached. Every remote call uses the same loop: hold
 * LockObject, try while the session is alive or initializing, and let ReliableChannelHelper decide
 * how many attempts remain. The static CreateCustomNozzleType asks the server for a new custom
 * nozzle type from a folder and a source type, then maps the reply to a proxy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.I18N;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Context.WcfSecurity;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Management;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Auto-generated proxy class.
	/// </summary>
	public sealed partial class NozzleType : ServerObjectBase, Interfaces.ICustomizableResourceObject
	{
		#region Properties

		#region VisionNozzleTipScanningRate

		/// <summary>
		/// Number of components to be placed after which a nozzle tip scan will be performed
		/// </summary>
		[RangeValue(10, 10000)]
		[DefaultValue(100)]
		[Documentation("Number of components to be placed after which a nozzle tip scan will be performed")]
		[Model(true), PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public int VisionNozzleTipScanningRate
		{
			// Returns the cached field without a server round trip, so the value is only as fresh
			// as the last successful set or load.
			get { return _fieldVisionNozzleTipScanningRate; }
			set
			{
				// Resource objects are read-only through this proxy. The setter logs a warning and
				// leaves both the server and the local field unchanged, without throwing, so
				// callers cannot tell from the setter that nothing happened.
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.VisionNozzleTipScanningRate: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// Assigning the current value is a no-op, so no transaction is opened, no server
				// call is made and nothing is recorded for rollback.
				if (_fieldVisionNozzleTipScanningRate.Equals(value)) return;

				// The server call and the rollback record share one session transaction, which is
				// committed only once the loop below has exited without an exception.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// The counter is changed only through the ref calls to ReliableChannelHelper
					// below, so those helpers alone decide when the loop ends without success.
					int retries = 0;
					// Serializes remote calls on this instance, so two threads cannot interleave
					// the server call, rollback record and field update for the same object.
					lock (this.LockObject)
					{
						// If MaxNumberOfRetryAttempts is 0 or less, the body never runs: the field
						// keeps its old value and the scope is still committed.
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Calls are attempted while the session is starting up even before
								// it is marked alive, so setters work during initialization.
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									 // The server is updated first, so if this call throws, the
									 // rollback record and the local field are both left
									 // untouched.
									 GetChannel().set_VisionNozzleTipScanningRate_Long(OID_Long, value);
									// Records the value before assignment under this property id,
									// which is why this step must come before the field is
									// overwritten.
									RollbackManager.Set(_fieldVisionNozzleTipScanningRate, Proxy.Types.PropertyId.NozzleType_VisionNozzleTipScanningRate, this);
									_fieldVisionNozzleTipScanningRate = value;
									// A successful call proves the channel works, so the session
									// is marked alive again for later calls.
									SessionInstance.IsServiceAlive = true;
									break;
								}

								// Reached when the session is neither alive nor initializing; the
								// helper checks liveness and may advance the retry counter.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							catch (CommunicationException comException)
							{
								// Channel and socket failures are handed to the helper, which may
								// raise retries so the loop tries again or stops.
								ReliableChannelHelper.HandleCommunicationError(ref retries, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
							}
							catch (Exception genException)
							{
								// Any other exception is logged with the property type and name,
								// then rethrown, so Commit below is skipped.
								Logger.DoLog("NozzleType:"+ "int " + "VisionNozzleTipScanningRate" + ": Got exception!", Logger.LogLevel.Error, genException);
								throw;
							}
						}
					}
					// Reached after a successful break or when the attempts run out; in the latter
					// case no exception tells the caller the value was not sent.
					scope.Commit();
			}}
		}
		#endregion

		#region IsCustomObject

		/// <summary>
		/// No description found in MDL
		/// </summary>
		[Model(false)]
		public bool IsCustomObject
		{
			get
			{
				// Returned unchanged when there is no session or no attempt succeeds, so false
				// also means "could not ask the server".
				bool isCustomObject = false;

				int retries = 0;
				// Unlike the setters, the getters tolerate a missing session and fall back to the
				// default.
				if (SessionInstance != null)
				{
					lock (this.LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									 // Not cached: every read of this property is a separate
									 // server round trip under the lock.
									 isCustomObject = GetChannel().get_IsCustomObject_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									return isCustomObject;
								}

								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							catch (CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
							}
							catch (Exception genException)
							{
								Logger.DoLog("NozzleType:"+ "bool " + "IsCustomObject" + ": Got exception!", Logger.LogLevel.Error, genException);
								throw;
							}
						}
					}
				}
				return isCustomObject;
			}
		}
		#endregion

		#region BaseResourceObjectId

		/// <summary>
		/// No description found in MDL
		/// </summary>
		[Model(false)]
		public ResourceIDs BaseResourceObjectId
		{
			get
			{
				// Undefined is the fallback for no session or failed attempts, so callers cannot
				// tell it apart from a real Undefined from the server.
				ResourceIDs basereOurceObjectId = ResourceIDs.Undefined;

				int retries = 0;
				if (SessionInstance != null)
				{
					lock (this.LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									 // The server sends a plain int that is cast to ResourceIDs; a
									 // number with no matching member still casts without error.
									 basereOurceObjectId = (ResourceIDs)GetChannel().get_BaseResourceObjectId_Int_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									return basereOurceObjectId;
								}

								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							catch (CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
							}
							catch (Exception genException)
							{
								Logger.DoLog("NozzleType:"+ "ProxyBizTypes.ResourceIDs " + "BaseResourceObjectId" + ": Got exception!", Logger.LogLevel.Error, genException);
								throw;
							}
						}
					}
				}
				return basereOurceObjectId;
			}
		}
		#endregion

		#region MCNumberList

		/// <summary>
		/// MC-compatible nozzle number List (type of int) depending on the Nozzle Series (type)
		/// </summary>
		[Documentation("MC-compatible nozzle number List (type of int) depending on the Nozzle Series (type)")]
		[Model(false)]
		public System.Collections.ArrayList MCNumberList
		{
			get
			{
				// Callers must handle null, which is returned when there is no session or every
				// attempt fails.
				System.Collections.ArrayList mCNumberList = null;

				int retries = 0;
				if (SessionInstance != null)
				{
					lock (this.LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									 // The list comes straight from the server and is not stored
									 // in this object.
									 mCNumberList = GetChannel().get_MCNumberList_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									return mCNumberList;
								}

								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							catch (CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
							}
							catch (Exception genException)
							{
								Logger.DoLog("NozzleType:"+ "System.Collections.ArrayList " + "MCNumberList" + ": Got exception!", Logger.LogLevel.Error, genException);
								throw;
							}
						}
					}
				}
				return mCNumberList;
			}
		}
		#endregion

		#region DefaultMCNumber

		/// <summary>
		/// No description found in MDL
		/// </summary>
		[Model(false)]
		public int DefaultMCNumber
		{
			get
			{
				// 0 is the fallback value, so a real default of 0 and a failed read look the same
				// to the caller.
				int defaultMCNumber = 0;

				int retries = 0;
				if (SessionInstance != null)
				{
					lock (this.LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									 // Fetched on every read, like the other properties that have
									 // no setter.
									 defaultMCNumber = GetChannel().get_DefaultMCNumber_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									return defaultMCNumber;
								}

								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							catch (CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
							}
							catch (Exception genException)
							{
								Logger.DoLog("NozzleType:"+ "int " + "DefaultMCNumber" + ": Got exception!", Logger.LogLevel.Error, genException);
								throw;
							}
						}
					}
				}
				return defaultMCNumber;
			}
		}
		#endregion

		#region NominalHeight

		/// <summary>
		/// Nozzle height information used for depicting nozzles in SIPLACE Pro Desk.Note: With a caliper, a user can distinguish the specific nozzle by nozzle height.  We recommend using nozzle ring colors as the primary means of identifying nozzles.
		/// </summary>
		[RangeValue(0, 300)]
		[DefaultValue(0)]
		[Documentation("Nozzle height information used for depicting nozzles in SIPLACE Pro Desk.Note: With a caliper, a user can distinguish the specific nozzle by nozzle height.  We recommend using nozzle ring colors as the primary means of identifying nozzles.")]
		[Model(true)]
		public double NominalHeight
		{
			// Returns the cached value; the attributes declare a range of 0 to 300.
			get { return _fieldNominalHeight; }
			set
			{
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.NominalHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// double.Equals is an exact comparison: setting 12.5 over 12.5 is skipped, but
				// 12.5000001 counts as a change and goes to the server.
				if (_fieldNominalHeight.Equals(value)) return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;
					lock (this.LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									 // The value is sent as given; nothing in this setter enforces
									 // the declared 0 to 300 range.
									 GetChannel().set_NominalHeight_Long(OID_Long, value);
									// The old height is recorded under NozzleType_NominalHeight
									// before the field is overwritten.
									RollbackManager.Set(_fieldNominalHeight, Proxy.Types.PropertyId.NozzleType_NominalHeight, this);
									_fieldNominalHeight = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}

								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							catch (CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
							}
							catch (Exception genException)
							{
								Logger.DoLog("NozzleType:"+ "double " + "NominalHeight" + ": Got exception!", Logger.LogLevel.Error, genException);
								throw;
							}
						}
					}
					scope.Commit();
			}}
		}
		#endregion

		#region IsHeavyGripper

		/// <summary>
		/// No description found in MDL
		/// </summary>
		[Model(false)]
		public bool IsHeavyGripper
		{
			get
			{
				// Fallback when there is no session or no attempt succeeds.
				bool isHeavyGripper = false;

				int retries = 0;
				if (SessionInstance != null)
				{
					lock (this.LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									 // Read-only on this proxy and fetched from the server on
									 // every access.
									 isHeavyGripper = GetChannel().get_IsHeavyGripper_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									return isHeavyGripper;
								}

								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							catch (CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
							}
							catch (Exception genException)
							{
								Logger.DoLog("NozzleType:"+ "bool " + "IsHeavyGripper" + ": Got exception!", Logger.LogLevel.Error, genException);
								throw;
							}
						}
					}
				}
				return isHeavyGripper;
			}
		}
		#endregion

		#region NozzleMeasureModeVacuum

		/// <summary>
		/// Determines if the vaccum is measured and checked at the station
		/// </summary>
		[DefaultValue(Types.NozzleMeasureMode.Check)]
		[Documentation("Determines if the vaccum is measured and checked at the station")]
		[Model(true)]
		public Types.NozzleMeasureMode NozzleMeasureModeVacuum
		{
			// Returns the cached enum value, declared with Check as its default.
			get { return _fieldNozzleMeasureModeVacuum; }
			set
			{
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.NozzleMeasureModeVacuum: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// Enum equality on the underlying value: assigning the current mode does nothing.
				if (_fieldNozzleMeasureModeVacuum.Equals(value)) return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;
					lock (this.LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									 // The enum goes over the wire as its int value, matching the
									 // _Int_Long operation name.
									 GetChannel().set_NozzleMeasureModeVacuum_Int_Long(OID_Long, (int)value);
									RollbackManager.Set(_fieldNozzleMeasureModeVacuum, Proxy.Types.PropertyId.NozzleType_NozzleMeasureModeVacuum, this);
									_fieldNozzleMeasureModeVacuum = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}

								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							catch (CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
							}
							catch (Exception genException)
							{
								Logger.DoLog("NozzleType:"+ "ProxyBizTypes.NozzleMeasureMode " + "NozzleMeasureModeVacuum" + ": Got exception!", Logger.LogLevel.Error, genException);
								throw;
							}
						}
					}
					scope.Commit();
			}}
		}
		#endregion

		#region RejectPossible

		/// <summary>
		/// Defines whether the nozzle can be rejected in the reject bin at the station.
		/// </summary>
		[DefaultValue(true)]
		[Documentation("Defines whether the nozzle can be rejected in the reject bin at the station.")]
		[Model(true), PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public bool RejectPossible
		{
			// Cached flag, declared with true as its default.
			get { return _fieldRejectPossible; }
			set
			{
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.RejectPossible: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// Assigning the current flag skips the transaction and the server call.
				if (_fieldRejectPossible.Equals(value)) return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;
					lock (this.LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									 // The server is updated before the rollback record and the
									 // local field, as in the other setters.
									 GetChannel().set_RejectPossible_Long(OID_Long, value);
									RollbackManager.Set(_fieldRejectPossible, Proxy.Types.PropertyId.NozzleType_RejectPossible, this);
									_fieldRejectPossible = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}

								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							catch (CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
							}
							catch (Exception genException)
							{
								Logger.DoLog("NozzleType:"+ "bool " + "RejectPossible" + ": Got exception!", Logger.LogLevel.Error, genException);
								throw;
							}
						}
					}
					scope.Commit();
			}}
		}
		#endregion

		#region IsMechanicalGripper

		/// <summary>
		/// Defines if a nozzle is a mechanical gripper. Is this the case, vacuum check and height check will be disabled, Nozzle cannot be rejected component presence and absence checks will be disabled. Additionally a set of component shape handling parameters will be set to compatible values.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Defines if a nozzle is a mechanical gripper. Is this the case, vacuum check and height check will be disabled, Nozzle cannot be rejected component presence and absence checks will be disabled. Additionally a set of component shape handling parameters will be set to compatible values.")]
		[Model(true)]
		public bool IsMechanicalGripper
		{
			// Cached flag; this setter only sends this flag to the server, it changes no other
			// property locally.
			get { return _fieldIsMechanicalGripper; }
			set
			{
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.IsMechanicalGripper: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// Setting false on a nozzle type that already holds false makes no server call.
				if (_fieldIsMechanicalGripper.Equals(value)) return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;
					lock (this.LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									 // Sent first so that a failing call leaves the local flag and
									 // the rollback record as they were.
									 GetChannel().set_IsMechanicalGripper_Long(OID_Long, value);
									RollbackManager.Set(_fieldIsMechanicalGripper, Proxy.Types.PropertyId.NozzleType_IsMechanicalGripper, this);
									_fieldIsMechanicalGripper = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}

								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							catch (CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
							}
							catch (Exception genException)
							{
								Logger.DoLog("NozzleType:"+ "bool " + "IsMechanicalGripper" + ": Got exception!", Logger.LogLevel.Error, genException);
								throw;
							}
						}
					}
					scope.Commit();
			}}
		}
		#endregion

		#region VisionNozzleTipScanning

		/// <summary>
		/// Determines whether the nozzle tip has to be scanned by the vision system. Can be used for contamination and/or position checking. For scanning a nozzle tip DIPF will have to be taught by the vision system.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Determines whether the nozzle tip has to be scanned by the vision system. Can be used for contamination and/or position checking. For scanning a nozzle tip DIPF will have to be taught by the vision system.")]
		[Model(true), PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public bool VisionNozzleTipScanning
		{
			// Cached flag, declared with false as its default.
			get { return _fieldVisionNozzleTipScanning; }
			set
			{
				if (IsResourceObject)
				{
					Logger.DoLog("NozzleType.VisionNozzleTipScanning: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// Assigning the current value returns before a transaction is opened.
				if (_fieldVisionNozzleTipScanning.Equals(value)) return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;
					lock (this.LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									 // Server write comes first; the rollback record and field
									 // update follow only if it returns.
									 GetChannel().set_VisionNozzleTipScanning_Long(OID_Long, value);
									RollbackManager.Set(_fieldVisionNozzleTipScanning, Proxy.Types.PropertyId.NozzleType_VisionNozzleTipScanning, this);
									_fieldVisionNozzleTipScanning = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}

								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							catch (CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
							}
							catch (Exception genException)
							{
								Logger.DoLog("NozzleType:"+ "bool " + "VisionNozzleTipScanning" + ": Got exception!", Logger.LogLevel.Error, genException);
								throw;
							}
						}
					}
					scope.Commit();
			}}
		}
		#endregion
		#endregion

		#region Proxy. AdditionalCode = NOTHING

		/// <summary>
		/// Marked obsolete because it always takes the current session, which fits a single
		/// adapter; callers with several adapters need an overload that takes the session.
		/// </summary>
		[Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.NozzleType CreateCustomNozzleType( ProxyBiz.Folder folder,ProxyBiz.NozzleType sourceNozzleType,out ProxyArch.Identity identity, Session session)' if you are connecting to more than one adapter.")]
		public static NozzleType CreateCustomNozzleType(Folder folder, NozzleType sourceNozzleType, out Architecture.Objects.Identity identity)
			{
				// Uses the ambient session instead of one tied to an object; there is no lock
				// here, since the method is static.
				Session session = Architecture.Objects.Session.CurrentSession;
				try
				{
					// A null folder or source is sent as a null OID instead of failing here, so
					// the server decides how to treat a missing argument.
					long? folderOID_Long = null;
					if (folder != null) folderOID_Long = folder.OID_Long;
					long? sourceNozzleTypeOID_Long = null;
					if (sourceNozzleType != null) sourceNozzleTypeOID_Long = sourceNozzleType.OID_Long;
					Contracts.Data.Architecture.Objects.Identity returnValueidentity = null;
					// The out parameter is assigned before any remote call, as C# requires on
					// every normal return path.
					identity = null;

					NozzleType serverReturnValue = null;
					Contracts.Data.Business.Objects.NozzleType returnValueDataContract = null;

					// One transaction covers the server call and the mapping of its result; Commit
					// runs only if the loop and mapping finish without an exception.
					using (TransactionScope scope = new TransactionScope(session))
					{
						int retries = 0;
						// Same bounded loop as the properties, driven by the session's
						// MaxNumberOfRetryAttempts and advanced only by the helpers.
						while (retries < session.MaxNumberOfRetryAttempts)
						{
							try
							{
							    if (session.IsServiceAlive || session.IsInitializing)
								{
									// The channel is looked up by contract name on each attempt,
									// so a channel replaced after an error is picked up on the
									// next attempt.
									returnValueDataContract = Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.INozzleType>("INozzleType", session).CreateCustomNozzleType_Long(folderOID_Long, sourceNozzleTypeOID_Long, out returnValueidentity );
									session.IsServiceAlive = true;
									break;
								}

								ReliableChannelHelper.ForceCheckAlive(session, ref retries);
							}

							catch (CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, comException, session);
							}
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, session);
                            }
						}
						// Runs after the loop whatever happened; if no attempt succeeded, the
						// identity returned by the server is still null when passed here.
						identity = session.IdentityCache.GetOrCreateIdentityFromDataContract(returnValueidentity);

						// With no data contract, serverReturnValue stays null and is passed on as
						// null.
						if (returnValueDataContract != null)
						{
							Contracts.Data.Business.Objects.NozzleType serverReturnValueDataContract = returnValueDataContract;
							// Turns the returned data contract into a NozzleType proxy for this
							// session.
							serverReturnValue = (NozzleType)Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.NozzleType, NozzleType>(session, serverReturnValueDataContract);
						}

						scope.Commit();
					}
					// The business rule hook runs after the transaction is committed; it receives
					// the arguments and may replace both the returned object and the identity
					// through ref.
					serverReturnValue = OnCreateCustomNozzleTypeBusinessRuleCheck(serverReturnValue, folder, sourceNozzleType, ref identity);
					return serverReturnValue;
				}
				catch (Exception ex)
				{
					// Any exception, including one from the business rule hook, is logged and
					// rethrown unchanged.
					Logger.DoLog("NozzleType.CreateCustomNozzleType(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}

		#endregion

	}		// end of class
}		// end of namespace
