using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using SpatialCubeData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube;
using System.ComponentModel;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// "Describes an IStation object's spacial area, typically containing a head" "Each object that has a<br />three-dimensional physical presence is defined by its origin (corner) along with an area<br />that it occupies above (x), to the side (y), and below (z) (delta).  To obtain the origin of a<br />taskiSpatialCube, the X, Y, and Z corner properties should be added to an origin for a<br />station."
    /// </summary>
    [Serializable]
    public sealed class SpatialCube : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// These six values are set only in LoadData; the Get methods below query the service and
        /// do not update them.
        /// </summary>
        private double _fieldDeltaX;
        private double _fieldDeltaY;
        private double _fieldDeltaZ;
        private double _fieldCornerX;
        private double _fieldCornerY;
        private double _fieldCornerZ;

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be attached first, because the cache registration below reads
            // _session and IsResourceObject depends on restored state.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // _session can still be null when no session is initializing for deserialization; the
            // object is then only reparented and never cached.
            if (_session != null && IsResourceObject)
            {
                // Registers under the restored OID so later lookups by OID return this
                // deserialized instance.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Runs last so parent links are rebuilt even when cache registration was skipped.
            SetParentsAfterDeserialization();
        }

        #region Constructors
        
        /// <summary>
        /// Parameterless constructor for serialization; it sets no parent, session or values.
        /// </summary>
        internal SpatialCube()
        {
        }
        
        // creates from data, with the given session
        internal SpatialCube(SpatialCubeData data, IObject parent, Session session) : base(session)
        {
            // The parent is set before LoadData and the cache registration, which both depend on
            // it.
            SetParent(parent, false, true);
            LoadData(data);
            // Runs after LoadData so the sub-object is added to the cache with its final OID.
            AddToServerObjectSubObjectCache(parent);
        }

        // created given a session
        internal SpatialCube(IObject parent, AssociationId aid, Session session) : base (session)
        {
            // No data is loaded here: all six extents stay 0 while IsLoaded is true, so reading
            // them returns zeros until a later LoadData with data.
            SetParent(parent, false, true);
            // The association id is kept as given; nothing in this constructor validates it.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        // creates from data, with the given session and AssociationId
        internal SpatialCube(SpatialCubeData data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);		
            // Assigned after LoadData, so this value replaces any association id that
            // base.LoadData may have set.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion
        #region internalLoadData
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored silently, leaving the current values unchanged.
            SpatialCubeData p = data as SpatialCubeData;
            if(p != null)
            {
                LoadData(p);
            }
        }
        
        internal void LoadData(SpatialCubeData data)
        {
            lock(LockObject)
            {
                // data is dereferenced here before any check, so a null argument fails with a
                // NullReferenceException.
                Logger.DoLog("Loading SpatialCube with OID: {0}", data.OID_Long);

                // A resource object loads only once; later loads are ignored, so its values cannot
                // be refreshed this way.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // Cleared for the duration of the load so readers see the object as not loaded
                // until every field and the cache entry are in place.
                IsLoaded = false;

                // Negative OIDs are temporary ids; when the session maps one to a permanent id,
                // the incoming data object itself is rewritten, so the caller's data carries the
                // new id afterwards.
                if (data.OID_Long  < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long= SessionInstance.MapOids[data.OID_Long];
                
                // The OID must be final before the cache entry below, which is keyed by it.
                SetOid(data.OID_Long);		
                
                _fieldDeltaX = data.DeltaX;
                _fieldDeltaY = data.DeltaY;
                _fieldDeltaZ = data.DeltaZ;
                _fieldCornerX = data.CornerX;
                _fieldCornerY = data.CornerY;
                _fieldCornerZ = data.CornerZ;
                
                // Base data is loaded after the local fields; SetAsResourceObject and the cache
                // entry then see a fully populated object.
                base.LoadData(data);
                
                SetAsResourceObject();
                
                // Registered on every load that gets this far, replacing any earlier entry under
                // the same OID.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                
                // Set only at the end; if anything above throws, the object stays marked as not
                // loaded.
                IsLoaded = true;
              
            }
        }
        #endregion internalLoadData
        #region LoadData
        public override void Reload()
        {
        }
        #endregion LoadData
        #region Public Properties
        /// <summary>
        /// Describes an IStation object's spacial area, typically containing a head<br />Read Only - X dimension of a vector that traverses the entire <br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner.  Useful for determining if a particular head could<br />reach a particular point.
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Read only.  X dimension of a vector that traverses the entire ISpatialCube area from the bottom front left corner (origin) to the top back right corner.  Useful for determining if a particular head could reach a particular point.")]
        [Model(true)]
        [DefaultValue(0)]
        public double DeltaX
        {
            get
            {
                // Returns the value cached at load time without contacting the service; GetDelta
                // fetches it from the server instead.
                return _fieldDeltaX;
            }
        }
        /// <summary>
        /// Describes an IStation object's spacial area, typically containing a head<br />Read Only - Y dimension of a vector that traverses the entire <br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner.  Useful for determining if a particular head could<br />reach a particular point.
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Read only.  Y dimension of a vector that traverses the entire ISpatialCube area from the bottom front left corner (origin) to the top back right corner.  Useful for determining if a particular head could reach a particular point.")]
        [Model(true)]
        [DefaultValue(0)]
        public double DeltaY
        {
            get
            {
                return _fieldDeltaY;
            }
        }
        /// <summary>
        /// Describes an IStation object's spacial area, typically containing a head<br />Read Only - Z dimension of a vector that traverses the entire <br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner.  Useful for determining if a particular head could<br />reach a particular point.
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Read only.  Z dimension of a vector that traverses the entire ISpatialCube area from the bottom front left corner (origin) to the top back right corner.  Useful for determining if a particular head could reach a particular point.")]
        [Model(true)]
        [DefaultValue(0)]
        public double DeltaZ
        {
            get
            {
                return _fieldDeltaZ;
            }
        }
        /// <summary>
        /// Describes an IStation object's spacial area, typically containing a head<br />Read Only - Describes the X coordinate of the origin of an<br />ISpatialCube object, a three-dimensional area useful for describing the<br />working area of IConveyerLane or IStaticAttachableHead, relative to a<br />station's origin.
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Read only.  Describes the X coordinate of the origin of an ISpatialCube object, a three-dimensional area useful for describing the working area of IConveyerLane or IStaticAttachableHead, relative to a station's origin.")]
        [Model(true)]
        [DefaultValue(0)]
        public double CornerX
        {
            get
            {
                // Relative to the station's origin: a station origin of (100, 50, 0) and CornerX
                // 10 puts the absolute corner at X 110.
                return _fieldCornerX;
            }
        }
        /// <summary>
        /// Describes an IStation object's spacial area, typically containing a head<br />Read Only - Describes the Y coordinate of the origin of an<br />ISpatialCube object, a three-dimensional area useful for describing the<br />working area of IConveyerLane or IStaticAttachableHead, relative to a<br />station's origin.
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Read only.  Describes the Y coordinate of the origin of an ISpatialCube object, a three-dimensional area useful for describing the working area of IConveyerLane or IStaticAttachableHead, relative to a station's origin.")]
        [Model(true)]
        [DefaultValue(0)]
        public double CornerY
        {
            get
            {
                return _fieldCornerY;
            }
        }
        /// <summary>
        /// Describes an IStation object's spacial area, typically containing a head<br />Read Only - Describes the Z coordinate of the origin of an<br />ISpatialCube object, a three-dimensional area useful for describing the<br />working area of IConveyerLane or IStaticAttachableHead, relative to a<br />station's origin.
        /// </summary>
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Read only.  Describes the Z coordinate of the origin of an ISpatialCube object, a three-dimensional area useful for describing the working area of IConveyerLane or IStaticAttachableHead, relative to a station's origin.")]
        [Model(true)]
        [DefaultValue(0)]
        public double CornerZ
        {
            get
            {
                return _fieldCornerZ;
            }
        }
        /// <summary>
        /// Describes an IStation object's spacial area, typically containing a head<br />Returns the delta vectors X, Y, Z dimensions<br />pdX  in, out - X dimension of a vector that traverses the entire<br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner<br />pdY  in, out - Y dimension of a vector that traverses the entire<br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner<br />pdZ  in, out - Z dimension of a vector that traverses the entire<br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner
        /// </summary>
        /// <param name="pdX">Returns the x-dimension of the delta vector</param>
        /// <param name="pdY">Returns the y-dimension of the delta vector</param>
        /// <param name="pdZ">Returns the z-dimension of the delta vector</param>
        public void GetDelta(out double pdX, out double pdY, out double pdZ)
        {
            // The outer try only logs and rethrows; retrying happens in the inner loop.
            try
            {
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                // The outputs are zeroed first and written from the locals only after the lock is
                // released.
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int retries = 0;
                // The lock is held across every retry, so LoadData and other calls on this object
                // wait until the remote call finishes or gives up.
                lock(LockObject)
                {
                    // The attempt count comes from the session; with a limit of 3, the loop runs
                    // at most three passes unless a helper changes retries.
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if session is lost but was restored successfully behind the scenes,
                            // we are ready to re-establish state here and retry the current operation:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // retries is passed by ref; this path ends the loop only if the
                                // helper advances the counter or restores IsServiceAlive, since
                                // continue skips the remote call.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // The server identifies the cube by its own OID, its parent's id and
                            // the server object id together.
                            GetChannel().GetDelta_Long( OID_Long, ParentId_Long, 
                                                   ServerObjectId, out  dX, out  dY, out  dZ);
                            
                            // A successful call marks the service alive again, so the next call on
                            // this session skips the reconnect check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException commEx)
                        {
                            // Only communication and socket errors are retried; any other
                            // exception leaves the loop at once and reaches the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                        }

                    } /* while */
                }
                // If the loop ends without a successful call and no exception escapes, these are
                // the zeros set above.
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
                return;   
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpatialCube.GetDelta(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Describes an IStation object's spacial area, typically containing a head<br />Returns the corner point X, Y, Z dimensions<br />pdX  in, out - X dimension of a vector that traverses the entire<br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner<br />pdY  in, out - Y dimension of a vector that traverses the entire<br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner<br />pdZ  in, out - Z dimension of a vector that traverses the entire<br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner
        /// </summary>
        /// <param name="pdX">Describes the X coordinate of the origin of an ISpatialCube object, a three-dimensional area useful for describing the working area of IConveyerLane or IStean attachable head, relative to the station's origin relative to the station's origin.</param>
        /// <param name="pdY">Describes the Y coordinate of the origin of an ISpatialCube object, a three-dimensional area useful for describing the working area of IConveyerLane or IStean attachable head, relative to the station's origin relative to the station's origin.</param>
        /// <param name="pdZ">Describes the Z coordinate of the origin of an ISpatialCube object, a three-dimensional area useful for describing the working area of IConveyerLane or IStean attachable head, relative to the station's origin relative to the station's origin.</param>
        public void GetCorner(out double pdX, out double pdY, out double pdZ)
        {
            // Same retry pattern as GetDelta, but it asks the server for the corner point.
            try
            {
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int retries = 0;
                // The lock is held for the whole retry sequence, as in GetDelta.
                lock(LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if session is lost but was restored successfully behind the scenes,
                            // we are ready to re-establish state here and retry the current operation:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // retries is passed by ref; this path ends the loop only if the
                                // helper advances the counter or restores IsServiceAlive.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            GetChannel().GetCorner_Long( OID_Long, ParentId_Long, 
                                                    ServerObjectId, out  dX, out  dY, out  dZ);
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException commEx)
                        {
                            // Only communication and socket errors are retried; other exceptions
                            // go straight to the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                        }

                    } /* while */
                }
                // If no call succeeded and no exception escaped, the caller receives zeros.
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
                return;   
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpatialCube.GetCorner(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Describes an IStation object's spacial area, typically containing a head<br />Returns the cube point (corner) and its X, Y, Z dimensions<br />pdCornerX  in, out - X dimension of a vector that traverses the entire<br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner<br />pdCornerY  in, out - Y dimension of a vector that traverses the entire<br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner<br />pdCornerZ  in, out - Z dimension of a vector that traverses the entire<br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner<br />pdDeltaX  in, out - X dimension of a vector that traverses the entire<br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner<br />pdDeltaY  in, out - Y dimension of a vector that traverses the entire<br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner<br />pdDeltaZ  in, out - Z dimension of a vector that traverses the entire<br />ISpatialCube area from the bottom front left corner (origin) to the top<br />back right corner
        /// </summary>
        /// <param name="pdCornerX">Describes the X coordinate of the origin of an ISpatialCube object, a three-dimensional area useful for describing the working area of IConveyerLane or IStean attachable head, relative to the station's origin relative to the station's origin.</param>
        /// <param name="pdCornerY">Describes the Y coordinate of the origin of an ISpatialCube object, a three-dimensional area useful for describing the working area of IConveyerLane or IStean attachable head, relative to the station's origin relative to the station's origin.</param>
        /// <param name="pdCornerZ">Describes the Z coordinate of the origin of an ISpatialCube object, a three-dimensional area useful for describing the working area of IConveyerLane or IStean attachable head, relative to the station's origin relative to the station's origin.</param>
        /// <param name="pdDeltaX">Returns the x-dimension of the delta vector</param>
        /// <param name="pdDeltaY">Returns the y-dimension of the delta vector</param>
        /// <param name="pdDeltaZ">Returns the z-dimension of the delta vector</param>
        public void GetCube(out double pdCornerX, out double pdCornerY, out double pdCornerZ, out double pdDeltaX, out double pdDeltaY, out double pdDeltaZ)
        {
            // Same retry pattern as GetDelta, fetching corner and extents in one round trip so
            // both come from a single server response.
            try
            {
                double dCornerX = 0;
                double dCornerY = 0;
                double dCornerZ = 0;
                double dDeltaX = 0;
                double dDeltaY = 0;
                double dDeltaZ = 0;
                pdCornerX = 0;
                pdCornerY = 0;
                pdCornerZ = 0;
                pdDeltaX = 0;
                pdDeltaY = 0;
                pdDeltaZ = 0;
                int retries = 0;
                // The lock is held for all attempts, as in GetDelta.
                lock(LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if session is lost but was restored successfully behind the scenes,
                            // we are ready to re-establish state here and retry the current operation:
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // retries is passed by ref; this path ends the loop only if the
                                // helper advances the counter or restores IsServiceAlive.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            GetChannel().GetCube_Long( OID_Long, ParentId_Long, 
                                                  ServerObjectId, out  dCornerX, out  dCornerY, 
                                                  out  dCornerZ, out  dDeltaX, out  dDeltaY, 
                                                  out  dDeltaZ);
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException commEx)
                        {
                            // Only communication and socket errors are retried; other exceptions
                            // go straight to the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
                        }

                    } /* while */
                }
                // If no call succeeded and no exception escaped, all six outputs are zero.
                pdCornerX = dCornerX;
                pdCornerY = dCornerY;
                pdCornerZ = dCornerZ;
                pdDeltaX = dDeltaX;
                pdDeltaY = dDeltaY;
                pdDeltaZ = dDeltaZ;
                return;   
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpatialCube.GetCube(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region GetChannel
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISpatialCube GetChannel()
        {
            // The contract name string must match the one the session manager uses for the
            // ISpatialCube channel.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISpatialCube>("ISpatialCube", SessionInstance);
        }
        #endregion GetChannel
        #region IProxy Members
        object IProxy.GetProxy()
        {
            // Exposes the service channel rather than this object.
            return GetChannel();
        }
        #endregion
        #region FindObject
        /// <summary>
        /// Performs a shallow search of child business objects.
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int to long widening keeps every value, so both overloads behave the same.
            return FindObject((long) nOid);
        }
        /// <summary>
        /// Performs a shallow search of child business objects.
        /// </summary>
	    public override IObject FindObject(long nOid)
	    {
	        IObject result = null;
			// debugging code
	        if (Logger.IsDebugEnabled)
	        {
	            Logger.DoLog("Starting SpatialCube[{1}]:FindObject({0})", nOid, OID_Long);
	        }

	        try
	        {
				// find object in this node
	            result = InternalFindObject(nOid);
	        }
			catch (Exception e)
            {
                Logger.DoLog("SpatialCube.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
			finally
			{
				// The finally block also runs when the search throws, so a failed search logs "did
				// not find" before the exception propagates.
				if(result != null)
				{
					Logger.DoLog("SpatialCube[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("SpatialCube[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
	        return result;
	    }
	    #endregion FindObject
		#region FindObjectDeep
		/// <summary>
		/// Performs a deep search of child business objects
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }
		/// <summary>
		/// Performs a deep search of child business objects
		/// </summary>
	    public override IObject FindObjectDeep(long nOid)
	    {
	        IObject result = null;
			// debugging code
	        if (Logger.IsDebugEnabled)
	        {
	            Logger.DoLog("Starting SpatialCube[{1}]:FindObjectDeep({0})", nOid, OID_Long);
	        }

	        try
	        {
				// find object in this node and children (deep)
	            result = InternalFindObjectDeep(nOid);
	        }
			catch (Exception e)
            {
                Logger.DoLog("SpatialCube.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
			finally
			{
				if(result != null)
				{
					Logger.DoLog("SpatialCube[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("SpatialCube[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
	        return result;
	    }
	    #endregion FindObjectDeep
        #region GetChildServerObjects
        /// <summary>
        /// Retrieves the child proxies for this object
        /// </summary>
	    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
			Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
	    {
	        // Checked before the try, so the finally block's Count access never sees a null
	        // dictionary.
	        if(dictServerObjects == null)
	        {
                throw new ArgumentNullException("dictServerObjects");
	        }
			// debugging code
			if(Logger.IsDebugEnabled)
			{
	            Logger.DoLog("Starting SpatialCube[{2}]:GetChildServerObjects({0},{1})", 
	                bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

            try
			{
				// add children server objects for this node and child nodes
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
            catch (Exception e)
            {
                Logger.DoLog("SpatialCube.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
			finally
			{
				Logger.DoLog("SpatialCube[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
	                bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
        /// <summary>
        /// Retrieves the child business objects for this object
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked before the try, so a null list is rejected before any search runs.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpatialCube.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion GetChildServerObjects
        #region FindServerObject
        /// <summary>
        /// Searches through the hierarchy looking for an object with the specified server object id.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Searches through the hierarchy looking for an object with the specified server object id.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;
            // debugging code
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SpatialCube[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // find object in this node
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpatialCube.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logged in finally, so an exception also produces a "did not find" entry.
                if (result != null)
                {
                    Logger.DoLog("SpatialCube[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("SpatialCube[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return result;
        }
        #endregion FindServerObject
        #region IsReferencedInHierarchy
        /// <summary>
        /// Determines if an object with the specified oid is referenced in the hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Determines if an object with the specified oid is referenced in the hierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;
            // debugging code
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SpatialCube[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpatialCube.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logged in finally, so after an exception this reports false.
                Logger.DoLog("SpatialCube[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
            return result;
        }
        #endregion IsReferencedInHierarchy
        #region Undo
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used; any further entries are ignored.
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object value = property.Value;
            // The hook may replace the value, and the result is written back into the undo record,
            // not into this object's fields.
            value = OnCustomUndo(id, value);
            property.Value = value;
        }
        #endregion // Undo
        #region InternalFindObject
        /// <summary>
        /// Performs a shallow INTERNAL search of child business objects.
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }
        /// <summary>
        /// Performs a shallow INTERNAL search of child business objects.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // The cube matches its own OID first; only otherwise is the search handed to the
                // hook.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpatialCube.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion InternalFindObject
        #region InternalFindObjectDeep
        /// <summary>
        /// Performs a deep INTERNAL search of child business objects
        /// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }
        /// <summary>
        /// Performs a deep INTERNAL search of child business objects
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // The self match comes first; a cube has no child objects of its own to descend
                // into.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpatialCube.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion InternalFindObjectDeep
        #region InternalFindServerObject
        /// <summary>
        /// Performs an internal search for an object with the specified server object id.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Performs an internal search for an object with the specified server object id.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // There is no own-id check here; matching is left entirely to the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpatialCube.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion InternalFindServerObject
        #region InternalGetChildServerObjects
        /// <summary>
        /// Retrieves the child proxies for this object
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
			Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
		}
        /// <summary>
        /// Retrieves the child business objects for this object
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
        #endregion InternalGetChildServerObjects
        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// Determines if an object with the specified oid is referenced in the hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Determines if an object with the specified oid is referenced in the hierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An object counts as referenced in its own hierarchy when the OID is its own.
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SpatialCube.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion InternalIsReferencedInHierarchy
    }
}
