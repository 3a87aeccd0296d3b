/*
 * Defines a read-only client-side proxy for a linear fixed reserve: primitive settings, a lazily
 * resolved reserve type, a fiducial list and a default pickup offset, all filled from a server
 * data contract. LoadData is the one entry point that copies contract values into the private
 * fields under LockObject, registers the instance in the session's static non-server cache, and
 * rebuilds or reuses the child objects. The public getters only read those fields, except TypeRef,
 * which turns a stored id into a LinearReserveType instance the first time it is read. IUndo swaps
 * stored values back into the fields, GetOffset asks the server through a retried channel call
 * inside a transaction, and the find and reference methods walk this object, its type reference,
 * fiducials and pickup offset in a fixed order before handing off to base-class hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.Drawing;
    
	[Serializable()]
    public sealed class LinearFixedReserve : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields
        /// <summary>
        /// Backing fields for the getters below; they change only through LoadData or IUndo.Undo,
        /// since no property has a setter.
        /// </summary>
        private int _fieldID = 0;
        private bool _fieldComponentIsFixed = false;
        private int _fieldCycleTime = 0;
        private int _fieldHeadWaitTime = 0;
        /// <summary>
        /// Cached LinearReserveType instance; it stays null until TypeRef or a deep/server search
        /// resolves it from _fieldTypeRefId, and LoadData sets it back to null.
        /// </summary>
        private LinearReserveType _fieldTypeRef;
        /// <summary>
        /// Holds only the id of the reserve type; it is readonly, so LoadData updates it in place
        /// through SetOID instead of replacing it.
        /// </summary>
        private readonly Coupler _fieldTypeRefId = new Coupler();
        private double _fieldOffsetX = 0.0d;
        private double _fieldOffsetY = 0.0d;
        private double _fieldOffsetZ = 0.0d;
        /// <summary>
        /// LoadData replaces this list on every call, so a reference taken from Fiducials before a
        /// reload keeps pointing at the old list.
        /// </summary>
        private ListProxy<Fiducial> _fieldFiducials;
        /// <summary>
        /// On reload this instance is kept and reloaded when the incoming contract has the same OID
        /// and object type; otherwise it is replaced or set to null.
        /// </summary>
        private PickupOffset _fieldDefaultPickupOffset;
        private Color _fieldColor;
        #endregion Fields

        #region Construction
        /// <summary>
        /// Create empty LinearFixedReserve object
        /// </summary>
        internal LinearFixedReserve()
        {
        }
        
        /// <summary>
        /// Create a new LinearFixedReserve object from the data contract.
        /// </summary>
        /// <param name="data">The server data.</param>
        /// <param name="parent">The parent object.</param>
        /// <param name="session">The session in which this object is created.</param>
        internal LinearFixedReserve(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFixedReserve data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):
            base(session)
        {
            // The parent must be set before LoadData and the cache registration, because
            // AddToServerObjectSubObjectCache is handed that same parent.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // Registers this instance under the parent after loading, so the OID it uses is
            // already the value LoadData may have remapped.
            this.AddToServerObjectSubObjectCache(parent);        
        }

        /// <summary>
        /// Create a new LinearFixedReserve object from an aid object
        /// </summary>
        /// <param name="parent"> Parent container of the LinearFixedReserve</param>
        /// <param name="aid">The aid of the LinearFixedReserve</param>
        /// <param name="session">The session in which this object is created.</param>
        internal LinearFixedReserve(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):
            base(session)
        {
            // This constructor loads no contract data, so every field keeps its default (zeros,
            // false, null list, null offset) until LoadData runs.
            this.SetParent(parent, false, true);
            _aid = aid;
            // Marking the object loaded here means a later LoadData call on a resource object
            // returns early; see the IsLoaded check in LoadData.
            IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Same steps as the data constructor, except that the aid is stored after LoadData has
        /// run.
        /// </summary>
        internal LinearFixedReserve(Contracts.Data.Business.Objects.LinearFixedReserve data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Generic loading entry point that receives the base contract type and forwards it only
        /// when it really is a LinearFixedReserve contract.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.LinearFixedReserve linearFixedReserve = data as Contracts.Data.Business.Objects.LinearFixedReserve;
            
            // A null argument or a contract of another type fails the "as" cast and is ignored,
            // leaving the current field values unchanged.
            if (linearFixedReserve != null)
            {
                this.LoadData(linearFixedReserve);
            }
        }

        /// <summary>
        /// Method simply loads the data parameter into the current instance object.
        /// </summary>
        /// <param name="data"></param>
        internal void LoadData(Contracts.Data.Business.Objects.LinearFixedReserve data)
        {
            // The lock keeps concurrent loads and readers that also use LockObject from seeing a
            // half-updated set of fields and children.
            lock(LockObject)
            {
                Logger.DoLog("Loading LinearFixedReserve with OID: {0}", data.OID);

                // A second load of an already loaded instance is ignored only when it is a
                // resource object; otherwise IsLoaded is cleared so it reads false until the new
                // values are in.
                if( IsLoaded )
                {
					// After the first successful load SetAsResourceObject is called below, so this
					// early return is what normally makes later LoadData calls on the same
					// instance do nothing.
					if (IsResourceObject)
						return;
                    
					IsLoaded = false;
                }

                // A negative OID that the session has mapped is swapped for its mapped value, and
                // the contract object itself is changed. Example: if MapOids maps -5 to 1200,
                // data.OID becomes 1200 and SetOid receives 1200.
                if (data.OID < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID)) {
                    data.OID = this.SessionInstance.MapOids[data.OID];
                }

                // The OID is set before the cache call below, which keys the instance by OID.
                SetOid(data.OID);



                // Plain copies of the primitive contract values; no range check is made here, so
                // CycleTime may arrive outside the 0–360000 given by its RangeValue attribute.
                _fieldID = data.ID;
                _fieldComponentIsFixed = data.ComponentIsFixed;
                _fieldCycleTime = data.CycleTime;
                _fieldHeadWaitTime = data.HeadWaitTime;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                _fieldColor = data.Color;

                // Load the associated properties
				base.LoadData(data);
				
                // Marks the instance as a resource object, the state that the early return at the
                // top of this method and the re-registration in OnDeserialization both check.
                SetAsResourceObject();
                // Makes this instance findable in the session's object cache by its (possibly
                // remapped) OID.
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                // Only the id of the type is stored here; the LinearReserveType object is not
                // fetched until it is first needed.
                _fieldTypeRefId.SetOID(data.TypeRef, SessionInstance);
                              // Dropping the cached type object makes the TypeRef getter resolve
                              // it again from the id that was just set.
                              _fieldTypeRef = null;

              
                // Create the complex FieldFiducials property objects
                _fieldFiducials = new ListProxy<Fiducial>(SessionInstance, this, false, false);
                // A null fiducial collection in the contract leaves an empty list rather than a
                // null one.
                if( data.Fiducials != null )
                {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial f in data.Fiducials)
                    {
                        // Each fiducial is looked up or created through the session helper with
                        // the new list as its owner, then added with AddInternal.
                        Fiducial fiducial = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Fiducial>(SessionInstance, f, _fieldFiducials);
                        _fieldFiducials.AddInternal(fiducial);
                    }
                }
                
                // A null pickup offset in the contract clears the field, so DefaultPickupOffset
                // then returns null.
                if( data.DefaultPickupOffset != null )
                {
                    // Reuse is allowed only when both the OID and the numeric object type match;
                    // the existing object is then reloaded in place, so references to it held
                    // elsewhere stay valid.
                    if (_fieldDefaultPickupOffset != null && _fieldDefaultPickupOffset.OID == data.DefaultPickupOffset.OID && (int)_fieldDefaultPickupOffset.ObjectType == data.DefaultPickupOffset.ObjectType_Int)
                    {
                        _fieldDefaultPickupOffset.LoadData(data.DefaultPickupOffset);
                    }
                    else
                    {
                        // For a different or first offset, the session helper returns a matching
                        // object or builds a new one with this reserve as its parent.
                        _fieldDefaultPickupOffset = (PickupOffset)ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PickupOffset, PickupOffset>(SessionInstance, data.DefaultPickupOffset, this, false);
                    }
                }
                else
                {
                    // Clears any offset from an earlier load so no stale child stays attached.
                    _fieldDefaultPickupOffset = null;
                }
                



                // Set last, so IsLoaded is true only after every field and child has been filled.
                IsLoaded = true;
            }
        }
        #endregion Construction        

        #region Methods

        /// <summary>
        /// Reload leaves the instance as it is; its values change only through LoadData,
        /// LoadDataFromBase or IUndo.Undo.
        /// </summary>
        public override void Reload()
        {
        }

        #endregion Methods

        #region Properties
        
        /// <summary>
        /// [Documentation-READONLY]
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Read-only.  Identifies type equipment for download purposes.  For internal use.")]
        public int ID
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldID;
            }
        }
        
        /// <summary>
        /// [Documentation]
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
        public bool ComponentIsFixed
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldComponentIsFixed;
            }
        }

        /// <summary>
        /// [Documentation]
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
        [RangeValue(0, 360000)]
        public int CycleTime
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldCycleTime;
            }
        }

        /// <summary>
        /// [Documentation-READONLY]
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        public int HeadWaitTime
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldHeadWaitTime;
            }
        }

        /// <summary>
        /// [Documentation]
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        [DefaultValue(null)]
        [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined physical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        public LinearReserveType TypeRef
        {
            // Resolves lazily: the first read creates or fetches the type object from the coupler,
            // and later reads return that cached instance.
            get
            {
                if( _fieldTypeRef != null )
                {
                    return _fieldTypeRef;
                }
                
                // If the coupler holds no id, nothing is fetched and the getter returns null.
                if( _fieldTypeRefId.IsLoaded )
                {
                    // The result is stored in _fieldTypeRef, so this lookup runs at most once
                    // between loads.
                    _fieldTypeRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Proxy.Business.Objects.LinearReserveType>(SessionInstance, _fieldTypeRefId);
                }
                
                return _fieldTypeRef;
            }
        }

        
        /// <summary>
        /// [Documentation]
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        public double OffsetX
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldOffsetX;
            }
        }

        /// <summary>
        /// [Documentation]
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        public double OffsetY
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldOffsetY;
            }
        }

        /// <summary>
        /// [Documentation]
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        public double OffsetZ
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldOffsetZ;
            }
        }

        /// <summary>
        /// [Documentation-READONLY]
        /// </summary>
        [PropertyStereoType(PropertyType.Collection)]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("Fiducial", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [Documentation("Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
        public ListProxy<Fiducial> Fiducials
        {
			[System.Diagnostics.DebuggerStepThrough()]
            get
            {
                // Returns the list built by the latest LoadData; it is null only when LoadData has
                // never run, for example after the aid constructor.
                return _fieldFiducials;
            }
        }

        /// <summary>
        /// [Documentation]
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Pickup Offset")]
        public PickupOffset DefaultPickupOffset
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldDefaultPickupOffset;
            }
        }

        /// <summary>
        /// [Documentation]
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(null)]
        [Documentation("Color of the reserve instance")]
        public Color Color
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _fieldColor;
            }
        }
        #endregion Properties

        #region Interface Implementation

        #region IDeserializationCallback Members
        /// <summary>
        /// Restores the session and parent links after deserialization.
        /// </summary>
        /// <param name="sender">The object that initiated the callback.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is taken from the static deserialization session, so that session must
            // be set before the object is deserialized.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Re-registers the instance in the object cache under its OID, as LoadData did, but
            // only when a session exists and the object is a resource object.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored after the session is in place.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region IServerObject Members
        /// <summary>
        /// Method to invoke GetOffset on the server
        /// </summary>
        public void GetOffset(out double pdX, out double pdY, out double pdZ) 
        {
			// The outer catch only logs and rethrows with "throw;", so the caller sees the
			// original exception and stack trace.
			try
			{
				double dbX = 0;
				double dbY = 0;
				double dbZ = 0;
				// Out parameters must be assigned on every path, so they are zeroed before any
				// server call.
				pdX = 0;
				pdY = 0;
				pdZ = 0;

				// Start a transaction
				using (TransactionScope oScopedTransaction = new TransactionScope(SessionInstance))
				{
					// Counts attempts; the loop ends on success via break or once the counter
					// reaches the session's MaxNumberOfRetryAttempts.
					int nRetryCount = 0;
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the service is known to be down and the session is not
							// initializing, no call is made; ForceCheckAlive is given the counter
							// by reference and the loop starts over.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}
							
							// The server call uses this object's OID, its parent id and its server
							// object id, and writes the results into the locals.
							GetChannel().GetOffset(OID, ParentId, ServerObjectId, out dbX, out dbY, out dbZ);
							// A successful call marks the service as reachable, so later calls
							// skip the liveness check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
                            // Communication and socket errors are both passed, with the counter by
                            // reference, to the same helper; any other exception leaves the loop,
                            // skips Commit and reaches the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                            
						}
					}

					// If the loop ended without a successful call, the locals still hold their
					// starting zeros and those are what the caller gets.
					pdX = dbX;
					pdY = dbY;
					pdZ = dbZ;
					
					// Commit the transaction
					oScopedTransaction.Commit();
				}
			}
			catch( Exception genEx )
			{
				// Logs at error level and rethrows; the transaction scope has been disposed
				// without Commit by this point.
				Logger.DoLog("LinearFixedReserve.GetOffset(): Got exception!", Logger.LogLevel.Error, genEx);
				throw;
			}
        }

        /// <summary>
        /// Method to get channel
        /// </summary>
        /// <returns>Channel</returns>
        private ILinearFixedReserve GetChannel()
        {
            // The channel is looked up by the interface name string and the session on every call
            // and is not cached in this object.
            return SessionManager.GetChannel<ILinearFixedReserve>("ILinearFixedReserve", SessionInstance);
        }

        /// <summary>
        /// Method to get Channel object of the proxy
        /// </summary>
        /// <returns>Channel object</returns>
        object IProxy.GetProxy()
        {
            // Gives callers of IProxy the same typed channel that GetOffset uses.
            return GetChannel();
        }

        #endregion
        #region IObject Members

		/// <summary>
		/// Method to find object with the passed in nOid from top hierarchy.
		/// </summary>
		/// <param name="nOid"> Oid of the object to be found</param>
		/// <returns>Found object</returns>
		public override IObject FindObject(int nOid)
		{
			// This and the other public IObject methods below wrap their Internal counterparts
			// with logging and rethrow; the start message is written only when debug logging is
			// on.
			IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LinearFixedReserve[{1}]:FindObject({0})", nOid, OID);
            }
			try
			{
				foundObject = InternalFindObject(nOid);
			}
			catch( Exception genEx )
			{
				Logger.DoLog("LinearFixedReserve.FindObject(): Got exception!", Logger.LogLevel.Error, genEx);
				throw;
			}
			finally
            {
                // Runs in finally, so when the search throws, foundObject is still null and a "did
                // not find" line is logged before the exception goes on.
                if (foundObject != null)
                {
                    Logger.DoLog("LinearFixedReserve[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LinearFixedReserve[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

			return foundObject;
		}

		/// <summary>
		/// Method to find object with the passed in nOid from bottom hierarchy.
		/// </summary>
		/// <param name="nOid"> Oid of the object to be found</param>
		/// <returns>Found object</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			// Same wrapper shape as FindObject, but it calls the deep search, which also looks
			// into the type reference, fiducials and pickup offset.
			IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LinearFixedReserve[{1}]:FindObjectDeep({0})", nOid, OID);
            }
			try
			{
				foundObject = InternalFindObjectDeep(nOid);
			}
			catch( Exception genEx )
			{
				Logger.DoLog("LinearFixedReserve.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, genEx);
				throw;
			}
			finally
			{
                // Also runs when InternalFindObjectDeep throws, in which case the not-found
                // message is written.
                if (foundObject != null)
                {
                    Logger.DoLog("LinearFixedReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LinearFixedReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

			return foundObject;
		}

		/// <summary>
		/// Method to get server owned child objects based on serverobject hierarchy
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Flag to indicate whether to include loaded objects.</param>
		/// <param name="nHierarchyLevel">The hierarchy level of the child objects to be obtained.</param>
		/// <param name="dictServerObjects">Dictionary of server objects, which are children</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before the try block, so an ArgumentNullException here is
			// thrown without the error log entry.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LinearFixedReserve[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
			try
			{
				// The internal override below adds nothing, so the dictionary is returned
				// unchanged by this class.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch( Exception genEx )
			{
				Logger.DoLog("LinearFixedReserve.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, genEx);
				throw;
			}
			finally
            {
                // Logs the dictionary count in finally, which is the count the caller passed in
                // since nothing is added here.
                Logger.DoLog("LinearFixedReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
		}

		/// <summary>
		/// Method to get all child objects.
		/// </summary>
		/// <param name="childObjects">List of objects to put the output in.</param>
		public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			// Checked before the try, like GetChildServerObjects, so a null list does not produce
			// the error log entry.
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				// The internal override adds nothing, so the caller's list comes back as it was.
				InternalGetChildSubObjects(childObjects);
			}
			catch( Exception genEx )
			{
				Logger.DoLog("LinearFixedReserve.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, genEx);
				throw;
			}
		}

		/// <summary>
		/// Method to find server object with the passed in nServerObjectId from top hierarchy.
		/// </summary>
		/// <param name="nServerObjectId">The server object id of the object to look for.</param>
		/// <returns>Found server object</returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Wrapper around InternalFindServerObject with start, result and error logging.
			IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LinearFixedReserve[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
			try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch( Exception genEx )
			{
				Logger.DoLog("LinearFixedReserve.FindServerObject(): Got exception!", Logger.LogLevel.Error, genEx);
				throw;
			}
			finally
			{
                // Written even when the search throws, in which case the not-found message is
                // logged.
                if (foundObject != null)
                {
                    Logger.DoLog("LinearFixedReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LinearFixedReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
			
			return foundObject;
		}

		/// <summary>
		/// Method to determine whether the object is referenced in the current subtree.
		/// </summary>
		/// <param name="nOid">The oid of the object to look for.</param>
		/// <returns>Yes, if found ; No, if not.</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Wrapper around InternalIsReferencedInHierarchy; false is the result logged when the
			// inner call throws.
			bool isReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LinearFixedReserve[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
			try
			{
				isReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch( Exception genEx )
			{	
				Logger.DoLog("LinearFixedReserve.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, genEx);
				throw;
			}
			finally
			{
				// Written in finally, so the returned value is logged on every call, not only when
				// debug logging is on.
				Logger.DoLog("LinearFixedReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID);
			}
			
			return isReferenced;
		}
		#endregion
           
        #region IUndo Members

		/// <summary>
		/// Method to Undo changes made, based on the passed in undo operation
		/// </summary>
		/// <param name="operation">Undo Operation</param>
		void IUndo.Undo(UndoOperation operation)
		{
			// Reapply values stored in the undo operation before it is deleted
			UndoProperty uoUndoProperty = operation[0];
			// Only the first entry of the operation is used, so one Undo call restores one
			// property.
			PropertyId eProperty = uoUndoProperty.Id;
			object oValue = uoUndoProperty.Value;
			
			// Each case swaps the field with the stored value and writes the old field value back
			// into the operation, so applying it again redoes the change. Example: CycleTime 100
			// with stored 50 gives CycleTime 50 and a stored 100.
			switch (eProperty)
			{
				// LinearFixedReserve Properties
				case PropertyId.LinearFixedReserve_ID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldID + "] Orig Value = [" + oValue + "].", "Undo");
                    {
				        // The cast requires the stored value to have the field's exact type; a
				        // boxed value of another type throws InvalidCastException before the field
				        // is changed.
				        int nSwap = _fieldID;
				        _fieldID = (int)oValue;
				        oValue = nSwap;
                    }
				    break;
				case PropertyId.LinearFixedReserve_ComponentIsFixed:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldComponentIsFixed + "] Orig Value = [" + oValue + "].", "Undo");
                    {
				        bool nSwap = _fieldComponentIsFixed;
				        _fieldComponentIsFixed = (bool)oValue;
				        oValue = nSwap;
                    }
				    break;
				case PropertyId.LinearFixedReserve_CycleTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldCycleTime + "] Orig Value = [" + oValue + "].", "Undo");
                    {
				        int nSwap = _fieldCycleTime;
				        _fieldCycleTime = (int)oValue;
				        oValue = nSwap;
                    }
				    break;
				case PropertyId.LinearFixedReserve_HeadWaitTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldHeadWaitTime + "] Orig Value = [" + oValue + "].", "Undo");
                    {
				        int nSwap = _fieldHeadWaitTime;
				        _fieldHeadWaitTime = (int)oValue;
				        oValue = nSwap;
                    }
				    break;
				case PropertyId.LinearFixedReserve_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + oValue + "].", "Undo");
                    {
				        double nSwap = _fieldOffsetX;
				        _fieldOffsetX = (double)oValue;
				        oValue = nSwap;
                    }
				    break;
				case PropertyId.LinearFixedReserve_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + oValue + "].", "Undo");
                    {
				        double nSwap = _fieldOffsetY;
				        _fieldOffsetY = (double)oValue;
				        oValue = nSwap;
                    }
				    break;
				case PropertyId.LinearFixedReserve_OffsetZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + oValue + "].", "Undo");
                    {
				        double nSwap = _fieldOffsetZ;
				        _fieldOffsetZ = (double)oValue;
				        oValue = nSwap;
                    }
				    break;
				case PropertyId.LinearFixedReserve_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldColor + "] Orig Value = [" + oValue + "].", "Undo");
                    {
				        Color nSwap = _fieldColor;
				        _fieldColor = (Color)oValue;
				        oValue = nSwap;
                    }
				    break;
				// TypeRef, Fiducials, DefaultPickupOffset and any other property id go to the
				// OnCustomUndo hook, whose return value is what gets stored back.
				default:
					oValue = OnCustomUndo( eProperty, oValue );
					break;
			}

			// Restore back into the undo list
			uoUndoProperty.Value = oValue;
		}
		#endregion

        #region overrides
		/// <summary>
		/// Method to find object with the passed in nOid from top hierarchy.
		/// </summary>
		/// <param name="nOid"> Oid of the object to be found</param>
		/// <returns>Found object</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject( int nOid )
		{
			try
			{
				// Matches only this object's own OID; the children are not searched here, unlike
				// InternalFindObjectDeep.
				if( OID == nOid )
				{
					return this;
				}                
                
                IObject foundSubItem = null;
                // Any other OID is left to the OnInternalFindObject hook, and its result, possibly
                // null, is returned as is.
                foundSubItem = OnInternalFindObject(nOid);
                return foundSubItem;
            }
			catch( Exception genEx )
			{
				Logger.DoLog("LinearFixedReserve.InternalFindObject(): Got exception!", Logger.LogLevel.Error, genEx);
				throw;
			}
		}

		/// <summary>
		/// Method to find object with the passed in nOid from bottom hierarchy.
		/// </summary>
		/// <param name="nOid"> Oid of the object to be found</param>
		/// <returns>Found object</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep( int nOid )
		{
			try
			{
                // Search order is this object, the type reference, the fiducial list, the pickup
                // offset and then the hook; the first match found wins.
                IObject foundItem = null;
				if( OID == nOid )
				{
					return this;
				}
			    // Unlike InternalIsReferencedInHierarchy, this search resolves and caches the type
			    // object from the coupler so its subtree can be searched.
			    if( _fieldTypeRef == null && _fieldTypeRefId.IsLoaded )
			    {
			        _fieldTypeRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Proxy.Business.Objects.LinearReserveType>(SessionInstance, _fieldTypeRefId);
			    }

                if( _fieldTypeRef != null )
                {
					// Each child's own subtree is searched before the child's own OID is compared
					// with nOid.
					foundItem = _fieldTypeRef.InternalFindObjectDeep(nOid);
                    if (foundItem != null) return foundItem;
					if( _fieldTypeRef.OID == nOid )
					{
						return _fieldTypeRef;
					}
                }
                
                // The list object itself has an OID, so it can be the returned match, not only the
                // fiducials inside it.
                if( _fieldFiducials != null )
                {
					foundItem = _fieldFiducials.InternalFindObjectDeep(nOid);
                    if (foundItem != null) return foundItem;
					if( _fieldFiducials.OID == nOid )
					{
						return _fieldFiducials;
					}
                }
                if( _fieldDefaultPickupOffset != null )
                {
					foundItem = _fieldDefaultPickupOffset.InternalFindObjectDeep(nOid);
                    if (foundItem != null) return foundItem;
					if( _fieldDefaultPickupOffset.OID == nOid )
					{
						return _fieldDefaultPickupOffset;
					}
                }
                // Reached only when nothing above matched; the hook's result, possibly null, is
                // returned.
                foundItem = OnInternalFindObjectDeep(nOid);

				return foundItem;
			}
			catch( Exception genEx )
			{
				Logger.DoLog("LinearFixedReserve.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, genEx);
				throw;
			}
		}

		/// <summary>
		/// Method to find server object with the passed in nServerObjectId from top hierarchy.
		/// </summary>
		/// <param name="nServerObjectId">The server object id of the object to look for.</param>
		/// <returns>Found server object</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject( int nServerObjectId )
		{
			try
			{
				IObject foundObject = null;
				// Compares the coupler's stored id with the server object id, so a match is found
				// without the type object being loaded.
				if( _fieldTypeRefId.IsLoaded  && _fieldTypeRefId.OID == nServerObjectId )
				{
                    if (_fieldTypeRef == null)
                    {
                        _fieldTypeRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Proxy.Business.Objects.LinearReserveType>(SessionInstance, _fieldTypeRefId);
                    }
                    // _fieldTypeRef is used here without a null check, so this line depends on the
                    // coupler lookup above returning an object.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldTypeRef.ObjectType);
					return _fieldTypeRef;
				}
                
				// After the type reference, the fiducial list and then the pickup offset are
				// searched, and the first non-null result is returned.
				if( _fieldFiducials != null )
				{
					foundObject = _fieldFiducials.InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) return foundObject;
				}
                if( _fieldDefaultPickupOffset != null )
                {
                    foundObject = _fieldDefaultPickupOffset.InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) return foundObject;
                }
                // Falls back to the hook when no child matched.
                foundObject = OnInternalFindServerObject(nServerObjectId);
					
				return foundObject;
			}
			catch( Exception genEx )
			{
				Logger.DoLog("LinearFixedReserve.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, genEx);
				throw;
			}
		}

		/// <summary>
		/// Method to get server owned child objects in the current sub-tree.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Flag to indicate whether to include loaded objects.</param>
		/// <param name="nHierarchyLevel">The hierarchy level of the child objects to be obtained.</param>
        /// <param name="dictServerObjects">Dictionary of server objects, which are children</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{	  
            // Do nothing
		}

		/// <summary>
		/// Method to get all child objects.
		/// </summary>
		/// <param name="childObjects">List of objects to put the output in.</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
            // Do nothing
		}

		/// <summary>
		/// Method to determine whether the object is referenced in the current subtree.
		/// </summary>
		/// <param name="nOid">The oid of the object to look for.</param>
		/// <returns>Yes, if found ; No, if not.</returns>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Follows the same order as the deep search, but returns true or false rather than
				// the object.
				if( OID == nOid )
				{
					return true;
				}
			    // Only a type object that has already been resolved is searched; if TypeRef has
			    // never been read, the type reference is skipped.
			    if( _fieldTypeRef != null )
			    {
			        if (_fieldTypeRef.InternalIsReferencedInHierarchy(nOid)) return true;
			        if( _fieldTypeRef.OID == nOid )
			        {
			            return true;
			        }
			    }
                
                // The list's subtree is checked first, then the list's own OID.
                if( _fieldFiducials != null )
                {
                    if (_fieldFiducials.InternalIsReferencedInHierarchy(nOid)) return true;
					if( _fieldFiducials.OID == nOid )
					{
						return true;
					}	    
                }

                if( _fieldDefaultPickupOffset != null )
                {
                    if (_fieldDefaultPickupOffset.InternalIsReferencedInHierarchy(nOid)) return true;
                    if( _fieldDefaultPickupOffset.OID == nOid )
                    {
                        return true;
                    }	    
                }

                // When no field matched, the decision is left to the
                // OnInternalIsReferencedInHierarchy hook.
                return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch( Exception genEx )
			{
				Logger.DoLog("LinearFixedReserve.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, genEx);
				throw;
			}
		}
        
        
        
        #endregion
		#endregion Interface Implementation
	}
}
