/*
 * Acts as the client-side proxy for a tray reserve type object that lives on a server and is
 * reached through a session channel. Public constructors create a new server object in a folder
 * through CreateOnServer. When no folder is given, they use the session's temp folder for this
 * object type. CreateOnServer runs the creation under the object lock inside a transaction scope,
 * retrying on communication failures. Internal constructors bind to an existing object by OID,
 * path or data contract instead. OnLoadData builds or diffs the feeder speed profile dictionary,
 * whose change events are forwarded to the server one transaction each.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;

using Cyretix.As.Oib.Common.Proxy.Logging;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyBizInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DCArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DCBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {

	/// <summary>
	/// Reserve type for trays.
	/// </summary>
	public sealed partial class TrayReserveType : ProxyArch.BaseClasses.ServerObjectBase, ProxyBizInterfaces.ITrayReserveType, System.Runtime.Serialization.IDeserializationCallback  {

		/// <summary>
		/// Stays null until the first OnLoadData call builds it, so the FeederSpeedProfiles getter
		/// returns null before then.
		/// </summary>
		private ProxyCollections.DictionaryProxy<Int32, Int32> _fieldFeederSpeedProfiles;
		private ProxyBizTypes.ReserveSpecies _fieldSpecies;
		private ProxyCollections.ListProxy<ProxyBiz.Objects.Fiducial  > _fieldFiducials;
		private ProxyBiz.Objects.ReceptacleMatrix  _fieldReceptacleMatrix;
		/// <summary>
		/// These initial values hold only until other code assigns the fields; the OnLoadData shown
		/// here fills only the speed profile dictionary.
		/// </summary>
		private Boolean _fieldConsiderComponentHeight = true;
		private Int32 _fieldNIndexFirstReceptacle = 1;
		private Int32 _fieldMIndexFirstReceptacle = 1;
		private ProxyBizTypes.PickUpPlaceY _fieldPickUpPlaceY;
		private ProxyBiz.Types.PickUpPlaceX _fieldPickUpPlaceX = ProxyBizTypes.PickUpPlaceX.Normal;
		private ProxyCollections.DictionaryProxy<System.Collections.Generic.KeyValuePair<ProxyBiz.Types.OperatorPickUpPlaceY, System.Double>, System.Double> _fieldPickUpPlaceYRules;
		private ProxyBizTypes.UsersFirstReceptacle _fieldUsersFirstReceptacle;
		private Int32 _fieldCycleTime = 0;
		private Int32 _fieldHeadWaitTime = 0;
		private System.Double _fieldFirstReceptacleLocationX = 0;
		private System.Double _fieldSizeX;
		private System.Double _fieldFirstReceptacleLocationY = 0;
		private System.Double _fieldSizeY;
		private System.Double _fieldOffsetZeroPointX = 0;
		private System.Double _fieldOffsetZeroPointY = 0;
		private System.Drawing.Color _fieldColor = System.Drawing.Color.Empty;
		private ProxyBiz.Types.MarginX _fieldAsymmetricDefaultMarginX;
		private ProxyBiz.Types.MarginY _fieldAsymmetricDefaultMarginY;
		private Int32 _fieldDefaultFeederSpeedProfile;
		private System.Boolean _fieldAsymmetricMargins;
		private ProxyCollections.DictionaryProxy<Int32, System.String> _fieldComments;
		private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _fieldBaseTypeID;
		private ProxyBiz.Interfaces.IFeederType _fieldDefaultFeederType;
		private ProxyCollections.DictionaryProxy<ProxyBiz.Interfaces.IFeederType, ProxyBiz.Objects.TrayFeederAssignment  > _fieldAssignedTrayFeederTypes;
		private System.Boolean _fieldIncompleteTrayDescription;
		private ProxyCollections.ListProxy<ProxyBiz.Objects.ExternalLink  > _fieldExternalLinks;
		private System.Double _fieldOverallHeight;

		/// <summary>
		/// No session is passed, so the parameterless base constructor decides which session
		/// SessionInstance resolves to before CreateOnServer uses it.
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayReserveType() {
			// The lambda is only run by CreateOnServer; the data contract returned for the new
			// server object is copied into this proxy through LoadData.
			CreateOnServer(() => {
				Int64 oidFolder = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.TrayReserveType).OID_Long;
				LoadData(GetChannel().CreateFromFolder_Long(oidFolder));
			}, "TrayReserveType(): Got exception!");
		}

		/// <summary>
		/// folder.OID_Long is read inside the lambda, so a null folder raises an exception that
		/// CreateOnServer logs with the message below and rethrows.
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayReserveType(Folder folder) {
			CreateOnServer(() => {
				LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
			}, "TrayReserveType(ProxyBiz.Folder folder): Got exception!");
		}

		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayReserveType(String strName, String strUserText) {
			CreateOnServer(() => {
				Int64 oidFolder = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.TrayReserveType).OID_Long;
				LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oidFolder, strName, strUserText));
			}, "TrayReserveType(string strName,string strUserText): Got exception!");
		}

		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayReserveType(Folder folder, String strName, String strUserText) {
			CreateOnServer(() => {
				LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
			}, "TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!");
		}

		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayReserveType(Folder folder, String strName) {
			CreateOnServer(() => {
				LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
			}, "TrayReserveType(ProxyBiz.Folder folder,string strName): Got exception!");
		}

		/// <summary>
		/// Passing the session to the base constructor makes SessionInstance refer to it before the
		/// temp folder lookup and channel call run.
		/// </summary>
		public TrayReserveType(ProxyArch.Objects.Session session) : base(session) {
			CreateOnServer(() => {
				Int64 oidFolder = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.TrayReserveType).OID_Long;
				LoadData(GetChannel().CreateFromFolder_Long(oidFolder));
			}, "TrayReserveType(ProxyArch.Session session): Got exception!");
		}

		public TrayReserveType(Folder folder, ProxyArch.Objects.Session session) : base(session) {
			CreateOnServer(() => {
				LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
			}, "TrayReserveType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!");
		}

		public TrayReserveType(String strName, String strUserText, ProxyArch.Objects.Session session) : base(session) {
			CreateOnServer(() => {
				Int64 oidFolder = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.TrayReserveType).OID_Long;
				LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oidFolder, strName, strUserText));
			}, "TrayReserveType(string strName,string strUserText, ProxyArch.Session session): Got exception!");
		}

		public TrayReserveType(Folder folder, String strName, String strUserText, ProxyArch.Objects.Session session) : base(session) {
			CreateOnServer(() => {
				LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
			}, "TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!");
		}

		public TrayReserveType(Folder folder, String strName, ProxyArch.Objects.Session session) : base(session) {
			CreateOnServer(() => {
				LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
			}, "TrayReserveType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!");
		}

		/// <summary>
		/// Binds to an existing server object rather than creating one, with no CreateOnServer
		/// retry loop or transaction around the load.
		/// </summary>
		internal TrayReserveType(Int64 nOid, ProxyArch.Objects.Session session) : base(session) {
			Load(nOid);
		}

		internal TrayReserveType(String strPath, ProxyArch.Objects.Session session) : base(session) {
			Load(strPath);
		}

		internal TrayReserveType(DCBiz.TrayReserveType data, ProxyArch.Objects.Session session) : base(session) {
			LoadData(data);
		}

		internal TrayReserveType(DCArch.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session) {
			// Casting through object makes this a runtime check, so data of any other concrete
			// type raises InvalidCastException.
			LoadData((DCBiz.TrayReserveType)(object)data);
		}

		/// <summary>
		/// Creates the object on the server, retrying while the service is not reachable.
		/// </summary>
		/// <param name="createAction">Creates the server object and loads its data</param>
		/// <param name="strErrorMessage">Message logged when creation fails</param>
		private void CreateOnServer(Action createAction, String strErrorMessage) {
			// The scope spans the whole retry loop; if an exception is rethrown below, the using
			// block disposes the scope without reaching Commit.
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
				// The counter is passed by reference to the helper methods, which advance it. The
				// loop ends either on break after a successful create or when the counter reaches
				// MaxNumberOfRetryAttempts.
				Int32 nRetryAttempts = 0;
				lock (LockObject) {
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							// While the session marks the service as not alive and is not
							// initializing, the create is not attempted; a liveness check runs
							// instead, and the next iteration tries again.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							} else {
								// Only a createAction that returns normally marks the service
								// alive and leaves the loop.
								createAction();
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch (System.ServiceModel.CommunicationException ex) {
							// Communication and socket failures are not rethrown here; the helper
							// records them against the counter and the loop continues.
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
						} catch (SocketException ex) {
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
						} catch (Exception ex) {
							// Any other exception is logged with the caller's message and
							// rethrown, which ends the retry loop at once.
							Logger.DoLog(strErrorMessage, Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Available feeder speed profiles/ wait times for this reserve type.
		/// </summary>
		[ProxyAttributes.Documentation("Available feeder speed profiles/ wait times for this reserve type.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyAttributes.Model(true)]
		[Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
		public ProxyCollections.DictionaryProxy<Int32, Int32> FeederSpeedProfiles {
			get {
				return _fieldFeederSpeedProfiles;
			}
		}

		/// <summary>
		/// Both size fields are written together. The object is then registered with the session as
		/// needing a reload if the transaction rolls back.
		/// </summary>
		private void OnSetSizeBusinessRuleCheck(double dX, double dY) {
			_fieldSizeX = dX;
			_fieldSizeY = dY;
			SessionInstance.RequiresReloadOnRollback(this);
		}
		/// <summary>
		/// Same pattern as the size check: both offsets are set as a pair before the rollback
		/// reload registration.
		/// </summary>
		private void OnSetOffsetZeroPointBusinessRuleCheck(double dX, double dY) {
			_fieldOffsetZeroPointX = dX;
			_fieldOffsetZeroPointY = dY;
			SessionInstance.RequiresReloadOnRollback(this);
		}


		protected override void OnLoadData(DCArch.BaseClasses.ObjectBase dataObjectBase) {
			// There are three cases. On the first load the dictionary is built and filled. On a
			// later load with data, it is diffed in place. When data carries no profiles, the
			// existing dictionary is cleared.
			DCBiz.TrayReserveType data = (DCBiz.TrayReserveType)(object)dataObjectBase;

			// In case we are de-serializing the object 
			// The collections has already been initialized. We need to do a diff to 
			// update the collection using the existing objects, not create new ones

			if (_fieldFeederSpeedProfiles == null) {
				// This is because we do not load the complete list but only a sub list (property List Load On Demand: True)
				var reload = new List<bool>();
				reload.Add(false);
				// Tied to the session, this owner and the association id; the three handlers
				// attached next forward dictionary changes to the server channel.
				_fieldFeederSpeedProfiles = new ProxyCollections.DictionaryProxy<System.Int32, System.Int32>(SessionInstance, this, ProxyTypes.AssociationId.TrayReserveType_m_spFeederSpeedProfiles, false, reload);

				_fieldFeederSpeedProfiles.DictionaryAdding += OnFeederSpeedProfilesAdding;
				_fieldFeederSpeedProfiles.DictionaryRemoving += OnFeederSpeedProfilesRemoving;
				_fieldFeederSpeedProfiles.DictionaryClearing += OnFeederSpeedProfilesClearing;

				// Each data entry maps a profile key to a pair of (server OID, value); for
				// example, 5 → (1200, 30) adds key 5 with value 30, stored under OID 1200.
				if (data.FeederSpeedProfiles_CR_Long != null) {
					foreach (var kvp in data.FeederSpeedProfiles_CR_Long) {
						Int32 nKey = kvp.Key;
						Int32 vValue = kvp.Value.Value;
						Int64 oidLongValue = kvp.Value.Key;
						Int32 value = vValue;
						_fieldFeederSpeedProfiles.AddInternal(nKey, value, oidLongValue);
					}
				}

			} else if (data.FeederSpeedProfiles_CR_Long != null) {

				// What items has been removed in the data compared to the internal list?
				List<System.Int32> itemsToBeRemoved = ProxyCollections.CollectionHelper.GetItemsToBeRemovedSimple<System.Int32, System.Int32, System.Int32, System.Int32>(ref _fieldFeederSpeedProfiles, data.FeederSpeedProfiles_CR_Long);

				// (Re)load the collection

				foreach (var kvp in data.FeederSpeedProfiles_CR_Long) {
					// Existing keys are left exactly as they are, value included. For example,
					// data {2:25, 3:30} over {1:10, 2:20} adds key 3 while key 2 keeps 20.
					Int32 nKey = kvp.Key;
					Int32 nValue = kvp.Value.Value;
					Int64 oidLongValue = kvp.Value.Key;
					Int32 value = nValue;

					// Adding only missing keys keeps the existing entry objects, so references
					// held elsewhere stay valid after a reload.
					if (!_fieldFeederSpeedProfiles.ContainsKey(nKey)) {
						// OID is local and immutable
						_fieldFeederSpeedProfiles.AddInternal(nKey, value, oidLongValue);
					}
				}

				// Remove any item which exist in the list but is not ANY more in the data
				foreach (var nKey in itemsToBeRemoved) {
					// Removal uses the list computed before the adds, and RemoveInternal drops
					// entries without going through the server handlers' public path.
					_fieldFeederSpeedProfiles.RemoveInternal(nKey);
				}

			} else {

				// Clear the collection
				_fieldFeederSpeedProfiles.ClearInternal();
			}

		}


		[Obsolete]
		private Int64 OnFeederSpeedProfilesAdding(System.Object sender, ProxyCollections.DictionaryChangeArgs args) {
			Int64 oid = -1;
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
				lock (LockObject) {
					oid = GetChannel().FeederSpeedProfilesAdd2_Long(this.OID_Long, (System.Int32)(args.Key), (System.Int32)(args.Value));
				}
				transactionScope.Commit();
			}

			return oid;
		}
		[Obsolete]
		private Int64 OnFeederSpeedProfilesRemoving(System.Object sender, ProxyCollections.DictionaryChangeArgs args) {
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
				lock (LockObject) {
					GetChannel().FeederSpeedProfilesRemove_Long(this.OID_Long, (System.Int32)(args.Key));
				}
				transactionScope.Commit();
			}
			return -1;
		}
		[Obsolete]
		private Int64 OnFeederSpeedProfilesClearing(System.Object sender, ProxyCollections.DictionaryChangeArgs args) {
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
				lock (LockObject) {
					GetChannel().FeederSpeedProfilesClear_Long(this.OID_Long);
				}
				transactionScope.Commit();
			}
			return -1;
		}

		/// <summary>
		/// Create and return the Feeder Reserve Type with this tray reserve type.
		/// </summary>
		/// <returns>Feeder Reserve Type with this tray reserve type.</returns>
		public ProxyBizInterfaces.IFeederType ToFeederType() {
			// Returns the current DefaultFeederType property value; no new object is created in
			// this method.
			return this.DefaultFeederType;
		}


		/// <summary>
		/// In deserialization of a property of a proxy we expect it to be the first one to be used in the application
		/// In that case we don't have the _session field set 
		/// Because the de-serialization is executed as the last step of the server response
		/// Therefor we use a special session for deserialization
		/// </summary>
		/// <param name="sender">The sender of the de-serialization</param>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
			// Set Session to a special
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			// Add object to the cache
			if (_session != null && IsResourceObject) {
				// Only resource objects are put into the session's static cache, keyed by their
				// long OID, and only when a session is set.
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}

			// Parent links are restored after the session is replaced and cache registration is
			// done, so they are set against the deserialization session.
			SetParentsAfterDeserialization();

		}

	}

}
