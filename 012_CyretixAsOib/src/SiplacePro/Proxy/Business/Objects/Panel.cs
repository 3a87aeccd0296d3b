using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DataProxy;
using Cyretix.As.Oib.Common.Proxy.DataProxy;
using Cyretix.As.Oib.Common.Proxy.Factories;
using Cyretix.As.Oib.Common.Proxy.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using DataLayer = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The Panel class.
    /// </summary>
    public sealed partial class Panel : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback
    {
        #region object properties
		/// <summary>
        /// Gets the ChildPanels proxy property. Use this object property link to the PanelCollection, which works with PanelMatrix objects.
        /// </summary>
        [Documentation("Panel collection (child panels). Use this object property link to the PanelCollection, which works with PanelMatrix objects.  PanelMatrix objects are used when either a Board or a Panel on a Board contains one or more instances of the same Panel.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelCollection_Token1)]
		[CollectionType("PanelMatrix", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelCollection_Token2)]
		[Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix> ChildPanels {
			get
			{
				return _fieldChildPanels;
			}
		}
		#endregion object properties

        #region construction
        /// <summary>
        /// Internal constructor. Call this constructor to create a new server side Panel object.
        /// </summary>
        public Panel(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
#if !SILVERLIGHT
			if (Logger.IsDebugEnabled) { 
				Logger.DoLog("Starting Panel()");
			}
#endif
			int retryForNonsqueenceError = 0;
			while (retryForNonsqueenceError < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryForNonsqueenceError);
                        continue;
                    }
					DataLayer.Panel newObjectData = GetChannel().Create();
					LoadData(newObjectData);

                    SessionInstance.IsServiceAlive = true;
                    break;
				}
                catch (System.ServiceModel.CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryForNonsqueenceError, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryForNonsqueenceError, sex, SessionInstance);
                }
				catch (Exception ex)
				{
#if !SILVERLIGHT
					Logger.DoLog("Panel(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
#endif
					throw;
				}
			}
        }

        /// <summary>
        /// Internal constructor. Call this constructor to wrap a Panel object that already exists as a server side object.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="session">The session instance.</param>
        internal Panel(DataLayer.Panel data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
        {
			this.SetParent(parent, true, true);
            LoadData(data);
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor. Call this constructor to wrap a Panel object that already exists as a server side object.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="aid">The aggregation id.</param>
        /// <param name="session">The session instance.</param>
        internal Panel(DataLayer.Panel data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
        {
			this.SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor. Call this constructor to instantiate a new client side shadow copy of a a Panel.
        /// </summary>
        /// <remarks>This object is created due to an object create notification that was sent for the Panel object.</remarks>
        /// <param name="parent">The parent.</param>
        /// <param name="notificationCreate">The notification create.</param>
        /// <param name="session">The session.</param>
        internal Panel(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
			this.SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Panel);
			if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			System.Collections.Generic.List<bool> isFieldModelableList = new System.Collections.Generic.List<bool>();
			isFieldModelableList.Add(false);
			_fieldChildPanels = new DictionaryProxy<string, PanelMatrix>(SessionInstance, this, AssociationId.Panel_m_spChildPanels, false, isFieldModelableList);
			_fieldChildPanels.DictionaryAdding += OnChildPanelsAdding;
			_fieldChildPanels.DictionaryRemoving += OnChildPanelsRemoving;
			_fieldChildPanels.DictionaryClearing += OnChildPanelsClearing;
			_fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.Panel_m_spPolygonPoints, false, false);
			_fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
			_fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
			_fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
			_fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
			_fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor. Call this constructor to wrap a Panel object that already exists as a server side object.
        /// There is no available object data so we only wrap the object and get it when needed
        /// </summary> 
        /// <param name="parent">The parent.</param>
        /// <param name="aid">The aggregation id.</param>
        /// <param name="session">The session instance.</param>
        internal Panel(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
        {
            this.SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Panel);
			System.Collections.Generic.List<bool> isFieldModelableList = new System.Collections.Generic.List<bool>();
			isFieldModelableList.Add(false);
			_fieldChildPanels = new DictionaryProxy<string, PanelMatrix>(SessionInstance, this, AssociationId.Panel_m_spChildPanels, false, isFieldModelableList);
			_fieldChildPanels.DictionaryAdding += OnChildPanelsAdding;
			_fieldChildPanels.DictionaryRemoving += OnChildPanelsRemoving;
			_fieldChildPanels.DictionaryClearing += OnChildPanelsClearing;
			_fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.Panel_m_spPolygonPoints, false, false);
			_fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
			_fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
			_fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
			_fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
			_fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }

		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            DataLayer.Panel newData = data as DataLayer.Panel;
            if (newData != null)
            {
                LoadData(newData);
            }
        }

		internal void LoadData(DataLayer.Panel data)
		{
			lock (LockObject)
			{
			    if (IsLoaded && IsResourceObject)
			        return;
#if !SILVERLIGHT
				Logger.DoLog("Loading Panel with OID: {0}", data.OID_Long);
#endif
				IsLoaded = false;
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				SetOid(data.OID_Long);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldColor = data.Color;
				_fieldCoordSys = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys)data.CoordSys_Int;
				_fieldOffsetZeroPointX = data.OffsetZeroPointX;
				_fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldHeight = data.Height;
				_fieldTransparent = data.Transparent;
				_fieldTransparencyLevel = data.TransparencyLevel;
				_fieldCorrectionMethod = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod)data.CorrectionMethod_Int;
				_fieldCountAsAssembledPCB = data.CountAsAssembledPCB;
				_fieldAngle = data.Angle;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				if (_fieldChildPanels == null)
				{
					System.Collections.Generic.List<bool> isFieldModelableList = new System.Collections.Generic.List<bool>();
					isFieldModelableList.Add(false);
			        if (IsResourceObject)
			            _fieldChildPanels = new DictionaryProxy<string, PanelMatrix>(SessionInstance, this, false, isFieldModelableList);
			        else
			        {
				        _fieldChildPanels = new DictionaryProxy<string, PanelMatrix>(SessionInstance, this, AssociationId.Panel_m_spChildPanels, false, isFieldModelableList);
				        _fieldChildPanels.DictionaryAdding += OnChildPanelsAdding;
				        _fieldChildPanels.DictionaryRemoving += OnChildPanelsRemoving;
				        _fieldChildPanels.DictionaryClearing += OnChildPanelsClearing;
			        }
					if (data.ChildPanels != null)
					{
						foreach (System.Collections.Generic.KeyValuePair<string, DataLayer.PanelMatrix> kvp in data.ChildPanels)
						{
							string key = kvp.Key;
							DataLayer.PanelMatrix d_value = kvp.Value;
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix value = ObjectInstanceHelper.GetOrCreateNonserver<DataLayer.PanelMatrix, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix>(SessionInstance, d_value, _fieldChildPanels, AssociationId.Panel_m_spChildPanels, false);
							_fieldChildPanels.AddInternal(key, value, -1);
						}
					}
				}
				else if (data.ChildPanels != null)
				{
                    Dictionary<string, DataLayer.PanelMatrix> newObjects;
					Dictionary<string, PanelMatrix> objectsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldChildPanels, data.ChildPanels, out newObjects);
					foreach (System.Collections.Generic.KeyValuePair<string, DataLayer.PanelMatrix> kvp in data.ChildPanels)
					{
						string key = kvp.Key;
						DataLayer.PanelMatrix d_value = kvp.Value;
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix value = ObjectInstanceHelper.GetOrCreateNonserver<DataLayer.PanelMatrix, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix>(SessionInstance, d_value, _fieldChildPanels, AssociationId.Panel_m_spChildPanels, false);
						if (!_fieldChildPanels.ContainsKey(key))
							_fieldChildPanels.AddInternal(key, value, -1);
						else
						{
							if (newObjects.ContainsKey(key))
							{
								_fieldChildPanels.RemoveInternal(key);
								_fieldChildPanels.AddInternal(key, value, -1);
							}
						}
					}
					foreach(System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix> kvp in objectsToBeRemoved)
						_fieldChildPanels.RemoveInternal(kvp.Key);
					
					foreach(System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix> kvp in objectsToBeRemoved)
					{
						if(kvp.Value != null)
						{
							kvp.Value.SetParent(_fieldChildPanels, false, true);
							kvp.Value.AddToServerObjectSubObjectCache(_fieldChildPanels);
						}
					}
				}
				else
					_fieldChildPanels.ClearInternal();
				
				if (data.FiducialList != null)
				{
					if (_fieldFiducialList != null && _fieldFiducialList.OID_Long == data.FiducialList.OID_Long && _fieldFiducialList.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.FiducialList.ObjectType_Int)
					{
						_fieldFiducialList.LoadData(data.FiducialList);
					}
					else
					{
						_fieldFiducialList = ObjectInstanceHelper.GetOrCreateNonserver<DataLayer.FiducialList, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(SessionInstance, data.FiducialList, this, AssociationId.Panel_m_spFiducialList, false);
					}
				}
				else
					_fieldFiducialList = null;
				
				if (_fieldPolygonPoints == null)
				{
			        if (IsResourceObject)
			            _fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, false, false);
			        else
			        {
				        _fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.Panel_m_spPolygonPoints, false, false);
				        _fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
				        _fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
				        _fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
				        _fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
				        _fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
			        }
					if (data.PolygonPoints != null)
					{
						foreach (DataLayer.PolygonPoint d_value in data.PolygonPoints)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint value = ObjectInstanceHelper.GetOrCreateNonserver<DataLayer.PolygonPoint, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint>(SessionInstance, d_value, _fieldPolygonPoints, AssociationId.Panel_m_spPolygonPoints, false);
							_fieldPolygonPoints.AddInternal(value, -1);
						}
					}
				}
				else if (data.PolygonPoints != null)
				{
					// get objects to be used
                    Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint> newObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldPolygonPoints, data.PolygonPoints);
					
                    // build up valuesToLoad list
                    System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint> valuesToLoad = new System.Collections.Generic.List<PolygonPoint>(data.PolygonPoints.Count);
                    int index = 0;
					foreach (DataLayer.PolygonPoint d_value in data.PolygonPoints)
                    {
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint value = null;
						if (newObjects.ContainsKey(index))
						{
							value = newObjects[index];
							value.LoadData(d_value);
						}
						else
							value = ObjectInstanceHelper.GetOrCreateNonserver<DataLayer.PolygonPoint, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint>(SessionInstance, d_value, _fieldPolygonPoints, AssociationId.Panel_m_spPolygonPoints, false);
                        valuesToLoad.Add(value);
                        index++;
                    }
					
					// synchronize the values
                    _fieldPolygonPoints.SyncInternal(valuesToLoad);
				}
				else 
					_fieldPolygonPoints.ClearInternal();
				if (data.HeightMeasurementPoints != null)
				{
					if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID_Long == data.HeightMeasurementPoints.OID_Long && _fieldHeightMeasurementPoints.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.HeightMeasurementPoints.ObjectType_Int)
					{
						_fieldHeightMeasurementPoints.LoadData(data.HeightMeasurementPoints);
					}
					else
					{
						_fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserver<DataLayer.FiducialList, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(SessionInstance, data.HeightMeasurementPoints, this, AssociationId.Panel_m_spHeightMeasurementPoints, false);
					}
				}
				else
					_fieldHeightMeasurementPoints = null;
				_fieldPlacementListId.SetOID(data.PlacementList_Long, SessionInstance);
				_fieldPlacementList = null;
				
				if (IsResourceObject)
				    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				
				UpdateObjectType(ObjectType.Panel);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

        /// <summary>
        /// Reloads this object.
        /// </summary>
        public override void Reload()
        {
#if !SILVERLIGHT
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { 
				Logger.DoLog("Starting Panel.Reload()");
            }
#endif
            int retryForNonsqueenceError = 0;
            while (retryForNonsqueenceError < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryForNonsqueenceError);
                        continue;
                    }
                    DataLayer.Panel newObjectData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
					LoadData(newObjectData);

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryForNonsqueenceError, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryForNonsqueenceError, sex, SessionInstance);
                }
				catch (System.Exception ex)
				{
#if !SILVERLIGHT
					Logger.DoLog("Panel.Reload(): Got exception!", Logger.LogLevel.Error, ex);
#endif
					throw;
				}
            }
        }
        #endregion construction

        #region Collection callback stubs
		private long OnChildPanelsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			long createdId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
                ValidateObjectSessionInstances(args.Value);
				GetChannel().ChildPanelsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (string)args.Key, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix)args.Value).OID_Long);
				scope.Commit();
			}

			return createdId;
		}

		private long OnChildPanelsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			long createdId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				GetChannel().ChildPanelsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (string)args.Key);
				scope.Commit();
			}

			return createdId;
		}

		private long OnChildPanelsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			long createdId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				GetChannel().ChildPanelsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				scope.Commit();
			}

			return createdId;
		}


		private long OnPolygonPointsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long createdId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
                ValidateObjectSessionInstances(args.Item);
				GetChannel().PolygonPointsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint)args.Item).OID_Long);
				scope.Commit();
			}

			return createdId;
		}

		private long OnPolygonPointsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long createdId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				GetChannel().PolygonPointsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, PolygonPoints.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint)args.Item));
				scope.Commit();
			}

			return createdId;
		}

		private long OnPolygonPointsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long createdId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				GetChannel().PolygonPointsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				scope.Commit();
			}

			return createdId;
		}

		private long OnPolygonPointsSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long createdId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				GetChannel().PolygonPointsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				scope.Commit();
			}

			return createdId;
		}

		private long OnPolygonPointsMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long createdId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				GetChannel().PolygonPointsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				scope.Commit();
			}

			return createdId;
		}
        #endregion Collection callback stubs
    }
}
