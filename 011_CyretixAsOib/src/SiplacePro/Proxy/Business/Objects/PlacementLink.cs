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
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This object stores information unique to a placement position
    /// </summary>
    [Serializable]
    public sealed class PlacementLink : NonServerObjectBase
    {
        /// <summary>
        /// Placement index, unique identifier of a fiducial placement position for optimization and download purposes. Default: 0.
        /// </summary>
        [Model]
        [Documentation("Placement index, unique identifier of a fiducial placement position for optimization and download purposes. Default: 0.")]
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
        /// Offset Z vector relative to the parent object.  Refer to online help for more extensive offset information.
        /// </summary>
        [Model]
        [Documentation("Offset Z vector relative to the parent object.  Refer to online help for more extensive offset information.")]
        [DefaultValue(0)]
        public double OffsetZ { get; private set; }

        /// <summary>
        /// Link to list of local fiducials that must be located before placing components.
        /// </summary>
        [Model]
        [Documentation("Link to list of local fiducials that must be located before placing components.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<int> LocalFiducials { get; private set; }

        private readonly Coupler _fieldComponentPlacementId = new Coupler();

        private readonly Recipe _parentRecipe;
        private ComponentPlacement _fieldComponentPlacement;
        /// <summary>
        /// Link to ComponentPlacement object, which stores placement information unique to a particular Component.
        /// </summary>
        [Model]
        [Documentation("Link to ComponentPlacement object, which stores placement information unique to a particular Component.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ComponentPlacement ComponentPlacement
        {
            get
            {
                try
                {
                    // Unlike the other links, this one is resolved through the parent recipe's
                    // shared child objects, not the session. Without a recipe it always returns
                    // null. A null lookup result is not cached, so the lookup is repeated on the
                    // next read.
                    if (_fieldComponentPlacement == null && _parentRecipe != null)
                    {
                        // PlacementLink is special: We have to use common child objects that exist in the recipe
                        _fieldComponentPlacement = _parentRecipe.GetRecipeLinkReference<ComponentPlacement>(_fieldComponentPlacementId.OID, false);
                    }
                    return _fieldComponentPlacement;
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PlacementLink:ProxyBiz.ComponentPlacement ComponentPlacement: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Angle as expressed in radians for offset purposes. Default: 0.0 (rad)
        /// </summary>
        [Model]
        [Documentation("Angle as expressed in radians for offset purposes. Default: 0.0 (rad)")]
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
                // Derived from Angle on every read. For example, if RADTODEG is 180/π, an Angle of
                // π reads as 180.
                return Globals.RADTODEG * Angle;
            }
        }

        [Model]
        [Documentation("")]
        [DefaultValue(PlacementLinkFlags.None)]
        public PlacementLinkFlags Flags { get; private set; } = PlacementLinkFlags.None;

        /// <summary>
        /// PanelIndex
        /// </summary>
        [Model]
        [Documentation("PanelIndex")]
        [DefaultValue(0)]
        public int PanelIndex { get; private set; }

        /// <summary>
        /// PickupLinkIndex associated with the HeadStep 
        /// </summary>
        [Model]
        [Documentation("PickupLinkIndex associated with the HeadStep ")]
        [DefaultValue(0)]
        public int PickupLinkIndex { get; private set; }

        /// <summary>
        /// SequenceOrder of the NozzleOnSegment object that is associated with this PlacementLink
        /// </summary>
        [Model(false)]
        [Documentation("SequenceOrder of the NozzleOnSegment object that is associated with this PlacementLink")]
        public int NozzleOnSegmentSequenceOrder { get; private set; }


        /// <summary>
        /// SequenceOrder of LocationPcbCycle object that is associated with this PlacementLink
        /// </summary>
        [Model(false)]
        [Documentation("SequenceOrder of LocationPcbCycle object that is associated with this PlacementLink")]
        public int LocationPcbCycleSequenceOrder { get; private set; }

        internal PlacementLink(Session session, Contracts.Data.Business.Objects.PlacementLink data, AssociationId aid, Recipe parentRecipe)
            : base(session)
        {
            // Must be set in the constructor because it is readonly. It is the only source the
            // ComponentPlacement getter can resolve from.
            _parentRecipe = parentRecipe;

            LoadData(data);

            _aid = aid;
        }

        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is skipped without an error, and the current values
            // are kept.
            var realData = data as Contracts.Data.Business.Objects.PlacementLink;
            if (realData != null)
                LoadData(realData);
        }

        private void LoadData(Contracts.Data.Business.Objects.PlacementLink data)
        {
            // Cleared on the incoming contract object before base.LoadData, so the base class
            // already sees the link as not persistible and not a resource.
            data.Persistible = false;
            data.IsResourceObject = false;

            base.LoadData(data);

            Index = data.Index;
            OffsetX = data.OffsetX;
            OffsetY = data.OffsetY;
            OffsetZ = data.OffsetZ;
            Angle = data.Angle;
            // This is a plain cast. Any combination of bits in Flags_Int is kept as it is,
            // including bits with no named flag.
            Flags = (PlacementLinkFlags)data.Flags_Int;
            PanelIndex = data.PanelIndex;
            PickupLinkIndex = data.PickupLinkIndex;
            LocationPcbCycleSequenceOrder = data.LocationPcbCycleSequenceOrder;
            NozzleOnSegmentSequenceOrder = data.NozzleOnSegmentSequenceOrder;

            // A new list is created on every load, which replaces any earlier one. When the data
            // carries no fiducials the list is empty, never null, so ToString can always call Log
            // on it.
            LocalFiducials = new ListProxy<int>(SessionInstance, null, AssociationId.PlacementLink_m_spLocalFiducials, false, false);
            if (data.LocalFiducials != null)
            {
                foreach (Int32 a in data.LocalFiducials)
                {
                    // Fiducial ids are added one by one in the order the data lists them.
                    LocalFiducials.AddInternal(a, -1);
                }
            }

            // Links
            _fieldComponentPlacementId.SetOID(data.ComponentPlacement, SessionInstance);
            _fieldComponentPlacement = null;
        }

        /// <summary>
        /// Returns object by its oid
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Placement links have no Oid and no child objects, so every lookup through this
            // object returns null.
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
                sb.AppendFormatSafe("Index: '{0}', ", Index);
                // Reading ComponentPlacement here may trigger the recipe lookup. If that throws,
                // the rest of the text is left out.
                sb.AppendFormatSafe("ComponentPlacement: '{0}', ", ComponentPlacement);
                sb.AppendFormatSafe("OffsetX: '{0}', ", OffsetX);
                sb.AppendFormatSafe("OffsetY: '{0}', ", OffsetY);
                sb.AppendFormatSafe("OffsetZ: '{0}', ", OffsetZ);
                sb.AppendFormatSafe("Angle: '{0}', ", this.AngleDegrees);
                sb.AppendFormatSafe("Flags: '{0}', ", Flags);
                sb.AppendFormatSafe("PanelIndex: '{0}', ", PanelIndex);
                sb.AppendFormatSafe("PickupLinkIndex: '{0}', ", PickupLinkIndex);
                sb.AppendFormatSafe("NozzleOnSegmentSequenceOrder: '{0}', ", NozzleOnSegmentSequenceOrder);
                sb.AppendFormatSafe("LocationPcbCycleSequenceOrder: '{0}', ", LocationPcbCycleSequenceOrder);
                sb.AppendFormatSafe("LocalFiducials: {0}", LocalFiducials.Log());
            }
            catch
            {
            }

            // Because of the empty catch, a failure partway through still returns the text built
            // up to that point.
            return sb.ToString();
        }

        /// <summary>
        /// There is nothing to reload, because this object exists only inside recipe data.
        /// </summary>
        public override void Reload() { }
        public override IObject FindObjectDeep(int nOid) { return null; }
        public override IObject FindServerObject(int nServerObjectId) { return null; }
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) { }
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) { }
        public override IObject FindObject(int nOid) { return null; }
    }
}
