using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The PickupLink type is typically used within the  <see cref="Component"/>  object.  
    /// Since every  <see cref="Component"/>  can have 1-N pickup locations, each of these locations can be represented with one PickupLink object.
    ///  <para>PickupLink holds the location of the component pick up operation relative to a placement machine's origin.  </para>
    ///  <para>Whenever a component is picked from a tray, the PickupLink also defines which tray (represented by the station of
    ///  type  <see cref="TrayFeeder"/> )  should be used for the pickup operation.  
    ///  A feeder and track need to be specified for every PickupLink object defined.
    ///  <para>Default values are provided for all attributes associated with ranges or arrays,  this allows  for begin with a minimal amount of required data. </para> 
    ///  </para>
    /// <para> A  feeder  is a station used to present the components to the placement machine.  Tray,  Drum  and  Tape feeder derived from this base class. </para>  <para>A component s pickup link defines a station for its pickup operation.   </para><para>Each component can have N pickup links, each aimed at at a different station, allows for the specification of partial tape or drum loads. </para>
    /// </summary>
    [Serializable]
    public sealed class PickupLink : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase
    {
        /// <summary>
        /// Pickup index, unique identifier of a fiducial placement position for optimization and download purposes. Default: 0.
        /// </summary>
        [Documentation("Pickup index, unique identifier of a fiducial placement position for optimization and download purposes. Default: 0."),
        DefaultValue(0),
        Model(true)]
        public int Index
        {
            // Read-only to callers; set only from contract data in LoadData.
            get;
            private set;
        }

        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine."),
        DefaultValue(0.0),
        Model(true)]
        public double OffsetX
        {
            get;
            private set;
        }

        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine."),
        DefaultValue(0.0),
        Model(true)]
        public double OffsetY
        {
            get;
            private set;
        }

        /// <summary>
        /// Offset Z vector relative to the parent object in mm's.  The Z direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Documentation("Offset Z vector relative to the parent object in mm's.  The Z direction is perpendicular to the direction the board moves through the printer/placement machine."),
        DefaultValue(0.0),
        Model(true)]
        public double OffsetZ
        {
            get;
            private set;
        }

        /// <summary>
        /// The station location (FrontLeft, FrontRight, BackLeft, BackRight) where pickup operations will be performed.
        /// </summary>
        [Documentation("The station location (FrontLeft, FrontRight, BackLeft, BackRight) where pickup operations will be performed."),
        DefaultValue(Types.Location.FrontLeft),
        Model(true)]
        public Types.Location Location
        {
            get;
            private set;
        }

        /// <summary>
        /// Feeder track where the pickup operation will be performed.  Default: 0.
        /// </summary>
        [Documentation("Feeder track where the pickup operation will be performed.  Default: 0."),
        DefaultValue(0),
        Model(true)]
        public int Track
        {
            get;
            private set;
        }

        /// <summary>
        /// Determines the level of a tray feeding device, where the pickup operation is performed.The level is zero based. Default: 0 
        /// </summary>
        [Documentation("Determines the level of a tray feeding device, where the pickup operation is performed.The level is zero based. Default: 0 "),
        DefaultValue(0),
        Model(true)]
        public int Level
        {
            get;
            private set;
        }

        /// <summary>
        /// Stores one of the three pick up positions available with '0' being the default. '0' indicates no pickup position is used.
        /// </summary>
        [Documentation("Stores one of the three pick up positions available with '0' being the default. '0' indicates no pickup position is used."),
        DefaultValue(0),
        Model(true)]
        public int Reserve
        {
            get;
            private set;
        }

        /// <summary>
        /// Holds the component OID from the last load; the Component getter resolves it lazily.
        /// </summary>
        private readonly Coupler _fieldComponentId = new Coupler();
        private Component _fieldComponent;

        /// <summary>
        /// The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.  
        /// </summary>
        [Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
        [TypeConverter(typeof(ExpandableObjectConverter)),
        SPIEditor("Cyretix.AsPro.Windows.UI.Controls.TreeControl.IdentityEditor", "Cyretix.AsPro.Framework"),
        DefaultValue(null),
        Model(true)]
        public Component Component
        {
            get
            {
                try
                {
                    // The component is fetched at most once, on first read, and only when a
                    // component OID was loaded; after that the cached instance is returned until
                    // another load resets the coupler.
                    if (_fieldComponent == null && _fieldComponentId.IsLoaded)
                    {
                        //Load Component
                        _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                    }

                    return _fieldComponent;
                }
                catch(Exception ex)
                {
                    // The exception is logged and rethrown unchanged, so callers still see the
                    // original failure from the lookup.
                    Logger.DoLog("PickupLink:Component getter: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Angle as expressed in radians for offset purposes.Different objects have different max/min values.  Default: 0.0 (rad)
        /// </summary>
        [Documentation("Angle as expressed in radians for offset purposes.Different objects have different max/min values.  Default: 0.0 (rad)"),
        DefaultValue(0.0),
        Model(true)]
        public double Angle
        {
            get;
            private set;
        }

        /// <summary>
        /// Accounts for two matrix tray towers.
        /// </summary>
        [RangeValue(0, 2),
        DefaultValue(0),
        Documentation("Accounts for two matrix tray towers."),
        Model(true)]
        public int Tower
        {
            get;
            private set;
        }

        /// <summary>
        /// Holds the station OID from the last load; the Station getter resolves it lazily.
        /// </summary>
        private readonly Coupler _fieldStationId = new Coupler();
        private Station _fieldStation;

        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter)),
        Model(true)]
        public Station Station
        {
            get
            {
                try
                {
                    // Same lazy pattern as Component: resolved through the session on first access
                    // only when the station OID is loaded, otherwise null is returned.
                    if (_fieldStation == null && _fieldStationId.IsLoaded)
                    {
                        //Load Station
                        _fieldStation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Station>(SessionInstance, _fieldStationId);
                    }

                    return _fieldStation;
                }
                catch (Exception ex)
                {
                    // Logged and rethrown so the station lookup failure reaches the caller with
                    // its stack intact.
                    Logger.DoLog("PickupLine:Station getter: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Assign the angle of rotation (degrees)
        /// </summary>
        [DefaultValue(0.0),
         Documentation("Assign the angle of rotation (degrees)"),
        Model(false)]
        public double AngleDegrees
        {
            get
            {
                // Angle is stored in radians; for example 1.5708 rad is shown as about 90 degrees.
                return Globals.RADTODEG * Angle;
            }
        }

        /// <summary>
        /// Describes the type of a pick up link, since this can be a special device (e.g. dip module, glue feeder).
        /// </summary>
        [Documentation("Describes the type of a pick up link, since this can be a special device (e.g. dip module, glue feeder)."),
        DefaultValue(PickUpLinkType.ComponentPickup),
        Model(true)]
        public PickUpLinkType LinkType
        {
            get;
            private set;
        }

        /// <summary>
        /// Constructs the proxy from server contract data; all values are copied before the
        /// association id is set.
        /// </summary>
        internal PickupLink(Session session, Contracts.Data.Business.Objects.PickupLink data, Proxy.Types.AssociationId aid)
            : base(session)
        {
            //Copy everything over that is local to the member variables on data
            LoadData(data);
            
            // The association id is kept only from construction; reloads through LoadDataFromBase
            // do not change it.
            _aid = aid;
        }

        /// <summary>
        /// Loads the data from the base class.
        /// </summary>
        /// <param name="data">Object containing data for new or updated object.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored, leaving the current values in place.
            var dataServer = data as Contracts.Data.Business.Objects.PickupLink;
            if (dataServer != null)
            {
                LoadData(dataServer);
            }
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="data">Object containing data for new or updated object.</param>
        private void LoadData(Contracts.Data.Business.Objects.PickupLink data)
        {
            // The incoming contract object is flagged non-persistible and non-resource before the
            // base load, so the base sees those flags while copying; the caller's data object is
            // changed as a side effect.
            data.Persistible = false;
            data.IsResourceObject = false;

            base.LoadData(data);
            
            this.Index = data.Index;
            this.OffsetX = data.OffsetX;
            this.OffsetY = data.OffsetY;
            this.OffsetZ = data.OffsetZ;
            // The contract carries the location as an int; the cast performs no range check, so an
            // undefined value passes through as an unnamed enum value.
            Location = (Types.Location) data.Location_Int;
            this.Track = data.Track;
            this.Level = data.Level;
            this.Reserve = data.Reserve;
            this.Angle = data.Angle;
            this.Tower = data.Tower;
            
            // Only the OIDs are stored here; the linked objects are not resolved until their
            // getters run, which keeps loading a pickup link from pulling in components or
            // stations.
            _fieldComponentId.SetOID(data.Component_Long,this.SessionInstance);
            _fieldStationId.SetOID(data.Station_Long,this.SessionInstance);
            _fieldComponent = null;
            _fieldStation = null;
            // Same int-to-enum cast as Location, with no check that the value is a defined
            // PickUpLinkType.
            this.LinkType = (PickUpLinkType)data.LinkType_Int;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // The int OID is widened to long and forwarded, so both overloads behave the same.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// A pickup link owns no child objects, so every find by OID returns null.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            return null;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            return null;
        }

        /// <summary>
        /// No child server objects exist under a pickup link, so the dictionary is left untouched.
        /// </summary>
        public override void InternalGetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            
        }

        /// <summary>
        /// No sub-objects to add; the list is left unchanged.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        public override IObject InternalFindObject(long nOid)
        {
            return null;
        }

        public override string ToString()
        {
            var outputString = new StringBuilder();
            // Any failure while formatting is swallowed and the partial text built so far is
            // returned, so ToString never throws from here.
            try
            {
                outputString.AppendFormatSafe("Index: '{0}', ", Index);
                outputString.AppendFormatSafe("OffsetX: '{0}', ", OffsetX);
                outputString.AppendFormatSafe("OffsetY: '{0}', ", OffsetY);
                outputString.AppendFormatSafe("OffsetZ: '{0}', ", OffsetZ);
                // The angle is printed in degrees, not the stored radians.
                outputString.AppendFormatSafe("Angle: '{0}', ", AngleDegrees);
                outputString.AppendFormatSafe("Location: '{0}', ", Location);
                outputString.AppendFormatSafe("Track: '{0}', ", Track);
                outputString.AppendFormatSafe("Level: '{0}', ", Level);
                outputString.AppendFormatSafe("Reserve: '{0}', ", Reserve);
                outputString.AppendFormatSafe("Tower: '{0}', ", Tower);
                // The coupler is printed rather than the Component property, so formatting never
                // triggers a server load.
                outputString.AppendFormatSafe("Component: '{0}', ", _fieldComponentId);
                outputString.AppendFormatSafe("Station: '{0}', ", _fieldStationId);
                outputString.AppendFormatSafe("LinkType: '{0}'", LinkType);
            }
            catch
            {
                //In case anything is wrong and an exception occurs, catch it and return the output string as is
            }

            return outputString.ToString();
        }

        /// <summary>
        /// Nothing to reload here; values change only when new data is pushed through
        /// LoadDataFromBase.
        /// </summary>
        public override void Reload()
        {
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        public override IObject FindObjectDeep(long nOid)
        {
            return null;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        public override IObject FindServerObject(long nServerObjectId)
        {
            return null;
        }

        public override void GetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        public override IObject FindObject(long nOid)
        {
            return null;
        }
    }
}
