/*
 * Keeps a local copy of one polarity mark held by a remote service, caching its side and type and
 * sending every change through a typed service channel obtained for the session. Creating, writing
 * a property, reloading and updating an association all follow one pattern: a retry loop that
 * skips the call while the service is down, sends the request, marks the service alive and stops,
 * while communication and socket failures go to a helper that controls the attempt counter. Full
 * records from the server pass through LoadData, which maps temporary negative OIDs, registers the
 * object in the session caches and copies both enum fields. Update notifications and undo
 * operations change the cached fields directly without a server call. The lookup and
 * child-collection overrides wrap internal versions that first check this object and then hand the
 * rest to the base hooks.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    //--------------------------------------------------------------------------
    [Serializable]
    public sealed class PolarityMark : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Starts at Unused, which matches the DefaultValue attribute on the property; LoadData
        /// overwrites it once a server record is loaded.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkSide _fieldPolarityMarkSide = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkSide.Unused;
        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until LoadData, a notification or
        /// the setter changes it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkType _fieldPolarityMarkType;

        #endregion Fields


        #region Public Functions

		/// <summary>
		/// Creates a new polarity mark on the server with an optional initial side and type, using
		/// the session set up by the parameterless base constructor rather than one passed in. A
		/// null argument leaves that member of the data contract untouched, so the server receives
		/// whatever the contract object holds by default.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PolarityMark(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PolarityMark(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkSide? objPolarityMarkSide, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkType? objPolarityMarkType)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PolarityMark" + "((DataContractBizTypes.PolarityMarkSide)(int)objPolarityMarkSide" +
				String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}","")+
				",(DataContractBizTypes.PolarityMarkType)(int)objPolarityMarkType" +
				String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}","")+
				")");
			}
			// The transaction scope wraps the create call; Commit is reached only if no exception
			// escapes the retry loop.
			using (
				TransactionScope trans = new TransactionScope(SessionInstance)
				)
			{
				// rec counts attempts, but only ReliableChannelHelper changes it, through its ref
				// parameter, so those helpers decide how many tries are made before the loop
				// stops.
				Int32 rec = 0;
				while(rec < (Int32)(SessionInstance.MaxNumberOfRetryAttempts))
				{
					try
					{
						// While the session reports the service as down and is not initializing,
						// no request is sent; the helper checks the connection instead and may
						// update rec.
						if (
							(!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)
							)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref rec);
						}
						else
						{
						// The data contract carries only the requested initial values to the
						// server.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolarityMark myData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolarityMark();
						if (objPolarityMarkSide.HasValue)
						{
							// The enum is sent as its underlying integer, because the contract
							// stores both values as plain Int32 members.
							myData.PolarityMarkSide_Int = (Int32) objPolarityMarkSide;
						}
						if (objPolarityMarkType.HasValue)
						{
							myData.PolarityMarkType_Int = (Int32) objPolarityMarkType;
						}
						// The server's reply is loaded back, so OID, side and type reflect what
						// the server stored, not just the arguments.
						LoadData(GetChannel().CreateWithInitialData(myData));
						// A completed call shows the service is reachable, so the flag is set
						// before leaving the loop.
						SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException comEx)
					{
						// Communication failures do not end the loop; the helper handles the error
						// and adjusts rec, which decides whether another attempt follows.
						ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
					}
					catch (SocketException comEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other exception is logged and rethrown, leaving the using block
						// without reaching Commit.
						Logger.DoLog("PolarityMark" + 
						"(ProxyBizTypes.PolarityMarkSide? objPolarityMarkSide," +
						"ProxyBizTypes.PolarityMarkType? objPolarityMarkType" +
						")" + 
						String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Commit runs after a successful create and also when the loop ends because rec
				// reached the retry limit.
				trans.Commit();
			}
		}
		/// <summary>
		/// Same creation flow as the obsolete constructor, but bound to the given session through
		/// the base constructor, so SessionInstance, its retry limit and its channel all come from
		/// that session.
		/// </summary>
		public PolarityMark(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkSide? objPolarityMarkSide, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkType? objPolarityMarkType, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			:base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PolarityMark" + "((DataContractBizTypes.PolarityMarkSide)(int)objPolarityMarkSide" +
				String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}","")+
				",(DataContractBizTypes.PolarityMarkType)(int)objPolarityMarkType" +
				String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}","")+
				")");
			}
			using (
				TransactionScope trans = new TransactionScope(SessionInstance)
				)
			{
				Int32 rec = 0;
				// The retry limit is read from the passed session on every pass of the loop.
				while(rec < (Int32)(SessionInstance.MaxNumberOfRetryAttempts))
				{
					try
					{
						if (
							(!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)
							)
						{
							// Skips the request while the passed session reports the service as
							// down and is not initializing.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref rec);
						}
						else
						{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolarityMark myData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolarityMark();
						if (objPolarityMarkSide.HasValue)
						{
							myData.PolarityMarkSide_Int = (Int32) objPolarityMarkSide;
						}
						if (objPolarityMarkType.HasValue)
						{
							myData.PolarityMarkType_Int = (Int32) objPolarityMarkType;
						}
						// The created record becomes this object's state, including the OID the
						// server assigned.
						LoadData(GetChannel().CreateWithInitialData(myData));
						SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException comEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
					}
					catch (SocketException comEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PolarityMark" + 
						"(ProxyBizTypes.PolarityMarkSide? objPolarityMarkSide," +
						"ProxyBizTypes.PolarityMarkType? objPolarityMarkType" +
				", ProxyArch.Session session)" + 
						String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Commit is reached only when no exception escaped the loop above.
				trans.Commit();
			}
		}

        //--------------------------------------------------------------------------
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PolarityMark(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PolarityMark()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PolarityMark" + "()");
			}
			// Creates an empty polarity mark on the server with no initial values; unlike the
			// constructors that take side and type, this path opens no transaction scope.
			Int32 rec = 0;
			while (rec < (Int32)(SessionInstance.MaxNumberOfRetryAttempts))
			{
				try
				{
					if (
						(!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)
						)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref rec);
					}
					else
					{
					// Create returns the server's new record, which LoadData turns into this
					// object's OID and field values.
					LoadData(
						GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
					}
				}
				catch (CommunicationException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
				}
				catch (SocketException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PolarityMark" + 
					"()" + 
					String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

        //--------------------------------------------------------------------------
		public PolarityMark(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			:base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PolarityMark" + "()");
			}
			// Uses the passed session's retry limit and channel; otherwise it matches the
			// parameterless create.
			Int32 rec = 0;
			while (rec < (Int32)(SessionInstance.MaxNumberOfRetryAttempts))
			{
				try
				{
					if (
						(!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)
						)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref rec);
					}
					else
					{
					// The record returned by Create is loaded into this object.
					LoadData(
						GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
					}
				}
				catch (CommunicationException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
				}
				catch (SocketException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PolarityMark" + 
				"(ProxyArch.Session session)" + 
					String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		//--------------------------------------------------------------------------
		private void OnBusinessRuleCheckSetPolarityMarkType()
		{
			// Re-reads the whole record after a type change so both cached fields match the
			// server; for an already loaded resource object LoadData returns early and the fields
			// stay as they are.
			Reload();
			// Registers this object with the session so it can be reloaded if the transaction is
			// rolled back.
			SessionInstance.RequiresReloadOnRollback(this);
		}

		#endregion Public Functions


		#region IDeserializationCallback Members

		void IDeserializationCallback.OnDeserialization(object sender)
		{
            // A deserialized object has no live session, so the session marked for deserialization
            // is attached first; the cache step below depends on it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (
                (_session != null) && (IsResourceObject)
			   )
			{
				// Only resource objects go into the static non-server cache, keyed by OID, as
				// LoadData also does for them.
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			// Parent links are restored last, after the session and the cache entry are in place.
			SetParentsAfterDeserialization();
		}

		#endregion


		#region  IObject Protected Functions

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
			// The base-typed data is used only if it is a PolarityMark contract; any other type,
			// or null, is ignored without error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolarityMark myData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolarityMark;
            if (
                   (myData != null)
               )
            {
                LoadData(myData);
            }
        }

		#endregion IObject Protected Functions

		#region Internal Functions
		/// <summary>
		/// Builds the proxy from data that arrived as part of a parent; the parent is set before
		/// LoadData, and the parent's sub-object cache entry is added afterwards, so the cache
		/// receives a loaded object.
		/// </summary>
		internal PolarityMark(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolarityMark data, IObject parent, Session session)
			:base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Same as above, but also stores the association id that OnUpdatedAssociation later sends
		/// to the server; _aid is assigned after LoadData.
		/// </summary>
		internal PolarityMark(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolarityMark data, IObject parent, AssociationId aid, Session session)
			:base(session)
		{
            SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Builds the proxy from a server create notification without calling the service; the
		/// embedded update, if present, fills the fields before the object is marked loaded.
		/// </summary>
		internal PolarityMark(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
			:base(session, notificationCreate)
		{
            SetParent(parent, false, true);
            // The object type is set here because LoadData, which normally sets it, is not called
            // on this path.
            UpdateObjectType(ObjectType.PolarityMark);
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Creates a sub-object for an association with no data; it is marked loaded at once, so
		/// the fields keep their initial values until a notification or a reload changes them.
		/// </summary>
		internal PolarityMark(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
			:base(session)
		{
            SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PolarityMark);
			_aid = aid;
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolarityMark data)
		{
			// The lock keeps concurrent loads of one object from interleaving, since each load
			// touches IsLoaded, OID, the caches and both fields.
			lock (LockObject)
			{ 
				// An already loaded resource object is never overwritten, which also means Reload
				// cannot refresh one.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading PolarityMark with OID: {0}",data.OID);
				// IsLoaded stays false while the copy is in progress and becomes true only at the
				// end.
				IsLoaded = false;
				// Negative OIDs are temporary; when the session has mapped one, the data is
				// rewritten first, e.g. data.OID -3 with MapOids[-3] = 517 makes both data.OID and
				// this object's OID 517. An unmapped negative id is kept as it is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);
			    base.LoadData(data);
			    // The object is cached under its final OID, after any mapping above.
			    SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
            // The integer is cast straight to the enum, so a number with no named member is stored
            // without error.
            _fieldPolarityMarkSide = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkSide) data.PolarityMarkSide_Int;
            _fieldPolarityMarkType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkType) data.PolarityMarkType_Int;
			if (IsResourceObject)
			{
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
			}
			UpdateObjectType(ObjectType.PolarityMark);
			// The hook runs before IsLoaded is set, so it still sees the object as loading.
			OnLoadDataComplete(data);
			IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches this object's current record by OID, parent id and server object id and passes
		/// it to LoadData, with the same retry pattern as the constructors but no transaction
		/// scope.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PolarityMark.Reload()");
			}
			Int32 rec = 0;
			while (rec < (Int32)(SessionInstance.MaxNumberOfRetryAttempts))
			{
				try
				{
					if (
						(!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)
						)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref rec);
					}
					else
					{
					// All three ids are sent, so the server can find the record under its parent
					// and server object.
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolarityMark data = GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					break;
					}
				}
				catch (CommunicationException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
				}
				catch (SocketException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PolarityMark" + 
					".Reload()" + 
					String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion Internal Functions


		#region IConfiguration Members

		#region PolarityMarkSide
		/// <summary>
		/// Side location of the polarity mark (top/bottom/left/right).  A Polarity Mark is reference point on a component that helps ensure the component will be placed at the appropriate placement angle.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Side location of the polarity mark (top/bottom/left/right).  A Polarity Mark is reference point on a component that helps ensure the component will be placed at the appropriate placement angle.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[DefaultValue(PolarityMarkSide.Unused)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkSide PolarityMarkSide
		{
			get
			{
				return _fieldPolarityMarkSide;
			}
			set
			{
				// Writing the current value returns at once, so no server call, rollback entry or
				// transaction is made.
				if (_fieldPolarityMarkSide.Equals(value))
				{
					return;
				}
				using (
					TransactionScope trans = new TransactionScope(SessionInstance)
					)
				{
				   Int32 rec = 0;
				   while (rec < (Int32)(SessionInstance.MaxNumberOfRetryAttempts))
				   {
				      try
				      {
					      if (
						      (!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)
						      )
					      {
						      ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref rec);
					      }
					      else
					      {
				               // The server is updated first; if this call throws, neither the
				               // rollback entry nor the cached field changes.
				               GetChannel().set_PolarityMarkSide_Int(OID, ParentId, ServerObjectId, (int)value);
                               // The old value is recorded before the field is overwritten, so a
                               // rollback can restore it through IUndo.Undo.
                               RollbackManager.Set(_fieldPolarityMarkSide, PropertyId.PolarityMark_PolarityMarkSide, this);
				               _fieldPolarityMarkSide = value;
				               SessionInstance.IsServiceAlive = true;
					           break;
					      }
				      }
				      catch (CommunicationException comEx)
				      {
					      ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
				      }
				      catch (SocketException comEx)
				      {
					      ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
				      }
				      catch (Exception ex)
				      {
					      Logger.DoLog("PolarityMark" + ":" +
					      "ProxyBizTypes.PolarityMarkSide" + " " +
					      "PolarityMarkSide" + 
					      String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
					      throw;
				      }
				   }
				   // Commit is reached only when no exception escaped the retry loop.
				   trans.Commit();
				}
			}
		}

		#endregion PolarityMarkSide

		#region PolarityMarkType
		/// <summary>
		/// Assign the type of polarity mark
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the type of polarity mark")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkType PolarityMarkType
		{
			get
			{
				return _fieldPolarityMarkType;
			}
			set
			{
				// As with the side, an unchanged value skips the server call and the reload below.
				if (_fieldPolarityMarkType.Equals(value))
				{
					return;
				}
				using (
					TransactionScope trans = new TransactionScope(SessionInstance)
					)
				{
				   Int32 rec = 0;
				   while (rec < (Int32)(SessionInstance.MaxNumberOfRetryAttempts))
				   {
				      try
				      {
					      if (
						      (!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)
						      )
					      {
						      ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref rec);
					      }
					      else
					      {
				               // The new type is sent as its integer value for this OID, parent
				               // and server object.
				               GetChannel().set_PolarityMarkType_Int(OID, ParentId, ServerObjectId, (int)value);
                               // Records the previous type for rollback before the cached field
                               // changes.
                               RollbackManager.Set(_fieldPolarityMarkType, PropertyId.PolarityMark_PolarityMarkType, this);
				               _fieldPolarityMarkType = value;
				               SessionInstance.IsServiceAlive = true;
					           break;
					      }
				      }
				      catch (CommunicationException comEx)
				      {
					      ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
				      }
				      catch (SocketException comEx)
				      {
					      ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
				      }
				      catch (Exception ex)
				      {
					      Logger.DoLog("PolarityMark" + ":" +
					      "ProxyBizTypes.PolarityMarkType" + " " +
					      "PolarityMarkType" + 
					      String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
					      throw;
				      }
				   }
				   trans.Commit();
				}
				// Runs only when the value actually changed and after the transaction has
				// committed; the reload it triggers uses its own retry loop outside any scope.
				OnBusinessRuleCheckSetPolarityMarkType();
			}
		}

		#endregion PolarityMarkType

		#endregion

		#region IProxy Members

		object IProxy.GetProxy()
		{
			// Returns the session's typed service channel as the untyped proxy object.
			return GetChannel();
		}

		#endregion

        //--------------------------------------------------------------------------
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId AID = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
			// Create notifications contain nothing this class handles itself, so they go to the
			// custom hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}

        //--------------------------------------------------------------------------
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The result of the custom hook tells the caller whether the deleted sub-object was
            // handled.
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        //--------------------------------------------------------------------------
        //! \brief Updates Member Attributes 
        //!        with information of the Notification,
        //!        that has been sent by the server 
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
                // Packets are applied one after another in the order they arrive.
                foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
                {
                    int version = packet.Version;
                    // The packet's integer id selects the field; ids this class does not own are
                    // passed to the custom hook.
                    switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                    {
                        	case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PolarityMark_PolarityMarkSide:
              	        // The field is passed by ref together with the packet's version, so the
              	        // helper writes the new value directly into this object.
              	        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PolarityMark_PolarityMarkSide, version, ref _fieldPolarityMarkSide, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkSide)packet.NewValue);
		      	        break;
	            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PolarityMark_PolarityMarkType:
              	        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PolarityMark_PolarityMarkType, version, ref _fieldPolarityMarkType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkType)packet.NewValue);
		      	        break;
						default:
                          OnCustomProcessUpdateNotification(packet);
                          break;
                    }
                }
        }
        //--------------------------------------------------------------------------
        //! \brief Private helper function to find an Object specified
        //!        by the nOid parameter. The function starts
        //!        at the level it is called and iterates
        //!        down the Object tree
        //! \return The Object reference
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PolarityMark[{1}]:FindObject({0})", nOid, OID);
			}

            try
            {
                // The search starts at this object; the finally block logs the outcome even when
                // an exception is rethrown, and in that case it logs that nothing was found.
                objectFound = this.InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
				Logger.DoLog("PolarityMark.FindObject" +
				"()" + 
				String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
				throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("PolarityMark[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PolarityMark[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return objectFound;
        }

        //--------------------------------------------------------------------------
        //! \brief Private helper function to find an Object specified
        //!        by the nOid parameter. The function starts
        //!        at the root level and iterates down the
        //!        Object tree therefore performance may be worse then
        //!        using the FindObject equivalent
        //! \return The Object reference
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PolarityMark[{1}]:FindObjectDeep({0})", nOid, OID);
			}

            try
            {
                // Same wrapper shape as FindObject, delegating to the deep search.
                objectFound = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
				Logger.DoLog("PolarityMark.FindObjectDeep" +
				"()" + 
				String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
				throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("PolarityMark[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PolarityMark[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return objectFound;
        }

        //--------------------------------------------------------------------------
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before anything is logged or searched.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PolarityMark[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}

            try
            {
                // The hierarchy level is incremented inside the internal call, not here.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
				Logger.DoLog("PolarityMark.GetChildServerObjects" +
				"()" + 
				String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
				throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, including entries the caller
                // added before this call.
                Logger.DoLog("PolarityMark[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        //--------------------------------------------------------------------------
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // A null list is rejected before the search starts.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

			try
			{

				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PolarityMark.GetChildSubObjects" +
				"()" + 
				String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
        }

        //--------------------------------------------------------------------------
        //! \brief Private helper function to find a ServerObject specified
        //!        by the nServerObjectId parameter.
        //! \return The ServerObject reference
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PolarityMark[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

            try
            {
                // Only the hook is consulted; this object's own ids are not compared here.
                objectFound = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
				Logger.DoLog("PolarityMark.FindServerObject" +
				"()" + 
				String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
				throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("PolarityMark[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PolarityMark[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return objectFound;
        }

		public override bool IsReferencedInHierarchy(int nOid)
        {
		    bool bIsReferenced = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PolarityMark[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}

            try
            {
                // True when nOid is this object's own OID or the base hook finds it further down.
                bIsReferenced = this.InternalIsReferencedInHierarchy(nOid);
            }
			catch (Exception ex)
			{
				Logger.DoLog("PolarityMark.IsReferencedInHierarchy" +
				"()" + 
				String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
            finally
            {
                Logger.DoLog("PolarityMark[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID);
            }
            return bIsReferenced;
        }


        //---------------------------------------------------------------------
        protected override void OnUpdatedAssociation()
        {
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PolarityMark.OnUpdatedAssociation()");
			}
			Int32 rec = 0;
			while (rec < (Int32)(SessionInstance.MaxNumberOfRetryAttempts))
			{
				try
				{
					if (
						(!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)
						)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref rec);
					}
					else
					{
					// Tells the server that this object's association changed, sending
					// ServerObjectId as both the first and the third argument together with the
					// stored _aid.
					GetChannel().AssociationChanged_Int(
						ServerObjectId, 
						ParentId,
						ServerObjectId, 
						(Int32) _aid);
					// The flag is set only after the server accepted the association change.
					SessionInstance.IsServiceAlive = true;
					break;
					}
				}
				catch (CommunicationException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
				}
				catch (SocketException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref rec, comEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PolarityMark" + 
					".OnUpdatedAssociation()" + 
					String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
					throw;
				}
			}
        }
        //--------------------------------------------------------------------------
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPolarityMark GetChannel()
        {
            // The channel is requested from SessionManager for this session on every call rather
            // than stored in a field.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPolarityMark>("IPolarityMark", SessionInstance);
        }
        #region Private Helper Functions

		//--------------------------------------------------------------------------
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				// A match on this object's own OID ends the search without consulting children.
				if (OID == nOid)
				{
					return this;
				}
				else
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;
					// Searching Child Objects

					objectFound = this.OnInternalFindObject(nOid);
					return objectFound;
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("PolarityMark.InternalFindObject" +
				"()" + 
				String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}
		//--------------------------------------------------------------------------
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound = null;

				// Same own-OID check as InternalFindObject before the deep hook is consulted.
				if (OID == nOid)
				{
					return this;
				}

				// Searching Child Objects
				objectFound = this.OnInternalFindObjectDeep(nOid);
				return objectFound;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PolarityMark.InternalFindObjectDeep" +
				"()" + 
				String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}
		//--------------------------------------------------------------------------
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are reported one level deeper, e.g. a call with nHierarchyLevel 2
				// passes 3 to the hook; this object is not added itself because the dictionary
				// holds ServerObjectBase entries and this class derives from NonServerObjectBase.
				nHierarchyLevel++;

				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PolarityMark.InternalGetChildServerObjects" +
				"()" + 
				String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}
		//--------------------------------------------------------------------------
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before the hook runs, so it precedes anything the hook
				// adds.
				childObjects.Add(this);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PolarityMark.InternalGetChildSubObjects" +
				"()" + 
				String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}
		//--------------------------------------------------------------------------
		//! \brief Private helper function to find a ServerObject specified
		//!        by the nServerObjectId parameter.
		//! \return The ServerObject reference
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectFound;
				// The search goes straight to the hook without comparing this object's own ids.
				objectFound = OnInternalFindServerObject(nServerObjectId);
				return objectFound;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PolarityMark.InternalFindServerObject" +
				"()" + 
				String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
                // This object counts as referenced when its own OID matches.
                if (OID == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PolarityMark.InternalIsReferencedInHierarchy" +
				"()" + 
				String.Format(System.Globalization.CultureInfo.InvariantCulture, ": {0}", "Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion Private Functions

        #region IUndo Members

        void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
        	// Only the first property in the operation is read, and the field is set back to the
        	// recorded value locally, with no server call.
        	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty rollbackProperty = operation[0];
        	Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = rollbackProperty.Id;
        	object valueExpected = rollbackProperty.Value;
        	switch(propertyId)
        	{
        		case PropertyId.PolarityMark_PolarityMarkSide:
        		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPolarityMarkSide + "] Orig Value = [" + valueExpected + "].", "Undo");
        		object fieldPolarityMarkSideTemp = this._fieldPolarityMarkSide;
	        	// The recorded value is unboxed to the enum type that RollbackManager.Set stored
	        	// in the property setter.
	        	this._fieldPolarityMarkSide = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkSide)valueExpected;
                    valueExpected = fieldPolarityMarkSideTemp;
	        	break;
	        	case PropertyId.PolarityMark_PolarityMarkType:
        		Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPolarityMarkType + "] Orig Value = [" + valueExpected + "].", "Undo");
        		object fieldPolarityMarkTypeTemp = this._fieldPolarityMarkType;
	        	// Restores the previous type locally.
	        	this._fieldPolarityMarkType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkType)valueExpected;
                    valueExpected = fieldPolarityMarkTypeTemp;
	        	break;
					default:
		      // Property ids not owned by this class are passed to OnCustomUndo.
		      valueExpected = OnCustomUndo(propertyId, valueExpected); 
                    break;
        	}
        }

        #endregion
    }
}
