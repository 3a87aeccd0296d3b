/*
 * Client-side proxy for one last-download-setup record held by a remote service: it keeps nine
 * values in local fields and sends changes made through its setters to the service over a typed
 * channel obtained from the session. Constructors either ask the service to create the record,
 * optionally seeded with initial values in a single call, or build the proxy from contract data, a
 * parent, or a create notification already at hand; every path that receives or fetches contract
 * data passes it through LoadData. Each setter calls the service first, then records the old value
 * with RollbackManager so IUndo can restore it, then updates the field, all inside a
 * TransactionScope and a retry loop driven by ReliableChannelHelper. Server-pushed changes arrive
 * through ProcessUpdateNotification, and the public find and child-collection methods wrap
 * Internal* methods that check this object and delegate to On* hooks.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using IProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using LastDownloadSetupData_Type = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData;
using ObjectBase_Type = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable proxy; after deserialization the IDeserializationCallback implementation
	/// re-attaches it to a session, and IUndo lets the rollback machinery swap stored values back
	/// into the fields without contacting the service.
	/// </summary>
	[Serializable]
	public sealed class LastDownloadSetupData: NonServerObjectBase, IDeserializationCallback
		, IProxy, IUndo
	{
	#region Private fields
		/// <summary>
		/// The DateTime field has no initializer, so it starts at default(DateTime), i.e.
		/// DateTime.MinValue. The string fields start at "" so the setters' Equals call has a
		/// non-null receiver until LoadData or a notification assigns them, and the doubles start
		/// at 0.0.
		/// </summary>
		private System.DateTime _fieldDownloadTimeStamp;
		private string _fieldLineDisplayPath = "";
		private double _fieldSetupTimeStamp = 0.0;
		private string _fieldMachineID = "";
		private double _fieldLineTimeStamp = 0.0;
		private double _fieldLatestTimeStampOfVisionBlobs = 0.0;
		private string _fieldLineControlServerIdent = "";
		private string _fieldDownloadableDeviceDataGUID = "";
		private string _fieldDeviceSetupFullyTypedDisplayPath = "";
	#endregion



		#region StationDataGUID
		/// <summary>
		/// GIUD of the last downloaded station data. This GUID is used to identify the data on the station interface
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation(@"GIUD of the last downloaded station data. This GUID is used to identify the data on the station interface")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string StationDataGUID
		{
			// Alias with no field of its own: reads return the DownloadableDeviceDataGUID value,
			// so both names always show the same GUID.
			get
			{
				return DownloadableDeviceDataGUID;

			}
			// Writing here runs the full DownloadableDeviceDataGUID setter, including its server
			// call, rollback record and retry loop.
			set
			{
				DownloadableDeviceDataGUID = value;
			}
		}
		#endregion
		#region SetupDisplayPath
		/// <summary>
		/// Derived view over DeviceSetupFullyTypedDisplayPath that exposes only the part after the
		/// "Setup:" prefix; it has no field of its own.
		/// </summary>
		[Model(true)]
		public string SetupDisplayPath
		{
			get
			{
				// Example: "Setup:Line1/SetupA" yields "Line1/SetupA", while "PrinterSetup:P1"
				// yields "" because it does not start with "Setup:". Replace removes every
				// occurrence of the prefix, so "Setup:A;Setup:B" yields "A;B".
				if(DeviceSetupFullyTypedDisplayPath.StartsWith("Setup:"))
					return DeviceSetupFullyTypedDisplayPath.Replace("Setup:", "");
				else return "";
			}
			set
			{
				// A null assignment is ignored and leaves the stored path unchanged, whereas an
				// empty string is written as "Setup:".
				if(value != null)
				{
					// The whole typed path is replaced, so any other segments it held are dropped;
					// example: "S1" stores "Setup:S1" through the DeviceSetupFullyTypedDisplayPath
					// setter and its server round trip.
					DeviceSetupFullyTypedDisplayPath = "Setup:" + value;
				}

			}
		}
		#endregion
		#region LastDownloadSetupData
		/// Constructing with 9 optional foreign properties.
		/// The value parameter types must be of the embedded type of the following <see cref="Nullable{T}"/>
		/// You can use <see cref="Nullable{T}.HasValue"/> and <see cref="Nullable{T}.Value"/> on
		/// those <see cref="Nullable{T}"/> parameters to initialise your open variables.
		/// <param name="dSetupTimeStamp">SetupTimeStamp</param>
		/// <param name="objDownloadTimeStamp">DownloadTimeStamp</param>
		/// <param name="strMachineID">MachineID</param>
		/// <param name="strLineDisplayPath">LineDisplayPath</param>
		/// <param name="strLineControlServerIdent">LineControlServerIdent</param>
		/// <param name="dLineTimeStamp">LineTimeStamp</param>
		/// <param name="strDeviceSetupFullyTypedDisplayPath">DeviceSetupFullyTypedDisplayPath</param>
		/// <param name="strDownloadableDeviceDataGUID">DownloadableDeviceDataGUID</param>
		/// <param name="dLatestTimeStampOfVisionBlobs">LatestTimeStampOfVisionBlobs</param>
		/// </summary>
		/// <obsolete>This constructor only works when connecting to one SPI adapter. Please use LastDownloadSetupData(ProxyArch.Session session) if you are connecting to more than one adapter.</obsolete>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadSetupData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LastDownloadSetupData(string strLineDisplayPath, double? dSetupTimeStamp, string strMachineID, System.DateTime? objDownloadTimeStamp, double? dLineTimeStamp, double? dLatestTimeStampOfVisionBlobs, string strLineControlServerIdent, string strDownloadableDeviceDataGUID, string strDeviceSetupFullyTypedDisplayPath)
		{
			// Start-of-call logging is only built when debug logging is on; the error logging
			// below runs at every level.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LastDownloadSetupData(strLineDisplayPath,dSetupTimeStamp,strMachineID,objDownloadTimeStamp,dLineTimeStamp,dLatestTimeStampOfVisionBlobs,strLineControlServerIdent,strDownloadableDeviceDataGUID,strDeviceSetupFullyTypedDisplayPath)");
			}

			// The creation runs inside a transaction scope on the session, which is committed
			// after the retry loop ends.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Retry loop: the counter is passed by ref to the helper methods, which decide how
				// far it advances on each failure; the loop ends on success via break or once the
				// counter reaches MaxNumberOfRetryAttempts.
				int nNumberOfAttempts = 0;
				while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the session believes the service is down and is not initializing,
						// this pass only runs a liveness check instead of the create call; the
						// next pass retries the call if the check revived the service.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ForceCheckAlive may advance nNumberOfAttempts, so repeated failed
							// checks use up the same attempt budget as failed calls.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
						}
						else
						{
							// Setting up initial data (used to avoid 9 additional server roundtrips)
							LastDownloadSetupData_Type initialData = new LastDownloadSetupData_Type();
							// Only non-null arguments overwrite the contract object's values; a
							// null argument leaves that property at whatever the freshly
							// constructed contract object holds. Example: passing null for
							// strMachineID keeps the contract default for MachineID.
							if (strLineDisplayPath != null)
							{
								initialData.LineDisplayPath = strLineDisplayPath;
							}
							if (dSetupTimeStamp != null)
							{
								initialData.SetupTimeStamp = dSetupTimeStamp.Value;
							}
							if (strMachineID != null)
							{
								initialData.MachineID = strMachineID;
							}
							if (objDownloadTimeStamp != null)
							{
								initialData.DownloadTimeStamp = objDownloadTimeStamp.Value;
							}
							if (dLineTimeStamp != null)
							{
								initialData.LineTimeStamp = dLineTimeStamp.Value;
							}
							if (dLatestTimeStampOfVisionBlobs != null)
							{
								initialData.LatestTimeStampOfVisionBlobs = dLatestTimeStampOfVisionBlobs.Value;
							}
							if (strLineControlServerIdent != null)
							{
								initialData.LineControlServerIdent = strLineControlServerIdent;
							}
							if (strDownloadableDeviceDataGUID != null)
							{
								initialData.DownloadableDeviceDataGUID = strDownloadableDeviceDataGUID;
							}
							if (strDeviceSetupFullyTypedDisplayPath != null)
							{
								initialData.DeviceSetupFullyTypedDisplayPath = strDeviceSetupFullyTypedDisplayPath;
							}

							// One server call creates the record with the seeded values, and the
							// returned contract object, which carries the OID, is copied into this
							// proxy by LoadData.
							LoadData(GetChannel().CreateWithInitialData(
							 initialData));
							// A successful call marks the service alive, so later calls skip the
							// liveness check.
							SessionInstance.IsServiceAlive = true;
							// Without this break the loop would issue the create call again on the
							// next pass.
							break;
						}
					}
					catch (CommunicationException ex)
					{
						// Communication and socket failures are handed to the helper, which
						// updates the attempt counter; if it does not throw, the loop tries again.
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
					}
					catch (System.Exception ex)
					{
						// Any other exception is logged with the constructor signature and
						// rethrown unchanged, ending the loop and leaving the transaction scope
						// without the commit below.
						Logger.DoLog("LastDownloadSetupData(string strLineDisplayPath,double? dSetupTimeStamp,string strMachineID,System.DateTime? objDownloadTimeStamp,double? dLineTimeStamp,double? dLatestTimeStampOfVisionBlobs,string strLineControlServerIdent,string strDownloadableDeviceDataGUID,string strDeviceSetupFullyTypedDisplayPath): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Reached both after a successful create and after the loop runs out of attempts
				// without an exception escaping.
				transactionScope.Commit();
			}
		}


		/// Constructing with 9 optional foreign properties.
		/// The value parameter types must be of the embedded type of the following <see cref="Nullable{T}"/>
		/// You can use <see cref="Nullable{T}.HasValue"/> and <see cref="Nullable{T}.Value"/> on
		/// those <see cref="Nullable{T}"/> parameters to initialise your open variables.
		/// <param name="session">Session of the new object</param>
		/// <param name="dSetupTimeStamp">SetupTimeStamp</param>
		/// <param name="objDownloadTimeStamp">DownloadTimeStamp</param>
		/// <param name="strMachineID">MachineID</param>
		/// <param name="strLineDisplayPath">LineDisplayPath</param>
		/// <param name="strLineControlServerIdent">LineControlServerIdent</param>
		/// <param name="dLineTimeStamp">LineTimeStamp</param>
		/// <param name="strDeviceSetupFullyTypedDisplayPath">DeviceSetupFullyTypedDisplayPath</param>
		/// <param name="strDownloadableDeviceDataGUID">DownloadableDeviceDataGUID</param>
		/// <param name="dLatestTimeStampOfVisionBlobs">LatestTimeStampOfVisionBlobs</param>
		/// </summary>
		public LastDownloadSetupData(string strLineDisplayPath, double? dSetupTimeStamp, string strMachineID, System.DateTime? objDownloadTimeStamp, double? dLineTimeStamp, double? dLatestTimeStampOfVisionBlobs, string strLineControlServerIdent, string strDownloadableDeviceDataGUID, string strDeviceSetupFullyTypedDisplayPath, ProxyArch.Session session)
			: base(session)
		{
			// Same seeded creation as the overload without a session, but bound to the session
			// passed to base(session), so it can be used when several service connections exist.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LastDownloadSetupData(strLineDisplayPath,dSetupTimeStamp,strMachineID,objDownloadTimeStamp,dLineTimeStamp,dLatestTimeStampOfVisionBlobs,strLineControlServerIdent,strDownloadableDeviceDataGUID,strDeviceSetupFullyTypedDisplayPath)");
			}

			// From here on SessionInstance is the session established by base(session), and the
			// scope, retry checks and channel all use it.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nNumberOfAttempts = 0;
				while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
						}
						else
						{
							// Setting up initial data (used to avoid 9 additional server roundtrips)
							LastDownloadSetupData_Type initialData = new LastDownloadSetupData_Type();
							// Null-means-unset rule as in the session-less overload: each property
							// is copied into initialData only when its argument is non-null.
							if (strLineDisplayPath != null)
							{
								initialData.LineDisplayPath = strLineDisplayPath;
							}
							if (dSetupTimeStamp != null)
							{
								initialData.SetupTimeStamp = dSetupTimeStamp.Value;
							}
							if (strMachineID != null)
							{
								initialData.MachineID = strMachineID;
							}
							if (objDownloadTimeStamp != null)
							{
								initialData.DownloadTimeStamp = objDownloadTimeStamp.Value;
							}
							if (dLineTimeStamp != null)
							{
								initialData.LineTimeStamp = dLineTimeStamp.Value;
							}
							if (dLatestTimeStampOfVisionBlobs != null)
							{
								initialData.LatestTimeStampOfVisionBlobs = dLatestTimeStampOfVisionBlobs.Value;
							}
							if (strLineControlServerIdent != null)
							{
								initialData.LineControlServerIdent = strLineControlServerIdent;
							}
							if (strDownloadableDeviceDataGUID != null)
							{
								initialData.DownloadableDeviceDataGUID = strDownloadableDeviceDataGUID;
							}
							if (strDeviceSetupFullyTypedDisplayPath != null)
							{
								initialData.DeviceSetupFullyTypedDisplayPath = strDeviceSetupFullyTypedDisplayPath;
							}

							// Creation and load happen in one round trip; LoadData then registers
							// the object in the session's cache under the returned OID.
							LoadData(GetChannel().CreateWithInitialData(
							 initialData));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Logger.DoLog("LastDownloadSetupData(string strLineDisplayPath,double? dSetupTimeStamp,string strMachineID,System.DateTime? objDownloadTimeStamp,double? dLineTimeStamp,double? dLatestTimeStampOfVisionBlobs,string strLineControlServerIdent,string strDownloadableDeviceDataGUID,string strDeviceSetupFullyTypedDisplayPath, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Committed after the loop, including when the attempts run out without an
				// exception escaping.
				transactionScope.Commit();
			}
		}


		/// Constructing with 10 optional foreign properties.
		/// The value parameter types must be of the embedded type of the following <see cref="Nullable{T}"/>
		/// You can use <see cref="Nullable{T}.HasValue"/> and <see cref="Nullable{T}.Value"/> on
		/// those <see cref="Nullable{T}"/> parameters to initialise your open variables.
		/// <param name="dSetupTimeStamp">SetupTimeStamp</param>
		/// <param name="objDownloadTimeStamp">DownloadTimeStamp</param>
		/// <param name="strMachineID">MachineID</param>
		/// <param name="strLineDisplayPath">LineDisplayPath</param>
		/// <param name="strLineControlServerIdent">LineControlServerIdent</param>
		/// <param name="dLineTimeStamp">LineTimeStamp</param>
		/// <param name="strStationDataGUID">StationDataGUID</param>
		/// <param name="dLatestTimeStampOfVisionBlobs">LatestTimeStampOfVisionBlobs</param>
		/// <param name="strSetupDisplayPath">SetupDisplayPath</param>
		/// </summary>
		/// <obsolete>This constructor only works when connecting to one SPI adapter. Please use LastDownloadSetupData(ProxyArch.Session session) if you are connecting to more than one adapter.</obsolete>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadSetupData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LastDownloadSetupData(string strSetupDisplayPath, string strLineDisplayPath, double? dSetupTimeStamp, string strMachineID, System.DateTime? objDownloadTimeStamp, double? dLineTimeStamp, double? dLatestTimeStampOfVisionBlobs, string strLineControlServerIdent, string strStationDataGUID)
			: this(strLineDisplayPath, dSetupTimeStamp, strMachineID, objDownloadTimeStamp, dLineTimeStamp, dLatestTimeStampOfVisionBlobs, strLineControlServerIdent, strStationDataGUID, strSetupDisplayPath == null ? null : "Setup:" + strSetupDisplayPath)
		{
		}


		/// Constructing with 10 optional foreign properties.
		/// The value parameter types must be of the embedded type of the following <see cref="Nullable{T}"/>
		/// You can use <see cref="Nullable{T}.HasValue"/> and <see cref="Nullable{T}.Value"/> on
		/// those <see cref="Nullable{T}"/> parameters to initialise your open variables.
		/// <param name="session">Session of the new object</param>
		/// <param name="dSetupTimeStamp">SetupTimeStamp</param>
		/// <param name="objDownloadTimeStamp">DownloadTimeStamp</param>
		/// <param name="strMachineID">MachineID</param>
		/// <param name="strLineDisplayPath">LineDisplayPath</param>
		/// <param name="strLineControlServerIdent">LineControlServerIdent</param>
		/// <param name="dLineTimeStamp">LineTimeStamp</param>
		/// <param name="strStationDataGUID">StationDataGUID</param>
		/// <param name="dLatestTimeStampOfVisionBlobs">LatestTimeStampOfVisionBlobs</param>
		/// <param name="strSetupDisplayPath">SetupDisplayPath</param>
		/// </summary>
		public LastDownloadSetupData(string strSetupDisplayPath, string strLineDisplayPath, double? dSetupTimeStamp, string strMachineID, System.DateTime? objDownloadTimeStamp, double? dLineTimeStamp, double? dLatestTimeStampOfVisionBlobs, string strLineControlServerIdent, string strStationDataGUID, ProxyArch.Session session)
			: this(strLineDisplayPath, dSetupTimeStamp, strMachineID, objDownloadTimeStamp, dLineTimeStamp, dLatestTimeStampOfVisionBlobs, strLineControlServerIdent, strStationDataGUID, strSetupDisplayPath == null ? null : "Setup:" + strSetupDisplayPath, session)
		{
		}
		/// <summary>
		/// Runs once the serializer has restored the fields; it attaches the object to a session
		/// and re-registers it where needed before parents are linked again.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The proxy is bound to the special session used during deserialization, not to the
			// session it belonged to when it was serialized.
			SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static non-server cache, mirroring the
			// registration LoadData does for them.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			// Parent links are restored last, after the session and cache registration are in
			// place.
			SetParentsAfterDeserialization();
		}



		/// obsolete: calling this constructor without any parameters will result in using an empty/broken session!
		/// <obsolete>This constructor only works when connecting to one SPI adapter. Please use LastDownloadSetupData(ProxyArch.Session session) if you are connecting to more than one adapter.</obsolete>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadSetupData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LastDownloadSetupData()
		{
			// Unlike the seeded constructors, this one runs without a TransactionScope and lets
			// the service supply all initial values through Create().
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LastDownloadSetupData()");
			}

			// Same attempt budget and liveness handling as the other service calls in this class.
			int nNumberOfAttempts = 0;
			while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
					}
					else
					{
						// The returned contract object becomes this proxy's state through
						// LoadData, which also assigns the OID.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					Logger.DoLog("LastDownloadSetupData(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}


		/// <summary>
		/// Session-bound form of the parameterless constructor; the new record is created on the
		/// service reached through the given session.
		/// </summary>
		public LastDownloadSetupData(ProxyArch.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LastDownloadSetupData()");
			}

			int nNumberOfAttempts = 0;
			while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
					}
					else
					{
						// As in the parameterless form, no TransactionScope surrounds this create
						// call.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					Logger.DoLog("LastDownloadSetupData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Constructor loading the given data
		/// </summary>
		/// <param name="data">required data</param>
		/// <param name="parent">> Parent of the object</param>
		/// <param name="session">Session of the new object</param>
		internal LastDownloadSetupData(LastDownloadSetupData_Type data, IObject parent, ProxyArch.Session session)
			: base(session)
		{
			// Set Parent
			SetParent(parent, true, true);
			// Load the current data
			LoadData(data);
			// Registered in the parent's sub-object cache only after LoadData, so the entry refers
			// to a fully loaded object with its OID set.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor loading the given data
		/// </summary>
		/// <param name="data">required data</param>
		/// <param name="parent">> Parent of the object</param>
		/// <param name="aid">Association id</param>
		/// <param name="session">Session of the new object</param>
		internal LastDownloadSetupData(LastDownloadSetupData_Type data, IObject parent, Types.AssociationId aid, ProxyArch.Session session)
			: base(session)
		{
			// Set Parent
			SetParent(parent, false, true);
			// Load the current data
			LoadData(data);
			// The association id is stored after loading; OnUpdatedAssociation sends it to the
			// service as an int.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for notification pushed creation
		/// </summary>
		/// <param name="parent">Parent of the object</param>
		/// <param name="notificationCreate">notification with contextData for the new object</param>
		/// <param name="session">Session of the new object</param>
		internal LastDownloadSetupData(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
			: base(session, notificationCreate)
		{
			// Set Parent
			SetParent(parent, false, true);
			// No contract data is loaded here: fields keep their initial values unless the
			// embedded update notification below changes them.
			UpdateObjectType(ObjectType.LastDownloadSetupData);
			// The create notification may carry an update with property values; each matching
			// packet is applied to its field by ProcessUpdateNotification.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Marked loaded even without LoadData, so later LoadData calls are not skipped for
			// non-resource objects and a resource object will not be reloaded.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for MES controlled creation.
		/// </summary>
		/// <param name="parent">Parent of the object</param>
		/// <param name="aid">the association Id</param>
		/// <param name="session">Session of the new object</param>
		internal LastDownloadSetupData(IObject parent, Types.AssociationId aid, ProxyArch.Session session)
			: base(session)
		{
			// Set Parent
			SetParent(parent, false, true);
			// Creates a proxy with no service call and no data: every field stays at its
			// initializer ("" , 0.0, or DateTime.MinValue) until a notification or setter changes
			// it.
			UpdateObjectType(ObjectType.LastDownloadSetupData);
			this._aid = aid;
			// Flagged loaded straight away so the object counts as ready even though it holds only
			// defaults.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region LoadDataFromBase
		/// <summary>
		/// Load data from the given contract object type
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase_Type data)
		{
			// Any contract object that is not a LastDownloadSetupData is ignored without error.
			LastDownloadSetupData_Type LastDownloadSetupData_Instance = data as LastDownloadSetupData_Type;
			if (LastDownloadSetupData_Instance != null)
			{
				LoadData(LastDownloadSetupData_Instance);
			}
		}
		#endregion
		#region LoadData
		/// <summary>
		/// Load all values from the given contract type
		/// </summary>
		internal void LoadData(LastDownloadSetupData_Type data)
		{
		  // The lock keeps concurrent loads and notification-driven changes from interleaving
		  // field updates on this object.
		  lock (LockObject)
		  {
			// A resource object that has already been loaded is never reloaded; later data,
			// including a Reload result, is discarded.
			if (IsLoaded && IsResourceObject)
				return;
			// Logged unconditionally, not only at debug level.
			Logger.DoLog("Loading LastDownloadSetupData with OID: {0}", data.OID);

			// IsLoaded stays false for the rest of the load and is set back to true only at the
			// end.
			IsLoaded = false;
			// Negative OIDs are looked up in the session's MapOids table and replaced when an
			// entry exists; example: -5 mapped to 1234 makes both data.OID and this object's OID
			// 1234, while an unmapped -5 is kept as is.
			if (data.OID < 0)
			{
				if (SessionInstance.MapOids.ContainsKey(data.OID))
				{
					data.OID = SessionInstance.MapOids[data.OID];
				}
			}

			// The OID must be set before the base load and the cache registrations below, which
			// key on it.
			SetOid(data.OID);

			// Base-class state is loaded before the type-specific fields.
			base.LoadData(data);

			// Registered under the possibly remapped OID so later lookups in the session cache
			// find this proxy.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

			// All nine fields are copied straight from the contract object with no change
			// detection, no version check and no rollback record.
			_fieldLineDisplayPath = data.LineDisplayPath;
			_fieldSetupTimeStamp = data.SetupTimeStamp;
			_fieldMachineID = data.MachineID;
			_fieldDownloadTimeStamp = data.DownloadTimeStamp;
			_fieldLineTimeStamp = data.LineTimeStamp;
			_fieldLatestTimeStampOfVisionBlobs = data.LatestTimeStampOfVisionBlobs;
			_fieldLineControlServerIdent = data.LineControlServerIdent;
			_fieldDownloadableDeviceDataGUID = data.DownloadableDeviceDataGUID;
			_fieldDeviceSetupFullyTypedDisplayPath = data.DeviceSetupFullyTypedDisplayPath;
			// Resource objects are also put into the static non-server cache, the same cache
			// OnDeserialization uses.
			if (IsResourceObject) {
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
			}
			// The object type is set on every load, including for proxies first built without
			// data.
			UpdateObjectType(ObjectType.LastDownloadSetupData);
			// The completion hook receives the same contract object after all fields are set.
			OnLoadDataComplete(data);
			IsLoaded = true;
		  }
		}
		#endregion
		#region Reload
		/// <summary>
		/// Replaces the local field values with the service's current copy of the record,
		/// identified by OID, ParentId and ServerObjectId.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LastDownloadSetupData.Reload()");
			}
			int nNumberOfAttempts = 0;
			while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
					}
					else
					{
						// The fetched data goes through LoadData, so for an already loaded
						// resource object the result is discarded by LoadData's early return.
						LastDownloadSetupData_Type data = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					Logger.DoLog("LastDownloadSetupData.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion

		#region LineDisplayPath
		/// <summary>
		/// LineDisplayPath
		/// </summary>
		/// <remarks>
		/// MemberOf="LineDisplayPathPTP"/>
		/// </remarks>
		[RangeValue(200)]
		[DefaultValue("")]
		[Documentation(@"LineDisplayPath")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string LineDisplayPath
		{
			get
			{
				return _fieldLineDisplayPath;
			}
			set
			{

				// Assigning the current value returns without any server call or rollback record.
				// string.Equals is ordinal and case-sensitive, so changing "Line1" to "LINE1"
				// still goes to the service.
				if (_fieldLineDisplayPath.Equals(value))
					return;
				// Each setter opens its own scope, so every property change is committed
				// separately.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nNumberOfAttempts = 0;
					while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
							}
							else
							{
								// The service is updated first; if this call throws, neither the
								// rollback record nor the local field changes.
								GetChannel().set_LineDisplayPath(OID, ParentId, ServerObjectId, value);
								// The old value is recorded only after the service accepted the
								// new one, so an undo always restores a value the service
								// previously held.
								RollbackManager.Set(_fieldLineDisplayPath, PropertyId.LastDownloadSetupData_LineDisplayPath, this);
								// The local field changes only after both the service call and the
								// rollback record succeeded.
								_fieldLineDisplayPath = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("LastDownloadSetupData:string LineDisplayPath: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Committed once the loop ends, whether by break or by exhausting the attempts
					// without an exception escaping.
					transactionScope.Commit();
				}
			}
		}
		#endregion



		#region SetupTimeStamp
		/// <summary>
		/// SetupTimeStamp
		/// </summary>
		/// <remarks>
		/// MemberOf="SetupTimeStampPTP"/>
		/// </remarks>
		[DefaultValue(0)]
		[Documentation(@"SetupTimeStamp")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SetupTimeStamp
		{
			get
			{
				return _fieldSetupTimeStamp;
			}
			set
			{

				// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so writing
				// NaN over NaN or -0.0 over 0.0 is skipped without a server call.
				if (_fieldSetupTimeStamp.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nNumberOfAttempts = 0;
					while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
							}
							else
							{
								// The service call precedes the rollback record, following the
								// same order as every setter here.
								GetChannel().set_SetupTimeStamp(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldSetupTimeStamp, PropertyId.LastDownloadSetupData_SetupTimeStamp, this);
								_fieldSetupTimeStamp = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("LastDownloadSetupData:double SetupTimeStamp: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region MachineID
		/// <summary>
		/// MachineID
		/// </summary>
		/// <remarks>
		/// MemberOf="MachineIDPTP"/>
		/// </remarks>
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation(@"MachineID")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string MachineID
		{
			get
			{
				return _fieldMachineID;
			}
			set
			{

				// Equal strings return before any scope or server call; only an actual change
				// reaches the service.
				if (_fieldMachineID.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nNumberOfAttempts = 0;
					while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
							}
							else
							{
								GetChannel().set_MachineID(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldMachineID, PropertyId.LastDownloadSetupData_MachineID, this);
								_fieldMachineID = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("LastDownloadSetupData:string MachineID: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion



		#region DownloadTimeStamp
		/// <summary>
		/// Time Stamp from current  time when last download occured.
		/// </summary>
		/// <remarks>
		/// MemberOf="DownloadTimeStampPTP"/>
		/// </remarks>
		[Documentation(@"Time Stamp from current  time when last download occured.")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.DateTime DownloadTimeStamp
		{
			// Holds DateTime.MinValue until data or a notification supplies a real timestamp.
			get
			{
				return _fieldDownloadTimeStamp;
			}
			set
			{

				// DateTime.Equals compares ticks only and ignores Kind, so a UTC and a local value
				// with the same ticks count as equal and are not sent.
				if (_fieldDownloadTimeStamp.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nNumberOfAttempts = 0;
					while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
							}
							else
							{
								GetChannel().set_DownloadTimeStamp(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldDownloadTimeStamp, PropertyId.LastDownloadSetupData_DownloadTimeStamp, this);
								_fieldDownloadTimeStamp = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("LastDownloadSetupData:System.DateTime DownloadTimeStamp: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region LineTimeStamp
		/// <summary>
		/// Time Stamp of line when last download occurred.
		/// </summary>
		/// <remarks>
		/// MemberOf="LineTimeStampPTP"/>
		/// </remarks>
		[DefaultValue(0)]
		[Documentation(@"Time Stamp of line when last download occurred.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double LineTimeStamp
		{
			get
			{
				return _fieldLineTimeStamp;
			}
			set
			{

				// A change of any size is sent, since Equals compares the exact double values; 1.0
				// to 1.0000001 goes to the service.
				if (_fieldLineTimeStamp.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nNumberOfAttempts = 0;
					while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
							}
							else
							{
								GetChannel().set_LineTimeStamp(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldLineTimeStamp, PropertyId.LastDownloadSetupData_LineTimeStamp, this);
								_fieldLineTimeStamp = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("LastDownloadSetupData:double LineTimeStamp: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region LatestTimeStampOfVisionBlobs
		/// <summary>
		/// Time Stamp
		/// </summary>
		/// <remarks>
		/// MemberOf="LatestTimeStampOfVisionBlobsPTP"/>
		/// </remarks>
		[DefaultValue(0)]
		[Documentation(@"Time Stamp")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double LatestTimeStampOfVisionBlobs
		{
			get
			{
				return _fieldLatestTimeStampOfVisionBlobs;
			}
			set
			{

				// Same guard and ordering as the other setters: unchanged values return early,
				// changed ones go to the service before the rollback record and field update.
				if (_fieldLatestTimeStampOfVisionBlobs.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nNumberOfAttempts = 0;
					while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
							}
							else
							{
								GetChannel().set_LatestTimeStampOfVisionBlobs(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldLatestTimeStampOfVisionBlobs, PropertyId.LastDownloadSetupData_LatestTimeStampOfVisionBlobs, this);
								_fieldLatestTimeStampOfVisionBlobs = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("LastDownloadSetupData:double LatestTimeStampOfVisionBlobs: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region LineControlServerIdent
		/// <summary>
		/// Unique identifier of LC Server that downloaded the setup.
		/// </summary>
		/// <remarks>
		/// MemberOf="LineControlServerIdentPTP"/>
		/// </remarks>
		[RangeValue(200)]
		[DefaultValue("")]
		[Documentation(@"Unique identifier of LC Server that downloaded the setup.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string LineControlServerIdent
		{
			get
			{
				return _fieldLineControlServerIdent;
			}
			set
			{

				// An unchanged identifier returns without opening a transaction scope.
				if (_fieldLineControlServerIdent.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nNumberOfAttempts = 0;
					while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
							}
							else
							{
								GetChannel().set_LineControlServerIdent(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldLineControlServerIdent, PropertyId.LastDownloadSetupData_LineControlServerIdent, this);
								_fieldLineControlServerIdent = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("LastDownloadSetupData:string LineControlServerIdent: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region DownloadableDeviceDataGUID
		/// <summary>
		/// GIUD ot the last downloaded station/printer/... data. This GUID is used to identify the data on the station interface
		/// </summary>
		/// <remarks>
		/// MemberOf="DownloadableDeviceDataGUIDPTP"/>
		/// </remarks>
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation(@"GIUD ot the last downloaded station/printer/... data. This GUID is used to identify the data on the station interface")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string DownloadableDeviceDataGUID
		{
			get
			{
				return _fieldDownloadableDeviceDataGUID;
			}
			set
			{

				// This setter also serves StationDataGUID, so writes through either name take this
				// path.
				if (_fieldDownloadableDeviceDataGUID.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nNumberOfAttempts = 0;
					while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
							}
							else
							{
								// The service receives the new GUID before the old one is recorded
								// for rollback.
								GetChannel().set_DownloadableDeviceDataGUID(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldDownloadableDeviceDataGUID, PropertyId.LastDownloadSetupData_DownloadableDeviceDataGUID, this);
								_fieldDownloadableDeviceDataGUID = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("LastDownloadSetupData:string DownloadableDeviceDataGUID: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion



		#region DeviceSetupFullyTypedDisplayPath
		/// <summary>
		/// Fully typed display path of the setup for the downloadable device (Setup: ...;PrinterSetup:...)
		/// </summary>
		/// <remarks>
		/// MemberOf="DeviceSetupFullyTypedDisplayPathPTP"/>
		/// </remarks>
		[RangeValue(200)]
		[DefaultValue("")]
		[Documentation(@"Fully typed display path of the setup for the downloadable device (Setup: ...;PrinterSetup:...)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string DeviceSetupFullyTypedDisplayPath
		{
			get
			{
				return _fieldDeviceSetupFullyTypedDisplayPath;
			}
			set
			{

				// SetupDisplayPath's setter ends up here with "Setup:" prepended, so its writes
				// are compared and sent through this same logic.
				if (_fieldDeviceSetupFullyTypedDisplayPath.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nNumberOfAttempts = 0;
					while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
							}
							else
							{
								GetChannel().set_DeviceSetupFullyTypedDisplayPath(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldDeviceSetupFullyTypedDisplayPath, PropertyId.LastDownloadSetupData_DeviceSetupFullyTypedDisplayPath, this);
								_fieldDeviceSetupFullyTypedDisplayPath = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("LastDownloadSetupData:string DeviceSetupFullyTypedDisplayPath: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion
		/// <summary>
		/// Called internally when the object was updated on the server
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// Reports the stored association id to the service so it can apply the association
			// change on its side.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LastDownloadSetupData.OnUpdatedAssociation()");
			}
			// Same retry and liveness scheme as the setters, but without a TransactionScope and
			// without changing any local field.
			int nNumberOfAttempts = 0;
			while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// The first argument passed to AssociationChanged_Int is ServerObjectId, not
					// OID, while the last is the association id cast to int.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
					}
					else
					{

						// Call synchronous method
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					Logger.DoLog("LastDownloadSetupData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#region GetChannel
		/// <summary>
		/// Returns the communication channel for Business Object LastDownloadSetupData
		/// </summary>
		private ILastDownloadSetupData GetChannel()
		{
			// The channel is looked up by contract name on each call and is tied to
			// SessionInstance, so a proxy always talks to the service of its own session.
			return SessionManager.GetChannel<ILastDownloadSetupData>("ILastDownloadSetupData", SessionInstance);
		}
		#endregion

		/// <summary>
		/// Returns the communication channel for Business Object LastDownloadSetupData
		/// </summary>
		object IProxy.GetProxy()
		{
			// Exposes the same channel through IProxy to callers that only know the interface.
			return GetChannel();
		}
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id arrives as an int and is cast to AssociationId.
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			// This class has no child objects, so every association id falls through to the
			// default case and only the custom hook below acts on it.
			switch (aid)
			{
				// there are no child-objects to process in this class for now - handle only custom notifications!

				default:
					break;
			}
			// Runs for every create notification, whatever its association id.
			OnCustomProcessCreateNotification(notificationCreate);
		}
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// No built-in sub-objects exist here, so the result depends entirely on the custom
			// hook.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		/// <summary>
		/// processes part of the NotificationUpdate (only one ObjectID) that belongs to this object
		/// and is not set directly via OCSI set function BUT is channelled through the server
		/// recalculations and/or protocols of interdependencies of attributes
		/// -----
		/// typically used in:	- transitions
		/// 					- execution paths of methods called by user via black button
		/// </summary>
		/// <param name="notificationUpdate">the notification to process</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet carries one property change; packets are applied in the order they
			// appear.
			foreach (NotificationUpdatePacket ntfuPacket in notificationUpdate.Packets)
			{
				int nNtfiVersion = ntfuPacket.Version;
				// The int property id is cast to PropertyId to select the field; ids not listed
				// below go to the custom hook.
				PropertyId propertyId = (PropertyId)ntfuPacket.PropertyId_Int;
				switch (propertyId)
				{
					case PropertyId.LastDownloadSetupData_LineDisplayPath:
						// SetVersionAndUpdate receives the packet version with the field by ref,
						// so it can decide whether to overwrite the current value.
						SetVersionAndUpdate<string>(PropertyId.LastDownloadSetupData_LineDisplayPath, nNtfiVersion, ref _fieldLineDisplayPath, (string)ntfuPacket.NewValue);
						break;
					case PropertyId.LastDownloadSetupData_SetupTimeStamp:
						SetVersionAndUpdate<double>(PropertyId.LastDownloadSetupData_SetupTimeStamp, nNtfiVersion, ref _fieldSetupTimeStamp, (double)ntfuPacket.NewValue);
						break;
					case PropertyId.LastDownloadSetupData_MachineID:
						SetVersionAndUpdate<string>(PropertyId.LastDownloadSetupData_MachineID, nNtfiVersion, ref _fieldMachineID, (string)ntfuPacket.NewValue);
						break;
					case PropertyId.LastDownloadSetupData_DownloadTimeStamp:
						// DownloadTimeStamp is assigned directly from the packet's DateTimeValue,
						// without going through SetVersionAndUpdate, so no version is passed for
						// it here.
						_fieldDownloadTimeStamp = ntfuPacket.DateTimeValue;
						break;
					case PropertyId.LastDownloadSetupData_LineTimeStamp:
						SetVersionAndUpdate<double>(PropertyId.LastDownloadSetupData_LineTimeStamp, nNtfiVersion, ref _fieldLineTimeStamp, (double)ntfuPacket.NewValue);
						break;
					case PropertyId.LastDownloadSetupData_LatestTimeStampOfVisionBlobs:
						SetVersionAndUpdate<double>(PropertyId.LastDownloadSetupData_LatestTimeStampOfVisionBlobs, nNtfiVersion, ref _fieldLatestTimeStampOfVisionBlobs, (double)ntfuPacket.NewValue);
						break;
					case PropertyId.LastDownloadSetupData_LineControlServerIdent:
						SetVersionAndUpdate<string>(PropertyId.LastDownloadSetupData_LineControlServerIdent, nNtfiVersion, ref _fieldLineControlServerIdent, (string)ntfuPacket.NewValue);
						break;
					case PropertyId.LastDownloadSetupData_DownloadableDeviceDataGUID:
						SetVersionAndUpdate<string>(PropertyId.LastDownloadSetupData_DownloadableDeviceDataGUID, nNtfiVersion, ref _fieldDownloadableDeviceDataGUID, (string)ntfuPacket.NewValue);
						break;
					case PropertyId.LastDownloadSetupData_DeviceSetupFullyTypedDisplayPath:
						SetVersionAndUpdate<string>(PropertyId.LastDownloadSetupData_DeviceSetupFullyTypedDisplayPath, nNtfiVersion, ref _fieldDeviceSetupFullyTypedDisplayPath, (string)ntfuPacket.NewValue);
						break;
					default:
						// Unknown property ids are forwarded packet by packet to
						// OnCustomProcessUpdateNotification.
						OnCustomProcessUpdateNotification(ntfuPacket);
						break;
				}
			}
		}
		/// <summary>
		/// Find a child object by OID (aggregation / implicit roles) or by AssociationId (association)
		/// </summary>
		/// <param name="nOid">The OID or AssociationId to find</param>
		public override IObject FindObject(int nOid)
		{
			// Stays null if the search throws, so the finally block then logs that nothing was
			// found.
			IObject objectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LastDownloadSetupData[{1}]:FindObject({0})", nOid, OID);
			}
			try
			{
				// Searches this object first and then any hook-provided children, through
				// InternalFindObject.
				objectFound = InternalFindObject(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("LastDownloadSetupData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The result is logged on every path, not only at debug level; when an exception
				// propagates, the "did not find" message is logged before it leaves.
				if (objectFound != null)
				{
					Logger.DoLog("LastDownloadSetupData[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LastDownloadSetupData[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return objectFound;
		}
		/// <summary>
		/// Find a child object by OID (aggregation / implicit roles) or by AssociationId (association)
		/// go the whole hierarchy without search triggers (deep search)
		/// </summary>
		/// <param name="nOid">The OID or AssociationId to find</param>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject objectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LastDownloadSetupData[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try
			{
				// Delegates to InternalFindObjectDeep, which matches this object's OID before
				// asking the deep-search hook.
				objectFound = InternalFindObjectDeep(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("LastDownloadSetupData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog("LastDownloadSetupData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LastDownloadSetupData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return objectFound;
		}
		/// <summary>
		/// Returns all server objects implicitly and explicitly referenced by this and child client proxies without triggering delayed loading (without triggers)
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Should children who are explicitly defined as delayed loaded objects should be ignored?</param>
		/// <param name="nHierarchyLevel">Current hierarchy level used for recursion depth</param>
		/// <param name="dictServerObjects">Current list of captured server objects</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before logging and the try block, so a null dictionary fails
			// before the finally block could read its Count.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LastDownloadSetupData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("LastDownloadSetupData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count logged is the size of the whole shared dictionary, including entries
				// added before this call.
				Logger.DoLog("LastDownloadSetupData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}
		/// <summary>
		/// Recursive call to fill List childObjects with all netbase implementing child objects
		/// </summary>
		/// <param name="childObjects">A list where all the aggregated (not associated & also not propertied) child objects should be added</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Validated up front because the internal method adds to the list without checking it.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				// After this call the list contains this object followed by whatever the hook
				// added.
				InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("LastDownloadSetupData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Retrieves a proxy object in this server object hierarchy by server object id in a deep manner (without trigger mechanism).
		/// </summary>
		/// <param name="nServerObjectId">The server object Id to find</param>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject objectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LastDownloadSetupData[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try
			{
				// There is no check against this object's own ids here; the search is left
				// entirely to the hook.
				objectFound = InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("LastDownloadSetupData.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog("LastDownloadSetupData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LastDownloadSetupData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return objectFound;
		}
		/// <summary>
		/// checks if a given object is referenced anywhere in the containment hierarchy
		/// </summary>
		/// <param name="nOid">Oid of the child object you are looking for</param>
		/// <returns>true if object with OID found in hierarchy</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bRes = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LastDownloadSetupData[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try
			{
				// True when this object's OID matches, otherwise whatever the hook reports.
				bRes = InternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("LastDownloadSetupData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The result is logged on every path; if an exception escapes, the logged value is
				// the initial false.
				Logger.DoLog("LastDownloadSetupData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRes, OID);
			}
			return bRes;
		}
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the undo operation is handled; operation[0] holds the
			// property id and the value to restore.
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object origValue = undoProperty.Value;
			switch (propertyId)
			{
				// Each case swaps the stored value back into the field directly, with no server
				// call, no rollback record and no version check.
				case PropertyId.LastDownloadSetupData_LineDisplayPath:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLineDisplayPath + "] Orig Value = [" + origValue + "].", "Undo");
					object __CurrentValue_LineDisplayPath = _fieldLineDisplayPath;
					// The cast must match the field type recorded by RollbackManager.Set in the
					// setter; a string restores into a string field, a boxed double into a double
					// field.
					_fieldLineDisplayPath = (string)origValue;
					origValue = __CurrentValue_LineDisplayPath;
					break;
				case PropertyId.LastDownloadSetupData_SetupTimeStamp:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSetupTimeStamp + "] Orig Value = [" + origValue + "].", "Undo");
					object __CurrentValue_SetupTimeStamp = _fieldSetupTimeStamp;
					_fieldSetupTimeStamp = (double)origValue;
					origValue = __CurrentValue_SetupTimeStamp;
					break;
				case PropertyId.LastDownloadSetupData_MachineID:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMachineID + "] Orig Value = [" + origValue + "].", "Undo");
					object __CurrentValue_MachineID = _fieldMachineID;
					_fieldMachineID = (string)origValue;
					origValue = __CurrentValue_MachineID;
					break;
				case PropertyId.LastDownloadSetupData_DownloadTimeStamp:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDownloadTimeStamp + "] Orig Value = [" + origValue + "].", "Undo");
					object __CurrentValue_DownloadTimeStamp = _fieldDownloadTimeStamp;
					_fieldDownloadTimeStamp = (System.DateTime)origValue;
					origValue = __CurrentValue_DownloadTimeStamp;
					break;
				case PropertyId.LastDownloadSetupData_LineTimeStamp:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLineTimeStamp + "] Orig Value = [" + origValue + "].", "Undo");
					object __CurrentValue_LineTimeStamp = _fieldLineTimeStamp;
					_fieldLineTimeStamp = (double)origValue;
					origValue = __CurrentValue_LineTimeStamp;
					break;
				case PropertyId.LastDownloadSetupData_LatestTimeStampOfVisionBlobs:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLatestTimeStampOfVisionBlobs + "] Orig Value = [" + origValue + "].", "Undo");
					object __CurrentValue_LatestTimeStampOfVisionBlobs = _fieldLatestTimeStampOfVisionBlobs;
					_fieldLatestTimeStampOfVisionBlobs = (double)origValue;
					origValue = __CurrentValue_LatestTimeStampOfVisionBlobs;
					break;
				case PropertyId.LastDownloadSetupData_LineControlServerIdent:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLineControlServerIdent + "] Orig Value = [" + origValue + "].", "Undo");
					object __CurrentValue_LineControlServerIdent = _fieldLineControlServerIdent;
					_fieldLineControlServerIdent = (string)origValue;
					origValue = __CurrentValue_LineControlServerIdent;
					break;
				case PropertyId.LastDownloadSetupData_DownloadableDeviceDataGUID:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDownloadableDeviceDataGUID + "] Orig Value = [" + origValue + "].", "Undo");
					object __CurrentValue_DownloadableDeviceDataGUID = _fieldDownloadableDeviceDataGUID;
					_fieldDownloadableDeviceDataGUID = (string)origValue;
					origValue = __CurrentValue_DownloadableDeviceDataGUID;
					break;
				case PropertyId.LastDownloadSetupData_DeviceSetupFullyTypedDisplayPath:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDeviceSetupFullyTypedDisplayPath + "] Orig Value = [" + origValue + "].", "Undo");
					object __CurrentValue_DeviceSetupFullyTypedDisplayPath = _fieldDeviceSetupFullyTypedDisplayPath;
					_fieldDeviceSetupFullyTypedDisplayPath = (string)origValue;
					origValue = __CurrentValue_DeviceSetupFullyTypedDisplayPath;
					break;
				default:
					// Property ids not declared on this class are passed to OnCustomUndo together
					// with the stored value.
					origValue = OnCustomUndo(propertyId, origValue);
					break;
			}
		}
		/// <summary>
		/// returns the InternalFindObject (used internally)
		/// </summary>
		/// <param name="nOid">OID of the object found</param>
		/// <returns>the InternalFindObject</returns>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// THIS IS ONLY TRUE FOR NON-LISTS:
				if (OID == nOid)
				{
					// Matching this object's own OID is checked first, so the hook is consulted
					// only for other ids.
					return this;
				}
				IObject objectFound = null;
				// For ids other than this object's OID the result comes entirely from
				// OnInternalFindObject, which may return null.
				objectFound = OnInternalFindObject(nOid);
				return objectFound;
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("LastDownloadSetupData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// returns the InternalFindObjectDeep (used internally)
		/// </summary>
		/// <param name="nOid">OID of the object</param>
		/// <returns>the the InternalFindObjectDeep</returns>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject objectFound = null;
				// THIS IS ONLY TRUE FOR NON-LISTS:
				if (OID == nOid)
				{
					// Same self-match rule as InternalFindObject, before the deep-search hook is
					// asked.
					return this;
				}
				objectFound = OnInternalFindObjectDeep(nOid);
				return objectFound;
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("LastDownloadSetupData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// returns the InternalFindServerObject (used internally)
		/// </summary>
		/// <param name="nServerObjectId">OID of the object</param>
		/// <returns>the InternalFindServerObject</returns>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject objectFound = null;
				// Server object ids are never matched against this object itself; only the hook
				// can find one.
				objectFound = OnInternalFindServerObject(nServerObjectId);
				return objectFound;
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("LastDownloadSetupData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// returns the InternalGetChildServerObjects (used internally)
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">- Should children who are explicitly defined as delayed loaded objects should be ignored?</param>
		/// <param name="nHierarchyLevel">- Current hierarchy level used for recursion depth</param>
		/// <param name="dictServerObjects">- Current list of captured server objects</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The hierarchy level is raised by one before the hook runs, so children it
				// reports are one level deeper; example: called with 2, the hook receives 3.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("LastDownloadSetupData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// returns the InternalGetChildSubObjects (used internally)
		/// </summary>
		/// <param name="childObjects">The current list of child objects</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added to the list before its hook children, so it always precedes
				// them.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("LastDownloadSetupData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// returns the InternalIsReferencedInHierarchy (used internally)
		/// </summary>
		/// <param name="nOid">Oid of the object searched</param>
		/// <returns>the InternalIsReferencedInHierarchy</returns>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// A match on this object's own OID ends the check without calling the hook.
				if (OID == nOid)
				{
					return true;
				}
				// Otherwise the answer comes from the hook, since no built-in child references
				// exist in this class.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("LastDownloadSetupData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
