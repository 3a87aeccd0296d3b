using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// PickupLink object stores pick-up information and positions. 
    /// These objects are deeply rooted in other objects that store non-structural pick-up data.  
    /// PickupLink objects do not have unique identifiers (Oid) since they do not exist in the database.  
    /// They are created through a recipe process.
    /// </summary>
    [Serializable]
    public sealed class PickupLink : NonServerObjectBase
    {
        /// <summary>
        /// The station location (FrontLeft, FrontRight, BackLeft, BackRight) where pickup operations will be performed.
        /// </summary>
        [Model(true)]
        [Documentation("The station location (FrontLeft, FrontRight, BackLeft, BackRight) where pickup operations will be performed.")]
        [DefaultValue(Location.FrontLeft)]
        public Location Location { get; private set; } = Location.FrontLeft;

        /// <summary>
        /// Pickup index, unique identifier of a fiducial placement position for optimization and download purposes. Default: 0.
        /// </summary>
        [Model]
        [Documentation("Pickup index, unique identifier of a fiducial placement position for optimization and download purposes. Default: 0.")]
        [DefaultValue(0)]
        public int Index { get; private set; }

        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Model]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [DefaultValue(0)]
        public double OffsetX { get; private set; }

        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Model]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [DefaultValue(0)]
        public double OffsetY { get; private set; }

        /// <summary>
        /// Offset Z vector relative to the parent object in mm's.  The Z direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Model]
        [Documentation("Offset Z vector relative to the parent object in mm's.  The Z direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [DefaultValue(0)]
        public double OffsetZ { get; private set; }

        /// <summary>
        /// Feeder track where the pickup operation will be performed.  Default: 0.
        /// </summary>
        [Model]
        [Documentation("Feeder track where the pickup operation will be performed.  Default: 0.")]
        [DefaultValue(0)]
        public int Track { get; private set; }


        /// <summary>
        /// Levels enable you to control the order in which a particular component will be placed relative to other components for efficiency purposes.  Taller components, for instance, should be placed after shorter components to eliminate unnecessary lateral movements by the head.  Default: 0Note: The higher the level, the later the component will be placed relative to other components.
        /// </summary>
        [Model]
        [Documentation("Levels enable you to control the order in which a particular component will be placed relative to other components for efficiency purposes.  Taller components, for instance, should be placed after shorter components to eliminate unnecessary lateral movements by the head.  Default: 0Note: The higher the level, the later the component will be placed relative to other components.")]
        [DefaultValue(0)]
        public int Level { get; private set; }

        /// <summary>
        /// Stores one of the three pick up positions available with '0' being the default. '0' indicates no pickup position is used.
        /// </summary>
        [Model]
        [Documentation("Stores one of the three pick up positions available with '0' being the default. '0' indicates no pickup position is used.")]
        [DefaultValue(0)]
        public int Reserve { get; private set; }

        private readonly Coupler _fieldComponentId = new Coupler();
        private Component _fieldComponent;
        /// <summary>
        /// The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.
        /// </summary>
        [Model]
        [Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DefaultValue(null)]
        [SPIEditor("Cyretix.AsPro.Windows.UI.Controls.TreeControl.IdentityEditor", "Cyretix.AsPro.Framework")]
        public Component Component
        {
            get
            {
                try
                {
                    if (_fieldComponent == null)
                    {
                        if (_fieldComponentId.IsLoaded)
                        {
                            // Resolved lazily from the stored id and cached once non-null. If the
                            // coupler is not loaded, this returns null without caching, so every
                            // later read tries again. LoadData clears the cache when it runs
                            // again.
                            _fieldComponent = SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                        }
                    }
                    return _fieldComponent;
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:PlacementList PlacementList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    // A bare throw keeps the original stack trace. The log entry is only a side
                    // record, and callers still see the failure.
                    throw;
                }
            }
        }
        /// <summary>
        /// Angle as expressed in radians for offset purposes.Different objects have different max/min values.  Default: 0.0 (rad)
        /// </summary>
        [Model]
        [Documentation("Angle as expressed in radians for offset purposes.Different objects have different max/min values.  Default: 0.0 (rad)")]
        [DefaultValue(0)]
        public double Angle { get; private set; }

        /// <summary>
        /// Assign the angle of rotation (degrees)
        /// </summary>
        [Model(false)]
        [Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValue(0)]
        public double AngleDegrees
        {
            get
            {
                // Derived on every read and never stored, so it always follows Angle. For example,
                // if RADTODEG is 180/π, an Angle of π/2 reads as 90.
                return Globals.RADTODEG * Angle;
            }
        }

        /// <summary>
        /// Accounts for two matrix tray towers.
        /// </summary>
        [Model]
        [Documentation("Accounts for two matrix tray towers.")]
        [DefaultValue(0)]
        [RangeValue(0, 2)]
        public int Tower { get; private set; }

        /// <summary>
        /// Built only from recipe data, so it never has its own Oid. The base constructor runs
        /// first and sets the session that LoadData needs to register the Component and Station
        /// ids.
        /// </summary>
        internal PickupLink(Session session, Contracts.Data.Business.Objects.PickupLink data, SiplacePro.Proxy.Types.AssociationId aid)
            : base(session)
        {
            LoadData(data);

            _aid = aid;
        }

        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored without an error, and the current values
            // stay unchanged.
            var realData = data as Contracts.Data.Business.Objects.PickupLink;
            if (realData != null)
            {
                LoadData(realData);
            }
        }

        private void LoadData(Contracts.Data.Business.Objects.PickupLink data)
        {
            // These flags are cleared on the caller's contract object itself, before
            // base.LoadData, so the base class already receives the data marked as not persistible
            // and not a resource.
            data.Persistible = false;
            data.IsResourceObject = false;

            base.LoadData(data);

            Index = data.Index;
            OffsetX = data.OffsetX;
            OffsetY = data.OffsetY;
            OffsetZ = data.OffsetZ;
            // This is a plain cast. An integer with no matching Location member is kept as an
            // unnamed enum value, and nothing raises an error.
            Location = (Location)data.Location_Int;
            Track = data.Track;
            Level = data.Level;
            Reserve = data.Reserve;
            Angle = data.Angle;
            // RangeValue(0, 2) on Tower is only metadata. The value is copied here without
            // checking it.
            Tower = data.Tower;

            // Links
            _fieldComponentId.SetOID(data.Component, SessionInstance);
            _fieldComponent = null;

            // Only the ids are stored here. Component and Station are looked up when their getters
            // are first read.
            _fieldStationId.SetOID(data.Station, SessionInstance);
            _fieldStation = null;
        }

        private Station _fieldStation;
        private readonly Coupler _fieldStationId = new Coupler();
        [Model]
        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Station Station
        {
            get
            {
                try
                {
                    if (_fieldStation == null)
                    {
                        if (_fieldStationId.IsLoaded)
                        {
                            // Same lazy pattern as Component. A null Station means the coupler was
                            // not loaded, and the next read will try to resolve it again.
                            _fieldStation = SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Station>(SessionInstance, _fieldStationId);
                        }
                    }
                    return _fieldStation;
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:PlacementList PlacementList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Returns object by its oid
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Pickup links have no Oid and no child objects, so every lookup through this object
            // returns null.
            return null;
        }

        /// <summary>
        /// Looks for an object in the first level of Server Object Hierarchy (includes only subobjects and loaded server objects)
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return null;
        }

        /// <summary>
        /// Gets list of ServerObject' loaded child objects.  LoadDepth Minimum is 1.  So if you specify a LoadDepth less than 1 it will return empty.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Limit list to only loaded child objects.</param>
        /// <param name="nHierarchyLevel">The hierarchy level</param>
        /// <param name="dictServerObjects">child server objects (or null is specify to limit to loaded child objects and loaded child objects not found)</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Gets list of NonServerObject child objects that are initialized & filled with data.
        /// </summary>
        /// <param name="childObjects">Child NonServerObject list</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        /// <summary>
        /// Returns object by its oid
        /// </summary>
        /// <param name="nOid">Object id</param>
        public override IObject InternalFindObject(int nOid)
        {
            return null;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // The angle is logged in degrees. Reading Component and Station here may trigger
                // their lazy lookup against the session.
                sb.AppendFormatSafe("Index: '{0}', ", Index);
                sb.AppendFormatSafe("OffsetX: '{0}', ", OffsetX);
                sb.AppendFormatSafe("OffsetY: '{0}', ", OffsetY);
                sb.AppendFormatSafe("OffsetZ: '{0}', ", OffsetZ);
                sb.AppendFormatSafe("Angle: '{0}', ", this.AngleDegrees);
                sb.AppendFormatSafe("Location: '{0}', ", Location);
                sb.AppendFormatSafe("Track: '{0}', ", Track);
                sb.AppendFormatSafe("Level: '{0}', ", Level);
                sb.AppendFormatSafe("Reserve: '{0}', ", Reserve);
                sb.AppendFormatSafe("Tower: '{0}', ", Tower);
                sb.AppendFormatSafe("Component: '{0}', ", Component);
                sb.AppendFormatSafe("Station: '{0}'", Station);
            }
            catch
            {
            }

            // If any getter throws, the catch stops appending, and the caller gets the text built
            // up to that point.
            return sb.ToString();
        }

        /// <summary>
        /// There is nothing to reload from the server, because this object exists only inside
        /// recipe data.
        /// </summary>
        public override void Reload() { }
        public override IObject FindObjectDeep(int nOid) { return null; }
        public override IObject FindServerObject(int nServerObjectId) { return null; }
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) { }
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) { }
        public override IObject FindObject(int nOid) { return null; }
    }
}
