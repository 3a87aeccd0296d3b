using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using Point3dCollection = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d>;
using LinearReserveTypeCollection = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType>;
using LinearFixedReserveCollection = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFixedReserve>;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Properties;
using Cyretix.As.Oib.SiplacePro.Proxy.Server;

using Contracts = Cyretix.As.Oib.SiplacePro.Contracts;
using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    ///<summary>This document defines the IDL for communication with the LinearFeederType Entity on the SIPLACE Pro-Server.
    ///<para />
    /// LinearFeederType is a specialized object describing a linear reserve type (e.g. 64-20) and provides information specific to that object only, in addition to its children.</summary>
    [Serializable]
	public sealed class LinearFeederType : StaticObjectBase, IFeederType, IRestrictionObjectBase, IObject, IDeserializationCallback, IProxy, IUndo
    {

	#region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public LinearFeederType()
		{
				// The default constructor has no server data. All fields keep their initializers,
				// for example TrackStep 6, TrackCount 6 and OffsetTrayTeachingToolY 272, and the
				// three collections stay null.
				IsLoaded = true;
		}

        internal LinearFeederType(int nOid, Session session) : base (session)
        { Load(nOid); }

        internal LinearFeederType(String strPath, Session session) : base (session)
        { Load(strPath); }

		/// <summary>
		/// The contract object is read, and its OID may be rewritten, by LoadData (see the negative
		/// OID mapping there).
		/// </summary>
		internal LinearFeederType(Contracts.Data.Business.Objects.LinearFeederType data, Session session) : base (session)
        { LoadData(data); }

        /// <summary>
        /// The explicit cast throws InvalidCastException when data is a named object of another
        /// contract type.
        /// </summary>
        internal LinearFeederType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base (session)
        { LoadData((Contracts.Data.Business.Objects.LinearFeederType)data); }
	#endregion

	#region Interface Members

        ///<summary>Indicates whether this feeder type is a custom object. Always false.</summary>
        public Boolean IsCustomObject
        {
            // This is a constant, so a custom flag in the server data never changes it.
            get { return false; }
        }

        ///<summary>Returns the reserve type of the first linear fixed reserve, or null if there is none.</summary>
        public IReserveType ToReserveType()
        {
            // Only the first fixed reserve, in the order the server sent them, decides the result.
            // An empty list gives null.
            if (LinearFixedReserves.Count > 0)
            {
                LinearFixedReserve fixedReserve = LinearFixedReserves[0];
                return fixedReserve.TypeRef;
            }
            return null;
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is taken from Session.InitializingSessionForDeserialization, not from
            // the serialized data. It has to be set before the cache registration below, which
            // goes through _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // The instance is registered only when a session is present and the object was
            // serialized as a resource object. It goes into the static object cache, whereas
            // LoadData uses AddNamedObject.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }
            // Parent links are restored only after the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }
	#endregion

	#region Load Methods

        private void Load(int nOid)
        {
            int iRetryAttempts = 0;
            // The retry counter is advanced only inside ReliableChannelHelper through the ref
            // argument. The loop ends on the first successful call (break) or once the counter
            // reaches MaxNumberOfRetryAttempts. If it ends the second way without an exception, no
            // data has been applied.
            while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The server is called only while the session reports the service alive or is
                    // still initializing. Otherwise ForceCheckAlive is asked to re-check and to
                    // count the attempt.
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        LoadData(GetChannel().LoadNi(nOid));
                        // A successful call marks the service alive again, so later calls in this
                        // session go straight to the server.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    //Service is not alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException soex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, soex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("LinearFeederType.Load(int nOid): Got exception!", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// This overload calls the server straight away on each attempt, with no IsServiceAlive
        /// check first. Communication and socket errors are still counted through
        /// ReliableChannelHelper.
        /// </summary>
        private void Load(String strPath)
        {
            int iRetryAttempts = 0;
            while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException soex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, soex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("LinearFeederType.Load(string strPath): Got exception!", ex);
                    throw;
                }
            }
        }

		/// <summary>
		/// Data of any other contract type is ignored silently because the "as" cast yields null,
		/// and the object keeps its current state.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
            Contracts.Data.Business.Objects.LinearFeederType realData = data as Contracts.Data.Business.Objects.LinearFeederType;
            if (realData != null)
            {
				LoadData(realData);
			}
		}

		internal void LoadData(Contracts.Data.Business.Objects.LinearFeederType data)
        {
			lock (LockObject)
			{
                Logger.DoLog("Loading LinearFeederType with OID: {0}", data.OID);

                // Once this instance has been fully loaded and marked as a resource object, later
                // calls return here and leave every field and collection as it is. The log line
                // above is still written for those calls.
                if (IsLoaded && IsResourceObject)
                    return;
                // IsLoaded stays false for the whole load and becomes true only at the end. If any
                // step below throws, the instance is left with IsLoaded false and with only part
                // of its fields and collections replaced.
                IsLoaded = false;

                // Negative OIDs are replaced through the session's MapOids table, and only when
                // the table has an entry for them. An unmapped negative OID is kept as it is. For
                // example, data.OID -5 with MapOids[-5] = 1234 becomes 1234. The write goes into
                // the passed contract object, so the caller's data object changes too.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before base.LoadData and before the cache registration, so both
                // see the mapped value and not the original negative one.
                SetOid(data.OID);

                base.LoadData(data);
                //Properties
                _fieldReserveResources = data.ReserveResources;
                _fieldOffsetTrayTeachingToolY = data.OffsetTrayTeachingToolY;
                _fieldValidReserveWidth = data.ValidReserveWidth;
                // These are plain casts from the wire integers to enums. A number with no named
                // member is stored as an unnamed enum value without any error.
                _fieldBaseTypeID = (ResourceIDs)data.BaseTypeID_Int;
                _fieldSpecies = (FeederSpecies)data.Species_Int;
                _fieldSubclass = (FeederSubclass)data.Subclass_Int;
                _fieldCode = data.Code;
                _fieldTrackStep = data.TrackStep;
                _fieldTrackCount = data.TrackCount;
                _fieldOffsetHole1Hole2X = data.OffsetHole1Hole2X;
                _fieldOffsetHole1Hole2Y = data.OffsetHole1Hole2Y;
                _fieldSizeY = data.SizeY;
                _fieldSizeZ = data.SizeZ;
                _fieldSizeX = data.SizeX;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                _fieldHasTrackStep = data.HasTrackStep;
                _fieldColor = data.Color;
                _fieldSupports0201 = data.Supports0201;
                _fieldFeederGroup = data.FeederGroup;
                _fieldDeviceSpecies = (DeviceSpecies)data.DeviceSpecies_Int;
                _fieldFeederGeneration = (FeederGeneration)data.FeederGeneration_Int;
                _fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;
                _fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;
                _fieldSupports01005 = data.Supports01005;
                _fieldBlockedTracksRight = data.BlockedTracksRight;
                _fieldSupports03015 = data.Supports03015;
                _fieldPickupSequenceHandling = (PickupSequenceHandling)data.PickupSequenceHandling_Int;

                // This must run before the collections are built. Both this flag and IsLoaded have
                // to be set for a later LoadData to skip (see the early return at the top).
                SetAsResourceObject();
                //The instance must be added to the cache before loading child collections to prevent deadlock
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                //Collections
                _fieldReserveLocations = new Point3dCollection(SessionInstance, this);
                // When the server sends no list, the collection stays empty rather than null, so
                // code after LoadData can read Count without a null check.
                if (data.ReserveLocations != null)
                {
                    foreach (var member in data.ReserveLocations)
                    {
                        // Reserve locations and fixed reserves are built through the non-server
                        // helper with their collection passed as owner. The allowed reserve types
                        // below are resolved without an owner.
                        var wrapper = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, member, _fieldReserveLocations);
                        _fieldReserveLocations.AddInternal(wrapper);
                    }
                }
                _fieldAllowedLinearReserveTypes = new LinearReserveTypeCollection(SessionInstance, this);
                if (data.AllowedLinearReserveTypes != null)
                {
                    foreach (var member in data.AllowedLinearReserveTypes)
                    {
                        var wrapper = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, member);
                        _fieldAllowedLinearReserveTypes.AddInternal(wrapper);
                    }
                }
                _fieldLinearFixedReserves = new LinearFixedReserveCollection(SessionInstance, this);
                if (data.LinearFixedReserves != null)
                {
                    foreach (var member in data.LinearFixedReserves)
                    {
                        var wrapper = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.LinearFixedReserve, LinearFixedReserve>(SessionInstance, member, _fieldLinearFixedReserves);
                        _fieldLinearFixedReserves.AddInternal(wrapper);
                    }
                }
                // The object type and the completion hook are set before IsLoaded becomes true.
                // Code inside OnLoadDataComplete therefore still sees the object as not loaded.
                UpdateObjectType(Proxy.Types.ObjectType.LinearFeederType);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        ///<summary>Re-loads the object from SIPLACE Pro.</summary>
        ///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the object could not be reloaded</exception>
        public override void Reload()
        { int iRetryAttempts = 0; while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) { try { if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing) { Contracts.Data.Business.Objects.LinearFeederType data = GetChannel().LoadNi(OID); LoadData(data); SessionInstance.IsServiceAlive = true; break; }/* Service is not alive */ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts); } catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, SessionInstance); } catch (System.Net.Sockets.SocketException soex) { ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, soex, SessionInstance); } catch(Exception ex) { Logger.DoLog("LinearFeederType.Reload(): Got exception!", ex); throw; } } }
	#endregion

	#region Properties

        /// <summary>
        /// Holds backing field for property ReserveResources
        /// </summary>
        private Int32 _fieldReserveResources = 0;
        ///<summary>Tracks that the Linear Feeder provides for Reserves (e.g. 6 Tracks)<para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("Tracks that the Linear Feeder provides for Reserves (e.g. 6 Tracks)")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Int32 ReserveResources {
			get  { return _fieldReserveResources; }
		}

        /// <summary>
        /// Holds backing field for property OffsetTrayTeachingToolY
        /// </summary>
        private Double _fieldOffsetTrayTeachingToolY = 272;
        ///<summary>Read-only.  Calculates a pickup location y value relative to feeder origin<para />
		///
		/// Read only. [Default: 272]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(272)]
		[Documentation("Read-only.  Calculates a pickup location y value relative to feeder origin")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double OffsetTrayTeachingToolY {
			// The initializer 272 applies only until LoadData runs, or for an instance made with
			// the default constructor.
			get  { return _fieldOffsetTrayTeachingToolY; }
		}

        /// <summary>
        /// Holds backing field for property ValidReserveWidth
        /// </summary>
        private Double _fieldValidReserveWidth = 0;
        ///<summary>Read-only.  Reserve width (in mm) associated with a linear feeder.<para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("Read-only.  Reserve width (in mm) associated with a linear feeder.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double ValidReserveWidth {
			get  { return _fieldValidReserveWidth; }
		}

        /// <summary>
        /// Holds backing field for property ReserveLocations
        /// </summary>
		private Point3dCollection _fieldReserveLocations;
        ///<summary>Link to the Point3dCollection, which works with objects that hold three-dimensional information relating to objects with
        /// physical dimensions feeders).
        ///<para />
		///
		/// Read only.</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [Documentation("Link to the Point3dCollection, which works with objects that hold three-dimensional information relating to objects with physical dimensions feeders).")]
        [Model(visible: true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Collection)]
		[CollectionType("Point3d", Attributes.CollectionTypeAttribute.PartType.Value, 1, Proxy.Types.ObjectStereotype.Object)]
		public Point3dCollection ReserveLocations {
			// This is null on a default-constructed instance and is replaced by a new collection
			// each time LoadData applies data.
			get  { return _fieldReserveLocations; }
		}

        /// <summary>
        /// Holds backing field for property AllowedLinearReserveTypes
        /// </summary>
		private LinearReserveTypeCollection _fieldAllowedLinearReserveTypes;
        ///<summary>Read-only link to a list of available LinearReserveTypes.<para />
		///
		/// Read only.</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [Documentation("Read-only link to a list of available LinearReserveTypes.")]
        [Model(visible: true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Collection)]
		[CollectionType("LinearReserveType", Attributes.CollectionTypeAttribute.PartType.Value, 1, Proxy.Types.ObjectStereotype.Object)]
		public LinearReserveTypeCollection AllowedLinearReserveTypes {
			// This is null on a default-constructed instance and is replaced by a new collection
			// each time LoadData applies data.
			get  { return _fieldAllowedLinearReserveTypes; }
		}

        /// <summary>
        /// Holds backing field for property LinearFixedReserves
        /// </summary>
		private LinearFixedReserveCollection _fieldLinearFixedReserves;
        ///<summary>Link to associated linear fixed reserves.<para />
		///
		/// Read only.</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [Documentation("Link to associated linear fixed reserves.")]
        [Model(visible: true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Collection)]
		[CollectionType("LinearFixedReserve", Attributes.CollectionTypeAttribute.PartType.Value, 1, Proxy.Types.ObjectStereotype.StaticObject)]
		public LinearFixedReserveCollection LinearFixedReserves {
			// This is null on a default-constructed instance. ToReserveType reads this collection
			// directly.
			get  { return _fieldLinearFixedReserves; }
		}

        /// <summary>
        /// Holds backing field for property BaseTypeID
        /// </summary>
        private ResourceIDs _fieldBaseTypeID = ResourceIDs.Undefined;
        ///<summary>Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or
        /// an original feeder type on which a user-defined nozzle or a user-defined feeder is based. <para />
		///
		/// Read only. [Default: Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(ResourceIDs.Undefined)]
		[Documentation("Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
		[Model(visible: true)]
		public ResourceIDs BaseTypeID {
			// The value is the server's BaseTypeID_Int cast to ResourceIDs, so it can be a number
			// with no named member.
			get  { return _fieldBaseTypeID; }
		}

        /// <summary>
        /// Holds backing field for property Species
        /// </summary>
        private FeederSpecies _fieldSpecies = FeederSpecies.Undefined;
        ///<summary>Read-only.  Categorization of feeder types that subdivides SubClass. <para />
		///
		/// Read only. [Default: Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Undefined]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(FeederSpecies.Undefined)]
		[Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
		[Model(visible: true)]
		public FeederSpecies Species {
			get  { return _fieldSpecies; }
		}

        /// <summary>
        /// Holds backing field for property Subclass
        /// </summary>
        private FeederSubclass _fieldSubclass = FeederSubclass.Undefined;
        ///<summary>Read only.
        /// Generic category of available feeder, which is further subdivided by Species.<para />
		///
		/// Read only. [Default: Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass.Undefined]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(FeederSubclass.Undefined)]
		[Documentation("Read only. Generic category of available feeder, which is further subdivided by Species.")]
		[Model(visible: true)]
		public FeederSubclass Subclass {
			get  { return _fieldSubclass; }
		}

        /// <summary>
        /// Holds backing field for property Code
        /// </summary>
        private Int32 _fieldCode = 0;
        ///<summary>Read-only.  Required for backward compatibility with the Line Computer.<para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("Read-only.  Required for backward compatibility with the Line Computer.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Int32 Code {
			get  { return _fieldCode; }
		}

        /// <summary>
        /// Holds backing field for property TrackStep
        /// </summary>
        private Int32 _fieldTrackStep = 6;
        ///<summary>Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder
        /// on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is
        /// 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.<para />
		///
		/// Read only. [Default: 6] [RangeValue: Min = 3, Max = 6]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [RangeValue(3, 6)]
        [DefaultValue(6)]
		[Documentation("Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Int32 TrackStep {
			// The getter returns whatever LoadData stored. The [RangeValue(3, 6)] bounds are not
			// applied on this path.
			get  { return _fieldTrackStep; }
		}

        /// <summary>
        /// Holds backing field for property TrackCount
        /// </summary>
        private Int32 _fieldTrackCount = 6;
        ///<summary>Read only. Number of tracks that the feeder will occupy.<para />
		///
		/// Read only. [Default: 6] [RangeValue: Min = 0, Max = 120]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [RangeValue(0, 120)]
        [DefaultValue(6)]
		[Documentation("Read only. Number of tracks that the feeder will occupy.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Int32 TrackCount {
			// The value comes unchanged from the server data. The [RangeValue(0, 120)] bounds are
			// not applied here.
			get  { return _fieldTrackCount; }
		}

        /// <summary>
        /// Holds backing field for property OffsetHole1Hole2X
        /// </summary>
        private Double _fieldOffsetHole1Hole2X = 0;
        ///<summary>Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when
        /// calculating pickup positions (PUPS) for particular components. <para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double OffsetHole1Hole2X {
			get  { return _fieldOffsetHole1Hole2X; }
		}

        /// <summary>
        /// Holds backing field for property OffsetHole1Hole2Y
        /// </summary>
        private Double _fieldOffsetHole1Hole2Y = 0;
        ///<summary>Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when
        /// calculating pickup positions (PUPS) for particular components.<para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double OffsetHole1Hole2Y {
			get  { return _fieldOffsetHole1Hole2Y; }
		}

        /// <summary>
        /// Holds backing field for property SizeY
        /// </summary>
        private Double _fieldSizeY = 0;
        ///<summary>Y dimension
        /// (e.g., width) of an object (in mm's).<para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("Y dimension (e.g., width) of an object (in mm's).")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double SizeY {
			get  { return _fieldSizeY; }
		}

        /// <summary>
        /// Holds backing field for property SizeZ
        /// </summary>
        private Double _fieldSizeZ = 0;
        ///<summary>Read only.  Z
        /// dimensions (height) of an object. <para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("Read only. Z dimensions (height) of an object.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double SizeZ {
			get  { return _fieldSizeZ; }
		}

        /// <summary>
        /// Holds backing field for property SizeX
        /// </summary>
        private Double _fieldSizeX = 0;
        ///<summary>X dimension
        /// of an object (in mm's). <para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("X dimension of an object (in mm's).")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double SizeX {
			get  { return _fieldSizeX; }
		}

        /// <summary>
        /// Holds backing field for property OffsetZeroPointX
        /// </summary>
        private Double _fieldOffsetZeroPointX = 0;
        ///<summary>Offset X vector from object's origin to zero point of its current position. For example,
        /// SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning
        /// purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left
        /// corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside,
        /// IPanel, IReceptacle, and ITrayReserveType only
        /// (mm's). <para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double OffsetZeroPointX {
			get  { return _fieldOffsetZeroPointX; }
		}

        /// <summary>
        /// Holds backing field for property OffsetZeroPointY
        /// </summary>
        private Double _fieldOffsetZeroPointY = 0;
        ///<summary>Offset
        /// Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center
        /// of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the
        /// vector from that origin to the Y coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).
        /// This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only
        /// (mm's). <para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the Y coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double OffsetZeroPointY {
			get  { return _fieldOffsetZeroPointY; }
		}

        /// <summary>
        /// Holds backing field for property OffsetZeroPointZ
        /// </summary>
        private Double _fieldOffsetZeroPointZ = 0;
        ///<summary>Offset Z vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center
        /// of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the
        /// vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).
        /// This property is user-defined for Receptacle only.<para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("Offset Z vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double OffsetZeroPointZ {
			get  { return _fieldOffsetZeroPointZ; }
		}

        /// <summary>
        /// Holds backing field for property HasTrackStep
        /// </summary>
        private Boolean _fieldHasTrackStep = false;
        ///<summary>Read-only.  True indicates if the feeder is assigned a
        /// track step, which is based on feeder width and assists with positioning a feeder on a
        /// table.  Default value: False.<para />
		///
		/// Read only. [Default: false]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(false)]
		[Documentation("Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Boolean HasTrackStep {
			get  { return _fieldHasTrackStep; }
		}

        /// <summary>
        /// Holds backing field for property Color
        /// </summary>
        private System.Drawing.Color _fieldColor;
        ///<summary>Changes an object's color
        /// in SIPLACE Pro Desk. <para />
		///
		/// Read only. [Default: (string)null]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
		[DefaultValue(null)]
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Drawing.Color Color {
			// A default-constructed instance holds default(Color), which is Color.Empty, because
			// the [DefaultValue(null)] attribute does not set the field.
			get  { return _fieldColor; }
		}

        /// <summary>
        /// Holds backing field for property Supports0201
        /// </summary>
        private Boolean _fieldSupports0201 = false;
        ///<summary>Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False
        /// Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.   
        ///          Only MVS 340 supports 0201 components at this time.  
        ///          DCA Cameras are 0201 capable.  
        ///          Currently, only feeder 3x8_0201 supports 0201 components.<para />
		///
		/// Read only. [Default: false]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(false)]
		[Documentation("Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Boolean Supports0201 {
			get  { return _fieldSupports0201; }
		}

        /// <summary>
        /// Holds backing field for property FeederGroup
        /// </summary>
        private Int32 _fieldFeederGroup = 0;
        ///<summary>Read-only.  Feeder subtype in conjunction with FeederType.Species defines the attributes of a feeder.<para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("Determines the group of alternative feeders")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Int32 FeederGroup {
			get  { return _fieldFeederGroup; }
		}

        /// <summary>
        /// Holds backing field for property DeviceSpecies
        /// </summary>
        private DeviceSpecies _fieldDeviceSpecies = DeviceSpecies.Feeder;
        ///<summary>Marks special devices, which are modeled as feeder types, like reject conveyors or dip modules<para />
		///
		/// Read only. [Default: Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies.Feeder]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(DeviceSpecies.Feeder)]
		[Documentation("Marks special devices, which are modeled as feeder types, like reject conveyors or dip modules")]
		[Model(visible: true)]
		public DeviceSpecies DeviceSpecies {
			get  { return _fieldDeviceSpecies; }
		}

        /// <summary>
        /// Holds backing field for property FeederGeneration
        /// </summary>
        private FeederGeneration _fieldFeederGeneration = FeederGeneration.Standard;
        ///<summary>Read-only.  Feeder generation<para />
		///
		/// Read only. [Default: Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration.Standard]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(FeederGeneration.Standard)]
		[Documentation("Read-only.  Feeder generation")]
		[Model(visible: true)]
		public FeederGeneration FeederGeneration {
			get  { return _fieldFeederGeneration; }
		}

        /// <summary>
        /// Holds backing field for property StaticCollisionBorderZ
        /// </summary>
        private Double _fieldStaticCollisionBorderZ = 0;
        ///<summary>Border which the feeder is standing into the machine in mm's.<para />
		///
		/// Read only. [Default: 0] [RangeValue: Min = 0, Max = 500]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [RangeValue(0, 500)]
        [DefaultValue(0)]
		[Documentation("Border which the feeder is standing into the machine in mm's.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double StaticCollisionBorderZ {
			// The value comes unchanged from the server data. The [RangeValue(0, 500)] bounds are
			// not applied here.
			get  { return _fieldStaticCollisionBorderZ; }
		}

        /// <summary>
        /// Holds backing field for property AllowSetupByOptimizer
        /// </summary>
        private Boolean _fieldAllowSetupByOptimizer = true;
        ///<summary>Defines that the optimizer is allowed to setup a feeder automatically during a free optimization
        /// in case its needed to supply a component<para />
		///
		/// Read only. [Default: true]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(true)]
		[Documentation("Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Boolean AllowSetupByOptimizer {
			get  { return _fieldAllowSetupByOptimizer; }
		}

        /// <summary>
        /// Holds backing field for property Supports01005
        /// </summary>
        private Boolean _fieldSupports01005 = false;
        ///<summary>Marks a Feeder Type as part of the 01005 advanced technology<para />
		///
		/// Read only. [Default: false]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(false)]
		[Documentation("Marks a Feeder Type as part of the 01005 advanced technology")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Boolean Supports01005 {
			get  { return _fieldSupports01005; }
		}

        /// <summary>
        /// Holds backing field for property BlockedTracksRight
        /// </summary>
        private Int32 _fieldBlockedTracksRight = 0;
        ///<summary>Count of tracks, which are additional to the track count
        /// blocked on the right side of the feeder. <para />
		///
		/// Read only. [Default: 0]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(0)]
		[Documentation("Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Int32 BlockedTracksRight {
			get  { return _fieldBlockedTracksRight; }
		}

        /// <summary>
        /// Holds backing field for property Supports03015
        /// </summary>
        private Boolean _fieldSupports03015 = false;
        ///<summary>Marks a Feeder Type as part of the 03015 advanced technology<para />
		///
		/// Read only. [Default: false]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(false)]
		[Documentation("Marks a Feeder Type as part of the 03015 advanced technology")]
		[Model(visible: true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
		public Boolean Supports03015 {
			get  { return _fieldSupports03015; }
		}

        /// <summary>
        /// Holds backing field for property PickupSequenceHandling
        /// </summary>
        private PickupSequenceHandling _fieldPickupSequenceHandling = PickupSequenceHandling.FixByOptimizer;
        ///<summary>Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)<para />
		///
		/// Read only. [Default: Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling.FixByOptimizer]</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the value of this property could not be retrieved</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of the property could not be added to the rollback log</exception>
        [DefaultValue(PickupSequenceHandling.FixByOptimizer)]
		[Documentation("Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
		[Model(visible: true)]
		public PickupSequenceHandling PickupSequenceHandling {
			// The value is the server's PickupSequenceHandling_Int cast without validation.
			get  { return _fieldPickupSequenceHandling; }
		}
		#endregion
		#region Operations

		///<summary>Used by the sequence optimizer: Returns true if more than one nozzle of size S can be placed together on a feeder bank.</summary>
        [Model(visible: false)]
        public Boolean HasCombinableReserves
        { get { bool ret = false; int iRetryAttempts = 0; while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) { try { if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing) { ret = GetChannel().get_HasCombinableReserves(OID); SessionInstance.IsServiceAlive = true; break; }/* Service is not alive */ ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts); } catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, SessionInstance); } catch (System.Net.Sockets.SocketException soex) { ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, soex, SessionInstance); } catch(Exception ex) { Logger.DoLog("LinearFeederType:bool HasCombinableReserves: Got exception!", ex); throw; } } return ret; } }
		///<summary>Feeder size (in mm) plus pickup point location.</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of one of the parameters could not be added to the rollback log</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the feeder size could not be retrieved</exception>
		///<exception cref="ArgumentNullException">If one of the required parameters is null (Only on update)</exception>
		///<exception cref="ArgumentException">If one of the parameters is empty and the field allows no empty strings (Only on update)</exception>
		///<exception cref="ArgumentException">If the length of a string parameter is shorter or even longer than defined by the attribute <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.LengthAttribute"/> (Only on update)</exception>
		///<exception cref="ArgumentException">If the value of a numeric parameter is lower or even higher than defined by the attribute <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue"/> (Only on update)</exception>
		public void GetSize(out Double pdX, out Double pdY, out Double pdZ)
        {
            try
            {
                // The server writes into these locals, and the out parameters get their values
                // only after the retry loop. When no attempt succeeds and nothing is thrown, the
                // caller receives 0, 0, 0.
                Double pdOutX = 0;
                Double pdOutY = 0;
                Double pdOutZ = 0;

                // Out parameters must be assigned on every path that returns. They are set to 0
                // here, before any remote call.
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int iRetryAttempts = 0;
                    while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // This inner try has no general catch. Errors other than communication and
                        // socket errors skip the retries and go straight to the outer catch.
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // GetChannel is called on every attempt, so each retry asks
                                // SessionManager for the channel again instead of reusing the one
                                // that just failed.
                                GetChannel().GetSize(OID, out pdOutX, out pdOutY, out pdOutZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            //Service is not alive
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, soex, SessionInstance);
                        }
                    }
                    pdX = pdOutX;
                 	pdY = pdOutY;
                 	pdZ = pdOutZ;
                    // Commit is reached only when the loop ends without an exception. An exception
                    // leaves the using block through Dispose without Commit and is then logged and
                    // rethrown by the outer catch.
                    transaction.Commit();
                }
            }
            catch(Exception ex)
            {
                Logger.DoLog("LinearFeederType.GetSize(): Got exception!", ex);
                throw;
            }
        }
		///<summary>Feeder offset in mm, which has to be added to PP1 of the nozzle to get the 
		/// reference point to place the component on the board / panel. 
		/// (offset between the first component center (hole 1) and the second component center (hole2)).
		/// PPI of nozzle definition must be valid for all nozzles that are used at the moment; 
		/// if not, offset parameter is set to 0.</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of one of the parameters could not be added to the rollback log</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the feeder size could not be retrieved</exception>
		///<exception cref="ArgumentNullException">If one of the required parameters is null (Only on update)</exception>
		///<exception cref="ArgumentException">If one of the parameters is empty and the field allows no empty strings (Only on update)</exception>
		///<exception cref="ArgumentException">If the length of a string parameter is shorter or even longer than defined by the attribute <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.LengthAttribute"/> (Only on update)</exception>
		///<exception cref="ArgumentException">If the value of a numeric parameter is lower or even higher than defined by the attribute <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue"/> (Only on update)</exception>
		public void GetOffsetHole1Hole2(out Double pdX, out Double pdY) {
            // This asks the server each time. It does not return the OffsetHole1Hole2X/Y values
            // cached by LoadData.
            try {
                Double pdOutX = 0;
                Double pdOutY = 0;
                pdX = 0;
                pdY = 0;
                using (var transaction = new TransactionScope(SessionInstance)) {
                    int iRetryAttempts = 0;
                    while(iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing) {
                                GetChannel().GetOffsetHole1Hole2(OID, out pdOutX, out pdOutY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }                          
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, soex, SessionInstance);
                        }
                    }
                    // The out values are 0, 0 when the loop ends without a successful call.
                    pdX = pdOutX;
                 	pdY = pdOutY;
                    transaction.Commit();
                }
            }
            catch(Exception ex) {
                Logger.DoLog("LinearFeederType.GetOffsetHole1Hole2(): Got exception!", ex);
                throw;
            }
        }
		///<summary>Offset vector from object's origin to 0 point of its current position.</summary>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RollbackException">If the value of one of the parameters could not be added to the rollback log</exception>
		///<exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Server.ServerInteractionException">If the feeder size could not be retrieved</exception>
		///<exception cref="ArgumentNullException">If one of the required parameters is null (Only on update)</exception>
		///<exception cref="ArgumentException">If one of the parameters is empty and the field allows no empty strings (Only on update)</exception>
		///<exception cref="ArgumentException">If the length of a string parameter is shorter or even longer than defined by the attribute <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.LengthAttribute"/> (Only on update)</exception>
		///<exception cref="ArgumentException">If the value of a numeric parameter is lower or even higher than defined by the attribute <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue"/> (Only on update)</exception>
		public void GetOffsetZeroPoint(out Double pdX, out Double pdY, out Double pdZ)
        {
            // This asks the server each time. It does not return the OffsetZeroPointX/Y/Z values
            // cached by LoadData.
            try
            {
                Double pdOutX = 0;
                Double pdOutY = 0;
                Double pdOutZ = 0;

                pdX = 0;
                pdY = 0;
                pdZ = 0;
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int iRetryAttempts = 0;
                    while (iRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                GetChannel().GetOffsetZeroPoint(OID, out pdOutX, out pdOutY, out pdOutZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            //Service is not alive
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempts);
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempts, soex, SessionInstance);
                        }
                    }
                    // The out values are 0, 0, 0 when the loop ends without a successful call.
                    pdX = pdOutX;
                 	pdY = pdOutY;
                 	pdZ = pdOutZ;
                    transaction.Commit();
                }
            }
            catch(Exception ex)
            {
                Logger.DoLog("LinearFeederType.GetOffsetZeroPoint(): Got exception!", ex);
                throw;
            }
        }
		#endregion

	#region Helper Functions

		///<summary>Retrieves a binding and endpoint to connect to the service.</summary>
		///<returns>The channel (proxy) object to do the remote calls on</returns>
		private Contracts.Service.Business.Objects.ILinearFeederType GetChannel()
		{ return SessionManager.GetChannel<Contracts.Service.Business.Objects.ILinearFeederType>("ILinearFeederType", SessionInstance); }

        ///<summary>Returns the instance behind the interface <see cref="IProxy"/>.</summary>
        ///<returns>This instance of the object.</returns>
        object IProxy.GetProxy()
        {return GetChannel(); }

        ///<summary>Finds the object with the specified OID. If the specified OID is the OID of this instance this instance will be returned. </summary>
        ///<param name="nOid">Specifies the OID of the object to be searched.</param>
        ///<returns>IS Although OID of parameter used to return corresponding object. /// AS If the OID parameter refers to an Object which refers to this instance, the referred object will be returned. Otherwise <b>null</b> will be returned.</returns>
        public override IObject FindObject(Int32 nOid)
        {
            IObject ret = null;
            // Only the start message depends on IsDebugEnabled. The result message in the finally
            // block is logged on every call.
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString()); }
            try { ret = InternalFindObject(nOid); }
            catch (Exception ex) { Logger.DoLog("LinearFeederType.FindObject(): Got exception!", ex); throw; }
            finally
            {
                if (ret != null)
                { Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, ToString()); }
                else
                { Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString()); }
            }
            return ret;
        }

        ///<summary>Finds the object with the specified OID. The whole hierarchy is searched. If the specified OID is the OID of this instance this instance will be returned.</summary>
        ///<param name="nOid">Specifies the OID of the object to be searched.</param>
        ///<returns>IS Although OID of parameter used to return corresponding object. /// AS If an Object with the specified OID exists in the hierarchy the referred object will be returned. Otherwise <b>null</b> will be returned.</returns>
        public override IObject FindObjectDeep(Int32 nOid)
        {
            IObject ret = null;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString()); }
            try { ret = InternalFindObjectDeep(nOid); }
            catch (Exception ex) { Logger.DoLog("LinearFeederType.FindObjectDeep(): Got exception!", ex); throw; }
            finally
            {
                if (ret != null)
                { Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, ToString()); }
                else
                { Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString()); }
            }
            return ret;
        }

        ///<summary> Returns all direct child server objects. See <see cref="IObject.GetChildServerObjects(Boolean)"/>.</summary>
        ///<param name="bOnlyIncludeLoaded">Should only child server objects be included that are already loaded.</param>
        ///<param name="nHierarchyLevel">The level in the hierarchy that is needed.</param>
        ///<param name="dictServerObjects">Dictionary containing already discovered server objects and theire hierarchie levels.</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check comes first because the finally block below reads
            // dictServerObjects.Count. That read would otherwise throw a second time.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString()); }
            // InternalGetChildServerObjects adds nothing for this type, so the logged count is the
            // count the caller passed in.
            try { InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
            catch (Exception ex) { Logger.DoLog("LinearFeederType.GetChildServerObjects(): Got exception!", ex); throw; }
            finally { Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count); }
        }

        ///<summary> Returns all direct child sub objects. See <see cref="IObject.GetChildSubObjects"/>.</summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // InternalGetChildSubObjects adds nothing for this type, so the list comes back
            // unchanged.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try { InternalGetChildSubObjects(childObjects); }
            catch (Exception ex) { Logger.DoLog("LinearFeederType.GetChildSubObjects(): Got exception!", ex); throw; }
        }

        /// <summary>
        /// Finds the object with the specified server object id. This object is the lookup context.
        /// </summary>
        /// <paramref name="serverObjectId">The server object id of the object to be searched.</paramref>
        /// <returns>
        /// If an object with this server object id exists in the hierarchy the referred object will be returned. Otherwise <b>null</b> will be returned.
        /// </returns>
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            // The result is logged in the finally block on every call, whether or not the search
            // found an object.
            IObject ret = null;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString()); }
            try { ret = InternalFindServerObject(nServerObjectId); }
            catch (Exception ex) { Logger.DoLog("LinearFeederType.FindServerObject(): Got exception!", ex); throw; }
            finally
            {
                if (ret != null)
                { Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, ToString()); }
                else
                { Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString()); }
            }
            return ret;
        }

        ///<summary>Checks if an object is referenced by an an Object which is within the living hierarchy of the current object. This operation allows to determine if an object is held as a static object, which is referenced by an Object in the hierarchy</summary>
        ///<param name="nOid">
        ///    The OID of the Object to be analyzed for the hierarchy.
        /// </param>
        ///<returns>
        ///    <IS>True if the specified OID is the OID of this instance or it is referenced by an object<br />
        ///     which is hold by this instance. Otherwise false will returned.</IS>
        ///    <AS>True if the specifiedOid is referenced/included within the object hierarchy. False if not</AS>
        /// </returns>
        ///<exception cref="ArgumentNullException">If nOid is null</exception>
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            // ret starts false, so the finally block logs false when the search throws, and the
            // exception is then rethrown.
            Boolean ret = false;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString()); }
            try { ret = InternalIsReferencedInHierarchy(nOid); }
            catch (Exception ex) { Logger.DoLog("LinearFeederType.IsReferencedInHierarchy(): Got exception!", ex); throw; }
            finally { Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, ToString()); }
            return ret;
        }

    #endregion
	
    #region Undo Operations
        /// <summary>
        /// Only the first property of the operation, operation[0], is undone. The field and the
        /// logged value are swapped, so the same UndoOperation applied again restores the newer
        /// value. For example, with _fieldTrackCount 8 and a logged value of 6, the field becomes 6
        /// and prop.Value becomes 8.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            Proxy.Types.PropertyId id = prop.Id;
            Object oldValue = prop.Value;
            switch (id)
            {
				// Each case unboxes oldValue to the field's exact type. A boxed Int32 logged for a
				// Double field such as SizeX throws InvalidCastException. Enum fields also accept
				// their boxed underlying integer.
				case Proxy.Types.PropertyId.LinearFeederType_ReserveResources: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldReserveResources + "] Orig Value = [" + oldValue + "].","Undo"); Object helper200_1 = _fieldReserveResources; _fieldReserveResources = (Int32)oldValue; oldValue = helper200_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_OffsetTrayTeachingToolY: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetTrayTeachingToolY + "] Orig Value = [" + oldValue + "].","Undo"); Object helper201_1 = _fieldOffsetTrayTeachingToolY; _fieldOffsetTrayTeachingToolY = (Double)oldValue; oldValue = helper201_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_ValidReserveWidth: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldValidReserveWidth + "] Orig Value = [" + oldValue + "].","Undo"); Object helper202_1 = _fieldValidReserveWidth; _fieldValidReserveWidth = (Double)oldValue; oldValue = helper202_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_Species: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSpecies + "] Orig Value = [" + oldValue + "].","Undo"); Object helper203_1 = _fieldSpecies; _fieldSpecies = (FeederSpecies)oldValue; oldValue = helper203_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_Subclass: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSubclass + "] Orig Value = [" + oldValue + "].","Undo"); Object helper204_1 = _fieldSubclass; _fieldSubclass = (FeederSubclass)oldValue; oldValue = helper204_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_Code: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldCode + "] Orig Value = [" + oldValue + "].","Undo"); Object helper205_1 = _fieldCode; _fieldCode = (Int32)oldValue; oldValue = helper205_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_TrackStep: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldTrackStep + "] Orig Value = [" + oldValue + "].","Undo"); Object helper206_1 = _fieldTrackStep; _fieldTrackStep = (Int32)oldValue; oldValue = helper206_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_TrackCount: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldTrackCount + "] Orig Value = [" + oldValue + "].","Undo"); Object helper207_1 = _fieldTrackCount; _fieldTrackCount = (Int32)oldValue; oldValue = helper207_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_OffsetHole1Hole2X: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetHole1Hole2X + "] Orig Value = [" + oldValue + "].","Undo"); Object helper208_1 = _fieldOffsetHole1Hole2X; _fieldOffsetHole1Hole2X = (Double)oldValue; oldValue = helper208_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_OffsetHole1Hole2Y: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetHole1Hole2Y + "] Orig Value = [" + oldValue + "].","Undo"); Object helper209_1 = _fieldOffsetHole1Hole2Y; _fieldOffsetHole1Hole2Y = (Double)oldValue; oldValue = helper209_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_SizeY: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + oldValue + "].","Undo"); Object helper210_1 = _fieldSizeY; _fieldSizeY = (Double)oldValue; oldValue = helper210_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_SizeZ: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSizeZ + "] Orig Value = [" + oldValue + "].","Undo"); Object helper211_1 = _fieldSizeZ; _fieldSizeZ = (Double)oldValue; oldValue = helper211_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_SizeX: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + oldValue + "].","Undo"); Object helper212_1 = _fieldSizeX; _fieldSizeX = (Double)oldValue; oldValue = helper212_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_OffsetZeroPointX: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + oldValue + "].","Undo"); Object helper213_1 = _fieldOffsetZeroPointX; _fieldOffsetZeroPointX = (Double)oldValue; oldValue = helper213_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_OffsetZeroPointY: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + oldValue + "].","Undo"); Object helper214_1 = _fieldOffsetZeroPointY; _fieldOffsetZeroPointY = (Double)oldValue; oldValue = helper214_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_OffsetZeroPointZ: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = [" + oldValue + "].","Undo"); Object helper215_1 = _fieldOffsetZeroPointZ; _fieldOffsetZeroPointZ = (Double)oldValue; oldValue = helper215_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_HasTrackStep: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldHasTrackStep.ToString() + "] Orig Value = [" + oldValue + "].","Undo"); Object helper216_1 = _fieldHasTrackStep; _fieldHasTrackStep = (Boolean)oldValue; oldValue = helper216_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_Color: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + oldValue + "].","Undo"); Object helper218_1 = _fieldColor; _fieldColor = (Color)oldValue; oldValue = helper218_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_Supports0201: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSupports0201.ToString() + "] Orig Value = [" + oldValue + "].","Undo"); Object helper219_1 = _fieldSupports0201; _fieldSupports0201 = (Boolean)oldValue; oldValue = helper219_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_FeederGroup: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldFeederGroup + "] Orig Value = [" + oldValue + "].","Undo"); Object helper220_1 = _fieldFeederGroup; _fieldFeederGroup = (Int32)oldValue; oldValue = helper220_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_DeviceSpecies: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldDeviceSpecies + "] Orig Value = [" + oldValue + "].","Undo"); Object helper221_1 = _fieldDeviceSpecies; _fieldDeviceSpecies = (DeviceSpecies)oldValue; oldValue = helper221_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_FeederGeneration: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldFeederGeneration + "] Orig Value = [" + oldValue + "].","Undo"); Object helper222_1 = _fieldFeederGeneration; _fieldFeederGeneration = (FeederGeneration)oldValue; oldValue = helper222_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_StaticCollisionBorderZ: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldStaticCollisionBorderZ + "] Orig Value = [" + oldValue + "].","Undo"); Object helper223_1 = _fieldStaticCollisionBorderZ; _fieldStaticCollisionBorderZ = (Double)oldValue; oldValue = helper223_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_AllowSetupByOptimizer: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldAllowSetupByOptimizer.ToString() + "] Orig Value = [" + oldValue + "].","Undo"); Object helper224_1 = _fieldAllowSetupByOptimizer; _fieldAllowSetupByOptimizer = (Boolean)oldValue; oldValue = helper224_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_Supports01005: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSupports01005.ToString() + "] Orig Value = [" + oldValue + "].","Undo"); Object helper225_1 = _fieldSupports01005; _fieldSupports01005 = (Boolean)oldValue; oldValue = helper225_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_BlockedTracksRight: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldBlockedTracksRight + "] Orig Value = [" + oldValue + "].","Undo"); Object helper226_1 = _fieldBlockedTracksRight; _fieldBlockedTracksRight = (Int32)oldValue; oldValue = helper226_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_Supports03015: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSupports03015.ToString() + "] Orig Value = [" + oldValue + "].","Undo"); Object helper227_1 = _fieldSupports03015; _fieldSupports03015 = (Boolean)oldValue; oldValue = helper227_1; break;
				case Proxy.Types.PropertyId.LinearFeederType_PickupSequenceHandling: Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldPickupSequenceHandling + "] Orig Value = [" + oldValue + "].","Undo"); Object helper228_1 = _fieldPickupSequenceHandling; _fieldPickupSequenceHandling = (PickupSequenceHandling)oldValue; oldValue = helper228_1; break;
                // Property ids without a case here go to OnCustomUndo. Whatever it returns is
                // written back as the value for the next undo.
                default:
					oldValue = OnCustomUndo(id, oldValue);
                    break;
            }
            // This writes the swapped value back into the log entry. Without it, a second undo
            // would reapply the same old value instead of toggling.
            prop.Value = oldValue;
        }
        #endregion
        #region Navigation Operations


        /// <summary>
        /// Only this object's own OID is checked here. Everything else is left to
        /// InternalFindSubObject.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid) { return this; }
                else
                {
                    return InternalFindSubObject(nOid);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeederType.InternalFindObject(): Got exception!", ex);
                throw;
            }
        }

        /// <summary>
        /// The search order is this object, then ReserveLocations, AllowedLinearReserveTypes,
        /// LinearFixedReserves, and finally the OnInternalFindObjectDeep hook. The first match
        /// wins, so an OID found in an earlier collection hides the same OID in a later one.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject ret = null;
                if (OID == nOid) { return this; }
                if (_fieldReserveLocations != null)
                {
                    // A collection's own OID is compared only after its contents have been
                    // searched, and a null collection is skipped. Collections are null on a
                    // default-constructed instance.
                    ret = ((InternalIObject)_fieldReserveLocations).InternalFindObjectDeep(nOid);
                    if (ret != null) { return ret; }
                    else if (((IObject)_fieldReserveLocations).OID == nOid) { return _fieldReserveLocations; }
                }
                if (_fieldAllowedLinearReserveTypes != null)
                {
                    ret = ((InternalIObject)_fieldAllowedLinearReserveTypes).InternalFindObjectDeep(nOid);
                    if (ret != null) { return ret; }
                    else if (((IObject)_fieldAllowedLinearReserveTypes).OID == nOid) { return _fieldAllowedLinearReserveTypes; }
                }
                if (_fieldLinearFixedReserves != null)
                {
                    ret = ((InternalIObject)_fieldLinearFixedReserves).InternalFindObjectDeep(nOid);
                    if (ret != null) { return ret; }
                    else if (((IObject)_fieldLinearFixedReserves).OID == nOid) { return _fieldLinearFixedReserves; }
                }
				// The hook's result is returned as it is, null included, when no collection
				// matched.
				ret = OnInternalFindObjectDeep(nOid);
               return ret;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeederType.InternalFindObjectDeep(): Got exception!", ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike the deep search, this never compares a collection's own OID. It matches only this
        /// object or what the collections themselves return.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject ret = null;
                // The server object id is compared against this object's OID.
                if (OID == nServerObjectId) { return this; }
                if (_fieldReserveLocations != null)
                {
                    ret = ((InternalIObject)_fieldReserveLocations).InternalFindServerObject(nServerObjectId);
                    if (ret != null) { return ret; }
                }
                if (_fieldAllowedLinearReserveTypes != null)
                {
                    ret = ((InternalIObject)_fieldAllowedLinearReserveTypes).InternalFindServerObject(nServerObjectId);
                    if (ret != null) { return ret; }
                }
                if (_fieldLinearFixedReserves != null)
                {
                    ret = ((InternalIObject)_fieldLinearFixedReserves).InternalFindServerObject(nServerObjectId);
                    if (ret != null) { return ret; }
                }
				ret = OnInternalFindServerObject(nServerObjectId);
               return ret;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeederType.InternalFindServerObject(): Got exception!", ex);
                throw;
            }
        }

        /// <summary>
        /// This feeder type contributes no child server objects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// This feeder type contributes no child sub objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }        

        /// <summary>
        /// The order matches InternalFindObjectDeep, and it returns true on the first hit. The hook
        /// decides only when neither this object nor any collection matched.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            try
            {
                if (OID == nOid) { return true; }
                if (_fieldReserveLocations != null)
                {
                    if (((InternalIObject)_fieldReserveLocations).InternalIsReferencedInHierarchy(nOid)) { return true; }
                    else if (((IObject)_fieldReserveLocations).OID == nOid) { return true; }
                }
                if (_fieldAllowedLinearReserveTypes != null)
                {
                    if (((InternalIObject)_fieldAllowedLinearReserveTypes).InternalIsReferencedInHierarchy(nOid)) { return true; }
                    else if (((IObject)_fieldAllowedLinearReserveTypes).OID == nOid) { return true; }
                }
                if (_fieldLinearFixedReserves != null)
                {
                    if (((InternalIObject)_fieldLinearFixedReserves).InternalIsReferencedInHierarchy(nOid)) { return true; }
                    else if (((IObject)_fieldLinearFixedReserves).OID == nOid) { return true; }
                }                             
				return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFeederType.InternalIsReferencedInHierarchy(): Got exception!", ex);
                throw;
            }
        }
        #endregion
	}
}
