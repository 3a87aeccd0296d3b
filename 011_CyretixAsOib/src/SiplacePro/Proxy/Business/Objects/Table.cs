/*
 * Client-side proxy for a table server object: most members send a call with the object's OID over
 * the remote channel and then mirror the outcome in local fields. Except for MoveFeeder, which
 * goes through ReliableChannelHelper.ExecuteDelegate, each remote call runs the same retry loop
 * inside a TransactionScope. When the session is marked dead and not initializing, the loop probes
 * the service; otherwise it makes the call, marks the session alive and breaks. Communication and
 * socket errors go to HandleCommunicationError, and other errors are logged and rethrown. After a
 * mutation, a private business-rule hook adds the new sub-objects and reloads the table. Feeder
 * and track lookups read the TrackAreas collection.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Using Directives
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Timers;

	using System.Data;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Delegates;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventArgs;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Util;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Util;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

	//Using directives for ServerClientCommon objects
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;


	#endregion
	/// <summary>
	/// Table object.
	/// </summary>

	[SPIEditor(
		"Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
		"Siemens.SiplacePro.Framework")]
	[Serializable()]
	public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IUndo
	{
		#region Fields

		/// <summary>
		/// Backing value of AllowRandomSetupDuringOnlinePreparation; OnLoadData fills it from
		/// server data, and the setter changes it only after the server call has returned.
		/// </summary>
		private bool _fieldAllowRandomSetupDuringOnlinePreparation = false;
		private DictionaryProxy<int, TrackArea> _fieldTrackAreas;
		private DictionaryProxy<int, string> _fieldComments;
		private DictionaryProxy<int, TrackInformation> _fieldTrackInformations;
		/// <summary>
		/// The three offsets are written together by OnSetOffsetBusinessRuleCheck, and that method
		/// also registers the table for reload on rollback.
		/// </summary>
		private double _fieldOffsetX = 0;
		private double _fieldOffsetY = 0;
		private double _fieldOffsetZ = 0;
		private bool _fieldFrozen = false;
		private ListProxy<ExternalLink> _fieldExternalLinks;
		private int _fieldSplitLevel = 0;
		private Cyretix.As.Oib.SiplacePro.Proxy.Types.TableType _fieldType;
		private readonly Coupler _fieldTypeId = new Coupler();

		#endregion

		#region Properties

		/// <summary>
		/// Builds a new dictionary on every read, keyed by track like TrackAreas, with only the
		/// areas that are loaded and hold a feeder; for example, areas at tracks 1 (loaded, feeder)
		/// and 3 (not loaded) give just {1: feeder}.
		/// </summary>
		public Dictionary<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder> FeederList
		{
			get
			{
				var ret = new Dictionary<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder>();
				foreach (KeyValuePair<int, TrackArea> pair in TrackAreas)
				{
					var area = pair.Value;
					// Both checks are needed: an area can exist without being loaded, or be loaded
					// with no feeder, and neither case is listed.
					if (area.Loaded && area.Feeder!=null)
						ret.Add(pair.Key, area.Feeder);
				}
				return ret;
			}
		}

		/// <summary>
		/// The attributes declare the default (false) and a documentation text for tools, and mark
		/// the property as part of the model.
		/// </summary>
		[DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("In case the flag is activated Setup Center allows the user to distribute the contained components of the table freely on the feeder tracks, when the table is prepared online (Random Setup).")]
		[Model(true)]
		public bool AllowRandomSetupDuringOnlinePreparation
		{
			get
			{
				return _fieldAllowRandomSetupDuringOnlinePreparation;
			}
			set
			{
				// Setting the value it already holds makes no server round trip and opens no
				// transaction.
				if (_fieldAllowRandomSetupDuringOnlinePreparation.Equals(value))
				{
					//No changes
					return;
				}

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{

					// ForceCheckAlive and HandleCommunicationError take retriesCount by ref, so
					// they can change how many attempts remain.
					for (int retriesCount = 0; retriesCount < SessionInstance.MaxNumberOfRetryAttempts; retriesCount++)
					{
						try
						{
							// While the session is initializing, the call is tried even if the
							// service is not marked alive.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCount);
							}
							else
							{
								// Call adapter
								GetChannel().set_AllowRandomSetupDuringOnlinePreparation(OID, value);

								// Do roll back
								RollbackManager.Set( _fieldAllowRandomSetupDuringOnlinePreparation, PropertyId.Table_AllowRandomSetupDuringOnlinePreparation, this);

								// Set property value
								_fieldAllowRandomSetupDuringOnlinePreparation = value;

								// Call was successful
								SessionInstance.IsServiceAlive = true;
								// The order matters: the server is called first, so an exception
								// leaves both the rollback log and the local field untouched, and
								// the rollback entry records the old value before the field is
								// overwritten.
								break;
							}
						}
						catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
						catch (Exception e) { Logger.DoLog("Table:bool AllowRandomSetupDuringOnlinePreparation: Got exception!", Logger.LogLevel.Error, e); throw; }
					}
					// The commit follows the loop, and the field has changed only if one attempt
					// reached the break.
					scope.Commit();
				}
			}
		}//End of AllowRandomSetupDuringOnlinePreparation


		/// <summary>
		/// Please do not use this property. It is used in the Desk only. The returned object might cause problems when accessing its parent objects. A Table is a server object and by that it can have more than one parent. If you need to know the parents, use the
		/// Session.GetObjectsInUse() method.
		/// </summary>
		[Model(false)]
		[Obsolete("Please do not use this property. It is used in the Desk only. The returned object might cause problems when accessing its parent objects. A Table is a server object and by that it can have more than one parent. If you need to know the parents, use the Session.GetObjectsInUse() method.")]
		public new StationLocation StationLocationContext
		{
			// Asks the server on each read; nothing is cached locally, so every access costs a
			// round trip and runs the retry loop.
			get
			{
				StationLocation ret = null;
				for (int retriesCount = 0; retriesCount < SessionInstance.MaxNumberOfRetryAttempts; retriesCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCount);
						}
						else
						{
							// Returns null when the server reports no context, and also when all
							// attempts end without a successful call.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation data = GetChannel().get_StationLocationContextNi(OID);

							if (data != null)
							{
								// Every non-null result is logged as a warning, because the
								// returned object goes into the non-server object cache.
								Logger.DoLog(Logger.LogLevel.Warn, "Usage of StationLocationContext detected, this might corrupt the nonserver object cache! This: {0}, returned StationLocation OID: {1}", this, data.OID);
								// Looks up an existing proxy for this data in the session, or
								// creates one.
								ret = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationLocation>(SessionInstance, data);
							}
							// Call was successful
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					catch (Exception e) { Logger.DoLog("Table:ProxyBiz.StationLocation StationLocationContext: Got exception!", Logger.LogLevel.Error, e); throw; }
				}
				return ret;
			}
			set
			{
				{
					// Reading the getter here adds one more server round trip before the set.
					StationLocation currentValue = StationLocationContext;	// in case this ever causes performance problems - remove this call
					// Treats two nulls as equal, so clearing an already empty context does
					// nothing; a non-null current value is compared with Equals.
					if ((currentValue != null && currentValue.Equals(value)) || (currentValue == null && value == null))
					{
						// just return - no actual changes
						return;
					}
				}
				// Runs before the transaction opens, so a value from another session is handled
				// before anything reaches the server.
				ValidateObjectSessionInstances(value);

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{

					for (int retriesCount = 0; retriesCount < SessionInstance.MaxNumberOfRetryAttempts; retriesCount++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCount);
							}
							else
							{
								// A non-null value is sent by reference through its OID; clearing
								// uses a separate channel method with null.
								if (value != null)
								{
									GetChannel().set_StationLocationContextRef(OID, value.OID);
								}
								else
								{
									GetChannel().set_StationLocationContext(OID, null);
								}

								// Call was successful
								SessionInstance.IsServiceAlive = true;
								// Unlike the bool setter, no local field or RollbackManager entry
								// is written, since the getter always reads from the server.
								break;
							}
						}
						catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
						catch (Exception e) { Logger.DoLog("Table:ProxyBiz.StationLocation StationLocationContext: Got exception!", Logger.LogLevel.Error, e); throw; }
					}
					scope.Commit();
				}
			}
		} //End of  StationLocationContext

		#endregion

		#region Methods

		/// <summary>
		/// Sends the area's OID to the server, or null when no area is given, and then runs the
		/// insert business rule.
		/// </summary>
		public bool InsertTrackArea(TrackArea pInsertTrackArea)
		{
			try
			{

				// With a null argument, null is passed to the server instead of dereferencing the
				// area.
				int? itrackareaOID = pInsertTrackArea != null ? pInsertTrackArea.OID : (int?)null;
				Boolean proxyReturn = false;
				Boolean pArea = false;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{

					// The inner loop has no catch for general exceptions; those reach the outer
					// catch, which logs them and rethrows.
					for (int retriesCount = 0; retriesCount < SessionInstance.MaxNumberOfRetryAttempts; retriesCount++)
					{
						try
						{

							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCount);
							}
							else
							{
								pArea = GetChannel().InsertTrackArea(OID, itrackareaOID);
								// Call was successful
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }

					}
					// pArea stays false if every attempt fails to reach the server.
					proxyReturn = pArea;
					scope.Commit();
				}
				// Runs after the commit and whatever the server returned; it adds the area as a
				// sub-object, reloads, and passes the result through unchanged.
				proxyReturn = OnInsertTrackAreaBusinessRuleCheck(proxyReturn, pInsertTrackArea);
				return proxyReturn;

			}
			catch (Exception e) { Logger.DoLog("Table:InsertTrackArea(): Got exception!", Logger.LogLevel.Error, e); throw; }
		}
		//Assign Feeder

		#region BusinessRule

		private bool OnAssignFeederBusinessRuleCheck(bool proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder, int lStartTrack, bool bIsFixed)
		{
			// Registers the feeder as a sub-object before reloading; the bool result is returned
			// unchanged.
			AddSubObject(pFeeder);
			BusinessRuleReload();
			return proxyReturn;
		}

		/// <summary>
		/// Keeps the three offsets locally without a RollbackManager entry;
		/// RequiresReloadOnRollback makes a rollback restore them by reloading the table.
		/// </summary>
		private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
		{
			_fieldOffsetX = dX;
			_fieldOffsetY = dY;
			_fieldOffsetZ = dZ;
			SessionInstance.RequiresReloadOnRollback(this);
		}

		private bool OnLoadFeederBusinessRuleCheck(bool proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder, int lStartTrack, bool bIsFixed)
		{
			AddSubObject(pFeeder);
			BusinessRuleReload();
			return proxyReturn;
		}

		/// <summary>
		/// Removal hooks only reload; nothing new has to be registered as a sub-object.
		/// </summary>
		private bool OnRemoveFeederFromTrackBusinessRuleCheck(bool proxyReturn, int lTrack)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		private bool OnRemoveTrayReserveBusinessRuleCheck(bool proxyReturn, TrayReserve pTrayReserve)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		private bool OnRemoveFeederBusinessRuleCheck(bool proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		private bool OnInsertTrackAreaBusinessRuleCheck(bool proxyReturn, TrackArea pInsertTrackArea)
		{
			AddSubObject(pInsertTrackArea);
			BusinessRuleReload();
			return proxyReturn;
		}

		private bool OnChangeFeederBusinessRuleCheck(bool proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder, int lOldStartTrack)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		/// <summary>
		/// Returns the server's end track unchanged; no reload is done.
		/// </summary>
		private int OnGetEndTrackWithOutAdditionalBlockedTracksBusinessRuleCheck(int proxyReturn, int startTrack, IFeederType feederTypr)
		{
			return proxyReturn;
		}

		/// <summary>
		/// Fixing or unfixing only reloads; the two flags are not used here.
		/// </summary>
		private void OnSetAllFixedBusinessRuleCheck(bool bSetFeedersFixed, bool bSetComponentsFixed)
		{
			BusinessRuleReload();
		}

		private void OnSetAllUnFixedBusinessRuleCheck(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
		{
			BusinessRuleReload();
		}

		private bool OnLoadFeeder2BusinessRuleCheck(bool proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType, int lStartTrack, bool bIsFixed)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		/// <summary>
		/// The feeder comes from the server result, so it is what gets registered as a sub-object
		/// before the reload.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder OnLoadFeederOnFirstAvailableTrackBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType)
		{
			AddSubObject(proxyReturn);
			BusinessRuleReload();
			return proxyReturn;
		}

		private bool OnLoadFeederOnFirstAvailableTrack2BusinessRuleCheck(bool proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder feeder)
		{
			AddSubObject(feeder);
			BusinessRuleReload();
			return proxyReturn;
		}

		#endregion

		/// <summary>
		/// Returns true only when a track area exists at lStartTrack and has a feeder; the area's
		/// Loaded flag is not checked, unlike in FeederList.
		/// </summary>
		public bool GetFeederFromStartTrack(int lStartTrack, out Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder ppFeeder)
		{
			ppFeeder = null;

			// The ContainsKey check means a missing track gives false and a null feeder rather
			// than an indexer lookup.
			if (TrackAreas.ContainsKey(lStartTrack))
			{
				ppFeeder = TrackAreas[lStartTrack].Feeder;
			}
			return ppFeeder != null;
		}

		#region Business Rule

		/// <summary>
		/// The delegate is bound to the channel that GetChannel returns at this moment, and
		/// ExecuteDelegate passes the OID and both track numbers to it.
		/// </summary>
		public bool MoveFeeder(int lOldStartTrack, int lNewStartTrack)
		{
			//Call adapter
			bool proxyReturn = ReliableChannelHelper.ExecuteDelegate<bool, int, int, int>(this, _session, GetChannel().MoveFeeder, OID, lOldStartTrack, lNewStartTrack);
			// Reloads only after a successful move, so the cached areas show the feeder at its new
			// start track; a false result leaves the cache as it was.
			if (proxyReturn)
				Reload();
			return proxyReturn;
		}

		#endregion

		/// <summary>
		/// Scans the entries one by one and returns null when no key matches nTrack, so a missing
		/// track never throws here.
		/// </summary>
		public TrackArea GetTrackArea(int nTrack)
		{
			TrackArea rettrackarea = null;
			foreach (KeyValuePair<int, TrackArea> entry in TrackAreas)
			{
				if (entry.Key == nTrack)
				{
					rettrackarea = entry.Value;
					break;
				}
			}
			return rettrackarea;
		}

		/// <summary>
		/// Unlike the other overload, this one uses the TrackAreas indexer directly with no
		/// ContainsKey check, so a missing key behaves as that indexer does.
		/// </summary>
		public bool GetTrackArea(int lStartTrack, out TrackArea ppTrackArea)
		{
			ppTrackArea = null;
			ppTrackArea = TrackAreas[lStartTrack];
			return ppTrackArea != null;
		}

		#region BusinessRule

		/// <summary>
		/// Changing the table type only triggers a reload.
		/// </summary>
		private void OnBusinessRuleCheckSetType()
		{
			BusinessRuleReload();
		}
		private void OnFixFeedersAndComponentsBusinessRuleCheck(bool bFix, bool bApplyToComponentsAlso)
		{
			BusinessRuleReload();
		}
		#endregion

		#region GetPUPValue

		/// <summary>
		/// Asks the server for a value for the track, component shape and pickup angle; a null
		/// shape is sent as a null OID.
		/// </summary>
		public int GetPUPValue(int lStartTrack, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pComponentShape, double dPickupAngle)
		{
			try
			{

				int lStartTrackLcl = lStartTrack;
				int? pComponentShapeOID = pComponentShape != null ? pComponentShape.OID : (int?)null;
				double dPickupAngleLcl = dPickupAngle;
				// Kept as object because the channel result is checked for null before it is
				// converted.
				object retVal = null;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{

					for (int retriesCount = 0; retriesCount < SessionInstance.MaxNumberOfRetryAttempts; retriesCount++)
					{

						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCount);
							}
							else
							{
								retVal = GetChannel().GetPUPValue(OID, lStartTrackLcl, pComponentShapeOID, dPickupAngleLcl);
								// Call was successful
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					}
					scope.Commit();
				}
				// Returns 0 when the server gives null or no attempt succeeds; otherwise the cast
				// unboxes, so the result must be a boxed int, or an InvalidCastException is logged
				// and rethrown.
				if (retVal != null) return (int)retVal; else return 0;
			}
			catch (Exception e) { Logger.DoLog("Table:GetPUPValue(): Got exception!", Logger.LogLevel.Error, e); throw; }
		}

		#endregion

		/// <summary>
		/// Shifting feeders off blocked tracks only reloads and returns the server result
		/// unchanged.
		/// </summary>
		private bool OnShiftFeedersFromBlockedTracksBusinessRuleCheck(bool proxyReturn)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Copies only AllowRandomSetupDuringOnlinePreparation from the contract data; data of
		/// another type yields null from the cast and is ignored.
		/// </summary>
		protected override void OnLoadData(ObjectBase dataObjectBase)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table data = dataObjectBase as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table;

			if (data != null)
			{
				//Fields of the serverobject
				_fieldAllowRandomSetupDuringOnlinePreparation = data.AllowRandomSetupDuringOnlinePreparation;
			}
		}
		#endregion

		#region IDeserializationCallback Members

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be set first, because the cache registration below depends on
			// _session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);


			// Only resource objects are added to the session cache, as static objects keyed by
			// their OID.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID, this);
			}


			//If the object is stored in an ObjectReference this method will be called when deserializing this OR.
			//For correct deserialization of the child objects it is necssary to call this method here.
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Creates the table on the server in the session's temporary folder for tables, then fills
		/// this proxy from the returned data with LoadData.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				for (int retriesCount = 0; retriesCount < SessionInstance.MaxNumberOfRetryAttempts; retriesCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCount);
						}
						else
						{

							// The temporary folder is looked up on each attempt, inside the try,
							// so a failure here is handled by the same catches.
							int tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Table).OID;
							LoadData(GetChannel().CreateFromFolder_Int((int)resourceId, tempFolderOid));
							// Call was successful
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					catch (Exception e) { Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId): Got exception!", Logger.LogLevel.Error, e); throw; }
				}
				scope.Commit();
			}
		}
		/// <summary>
		/// Same as the first constructor, but the table is created in the given folder.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TableProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Folder folder)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				for (int retriesCount = 0; retriesCount < SessionInstance.MaxNumberOfRetryAttempts; retriesCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCount);
						}
						else
						{
							// A null folder throws NullReferenceException inside the try; the
							// general catch logs it and rethrows.
							LoadData(GetChannel().CreateFromFolder_Int((int)resourceId, folder.OID));
							// Call was successful
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					catch (Exception e) { Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e); throw; }
				}
				scope.Commit();
			}
		}
		/// <summary>
		/// Like the first constructor, but the server also receives a name and user text for the
		/// new table.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, String strName, String strUserText)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				for (int retriesCount = 0; retriesCount < SessionInstance.MaxNumberOfRetryAttempts; retriesCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCount);
						}
						else
						{

							int tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Table).OID;
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int)resourceId, tempFolderOid, strName, strUserText));
							// Call was successful
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					catch (Exception e) { Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e); throw; }
				}
				scope.Commit();
			}
		}
		/// <summary>
		/// Combines an explicit folder with a name and user text in a single creation call.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Folder folder, String strName, String strUserText)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				for (int retriesCount = 0; retriesCount < SessionInstance.MaxNumberOfRetryAttempts; retriesCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCount);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int)resourceId, folder.OID, strName, strUserText));
							// Call was successful
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					catch (Exception e) { Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e); throw; }
				}
				scope.Commit();
			}
		}
		/// <summary>
		/// Creates the table in the given folder with a name, but no user text.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Folder folder, String strName)
		{
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				for (int retriesCount = 0; retriesCount < SessionInstance.MaxNumberOfRetryAttempts; retriesCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesCount);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithName_Int((int)resourceId, folder.OID, strName));
							// Call was successful
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref retriesCount, ex, SessionInstance); }
					catch (Exception e) { Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e); throw; }
				}
				// LoadData runs inside the transaction, so the proxy is filled before the scope
				// commits.
				scope.Commit();
			}
		}
		#endregion
	}//End of class Table
}//End of namespace
