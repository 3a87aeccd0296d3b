/*
 * A read-only proxy for head position settings. LoadData copies the numeric values from a data
 * contract into private fields, and this is the only code that writes them. It then registers the
 * object in the session's static non-server cache under its OID. The two spatial cube collections
 * are rebuilt from the same contract by OnLoadDataSpecialMappings. GetWaitPosition is the only
 * member that calls the service; it retries under the object lock. The find and hierarchy methods
 * check this object's own OID and otherwise defer to base hooks, with logging around each call.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives

    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ServiceModel;
    using System;
    using System.Net.Sockets;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Proxy.Logging;

    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    #endregion

    /// <summary>
    /// A head's nominal height on the component carrier
    /// 
    /// </summary>
    [System.Serializable]
    public sealed class HeadPosition : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Instance Fields

		/// <summary>
		/// Filled only by LoadData and exposed through getter-only properties, so after loading
		/// they change only when LoadData runs again and passes its early-return check.
		/// </summary>
		private double _fieldNominalHeadHeight = 0;
		private double _fieldCOClearance = 0;
		private double _fieldParkPosition = 0;
		private double _fieldParkPosMin1Segment = 0;
		private double _fieldWaitPositionX = 0;
		private double _fieldWaitPositionY = 0;
		private int _fieldSubId = 0;
		/// <summary>
		/// Starts as Standard to match the property's DefaultValue. LoadData replaces it with an
		/// unchecked cast of an integer, so a number with no named member is stored as it is.
		/// </summary>
		private GlobalHeadPositionSettingId _fieldGlobalHeadPositionId = GlobalHeadPositionSettingId.Standard;

        #endregion Instance Fields

        #region Constructors

        /// <summary>
        /// Binds no session, parent or data, so every field keeps its initializer value until
        /// something else sets them.
        /// </summary>
        internal HeadPosition()
        {
        }

        /// <summary>
        /// The parent is set before LoadData, and registration in the parent's sub-object cache
        /// comes last, after LoadData has set the OID. The session comes from the base constructor,
        /// which LoadData needs for OID mapping and caching.
        /// </summary>
        internal HeadPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition data, IObject parent, Session session) : base(session) 
        {
                SetParent(parent);
                LoadData(data);
				AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Loads no data: it stores the association id and sets IsLoaded, so the values stay at
        /// zero and Standard and no static cache entry is made here.
        /// </summary>
        internal HeadPosition(IObject parent, AssociationId aid, Session session) : base(session) 
        {
                SetParent(parent);
                _aid = aid;
                IsLoaded = true;
				AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same order as the data-only constructor, except that the association id is assigned
        /// after LoadData has run.
        /// </summary>
        internal HeadPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition data, IObject parent, AssociationId aid, Session session) : base(session) 
        {
                SetParent(parent);
                LoadData(data);
                _aid = aid;
				AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructors

		#region Instance Properties

		/// <summary>
		/// Keyed by a pair of selector enums and rebuilt from scratch by OnLoadDataSpecialMappings.
		/// The private setter means only code in this class replaces the collection.
		/// </summary>
		[Documentation("Read only.  Associated collection of spatial cube objects.")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public DictionaryProxy<KeyValuePair<StaticSupportPinPickerTypeTravelRangeSelector, StaticTableTravelRangeSelector>, SpatialCube> SpatialCubes2 { get; private set; }

		/// <summary>
		/// Filled in the order the contract lists its cubes; entries the helper returns as null are
		/// left out.
		/// </summary>
		[Documentation("Read only.  Associated collection of spatial cube objects.")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public ListProxy<SpatialCube> SpatialCubes { get; private set; }

		/// <summary>
		/// Each call builds new, empty collections first, so any earlier contents are dropped. If
		/// data is not a HeadPosition contract, or its lists are null, both collections stay empty.
		/// </summary>
		internal override void OnLoadDataSpecialMappings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase data)
		{
			SpatialCubes = new ListProxy<SpatialCube>(SessionInstance, this, false);
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition tmpSpatialCubes = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition;
			if (tmpSpatialCubes != null && tmpSpatialCubes.SpatialCubes != null)
			{
				foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube item in tmpSpatialCubes.SpatialCubes)
				{
					// The helper receives the session, the contract item and the target
					// collection; only a non-null result is added.
					SpatialCube newSpatialCubes = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube, SpatialCube>(SessionInstance, item, SpatialCubes);
					if (newSpatialCubes != null)
					{
						SpatialCubes.AddInternal(newSpatialCubes);
					}
				}
			}

			// Two flags, both false, one for each part of the key pair that DictionaryProxy
			// receives with them.
			List<bool> binaryKeysSpatialCubes2 = new List<bool>();
			binaryKeysSpatialCubes2.Add(false);
			binaryKeysSpatialCubes2.Add(false);
			SpatialCubes2 = new DictionaryProxy<KeyValuePair<StaticSupportPinPickerTypeTravelRangeSelector, StaticTableTravelRangeSelector>, SpatialCube>(SessionInstance, this, false, binaryKeysSpatialCubes2);
			// SpatialCubes2_Int carries its keys as raw values. They are cast to the two selector
			// enums below, and an integer with no named member passes through unchanged.
			if (tmpSpatialCubes != null && tmpSpatialCubes.SpatialCubes2_Int != null)
			{
				foreach (var item in tmpSpatialCubes.SpatialCubes2_Int)
				{
					StaticSupportPinPickerTypeTravelRangeSelector keySpatialCubes2_1 = (StaticSupportPinPickerTypeTravelRangeSelector)item.Key.Key;
					StaticTableTravelRangeSelector keySpatialCubes2_2 = (StaticTableTravelRangeSelector)item.Key.Value;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube dictSpatialCubes2 = item.Value;
					// A null result drops that key from the dictionary entirely instead of storing
					// a null value under it.
					SpatialCube newSpatialCubes2 = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube, SpatialCube>(SessionInstance, dictSpatialCubes2, SpatialCubes2);
					if (newSpatialCubes2 != null)
					{
						SpatialCubes2.AddInternal(new KeyValuePair<StaticSupportPinPickerTypeTravelRangeSelector, StaticTableTravelRangeSelector>(keySpatialCubes2_1, keySpatialCubes2_2), newSpatialCubes2);
					}
				}
			}
		}

		#endregion Instance Properties

		#region Instance Methods

		#region OnDeserialization

		/// <summary>
		/// After deserialization no session is bound yet, so the initializing session is set first.
		/// Only then can the cache entry and the parent links be restored. The object is re-cached
		/// only when a session exists and it is marked as a resource object.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}

		#endregion OnDeserialization

		#region LoadData

		/// <summary>
		/// Data of any other type, or null, makes the "as" cast yield null, so the call does
		/// nothing and leaves the current values in place.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition dataToLoad = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition;
			if (dataToLoad != null)
			{
                LoadData(dataToLoad);
			}
		}

        /// <summary>
        /// Runs under LockObject so concurrent loads and GetWaitPosition calls on the same object
        /// do not interleave. Data must not be null, because its OID is read for the log before any
        /// check.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading HeadPosition with OID: {0}", data.OID_Long);

                // An object that is already loaded and marked as a resource object ignores further
                // loads, so the first loaded values stay in effect.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false while the fields are copied. It becomes true again only at
                // the end, so an exception partway through leaves the object marked as not loaded.
                IsLoaded = false;
                // This should _never_ happen but if for some reason SIPLACE Pro does return temporary ObjectIds, we need to handle this case.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before base.LoadData and before caching, so both use the mapped
                // value.
                SetOid(data.OID_Long);
				_fieldNominalHeadHeight = data.NominalHeadHeight;
				_fieldCOClearance = data.COClearance;
				_fieldParkPosition = data.ParkPosition;
				_fieldParkPosMin1Segment = data.ParkPosMin1Segment;
				_fieldWaitPositionX = data.WaitPositionX;
				_fieldWaitPositionY = data.WaitPositionY;
				_fieldSubId = data.SubId;
				_fieldGlobalHeadPositionId = (GlobalHeadPositionSettingId)data.GlobalHeadPositionId_Int;
                base.LoadData(data);
                // Marking the object as a resource object makes later LoadData calls return early
                // at the check above.
                SetAsResourceObject();
                // The cache key is the OID after mapping, so a temporary negative id that was
                // mapped is never used as a key here.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                IsLoaded = true;
            }
        }

		/// <summary>
		/// Values change only through LoadData, so a reload request leaves the object as it is.
		/// </summary>
		public override void Reload()
		{
				// Intentionally left empty since this is a static object
		}
		#endregion LoadData

		#region Properties

		/// <summary>
		/// Usual height at which a head is mounted on a gantry above the conveyor lane's upper edge. This value is needed to calculate the head's Z position.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.   Usual height at which a head is mounted on a gantry above the conveyor lane's upper edge. This value is needed to calculate the head's Z position.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double NominalHeadHeight
		{
			get
			{
				return _fieldNominalHeadHeight;
			}
		}

		/// <summary>
		/// Area from the top of the PCB clamps to the bottom of a head's placing diameter (including the nozzle).  Ensures the head does not contact placed components and dictates where in a Line tall components are placed.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Area from the top of the PCB clamps to the bottom of a head's placing diameter (including the nozzle).  Ensures the head does not contact placed components and dictates where in a Line tall components are placed.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double COClearance
		{
			get
			{
				return _fieldCOClearance;
			}
		}

		/// <summary>
		/// Default position of the head before component handling operations.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Default position of the head before component handling operations.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double ParkPosition
		{
			get
			{
				return _fieldParkPosition;
			}
		}

		/// <summary>
		/// Waiting position of a revolver head that has one segment unmounted  (Useful for working with taller components).  The optimizer needs to know this position (as well as the normal parking position with all segments mounted) in order to calculate the maximum component height a head can work with without colliding with the board and / or the table(s) on F-machines.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Waiting position of a revolver head that has one segment unmounted  (Useful for working with taller components).  The optimizer needs to know this position (as well as the normal parking position with all segments mounted) in order to calculate the maximum component height a head can work with without colliding with the board and / or the table(s) on F-machines.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double ParkPosMin1Segment
		{
			get
			{
				return _fieldParkPosMin1Segment;
			}
		}

		/// <summary>
		/// Waiting position of a head (along a station's x axis) before beginning its placement sequence.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Waiting position of a head (along a station's x axis) before beginning its placement sequence.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double WaitPositionX
		{
			get
			{
				return _fieldWaitPositionX;
			}
		}

		/// <summary>
		/// Waiting position of a head (along a station's y axis) before beginning its placement sequence.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Waiting position of a head (along a station's y axis) before beginning its placement sequence.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double WaitPositionY
		{
			get
			{
				return _fieldWaitPositionY;
			}
		}

		/// <summary>
		/// Contains a restriction element, that is used within the restriction table of the station type, in order to express the station software version dependent behavior.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Contains a restriction element, that is used within the restriction table of the station type, in order to express the station software version dependent behavior.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int SubId
		{
			get
			{
				return _fieldSubId;
			}
		}

		/// <summary>
		/// Contains a global identifier for the head position. This is used for internationalisation purposes on the UI.
		/// </summary>
		[DefaultValue(GlobalHeadPositionSettingId.Standard)]
		[Documentation("Contains a global identifier for the head position. This is used for internationalisation purposes on the UI.")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public GlobalHeadPositionSettingId GlobalHeadPositionId
		{
			get
			{
				return _fieldGlobalHeadPositionId;
			}
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns a psitions of a head in wait position. The coordinates are expressed in gantry coordinates
		/// </summary>
		/// <param name="pdX">reference to double values accepting X position.</param>
		/// <param name="pdY">reference to double values accepting Y position.</param>
		public void GetWaitPosition(out double pdX, out double pdY)
		{
			// Any exception that escapes, including one that is not a communication error, is
			// logged and rethrown. The caller then gets no coordinates.
			try
			{
                // The service writes into these locals, and they are copied to the out parameters
                // only after the loop. If every attempt fails without the helpers throwing, the
                // method returns 0, 0.
                double X0 = 0;
                double Y0 = 0;
                pdX = 0;
                pdY = 0;
                int retryCount = 0;
                lock (LockObject)
                {
                    // Each attempt either asks the session to re-check the service or calls it.
                    // The helpers take retryCount by reference and decide how far it advances, so the
                    // loop's length depends on them and on MaxNumberOfRetryAttempts. A limit of 0
                    // skips the call entirely and returns 0, 0.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is initializing, the call is made even if the
                            // service is marked dead. Otherwise a dead service is only re-checked
                            // on this pass, and the call waits for a later attempt.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Sends this object's OID, its parent id and the server object id.
                                // A successful reply marks the service alive, which lets later
                                // calls skip the alive check.
                                GetChannel().GetWaitPosition_Long(OID_Long, ParentId_Long, ServerObjectId, out X0, out Y0);
                                SessionInstance.IsServiceAlive = true;
                                break; // and out of while loop
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket failures both go to the same helper, which
                            // may advance retryCount. Any other exception type leaves the loop and
                            // the lock and reaches the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                    }
                }
                // Reached after a successful call or once the retry limit is reached; in the
                // second case X0 and Y0 are still 0.
                pdX = X0;
                pdY = Y0;
			}
			catch (Exception ex)
			{
				Logger.DoLog("HeadPosition.GetWaitPosition(): Got exception!", Logger.LogLevel.Error, ex);
  				throw;
			}
		}

        /// <summary>
        /// The channel is looked up by the name "IHeadPosition" for this session on every call, so
        /// each retry attempt asks for it again.
        /// </summary>
        private IHeadPosition GetChannel()
        {
            return SessionManager.GetChannel<IHeadPosition>("IHeadPosition", SessionInstance);
        }

        #region IProxy Members

        /// <summary>
        /// Provides a type agnostic way of getting the service channel
        /// </summary>
        /// <returns></returns>
        object IProxy.GetProxy()
        {
            // Returns the same channel that GetWaitPosition uses, typed as object for callers that
            // work only through IProxy.
            return GetChannel();
        }

        #endregion

		/// <summary>
		/// Each obsolete int overload widens its argument to Int64, which loses no value, and
		/// forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((Int64)nOid);
		}
		
		/// <summary>
		/// The start message is logged only at debug level, but the outcome is always logged in
		/// finally. If the search throws, objFound is still null, so "did not find" is logged
		/// before the exception is rethrown.
		/// </summary>
		public override IObject FindObject(Int64 nOid)
		{
			IObject objFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting HeadPosition[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				objFound = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("HeadPosition.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objFound != null)
				{
					Logger.DoLog("HeadPosition[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("HeadPosition[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return objFound;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}
		
		/// <summary>
		/// Same logging pattern as FindObject. Whether the search goes deeper depends on the base
		/// hook that InternalFindObjectDeep calls.
		/// </summary>
		public override IObject FindObjectDeep(Int64 nOid)
		{
			IObject objFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting HeadPosition[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			try
			{
				objFound = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("HeadPosition.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objFound != null)
				{
					Logger.DoLog("HeadPosition[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("HeadPosition[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			return objFound;
		}

		/// <summary>
		/// The dictionary is checked before anything else, so the finally block can safely read its
		/// Count. The count logged there is the dictionary's total size, including entries it held
		/// before this call.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new System.ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting HeadPosition[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("HeadPosition.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("HeadPosition[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Null is rejected up front. The list is handed to InternalGetChildSubObjects, which is
		/// empty here, so it comes back unchanged.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("HeadPosition.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((Int64)nServerObjectId);
		}
		
		/// <summary>
		/// Logs the same way as FindObject; the search itself goes straight to the base hook.
		/// </summary>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject objFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting HeadPosition[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				objFound = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("HeadPosition.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objFound != null)
				{
					Logger.DoLog("HeadPosition[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("HeadPosition[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return objFound;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}
		
		/// <summary>
		/// If the check throws, bRet is still false, so finally logs false before the exception is
		/// rethrown.
		/// </summary>
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
			bool bRet = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting HeadPosition[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			try
			{
				bRet = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("HeadPosition.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("HeadPosition[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID_Long);
			}
			return bRet;
		}

		/// <summary>
		/// Only the first property in the operation is used. Its value passes through OnCustomUndo
		/// and is written back into the UndoProperty; no field of this object is assigned here.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty prop = operation[0];
			PropertyId id = prop.Id;
			object val = prop.Value;
			val = OnCustomUndo(id, val);
			prop.Value = val;
		}

		#region Find methods

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((Int64)nOid);
		}
		
		/// <summary>
		/// A match on this object's own OID returns it without calling the hook; any other OID is
		/// left to OnInternalFindObject.
		/// </summary>
		public override IObject InternalFindObject(Int64 nOid)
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
				Logger.DoLog("HeadPosition.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}
		
		/// <summary>
		/// Same own-OID shortcut as InternalFindObject before OnInternalFindObjectDeep is asked.
		/// </summary>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("HeadPosition.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}
		
		/// <summary>
		/// Unlike the other searches, this does not compare this object's own id and relies only on
		/// the hook.
		/// </summary>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("HeadPosition.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion Find methods

		#region InternalGetChild methods

		/// <summary>
		/// Adds nothing, so this object contributes no server objects to the dictionary.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		}

		/// <summary>
		/// Adds nothing, so the spatial cubes are not reported as child sub-objects through this
		/// method.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		}

		#endregion InternalGetChild methods

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}
		
		/// <summary>
		/// This object's own OID counts as referenced and returns true; any other OID is left to
		/// OnInternalIsReferencedInHierarchy.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("HeadPosition.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion Methods

		#endregion Instance Methods
	}
}
