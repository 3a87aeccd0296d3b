using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyMod = Cyretix.As.Oib.SiplacePro.Proxy.Model;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Proxy.
	/// STATIC, NONSERVER, INSTANTIABLE, SIPLACEPROFILE.
	/// Linear feeder.
	/// </summary>
	[Serializable()]
	public sealed class LinearFeeder
	: ProxyArch.BaseClasses.NonServerObjectBase
	, ProxyBiz.Interfaces.IFeeder
	, ProxyArch.Interfaces.IObject
	, IDeserializationCallback
	, ProxyArch.Interfaces.IProxy
	, ProxyArch.Interfaces.IUndo
	{
		/// <summary>
		/// gets the IFeederType of this LinearFeeder.
		/// </summary>
		/// <return>
		/// The IFeederType.
		/// </return>
		public ProxyBiz.Interfaces.IFeederType IFeederType { get { return GetFeederType(); } set { PutFeederType(value); } }

		/// <summary>
		/// Getter for the <see cref="Table"/> object that this LinearFeeder is owned by.
		/// </summary>
		/// <return>
		/// The table this LinearFeeder is owned by.
		/// </return>
		public Table TableOwner
		{
			get
			{
				// The table is the great-grandparent. If any level is missing, null is returned.
				// If the third level is not a Table, the cast throws InvalidCastException.
				if (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null)
					return (Table)Parent.Parent.Parent;
				else
					return null;
			}
		}

		/// <summary>
		/// The business rule for SetOffset to check for any exceptions or to perform any actions.
		/// </summary>
		/// <param name = "dX">
		/// The double Offset X vector.
		/// </param>
		/// <param name = "dY">
		/// The double Offset Y vector.
		/// </param>
		/// <param name = "dZ">
		/// The double Offset Z vector.
		/// </param> 
		private void OnSetOffsetBusinessRuleCheck(
		double dX,
		double dY,
		double dZ)
		{
			
			_fieldOffsetX = dX;
			_fieldOffsetY = dY;
			_fieldOffsetZ = dZ;

			// These field writes bypass RollbackManager, which the individual offset setters use.
			// The object is flagged instead, so that a rollback reloads it from the service.
			SessionInstance.RequiresReloadOnRollback(this);
			
		}

		/// <summary>
		/// The business rule for SetAllFixed to check for any exceptions or to perform any actions.
		/// </summary>
		private void OnSetAllFixedBusinessRuleCheck(
		)
		{
			
			
			// Refreshes the whole object after the service call rather than patching individual
			// cached fields.
			BusinessRuleReload();
			
		}

		/// <summary>
		/// The business rule for PutFeederType to check for any exceptions or to perform any actions.
		/// </summary>
		/// <param name = "pFeederType">
		/// The IFeederType to put.
		/// </param> 
		private void OnPutFeederTypeBusinessRuleCheck(
		ProxyBiz.Interfaces.IFeederType pFeederType)
		{
			
			
			// The cached type and other fields are refreshed from the service. PutFeederType does
			// not touch _fieldType itself.
			BusinessRuleReload();
			
		}

		/// <summary>
		/// The business rule for CopyComponents to check for any exceptions or to perform any actions.
		/// </summary>
		/// <param name = "sourceFeeder">
		/// The IFeeder source feeder.
		/// </param> 
		private void OnCopyComponentsBusinessRuleCheck(
		ProxyBiz.Interfaces.IFeeder sourceFeeder)
		{
			
			
			// Refreshes the object after the copy, as the service call changes nothing in the
			// local fields.
			BusinessRuleReload();
			
		}

		/// <summary>
		/// Gets the linear reserve for the given division.
		/// </summary>
		/// <param name="nDivision">The division number.</param>
		/// <returns>The linear reserve of that division.</returns>
		public ProxyBiz.Objects.LinearReserve LinearReserveFromDivision(int nDivision)
		{
			// Divisions are numbered from 1 and LinearFixedReserve.ID from 0. For example,
			// division 3 matches the reserve key whose ID is 2. Division 0 or a division with no
			// matching key, including an empty collection, ends in the throw below.
			int iID = nDivision - 1;

			foreach (KeyValuePair<ProxyBiz.Objects.LinearFixedReserve, ProxyBiz.Objects.LinearReserve> LinearReserve in LinearReserves)
			{
				ProxyBiz.Objects.LinearFixedReserve LinearFixedReserve = LinearReserve.Key;
				if (iID == LinearFixedReserve.ID)
				{
					return LinearReserve.Value;
				}
			}
			throw new System.ArgumentOutOfRangeException("nDivision");
		}

		/// <summary>
		/// Implementation of ProxyBiz.Interfaces.IFeeder.GetFeederType.
		/// Gets type of this feeder.
		/// </summary>
		public ProxyBiz.Interfaces.IFeederType GetFeederType()
		{
			// May return null while the type id is unset. Setting through IFeederType goes to
			// PutFeederType, not to the Type setter, so it uses a different service operation and
			// ends in a reload.
			return Type;
		}

		/// <summary>
		/// Fix up values after deserialization so properties are in sync and references set.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is attached before the cache registration below, and parents are
			// restored last.
			base.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

			// Only resource objects are added to the static cache here.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}

			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Creates a new LinearFeeder.
		/// </summary>
		/// <remarks> This object has the following restrictions:
		/// This object type is a static non-server object.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one " +
			"SPI adapter. Please use LinearFeeder(ProxyArch.Session session) " +
			"if you are connecting to more than one adapter.")]
		public LinearFeeder()
		{
			using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				// The counter only moves through the ref argument passed to ForceCheckAlive and
				// HandleCommunicationError. Nothing in this loop increments it.
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is marked down and the session is not initializing, no
						// call is attempted. The liveness check updates the attempt counter and
						// the loop starts again.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}

						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
							ref nRetryAttempts, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
							ref nRetryAttempts, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("LinearFeeder(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Commit the transaction
				ts.Commit();
			}
		}

		/// <summary>
		/// Creates a new LinearFeeder.
		/// </summary>
		/// <remarks> This object has the following restrictions:
		/// This object type is a static non-server object.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one " +
			"SPI adapter. Please use LinearFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.LinearFeederType objType, ProxyArch.Session session) " +
			"if you are connecting to more than one adapter.")]
		public LinearFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, ProxyBiz.Objects.LinearFeederType objType)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder(" +
					"nStartTrack" + "," +
					"bFixed" + "," +
					"dOffsetX" + "," +
					"dOffsetY" + "," +
					"dOffsetZ" + "," +
					"objType==null?0:objType.OID" + ")"
					);
			}

			using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}

						// Only the arguments that have a value are copied. A null leaves the
						// contract object's own default, and a null objType leaves its Type unset.
						Contracts.Data.Business.Objects.LinearFeeder data = new Contracts.Data.Business.Objects.LinearFeeder();
						if (nStartTrack != null) data.StartTrack = (int)nStartTrack;
						if (bFixed != null) data.Fixed = (bool)bFixed;
						if (dOffsetX != null) data.OffsetX = (double)dOffsetX;
						if (dOffsetY != null) data.OffsetY = (double)dOffsetY;
						if (dOffsetZ != null) data.OffsetZ = (double)dOffsetZ;
						if (objType != null) data.Type = objType.OID;
                        
						LoadData(GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
							ref nRetryAttempts, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
							ref nRetryAttempts, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog(@"LinearFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.LinearFeederType objType): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Commit the transaction
				ts.Commit();
			}
		}

		/// <summary>
		/// Creates a new LinearFeeder.
		/// </summary>
		/// <remarks> This object has the following restrictions:
		/// This object type is a static non-server object.
		/// </remarks>
		public LinearFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, ProxyBiz.Objects.LinearFeederType objType, ProxyArch.Objects.Session session) : base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder(" +
					"nStartTrack" + "," +
					"bFixed" + "," +
					"dOffsetX" + "," +
					"dOffsetY" + "," +
					"dOffsetZ" + "," +
					"objType==null?0:objType.OID" + ")"
					);
			}

			using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}

						Contracts.Data.Business.Objects.LinearFeeder data = new Contracts.Data.Business.Objects.LinearFeeder();
						if (nStartTrack != null) data.StartTrack = (int)nStartTrack;
						if (bFixed != null) data.Fixed = (bool)bFixed;
						if (dOffsetX != null) data.OffsetX = (double)dOffsetX;
						if (dOffsetY != null) data.OffsetY = (double)dOffsetY;
						if (dOffsetZ != null) data.OffsetZ = (double)dOffsetZ;
						if (objType != null) data.Type = objType.OID;
                        
						LoadData(GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
							ref nRetryAttempts, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
							ref nRetryAttempts, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog(@"LinearFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.LinearFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Commit the transaction
				ts.Commit();
			}
		}

		/// <summary>
		/// Creates a new LinearFeeder.
		/// </summary>
		/// <remarks> This object has the following restrictions:
		/// This object type is a static non-server object.
		/// </remarks>
		/// <param name="initObj">An initialization type conatining some/all of the following: <name>, <bFixed>, <dOffsetX>, <dOffsetY>, <dOffsetZ>, <objType>, </param>
		public LinearFeeder(ProxyBiz.Objects.LinearFeederType initObj)
		{
			// The transaction and the retry settings come from initObj's session. A null initObj
			// throws here, before any service call.
			using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(initObj.SessionInstance))
			{
				int nRetryAttempts = 0;
				while (nRetryAttempts < initObj.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref nRetryAttempts);
							continue;
						}

						// Creates the feeder on the service from the type's OID.
						LoadData(GetChannel().Create(initObj.OID));
						initObj.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
							ref nRetryAttempts, ex, initObj.SessionInstance);
					}
					catch (SocketException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
							ref nRetryAttempts, ex, initObj.SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("LinearFeeder(ProxyBiz.LinearFeederType initObj): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Commit the transaction
				ts.Commit();
			}
		}

		/// <summary>
		/// Creates a new LinearFeeder.
		/// </summary>
		/// <remarks> This object has the following restrictions:
		/// This object type is a static non-server object.
		/// </remarks>
		/// <param name="session">ProxyArch.Session provides the Session object to be used to access the object</param>
		public LinearFeeder(ProxyArch.Objects.Session session) : base(session)
		{

			using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}

						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
							ref nRetryAttempts, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
							ref nRetryAttempts, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("LinearFeeder(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Commit the transaction
				ts.Commit();
			}
		}

		/// <summary>
		/// Creates a new LinearFeeder.
		/// </summary>
		/// <remarks> This object has the following restrictions:
		/// This object type is a static non-server object.
		/// </remarks>
		/// <param name="initObj">An initialization type conatining some/all of the following: <name>, <bFixed>, <dOffsetX>, <dOffsetY>, <dOffsetZ>, <objType>, </param>
		/// <param name="session">ProxyArch.Session provides the Session object to be used to access the object</param>
		public LinearFeeder(ProxyBiz.Objects.LinearFeederType initObj, ProxyArch.Objects.Session session) : base(session)
		{

			using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}

						LoadData(GetChannel().Create(initObj.OID));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
							ref nRetryAttempts, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
							ref nRetryAttempts, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("LinearFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Commit the transaction
				ts.Commit();
			}
		}

		/// <summary>
		/// Creates a new LinearFeeder.
		/// </summary>
		/// <remarks> INTERNAL Use Only.
		/// This object has the following restrictions:
		/// This object type is a static non-server object.
		/// </remarks>
		internal LinearFeeder(Contracts.Data.Business.Objects.LinearFeeder data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
		{
			// The parent is set before loading. The cache registration follows LoadData, which
			// sets the OID.
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a new LinearFeeder.
		/// </summary>
		/// <remarks> INTERNAL Use Only.
		/// This object has the following restrictions:
		/// This object type is a static non-server object.
		/// </remarks>
		internal LinearFeeder(Contracts.Data.Business.Objects.LinearFeeder data, ProxyArch.Interfaces.IObject parent, Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// This association id is what OnUpdatedAssociation sends. Only the constructors that
			// take an aid set it.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a new LinearFeeder.
		/// </summary>
		/// <remarks> INTERNAL Use Only.
		/// This object has the following restrictions:
		/// This object type is a static non-server object.
		/// </remarks>
		internal LinearFeeder(ProxyArch.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Proxy.Types.ObjectType.LinearFeeder);

			// The update packets applied here change only the scalar fields and the type coupler,
			// so they run before the reserve collection exists. Fields that no packet sets keep
			// their initializer values.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// LoadData does not run on this path, so the reserve collection and its blocking
			// handlers are created here instead.
			List<bool> _listReverseBool = new List<bool>();
			_listReverseBool.Add(true);
			_fieldLinearReserves = new ProxyArch.Collections.DictionaryProxy<ProxyBiz.Objects.LinearFixedReserve, ProxyBiz.Objects.LinearReserve>(SessionInstance, this, Proxy.Types.AssociationId.LinearFeeder_m_spLinearReserves, false, _listReverseBool);
			_fieldLinearReserves.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnLinearReservesAdding);
			_fieldLinearReserves.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnLinearReservesRemoving);
			_fieldLinearReserves.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnLinearReservesClearing);

			// Marks the object as loaded without a round trip to the service.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a new LinearFeeder.
		/// </summary>
		/// <remarks> INTERNAL Use Only.
		/// This object has the following restrictions:
		/// This object type is a static non-server object.
		/// </remarks>
		internal LinearFeeder(ProxyArch.Interfaces.IObject parent, Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Proxy.Types.ObjectType.LinearFeeder);

			List<bool> _listReverseBool = new List<bool>();
			_listReverseBool.Add(true);
			_fieldLinearReserves = new ProxyArch.Collections.DictionaryProxy<ProxyBiz.Objects.LinearFixedReserve, ProxyBiz.Objects.LinearReserve>(SessionInstance, this, Proxy.Types.AssociationId.LinearFeeder_m_spLinearReserves, false, _listReverseBool);
			_fieldLinearReserves.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnLinearReservesAdding);
			_fieldLinearReserves.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnLinearReservesRemoving);
			_fieldLinearReserves.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnLinearReservesClearing);

			// Set before the object is marked loaded and registered.
			_aid = aid;

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Refreshes this object data.
		/// </summary>
		public override void Reload()
		{
			int nRetryAttempts = 0;
			while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						continue;
					}

					// Reload opens no transaction, unlike the setters. For a loaded resource
					// object the call is still made, but LoadData discards the result.
					Contracts.Data.Business.Objects.LinearFeeder data = GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException ex)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
						ref nRetryAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
						ref nRetryAttempts, ex, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("LinearFeeder.Reload(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Loads the object data (used by backwards compatibility).
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data)
		{
			// Data of any other contract type is ignored without an error.
			Contracts.Data.Business.Objects.LinearFeeder castData = data as Contracts.Data.Business.Objects.LinearFeeder;
			if (castData != null)
			{
				LoadData(castData);
			}
		}

		/// <summary>
		/// Loads the object data.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.LinearFeeder data)
		{
			lock (LockObject)
			{
				Logger.DoLog(@"Loading LinearFeeder with OID: {0}", data.OID);

				// A resource object that is already loaded ignores every later load, so Reload and
				// update data sent for it leave its fields as they are. Otherwise IsLoaded stays
				// false until the end of this block, so a load that throws partway leaves the
				// object marked as not loaded.
				if (IsLoaded && IsResourceObject) return;
				IsLoaded = false;

				// Name mapping allows client to point to phantom objects.
				if (data.OID < 0)
				{
					// Negative OIDs are replaced by their mapped OID when the session has one. An
					// unmapped negative OID is used as it is.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
                
				// Because the OID is set first, base loading and the cache registration below see
				// the mapped OID, not the one that came in.
				SetOid(data.OID);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);

				_fieldStartTrack = data.StartTrack;
				_fieldFixed = data.Fixed;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetZ = data.OffsetZ;
				// The cast from the integer is not range-checked, so an unknown number yields an
				// enum value with no named member.
				_fieldSpecies = (ProxyBiz.Types.FeederSpecies)data.Species_Int;
				// The collection is built only on the first load. Later loads merge into it (the
				// else branch). Resource objects get a collection without an association id and
				// without the change handlers. All others get handlers that throw on any direct
				// add, remove or clear.
				if (_fieldLinearReserves == null)
				{
					List<bool> _listReverseBool = new List<bool>();
					_listReverseBool.Add(true);
					if (IsResourceObject)
					{
						_fieldLinearReserves = new ProxyArch.Collections.DictionaryProxy<ProxyBiz.Objects.LinearFixedReserve, ProxyBiz.Objects.LinearReserve>(SessionInstance, this, false, _listReverseBool);
					}
					else
					{
						_fieldLinearReserves = new ProxyArch.Collections.DictionaryProxy<ProxyBiz.Objects.LinearFixedReserve, ProxyBiz.Objects.LinearReserve>(SessionInstance, this, Proxy.Types.AssociationId.LinearFeeder_m_spLinearReserves, false, _listReverseBool);
						_fieldLinearReserves.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnLinearReservesAdding);
						_fieldLinearReserves.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnLinearReservesRemoving);
						_fieldLinearReserves.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnLinearReservesClearing);
					}
					if (data.LinearReserves != null)
					{
						foreach(KeyValuePair<Contracts.Data.Business.Objects.LinearFixedReserve, Contracts.Data.Business.Objects.LinearReserve> item in data.LinearReserves)
						{
							Contracts.Data.Business.Objects.LinearFixedReserve key = item.Key;
							ProxyBiz.Objects.LinearFixedReserve _dictKey = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.LinearFixedReserve, ProxyBiz.Objects.LinearFixedReserve>(SessionInstance, key, _fieldLinearReserves);
							Contracts.Data.Business.Objects.LinearReserve value = item.Value;
							ProxyBiz.Objects.LinearReserve _dictValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LinearReserve, ProxyBiz.Objects.LinearReserve>(SessionInstance, value, _fieldLinearReserves, Proxy.Types.AssociationId.LinearFeeder_m_spLinearReserves, false);
							_fieldLinearReserves.AddInternal(_dictKey, _dictValue);
						}
					}
				}
				else
				{

					if (data.LinearReserves != null)
					{
						List<ProxyBiz.Objects.LinearFixedReserve> _listRemove = new List<ProxyBiz.Objects.LinearFixedReserve>();
						// The keys to drop are collected before anything is added, and they are
						// removed only after the add loop. Keys already present keep their
						// existing value object, and only new keys are added, so a reload never
						// replaces the value stored under a key.
						_listRemove = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Business.Objects.LinearFixedReserve, Contracts.Data.Business.Objects.LinearReserve, ProxyBiz.Objects.LinearFixedReserve, ProxyBiz.Objects.LinearReserve>(ref _fieldLinearReserves, data.LinearReserves);
						foreach(KeyValuePair<Contracts.Data.Business.Objects.LinearFixedReserve, Contracts.Data.Business.Objects.LinearReserve> item in data.LinearReserves)
						{
							Contracts.Data.Business.Objects.LinearFixedReserve key = item.Key;
							ProxyBiz.Objects.LinearFixedReserve _dictKey = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.LinearFixedReserve, ProxyBiz.Objects.LinearFixedReserve>(SessionInstance, key, _fieldLinearReserves);
							Contracts.Data.Business.Objects.LinearReserve value = item.Value;
							ProxyBiz.Objects.LinearReserve _dictValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LinearReserve, ProxyBiz.Objects.LinearReserve>(SessionInstance, value, _fieldLinearReserves, Proxy.Types.AssociationId.LinearFeeder_m_spLinearReserves, false);
							if (!_fieldLinearReserves.ContainsKey(_dictKey))
							{
								_fieldLinearReserves.AddInternal(_dictKey, _dictValue);
							}
						}
						foreach (ProxyBiz.Objects.LinearFixedReserve t in _listRemove)
						{
							_fieldLinearReserves.RemoveInternal(t);
						}
					}
					else
					{
						// When data carries no reserve dictionary, a reload empties the
						// collection. On a first load the same case leaves a new, empty
						// collection.
						_fieldLinearReserves.ClearInternal();
					} 
				}
				// We only save the id of the data.Type in case the type object is not loaded yet, 
				// and may never load (example SiplaceCenter).
				_fieldTypeId.SetOID(data.Type, SessionInstance);
				// Drops the resolved reference so that Type resolves it again, lazily, from the
				// updated coupler on its next read.
				_fieldType = null;

				if (IsResourceObject)
				{
					// Resource objects are also registered in the static cache, keyed by the final
					// OID.
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(Proxy.Types.ObjectType.LinearFeeder);
				OnLoadDataComplete(data);
				// Set only after OnLoadDataComplete returns, so an exception there leaves the
				// object unloaded.
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Occurs when a linear reserve is attempted to be added.
		/// </summary>
		private static int OnLinearReservesAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
		{
			// Direct changes to the reserves collection are refused. Its contents change only
			// through loads and server notifications.
			throw new System.NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
		}

		/// <summary>
		/// Occurs when a linear reserve is attempted to be removed.
		/// </summary>
		private static int OnLinearReservesRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
		{
			throw new System.NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
		}
        
		/// <summary>
		/// Occurs when a linear reserve is attempted to be cleared.
		/// </summary>
		private static int OnLinearReservesClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
		{
			throw new System.NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
		}

		/// <summary>
		/// Proxy for m_spLinearReservesLinearsLinear
		/// </summary>
		/// <remarks>
		/// Link to associated linear reserves.
		/// 
		/// Allowed to assign: NEVER.
		/// </remarks>
		[global::System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Link to associated linear reserves.")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		[ProxyArch.Attributes.CollectionType("LinearFixedReserve", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.StaticObject)]
		[ProxyArch.Attributes.CollectionType("LinearReserve", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Value, 1, Proxy.Types.ObjectStereotype.Object)]
		public ProxyArch.Collections.DictionaryProxy<ProxyBiz.Objects.LinearFixedReserve, ProxyBiz.Objects.LinearReserve> LinearReserves
		{
			get
			{
				return _fieldLinearReserves;
			}
		}

		/// <summary>
		/// Proxy for m_nStartTrack
		/// </summary>
		/// <remarks>
		/// Where first track feeder will begin at (0 for empty).
		/// </remarks>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Where first track feeder will begin at (0 for empty).")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		[System.ComponentModel.DefaultValue(0)]
		public int StartTrack
		{
			// We use internal backing fields for better performance on subsequent access and for consistency with all code generation including zomg.
			// The primary goal with internal backing fields is to be able to use them in constructors rather than properties thus avoiding a 
			// performance penalty as properties end up making calls to GetChannel.
			get
			{
				return _fieldStartTrack;
			}
			set
			{
				// An unchanged value sends nothing and opens no transaction.
				if (_fieldStartTrack.Equals(value)) return;

				using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							// The service is updated first, so if it throws, the cached field
							// keeps its old value and no rollback entry is recorded.
							GetChannel().set_StartTrack(OID, ParentId, ServerObjectId, value);

							// The old value is recorded before the field is overwritten, so that a
							// rollback can restore it.
							RollbackManager.Set(_fieldStartTrack, Proxy.Types.PropertyId.LinearFeeder_StartTrack, this);
							_fieldStartTrack = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog(@"LinearFeeder:int StartTrack: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					// Commit the transaction
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Proxy for m_bFixed
		/// </summary>
		/// <remarks>
		/// If True, the current feeder will not be re-positioned during subsequent optimizations.  Default: False.
		/// </remarks>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		[System.ComponentModel.DefaultValue(false)]
		public bool Fixed
		{
			// We use internal backing fields for better performance on subsequent access and for consistency with all code generation including zomg.
			// The primary goal with internal backing fields is to be able to use them in constructors rather than properties thus avoiding a 
			// performance penalty as properties end up making calls to GetChannel.
			get
			{
				return _fieldFixed;
			}
			set
			{
				if (_fieldFixed.Equals(value)) return;

				using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							GetChannel().set_Fixed(OID, ParentId, ServerObjectId, value);

							RollbackManager.Set(_fieldFixed, Proxy.Types.PropertyId.LinearFeeder_Fixed, this);
							_fieldFixed = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog(@"LinearFeeder:bool Fixed: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					// Commit the transaction
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Proxy for m_dOffsetX
		/// </summary>
		/// <remarks>
		/// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
		/// </remarks>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		[System.ComponentModel.DefaultValue(0)]
		public double OffsetX
		{
			// We use internal backing fields for better performance on subsequent access and for consistency with all code generation including zomg.
			// The primary goal with internal backing fields is to be able to use them in constructors rather than properties thus avoiding a 
			// performance penalty as properties end up making calls to GetChannel.
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				// double.Equals treats 0.0 and -0.0 as equal, and NaN as equal to NaN. Setting
				// either of these over its twin sends nothing.
				if (_fieldOffsetX.Equals(value)) return;

				using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);

							// The previous offset is recorded before the field is overwritten.
							RollbackManager.Set(_fieldOffsetX, Proxy.Types.PropertyId.LinearFeeder_OffsetX, this);
							_fieldOffsetX = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog(@"LinearFeeder:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					// Commit the transaction
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Proxy for m_dOffsetY
		/// </summary>
		/// <remarks>
		/// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
		/// </remarks>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		[System.ComponentModel.DefaultValue(0)]
		public double OffsetY
		{
			// We use internal backing fields for better performance on subsequent access and for consistency with all code generation including zomg.
			// The primary goal with internal backing fields is to be able to use them in constructors rather than properties thus avoiding a 
			// performance penalty as properties end up making calls to GetChannel.
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				// double.Equals treats 0.0 and -0.0 as equal, and NaN as equal to NaN, so such a
				// change is skipped.
				if (_fieldOffsetY.Equals(value)) return;

				using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);

							RollbackManager.Set(_fieldOffsetY, Proxy.Types.PropertyId.LinearFeeder_OffsetY, this);
							_fieldOffsetY = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog(@"LinearFeeder:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					// Commit the transaction
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Proxy for m_dOffsetZ
		/// </summary>
		/// <remarks>
		/// Offset Z vector relative to the parent object.
		/// </remarks>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Offset Z vector relative to the parent object.")]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]

		[System.ComponentModel.DefaultValue(0)]
		public double OffsetZ
		{
			// We use internal backing fields for better performance on subsequent access and for consistency with all code generation including zomg.
			// The primary goal with internal backing fields is to be able to use them in constructors rather than properties thus avoiding a 
			// performance penalty as properties end up making calls to GetChannel.
			get
			{
				return _fieldOffsetZ;
			}
			set
			{
				// double.Equals treats 0.0 and -0.0 as equal, and NaN as equal to NaN, so such a
				// change is skipped.
				if (_fieldOffsetZ.Equals(value)) return;

				using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							GetChannel().set_OffsetZ(OID, ParentId, ServerObjectId, value);

							RollbackManager.Set(_fieldOffsetZ, Proxy.Types.PropertyId.LinearFeeder_OffsetZ, this);
							_fieldOffsetZ = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog(@"LinearFeeder:double OffsetZ: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					// Commit the transaction
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Proxy for m_eSpecies
		/// </summary>
		/// <remarks>
		/// Read-only.
		/// Categorization of feeder types that subdivides SubClass.
		/// </remarks>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]

		[System.ComponentModel.DefaultValue(ProxyBiz.Types.FeederSpecies.Linear)]
		public ProxyBiz.Types.FeederSpecies Species
		{
			// We use internal backing fields for better performance on subsequent access and for consistency with all code generation including zomg.
			// The primary goal with internal backing fields is to be able to use them in constructors rather than properties thus avoiding a 
			// performance penalty as properties end up making calls to GetChannel.
			get
			{
				return _fieldSpecies;
			}
		}

		/// <summary>
		/// Proxy for m_spTypeRef
		/// </summary>
		/// <remarks>
		/// Obtain the feeder type
		/// 
		/// Allowed to access: NEVER.
		/// Allowed to modify: NEVER.
		/// </remarks>
		[global::System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.Documentation("Obtain the feeder type")]
		[ProxyArch.Attributes.Model(true)]
		public ProxyBiz.Objects.LinearFeederType Type
		{
			get
			{
				try
				{
					// The resolved type is cached. While the id is unset, the getter returns null
					// and tries again on the next read.
					if (_fieldType == null)
					{
						if (_fieldTypeId.IsLoaded)
						{
							_fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.LinearFeederType>(SessionInstance, _fieldTypeId);
						}
					}
					return _fieldType;

				}
				catch (Exception e)
				{
					Logger.DoLog("LinearFeeder:ProxyBiz.LinearFeederType Type: Got exception!", Logger.LogLevel.Error, e);
					throw;
				}

			}
			set
			{
				// Nothing is sent when the new value is the instance already resolved, or when
				// both the old and the new type are unset. If the type id is known but not yet
				// resolved, an equal value still goes to the service.
				if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null)) return;
				ValidateObjectSessionInstances(value);

				using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							if (value != null)
							{
								// Set the new value and save rollback information.
								GetChannel().set_TypeRef(OID, ParentId, ServerObjectId, value.OID);
								// The rollback entry holds the previous resolved reference. Undo
								// later rebuilds the coupler id from it.
								RollbackManager.Set(Type, Proxy.Types.PropertyId.LinearFeeder_Type, this);
								_fieldTypeId.SetOID(value.OID, SessionInstance);
								_fieldType = value;
							}
							else
							{
								// Set the new value and save rollback information.
								GetChannel().set_Type(OID, ParentId, ServerObjectId, null);
								// 0 is the id this class writes for a cleared type, as Undo also
								// does.
								RollbackManager.Set(Type, Proxy.Types.PropertyId.LinearFeeder_Type, this);
								_fieldTypeId.SetOID(0, SessionInstance);
								_fieldType = null;
							}

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog(@"LinearFeeder:ProxyBiz.LinearFeederType Type: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					// Commit the transaction
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Retrieves the feeder's offset vector information. Not modelled as a property because offsets are three
		/// doubles and are therefore best access as an atomic unit.
		/// </summary>
		/// <param name = "pdX">
		/// The Offset X vector.
		/// </param>
		/// <param name = "pdY">
		/// The Offset Y vector.
		/// </param>
		/// <param name = "pdZ">
		/// The Offset Z vector.
		/// </param>
		public void GetOffset(
		out double pdX,
		out double pdY,
		out double pdZ)
		{
			try
			{
				double dGetOffsetRetVal_01 = 0;
				double dGetOffsetRetVal_02 = 0;
				double dGetOffsetRetVal_03 = 0;

				// Assigns the out parameters up front, as every normal return must give them a
				// value.
				pdX = 0;
				pdY = 0;
				pdZ = 0;

				using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Unlike the setters, this loop has no general catch. Other exceptions
							// go straight to the outer catch, which logs them and rethrows.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							GetChannel().GetOffset(OID, ParentId, ServerObjectId, out dGetOffsetRetVal_01, out dGetOffsetRetVal_02, out dGetOffsetRetVal_03);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
					}
					// The results are copied only after the loop. If no attempt reaches the
					// service, the caller receives 0 for all three offsets, because the locals
					// start at 0.
					pdX = dGetOffsetRetVal_01;
					pdY = dGetOffsetRetVal_02;
					pdZ = dGetOffsetRetVal_03;
					// Commit the transaction
					ts.Commit();
				}
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.GetOffset(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Defines the feeders offset vector information. Not modelled as a property because offsets are three
		/// doubles and are therefore best access as an atomic unit.
		/// </summary>
		/// <param name = "dX">
		/// The Offset X vector.
		/// </param>
		/// <param name = "dY">
		/// The Offset Y vector.
		/// </param>
		/// <param name = "dZ">
		/// The Offset Z vector.
		/// </param>
		public void SetOffset(
		double dX,
		double dY,
		double dZ)
		{
			try
			{
				double dSetOffsetArg_01 = dX;
				double dSetOffsetArg_02 = dY;
				double dSetOffsetArg_03 = dZ;

				using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							GetChannel().SetOffset(OID, ParentId, ServerObjectId, dSetOffsetArg_01, dSetOffsetArg_02, dSetOffsetArg_03);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
					}
					// Commit the transaction
					ts.Commit();
				}
				// Runs only after the transaction block has completed, and updates the cached
				// offsets from the arguments rather than from the service.
				OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.SetOffset(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Sets all "level 1" feeders to fixed.
		/// </summary>
		public void SetAllFixed(
		)
		{
			try
			{
				using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							GetChannel().SetAllFixed(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
					}
					// Commit the transaction
					ts.Commit();
				}
				OnSetAllFixedBusinessRuleCheck();
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.SetAllFixed(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Sets the type of the feeder.
		/// </summary>
		/// <param name = "pFeederType">
		/// The Feeder type.
		/// </param>
		public void PutFeederType(
		ProxyBiz.Interfaces.IFeederType pFeederType)
		{
			try
			{
				// pFeederType must derive from ObjectBase. A null or a different implementation
				// throws here, before the transaction opens, and the exception reaches the outer
				// catch.
				int iPutFeederTypeArg_01 = ((ProxyArch.BaseClasses.ObjectBase)pFeederType).OID;

				using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							GetChannel().PutFeederType(OID, ParentId, ServerObjectId, iPutFeederTypeArg_01);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
					}
					// Commit the transaction
					ts.Commit();
				}
				OnPutFeederTypeBusinessRuleCheck(pFeederType);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.PutFeederType(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Copies the component(s) from the specified source feeder.
		/// </summary>
		/// <param name = "sourceFeeder">
		/// The IFeeder source feeder.
		/// </param>
		public void CopyComponents(
		ProxyBiz.Interfaces.IFeeder sourceFeeder)
		{
			try
			{
				// sourceFeeder must derive from ObjectBase. A null or a different implementation
				// throws here, before any service call.
				int iCopyComponentsArg_01 = ((ProxyArch.BaseClasses.ObjectBase)sourceFeeder).OID;

				using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								continue;
							}

							GetChannel().CopyComponents(OID, ParentId, ServerObjectId, iCopyComponentsArg_01);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
								ref nRetryAttempts, ex, SessionInstance);
						}
					}
					// Commit the transaction
					ts.Commit();
				}
				OnCopyComponentsBusinessRuleCheck(sourceFeeder);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.CopyComponents(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Handles notification of OnUpdatedAssociation.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			int nRetryAttempts = 0;
			while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
						continue;
					}

					// This uses the association id that the aid constructors set. Like the other
					// calls, it is retried on communication errors.
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException ex)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
						ref nRetryAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(
						ref nRetryAttempts, ex, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("LinearFeeder.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		private Contracts.Service.Business.Objects.ILinearFeeder GetChannel()
		{
			return ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.ILinearFeeder>("ILinearFeeder", SessionInstance);
		}

		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			// Hands out the same service channel that this class uses for its own calls.
			return GetChannel();
		}

		/// <summary>
		/// Applies a create notification coming from a server object.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			Proxy.Types.AssociationId CreateAID = (Proxy.Types.AssociationId)notificationCreate.AID_Int;
			// Only the reserve association is handled here. Every other association id is passed
			// to the custom hook.
			switch (CreateAID)
				{
					case Proxy.Types.AssociationId.LinearFeeder_m_spLinearReserves:
						_fieldLinearReserves.ProcessCreateNotification(notificationCreate);

						return;
					default:
						OnCustomProcessCreateNotification(notificationCreate);
						return;
				}
		}

		/// <summary>
		/// Check for deletion from known collections.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The OID of the sub object to be deleted.</param>
		/// <returns>True if subObject was removed, otherwise false.</returns>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			
			// The reserves are searched first. The custom hook runs only when the OID is not found
			// there.
			if (_fieldLinearReserves.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies an update notification coming from a server object.
		/// </summary>
		/// <param name="notificationUpdate">The update notification packet from server containing updated property values.</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet carries its own version, which is handed on with the new value.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int _iVersion = packet.Version;
				switch ((Proxy.Types.PropertyId)packet.PropertyId_Int)
				{
					case Proxy.Types.PropertyId.LinearFeeder_StartTrack:
						// For primitive attribute StartTrack of type int
						{
							// Unboxing needs the exact boxed type, so a packet whose NewValue is
							// not a boxed int throws InvalidCastException here.
							SetVersionAndUpdate(Proxy.Types.PropertyId.LinearFeeder_StartTrack, _iVersion, ref _fieldStartTrack, (int)packet.NewValue);
							break;
						}
					case Proxy.Types.PropertyId.LinearFeeder_Fixed:
						// For primitive attribute Fixed of type bool
						{
							SetVersionAndUpdate(Proxy.Types.PropertyId.LinearFeeder_Fixed, _iVersion, ref _fieldFixed, (bool)packet.NewValue);
							break;
						}
					case Proxy.Types.PropertyId.LinearFeeder_OffsetX:
						// For primitive attribute OffsetX of type double
						{
							// NewValue must be a boxed double. A boxed float or int would fail to
							// unbox.
							SetVersionAndUpdate(Proxy.Types.PropertyId.LinearFeeder_OffsetX, _iVersion, ref _fieldOffsetX, (double)packet.NewValue);
							break;
						}
					case Proxy.Types.PropertyId.LinearFeeder_OffsetY:
						// For primitive attribute OffsetY of type double
						{
							SetVersionAndUpdate(Proxy.Types.PropertyId.LinearFeeder_OffsetY, _iVersion, ref _fieldOffsetY, (double)packet.NewValue);
							break;
						}
					case Proxy.Types.PropertyId.LinearFeeder_OffsetZ:
						// For primitive attribute OffsetZ of type double
						{
							SetVersionAndUpdate(Proxy.Types.PropertyId.LinearFeeder_OffsetZ, _iVersion, ref _fieldOffsetZ, (double)packet.NewValue);
							break;
						}
					case Proxy.Types.PropertyId.LinearFeeder_Species:
						// For primitive attribute Species of type ProxyBiz.Types.FeederSpecies
						{
							// The enum unbox accepts a boxed FeederSpecies or a boxed int. The
							// value is not range-checked.
							SetVersionAndUpdate(Proxy.Types.PropertyId.LinearFeeder_Species, _iVersion, ref _fieldSpecies, (ProxyBiz.Types.FeederSpecies)packet.NewValue);
							break;
						}
					case Proxy.Types.PropertyId.LinearFeeder_Type:
						// Do not set value directly, just make sure it is loaded and tell consumers it is updated.
						SetVersionAndUpdateReference(Proxy.Types.PropertyId.LinearFeeder_Type, _iVersion, ref _fieldType, _fieldTypeId, (int)packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		public override Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			ProxyArch.Interfaces.IObject pFoundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder[{1}]:FindObject({0})", nOid, OID);
			}

			try
			{
				pFoundObject = InternalFindObject(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("LinearFeeder.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The finally block also runs after an exception. There pFoundObject is still
				// null, so the "did not find" line follows the error log.
				if (pFoundObject != null)
				{
					Logger.DoLog("LinearFeeder[{2}].FindObject({0}) found object type: {1}", nOid, pFoundObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LinearFeeder[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}

			return pFoundObject;
		}

		public override Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			ProxyArch.Interfaces.IObject pFoundObjectDeep = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			try
			{
				pFoundObjectDeep = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Also reached after an exception, when the result is still null.
				if (pFoundObjectDeep != null)
				{
					Logger.DoLog("LinearFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, pFoundObjectDeep.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LinearFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}

			return pFoundObjectDeep;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try, because the finally block reads dictServerObjects.Count.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder[{2}]:GetChildServerObjects({0},{1})",
					bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("LinearFeeder.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Count covers the whole dictionary, including any entries the caller passed in,
				// not just those added by this call.
				Logger.DoLog("LinearFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
					bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// Checked before the try, so a null list throws without an error being logged.
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("LinearFeeder.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			ProxyArch.Interfaces.IObject pFoundServerObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
				pFoundServerObject = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception e)
			{
				Logger.DoLog("LinearFeeder.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (pFoundServerObject != null)
				{
					Logger.DoLog("LinearFeeder[{2}].FindServerObject({0}) found object type: {1}", 
						nServerObjectId, pFoundServerObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LinearFeeder[{1}].FindServerObject({0}) did not find Object", 
						nServerObjectId, OID);
				}
			}

			return pFoundServerObject;
		}

		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bResult = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}

			try
			{
				bResult =  InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("LinearFeeder.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// After an exception this logs false, because bResult has not been assigned.
				Logger.DoLog("LinearFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID);
			}

			return bResult;
		}
		
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first property of the operation is applied. Each case swaps values: the
			// field takes the stored value, and the stored value becomes the one it replaced. For
			// example, with StartTrack at 5 and an entry of 3, the field becomes 3 and the entry
			// becomes 5, so applying the same operation again restores 5. Only local fields change
			// here; no service call is made.
			ProxyArch.Rollback.UndoProperty _undoProperty = operation[0];

			Proxy.Types.PropertyId _eProperty = _undoProperty.Id;
			object objToSet = _undoProperty.Value;

			switch (_eProperty)
			{
				case Proxy.Types.PropertyId.LinearFeeder_StartTrack:
					Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + _eProperty + @"] Value ] [" + _fieldStartTrack + @"] Orig Value = [" + objToSet + @"].", "Undo");
					object oStartTrack = _fieldStartTrack;
					_fieldStartTrack = (int)objToSet;
					objToSet = oStartTrack;
					break;
				case Proxy.Types.PropertyId.LinearFeeder_Fixed:
					Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + _eProperty + @"] Value ] [" + _fieldFixed + @"] Orig Value = [" + objToSet + @"].", "Undo");
					object oFixed = _fieldFixed;
					_fieldFixed = (bool)objToSet;
					objToSet = oFixed;
					break;
				case Proxy.Types.PropertyId.LinearFeeder_OffsetX:
					Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + _eProperty + @"] Value ] [" + _fieldOffsetX + @"] Orig Value = [" + objToSet + @"].", "Undo");
					object oOffsetX = _fieldOffsetX;
					_fieldOffsetX = (double)objToSet;
					objToSet = oOffsetX;
					break;
				case Proxy.Types.PropertyId.LinearFeeder_OffsetY:
					Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + _eProperty + @"] Value ] [" + _fieldOffsetY + @"] Orig Value = [" + objToSet + @"].", "Undo");
					object oOffsetY = _fieldOffsetY;
					_fieldOffsetY = (double)objToSet;
					objToSet = oOffsetY;
					break;
				case Proxy.Types.PropertyId.LinearFeeder_OffsetZ:
					Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + _eProperty + @"] Value ] [" + _fieldOffsetZ + @"] Orig Value = [" + objToSet + @"].", "Undo");
					object oOffsetZ = _fieldOffsetZ;
					_fieldOffsetZ = (double)objToSet;
					objToSet = oOffsetZ;
					break;
				case Proxy.Types.PropertyId.LinearFeeder_Type:
					Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + _eProperty + @"] Value ] [" + _fieldType + @"] Orig Value = [" + objToSet + @"].", "Undo");
					object oType = _fieldType;
					_fieldType = (ProxyBiz.Objects.LinearFeederType) objToSet;
					// Keeps the type id coupler in step with the restored reference. 0 is the id
					// this class writes for "no type", as the Type setter also does.
					if (_fieldType != null) {
						_fieldTypeId.SetOID(_fieldType.OID, SessionInstance);
					} else {
						_fieldTypeId.SetOID(0, SessionInstance);
					}
					objToSet = oType;
					break;
				default:
					objToSet = OnCustomUndo(_eProperty, objToSet);
					break;
			}

			_undoProperty.Value = objToSet;
		}

		public override Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject pFoundObject = null;

				// First, let's see whether we ourselves are the object in question.
				if (OID == nOid)
				{
					return this;
				}

				// Check in LinearReserves
				if (_fieldLinearReserves != null) 
				{
					pFoundObject =  ((ProxyArch.Interfaces.InternalIObject)_fieldLinearReserves).InternalFindObject(nOid);
					if (pFoundObject != null)
						return pFoundObject;

					// The collection is matched by its own OID only after its contents have been
					// searched.
					if (((ProxyArch.Interfaces.IObject)_fieldLinearReserves).OID == nOid)
						return _fieldLinearReserves;
				}

				// Check in the custom developed code
				pFoundObject = OnInternalFindObject(nOid);

				return pFoundObject;
			}
			catch(Exception e)
			{
				Logger.DoLog("LinearFeeder.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject pFoundObjectOnLevel = null;

				// First, let's see whether we ourselves are the object in question.
				if (OID == nOid)
				{
					return this;
				}

				if (_fieldLinearReserves != null) 
				{
					// Look for the object on "this" level and return it if we found it.
					pFoundObjectOnLevel = ((ProxyArch.Interfaces.InternalIObject)_fieldLinearReserves).InternalFindObjectDeep(nOid);
					if (pFoundObjectOnLevel != null)
						return pFoundObjectOnLevel;

					if (((ProxyArch.Interfaces.IObject)_fieldLinearReserves).OID == nOid)
						return _fieldLinearReserves;
				}

				// Type is in another assembly with circular dependencies, we need special case
				if (_fieldType == null) 
				{
					// Resolving the type here is a side effect of the deep search. Afterwards,
					// Type and the child walks see the resolved instance.
					if (_fieldTypeId.IsLoaded) 
					{
						_fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.LinearFeederType>(SessionInstance, _fieldTypeId);
					}
				}
				if (_fieldType != null) 
				{
					// Look for the object on "this" level and return it if we found it.
					pFoundObjectOnLevel = ((ProxyArch.Interfaces.InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
					if (pFoundObjectOnLevel != null)
						return pFoundObjectOnLevel;

					if (((ProxyArch.Interfaces.IObject)_fieldType).OID == nOid)
						return _fieldType;
				}

				// Look in custom code.
				pFoundObjectOnLevel = OnInternalFindObjectDeep(nOid);

				return pFoundObjectOnLevel;
			}
			catch(Exception e)
			{
				Logger.DoLog("LinearFeeder.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject pFoundObjectOnLevel = null;

				if (_fieldLinearReserves != null) 
				{
					pFoundObjectOnLevel = ((ProxyArch.Interfaces.InternalIObject)_fieldLinearReserves).InternalFindServerObject(nServerObjectId);
					if (pFoundObjectOnLevel != null)
						return pFoundObjectOnLevel;
				}

				// Matches the type by its coupler id, so the type object is created only when it
				// is the one requested. This object's own OID is not compared, because the search
				// is by server object id.
				if (_fieldTypeId.IsLoaded &&
					_fieldTypeId.OID == nServerObjectId)
				{
					// Circular assembly dependency, need to force creation
					if (_fieldType == null)
					{
						_fieldType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.LinearFeederType>(SessionInstance, _fieldTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}

				// Look in custom code.
				pFoundObjectOnLevel = OnInternalFindServerObject(nServerObjectId);

				return pFoundObjectOnLevel;
			}
			catch(Exception e)
			{
				Logger.DoLog("LinearFeeder.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
			Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// nHierarchyLevel is a value parameter, so only the children see the increment.
				// For example, a call with 0 passes 1 to the reserves and the type, and the
				// caller's variable stays 0.
				nHierarchyLevel++;

				if (_fieldLinearReserves != null && !((ProxyArch.Interfaces.IObject)_fieldLinearReserves).IsResourceObject) 
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldLinearReserves).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The type is visited only if it is already resolved. Unlike
				// InternalFindObjectDeep, an unresolved type id is not forced into existence here.
				if (_fieldType != null && !((ProxyArch.Interfaces.IObject)_fieldType).IsResourceObject) 
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

			}
			catch(Exception e)
			{
				Logger.DoLog("LinearFeeder.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				// The caller's list always gains this object, even when it has no children.
				childObjects.Add(this);

				// Resource and named objects are not descended into.
				if (_fieldLinearReserves != null && !((ProxyArch.Interfaces.IObject)_fieldLinearReserves).IsResourceObject && !((ProxyArch.Interfaces.IObject)_fieldLinearReserves).IsNamedObject) 
				{
					
					((ProxyArch.Interfaces.InternalIObject)_fieldLinearReserves).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldType != null && !((ProxyArch.Interfaces.IObject)_fieldType).IsResourceObject && !((ProxyArch.Interfaces.IObject)_fieldType).IsNamedObject) 
				{
					
					((ProxyArch.Interfaces.InternalIObject)_fieldType).InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);

			}
			catch(Exception e)
			{
				Logger.DoLog("LinearFeeder.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}

				if (_fieldLinearReserves != null) 
				{
					if (((ProxyArch.Interfaces.InternalIObject)_fieldLinearReserves).InternalIsReferencedInHierarchy(nOid))
						return true;

					if (((ProxyArch.Interfaces.IObject)_fieldLinearReserves).OID == nOid)
						return true;
				}

				// The type counts only once it is resolved. An id that is known but unresolved is
				// not checked here.
				if (_fieldType != null) 
				{
					if (((ProxyArch.Interfaces.InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
						return true;

					if (((ProxyArch.Interfaces.IObject)_fieldType).OID == nOid)
						return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("LinearFeeder.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		/// Internal backing field for Linear Reserves.
		/// </summary>
		private ProxyArch.Collections.DictionaryProxy<ProxyBiz.Objects.LinearFixedReserve, ProxyBiz.Objects.LinearReserve> _fieldLinearReserves;

		/// <summary>
		/// Internal backing field for Type property.
		/// </summary>
		private ProxyBiz.Objects.LinearFeederType _fieldType;

		/// <summary>
		/// Internal backing field for StartTrack property.
		/// </summary>
		private int _fieldStartTrack = 0;
        
		/// <summary>
		/// Internal backing field for Fixed property.
		/// </summary>
		private bool _fieldFixed = false;
        
		/// <summary>
		/// Internal backing field for OffsetX property.
		/// </summary>
		private double _fieldOffsetX = 0;
        
		/// <summary>
		/// Internal backing field for OffsetY property.
		/// </summary>
		private double _fieldOffsetY = 0;
        
		/// <summary>
		/// Internal backing field for OffsetZ property.
		/// </summary>
		private double _fieldOffsetZ = 0;
        
		/// <summary>
		/// Internal backing field for Species property.
		/// </summary>
		private ProxyBiz.Types.FeederSpecies _fieldSpecies = ProxyBiz.Types.FeederSpecies.Linear;
        
		/// <summary>
		/// Internal backing field for the id of the Type property.
		/// </summary>
		private readonly ProxyArch.Objects.Coupler _fieldTypeId = new ProxyArch.Objects.Coupler();
	}
}
