/*
 * Exposes read-only positional data for a head, copied from a contract data object, plus two
 * collections of spatial cubes built from that same data. LoadData copies the scalar values under
 * the object's lock. It remaps temporary negative OIDs through the session, then registers the
 * object in the session's object cache as a static non-server object. OnLoadDataSpecialMappings
 * fills the list and dictionary of spatial cubes, and GetWaitPosition asks the remote
 * IHeadPosition channel for the wait position inside a transaction scope with a retry loop. The
 * public lookup methods wrap their Internal counterparts with logging and rethrow. Those
 * counterparts match this object's own OID and otherwise defer to On* hooks, because this type
 * adds no child objects of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Read only.   This class contains positional data on head.
    /// </summary>
	[Serializable()]
	public sealed class HeadPosition : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Read only.  Associated collection of spatial cube objects.
		/// </summary>
		[Documentation("Read only.  Associated collection of spatial cube objects.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public DictionaryProxy<KeyValuePair<StaticSupportPinPickerTypeTravelRangeSelector, StaticTableTravelRangeSelector>, SpatialCube> SpatialCubes2 { get; private set; }
		
		/// <summary>
		/// Read only.  Associated collection of spatial cube objects.
		/// </summary>
		[Documentation("Read only.  Associated collection of spatial cube objects.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public ListProxy<SpatialCube> SpatialCubes { get; private set; }
	
		/// <summary>
		/// Both collections are replaced with new instances on every call, so any earlier contents
		/// are dropped rather than merged. If the data is not a contract HeadPosition, or its cube
		/// lists are null, the collections are still created but stay empty.
		/// </summary>
		internal override void OnLoadDataSpecialMappings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase data)
		{
			this.SpatialCubes = new ListProxy<SpatialCube>(this.SessionInstance, this, false, false);
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition concreteObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition;
			if ((concreteObject != null && concreteObject.SpatialCubes != null)) 
			{
				foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube item in concreteObject.SpatialCubes)
				{
            		// Each contract cube is turned into a proxy through the session helper, with
            		// the new list passed as the owning collection.
            		SpatialCube child = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube, 
						     SpatialCube>(SessionInstance, item, this.SpatialCubes);

            		// Null results are skipped, so the list can end up shorter than the source
            		// collection.
            		if(child != null) SpatialCubes.AddInternal(child);
				}
			}
			// One flag per part of the two-part key: the support pin picker selector and the table
			// selector.
			var spatialCubes2MultKeys = new List<bool>() { false, false};
			//initialize dictionaryproxy
			this.SpatialCubes2 = new DictionaryProxy<KeyValuePair<StaticSupportPinPickerTypeTravelRangeSelector, StaticTableTravelRangeSelector>, SpatialCube>(this.SessionInstance, this, false, spatialCubes2MultKeys);
			
			if ((concreteObject != null && concreteObject.SpatialCubes2_Int != null)) 
			{
				// Each source entry's key is a pair whose Key and Value are cast separately to the
				// two selector types to form the typed composite key.
				foreach (var item in concreteObject.SpatialCubes2_Int)
				{
					var key=item.Key.Key;
					StaticSupportPinPickerTypeTravelRangeSelector key1 = (StaticSupportPinPickerTypeTravelRangeSelector) key;
					// The same local is reused for the second half of the key before its cast.
					key=item.Key.Value;
					StaticTableTravelRangeSelector key2 = (StaticTableTravelRangeSelector) key;

            		SpatialCube child = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube, 
						     SpatialCube>(SessionInstance, item.Value, this.SpatialCubes2);

            		// A null child is skipped here too, so that key pair is simply absent from the
            		// dictionary.
            		if(child != null) SpatialCubes2.AddInternal(new KeyValuePair<StaticSupportPinPickerTypeTravelRangeSelector, StaticTableTravelRangeSelector>(key1,key2), child);
					
				}
			}
		}
		#region Serialization

        /// <summary>
        /// Order matters here: the session is restored first because the cache registration below
        /// reads _session, and parent links are set last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
			//Delayed Init of inner Session object.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			//add object to cache
			if(_session != null && IsResourceObject)
			{
				// Only resource objects are put back into the cache; other instances stay out of
				// it after deserialization.
				_session.ObjectCache.AddStaticNonServer(OID, this);		
			}
			//finally set parent relations
            SetParentsAfterDeserialization();
        }
        #endregion

		#region Fields
		/// <summary>
		/// These backing values stay at their defaults until LoadData runs, and nothing else in
		/// this class assigns them, which is why the properties are read-only.
		/// </summary>
		private double _fieldNominalHeadHeight = 0d;
		private double _fieldCOClearance = 0d;
		private double _fieldParkPosition = 0d;
		private double _fieldParkPosMin1Segment = 0d;
		private double _fieldWaitPositionX = 0d;
		private double _fieldWaitPositionY = 0d;
		private int _fieldSubId = 0;
		private GlobalHeadPositionSettingId _fieldGlobalHeadPositionId = GlobalHeadPositionSettingId.Standard;
		#endregion

        #region Constructors
		/// <summary>
		/// Leaves the session unset and all values at their defaults.
		/// </summary>
		internal HeadPosition() :
			base() { }

		/// <summary>
		/// The parent is set before loading, and cache registration comes after LoadData, so by
		/// then the OID has already been assigned.
		/// </summary>
		internal HeadPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition data, IObject parent, Session session) :
			base(session)
		{
			//parent should be sub object
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds an object with no data: IsLoaded is set to true even though every value keeps its
		/// default.
		/// </summary>
		internal HeadPosition(IObject parent, AssociationId aid, Session session) :
			base(session)
		{
			//parent should be sub object
			SetParent(parent, false, true);
			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the data constructor, but it also records the association id after loading.
		/// </summary>
		internal HeadPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition data, IObject parent, AssociationId aid, Session session) :
			base(session)
		{
			//parent should be sub object
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Data of any other concrete type is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition concreteObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition;
			if (concreteObject != null)
			{
				LoadData(concreteObject);
			}
		}

		/// <summary>
		/// Runs under LockObject, so concurrent loads of the same instance happen one after
		/// another.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition data)
		{
			lock (LockObject)
			{

				Logger.DoLog("Loading HeadPosition with OID: {0}", data.OID);

				//dont allow override resource objects
				if (IsLoaded && IsResourceObject) return;

				// IsLoaded is cleared for the duration of the load, so a load that throws part-way
				// leaves it false.
				IsLoaded = false;

				// A negative OID is replaced when the session has a mapping for it. For example,
				// with MapOids[-5] = 1200, data.OID becomes 1200 on the passed-in data object
				// itself before SetOid. Unmapped negative OIDs are kept.
				if(data.OID < 0)
				{
					if(SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];					
					}
				}

				SetOid(data.OID);
				
				_fieldNominalHeadHeight = data.NominalHeadHeight;
				_fieldCOClearance = data.COClearance;
				_fieldParkPosition = data.ParkPosition;
				_fieldParkPosMin1Segment = data.ParkPosMin1Segment;
				_fieldWaitPositionX = data.WaitPositionX;
				_fieldWaitPositionY = data.WaitPositionY;
				_fieldSubId = data.SubId;
				// The integer is cast with no range check, so a value outside the enum's names
				// still becomes a GlobalHeadPositionSettingId.
				_fieldGlobalHeadPositionId = (GlobalHeadPositionSettingId)data.GlobalHeadPositionId_Int;

				base.LoadData(data);
				// Marking the object as a resource object here is what makes the early return
				// above fire on later calls. After one successful load, a second LoadData returns
				// without changing anything.
				SetAsResourceObject();

				// The cache key is the OID after any remapping.
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);		

				IsLoaded = true;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Reload does nothing for this type; values change only through LoadData.
		/// </summary>
		public override void Reload()
		{
		}

		#region Properties
		/// <summary>
		/// Read only.   Usual height at which a head is mounted on a gantry above the conveyor lane's upper edge.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.   Usual height at which a head is mounted on a gantry above the conveyor lane's upper edge. This value is needed to calculate the head's Z position.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double NominalHeadHeight
		{
			// Returns the value copied in by LoadData; the other properties below work the same
			// way.
			get { return _fieldNominalHeadHeight; }
		}

		/// <summary>
		/// Read only.  Area from the top of the PCB clamps to the bottom of a head's placing diameter (including the nozzle).
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Area from the top of the PCB clamps to the bottom of a head's placing diameter (including the nozzle).  Ensures the head does not contact placed components and dictates where in a Line tall components are placed.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double COClearance
		{
			get { return _fieldCOClearance; }
		}

		/// <summary>
		/// Read only.  Default position of the head before component handling operations.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Default position of the head before component handling operations.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ParkPosition
		{
			get { return _fieldParkPosition; }
		}

		/// <summary>
		/// Read only.  Waiting position of a revolver head that has one segment unmounted.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Waiting position of a revolver head that has one segment unmounted  (Useful for working with taller components).  The optimizer needs to know this position (as well as the normal parking position with all segments mounted) in order to calculate the maximum component height a head can work with without colliding with the board and / or the table(s) on F-machines.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ParkPosMin1Segment
		{
			get { return _fieldParkPosMin1Segment; }
		}

		/// <summary>
		/// Read only.  Waiting position of a head (along a station's x axis) before beginning its placement sequence.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Waiting position of a head (along a station's x axis) before beginning its placement sequence.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double WaitPositionX
		{
			get { return _fieldWaitPositionX; }
		}

		/// <summary>
		/// Read only.  Waiting position of a head (along a station's y axis) before beginning its placement sequence.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Waiting position of a head (along a station's y axis) before beginning its placement sequence.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double WaitPositionY
		{
			get { return _fieldWaitPositionY; }
		}

		/// <summary>
		/// Restriction element used within the restriction table of the station type.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Contains a restriction element, that is used within the restriction table of the station type, in order to express the station software version dependent behavior.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int SubId
		{
			get { return _fieldSubId; }
		}

		/// <summary>
		/// Global identifier for the head position.
		/// </summary>
		[DefaultValue(GlobalHeadPositionSettingId.Standard)]
		[Documentation("Contains a global identifier for the head position. This is used for internationalisation purposes on the UI.")]
		[Model(true)]
		public GlobalHeadPositionSettingId GlobalHeadPositionId
		{
			get { return _fieldGlobalHeadPositionId; }
		}
		#endregion

        /// <summary>
        /// Gets waiting position of a head (along a station's x and y axis) before beginning its placement sequence.
        /// </summary>
        /// <param name="pdX">Waiting position along a station's x axis.</param>
        /// <param name="pdY">Waiting position along a station's y axis.</param>
        public void GetWaitPosition(out double pdX, out double pdY)
        {
            try
            {
                // Both out values are zeroed first, so if the loop ends without a successful call
                // the caller receives 0 and 0.
                double _pdX = 0.0;
                double _pdY = 0.0;
                pdX = 0.0;
                pdY = 0.0;

                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // The loop counter is passed by reference to the helper methods, which can
                    // change it and so alter how many attempts remain.
                    for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            // While the service is marked not alive and the session is not
                            // initializing, this iteration only runs the alive check and makes no
                            // call; the call can happen on a later iteration.
                            if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            else
                            {
                                // The object is identified to the service by its OID, parent id
                                // and server object id together.
                                this.GetChannel().GetWaitPosition(this.OID, this.ParentId, this.ServerObjectId, out _pdX, out _pdY);

                                // A successful call marks the service alive again and leaves the
                                // loop.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationEx)
                        {
                            // Only CommunicationException and SocketException are handled for
                            // retry; any other exception leaves the loop, skips Commit, and
                            // reaches the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref i, communicationEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                        }
                    }
                    pdX = _pdX;
                    pdY = _pdY;

                    // Commit is reached only after the loop ends normally; if an exception
                    // escapes, the scope is disposed without it.
                    transactionScope.Commit();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("HeadPosition.GetWaitPosition(): Got exception!", Logger.LogLevel.Error, ex);
                // The error is logged and rethrown with its original stack.
                throw;
            }
        }
		#endregion

        private IHeadPosition GetChannel()
        {
             // The channel is looked up by name from SessionManager on each call rather than kept
             // in a field.
             return SessionManager.GetChannel<IHeadPosition>("IHeadPosition", SessionInstance);
        }

		object IProxy.GetProxy()
		{
			// Hands out the same service channel that GetWaitPosition uses.
			return this.GetChannel();
		}
		
		/// <summary>
		/// It gets an object from the resource list (if available) or requests it to the service
		/// </summary>
		/// <param name="nOid">Object Id</param>
		/// <returns></returns>
		public override IObject FindObject(int nOid)
		{
			// Null means not found. The finally block logs the outcome on every path, including
			// when the search throws, while the start message is logged only at debug level.
			IObject myObject = null;
			
			if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting HeadPosition[{1}]:FindObject({0})", nOid, OID);
            }
			try
			{
				myObject = InternalFindObject(nOid);
			}		
			catch (Exception exception)
			{
                Logger.DoLog("HeadPosition.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (myObject != null)
                {                                        																
                    Logger.DoLog("HeadPosition[{2}].FindObject({0}) found object type: {1}", nOid, myObject.GetType().Name, OID);

                }
                else
                {                    
                    Logger.DoLog("HeadPosition[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
			}

			
			return myObject;
		}

		
		public override IObject FindObjectDeep(int nOid)
		{
			// Same wrapping as FindObject, around the deep search.
			IObject myObject = null;
			
			if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting HeadPosition[{1}]:FindObjectDeep({0})", nOid, OID);
            }
			try
			{
				myObject = InternalFindObjectDeep(nOid);
			}		
			catch (Exception exception)
			{
                Logger.DoLog("HeadPosition.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (myObject != null)
                {                                        																
                    Logger.DoLog("HeadPosition[{2}].FindObjectDeep({0}) found object type: {1}", nOid, myObject.GetType().Name, OID);

                }
                else
                {                    
                    Logger.DoLog("HeadPosition[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
			}

			return myObject;
		}
	
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary throws before anything is logged.
			if(dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			
			if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting HeadPosition[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}		
			catch (Exception exception)
			{
                Logger.DoLog("HeadPosition.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// The count logged is the dictionary's total size, which includes entries the
				// caller added before this call.
				Logger.DoLog("HeadPosition[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}

			
		}
		
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Because InternalGetChildSubObjects is empty, the list comes back unchanged.
			if(childObjects == null) throw new ArgumentNullException("childObjects");
			
			try
			{
				InternalGetChildSubObjects(childObjects);
			}		
			catch (Exception exception)
			{
                Logger.DoLog("HeadPosition.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}

		}
	
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Same logging and rethrow pattern as FindObject, keyed by server object id.
			IObject myObject = null;
			
			if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting HeadPosition[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
			try
			{
				myObject = InternalFindServerObject(nServerObjectId);
			}		
			catch (Exception exception)
			{
                Logger.DoLog("HeadPosition.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (myObject != null)
                {                                        																
                    Logger.DoLog("HeadPosition[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, myObject.GetType().Name, OID);

                }
                else
                {                    
                    Logger.DoLog("HeadPosition[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
			}

			return myObject;
		}
		

		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Stays false if the search throws, which is the value the finally block then logs.
			bool bIsReferencedInHierarchy = false;
			
			if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting HeadPosition[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
			
			try
			{
				bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
			}		
			catch (Exception exception)
			{
                Logger.DoLog("HeadPosition.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("HeadPosition[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, OID);
			}

			return bIsReferencedInHierarchy;
		}
	
		void IUndo.Undo(UndoOperation operation)
		{
            // Only the first property of the operation is handled. OnCustomUndo may transform its
            // value, and the result is stored back on the UndoProperty rather than in any field of
            // this class.
            UndoProperty propToReset = operation[0];
			PropertyId propId = propToReset.Id;
			object propVal = propToReset.Value;

			propVal = OnCustomUndo(propId, propVal);
			propToReset.Value = propVal;
		}
		
		/// <summary>
		/// Returns this object when the OID matches; otherwise the hook decides, and it may return
		/// null.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				//is myself the object we are looking for?
				if(OID == nOid)
				{
					return this;
				}
				else
				{
				
					IObject objectFound = null;
					
					objectFound = OnInternalFindObject(nOid);
					return objectFound;

				}
			}
			catch (Exception exception)
			{
                Logger.DoLog("HeadPosition.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
	
		/// <summary>
		/// Same matching as InternalFindObject, using the deep hook for everything but a match on
		/// this object's own OID.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject myObject = null;

				//is myself the object we are looking for?
				if(OID == nOid)
				{
					return this;
				}
				else
				{
					myObject = OnInternalFindObjectDeep(nOid);
					return myObject;
				}
			}
			catch (Exception exception)
			{
                Logger.DoLog("HeadPosition.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
	
		/// <summary>
		/// No own-OID check is made here, since a server object id is looked up; the result comes
		/// entirely from the hook.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject myObject = null;
				
				//the current object does not contain any child objects
				myObject = OnInternalFindServerObject(nServerObjectId);
				
				return myObject;
			}					
            catch (Exception exception)
			{
                Logger.DoLog("HeadPosition.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}


		}
		
		/// <summary>
		/// Adds nothing, so the caller's dictionary is left as it was.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		}
		
		/// <summary>
		/// Adds nothing, so the caller's list is left as it was.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		}
		
		/// <summary>
		/// A match on this object's own OID counts as referenced; any other id is decided by the
		/// hook.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				//step 1: am I the object?
				if(OID == nOid)
				{
					return true;
				}
				
				//step 2: the current object does not contain any child objects
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
                Logger.DoLog("HeadPosition.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
    }
}
