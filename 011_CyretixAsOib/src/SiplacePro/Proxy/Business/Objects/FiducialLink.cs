/*
 * Holds one fiducial link of a recipe as a read-only proxy object. It copies offsets, angle, type
 * number, function bits, flags and panel index from a contract data object, and fetches its linked
 * FiducialPlacement lazily through the parent recipe. Data enters through the constructor or
 * LoadDataFromBase, and both go through LoadData, which also clears the cached placement so the
 * next getter call resolves it again from the stored OID. The object is a leaf: every find
 * override returns null and every child-collection override adds nothing.
 */
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

    /// <summary>
    /// Property values are set only by LoadData, since every setter is private.
    /// </summary>
    [Serializable()]
    public sealed class FiducialLink : NonServerObjectBase
    {
        
        /// <summary>
        /// Used only to resolve FiducialPlacement; when null, the placement getter keeps returning
        /// null.
        /// </summary>
        private readonly Recipe _parentRecipe;

        #region Constructors

        /// <summary>
        /// The data is loaded through LoadData before the association id is stored.
        /// </summary>
        internal FiducialLink(Session session, Contracts.Data.Business.Objects.FiducialLink data,AssociationId aid, Recipe parentRecipe)
            : base(session)
        {
            _parentRecipe = parentRecipe;
            LoadData(data);
            _aid = aid;
        }

        #endregion

        

        [DefaultValue((int)0)]
		[Documentation("Fiducial index, unique identifier of a fiducial placement position for optimization and download purposes. Default: 0.")]
        [Model(true)]
		public int Index { get; private set; }

        [DefaultValue((double)0)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
		public double OffsetX { get; private set; }

        [DefaultValue((double)0)]
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
		public double OffsetY { get; private set; }

        [DefaultValue((double)0)]
		[Documentation("Offset Z vector relative to the parent object.  Refer to online help for more extensive offset information.")]
        [Model(true)]
		public double OffsetZ { get; private set; }

        [DefaultValue((int)0)]
		[Documentation("Every fiducial for placement purposes (e.g., local, board, and panel) consists of a given fiducial type. Each fiducial type has an 'MC Number,' which is required to work with the Station Computer.  As a result, every Fiducial Link object has its FiducialTypeNumber property set to the 'MC Number' value of the corresponding Fiducial Type.")]
        [Model(true)]
		public int FiducialTypeNumber { get; private set; }
		
		[RangeValue(0, 31)]
        [DefaultValue((int)0)]
		[Documentation("Translates the Fiducial's Local/Panel flags and indicates a classification of fiducial.  Can indicate one OR MORE of the following values (combined by logical-or): GlobalInkspot, Inkspot, PCBFiducial, LocalFiducial")]
        [Model(true)]
		public int FiducialFunction { get; private set; }

        [DefaultValue(FiducialLinkFlags.None)]
		[Documentation("")]
        [Model(true)]
		public FiducialLinkFlags Flags { get; private set; } = FiducialLinkFlags.None;

        /// <summary>
        /// Cached placement, filled on first read of FiducialPlacement and cleared by every
        /// LoadData.
        /// </summary>
        private FiducialPlacement _fieldFiducialPlacement;

        /// <summary>
        /// Holds the placement OID taken from the contract data; the getter resolves this id
        /// against the parent recipe.
        /// </summary>
        private readonly Coupler _fieldFiducialPlacementId = new Coupler();
        
		[Documentation("This object property links to a corresponding FiducialPlacement object, which stores placement information unique to a particular board, panel, local, and inkspot fiducials.")]
        [Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public FiducialPlacement FiducialPlacement
        {
            get
            {
                try
                {
                    // If the lookup returns null, the cache stays empty and the next read tries
                    // again.
                    if (_fieldFiducialPlacement == null && _parentRecipe != null)
                    {
                        _fieldFiducialPlacement = _parentRecipe.GetRecipeLinkReference<FiducialPlacement>(_fieldFiducialPlacementId.OID, true);
                    }
                    return _fieldFiducialPlacement;
                }
                catch (Exception e)
                {
                    // Logs and rethrows, so callers still receive the original exception.
                    Logger.DoLog("FiducialLink:FiducialPlacement FiducialPlacementix: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        [DefaultValue((double)0)]
		[Documentation("Angle as expressed in radians for offset purposes. Default: 0.0 (rad)")]
        [Model(true)]
		public double Angle { get; private set; }
        
        
        [DefaultValue((double)0)]
		[Documentation("Assign the angle of rotation (degrees)")]
        [Model(false)]
		public double AngleDegrees
		{
			// Computed from the stored radian Angle on every read, with no setter and
			// Model(false), so it always follows Angle and is not part of the model.
			get { return Globals.RADTODEG * Angle; }
		}
		
		/// <summary>
		/// Starts at -1 and is overwritten by the data's PanelLinkIndex on each LoadData.
		/// </summary>
		[DefaultValue((int)-1)]
		[Documentation("The index of the panel the inkspot is assigned to.")]
        [Model(true)]
		public int PanelLinkIndex { get; private set; } = -1;

		/// <summary>
		/// A fiducial link has no children, so the internal lookups find nothing and the collectors
		/// leave their lists and dictionaries unchanged.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
        {
            return null;			
		}

        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return null;			
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        public override IObject InternalFindObject(int nOid)
        {
            return null;			
		}

        /// <summary>
        /// Data of any other type is ignored without an error, leaving the current values
        /// unchanged.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            if (data is Contracts.Data.Business.Objects.FiducialLink linkData)
            {
                LoadData(linkData);
            }
        }

        private void LoadData(Contracts.Data.Business.Objects.FiducialLink data)
        {
        // Both flags are written onto the caller's contract object itself before base.LoadData
        // runs.
        data.Persistible = false;
        data.IsResourceObject = false;
			base.LoadData(data);
        Index = data.Index;
        OffsetX = data.OffsetX;
        OffsetY = data.OffsetY;
        OffsetZ = data.OffsetZ;
        FiducialTypeNumber = data.FiducialTypeNumber;
        FiducialFunction = data.FiducialFunction;
        Angle = data.Angle;
		// A plain cast, so bits in Flags_Int with no named member are kept in the value.
		Flags = (FiducialLinkFlags)data.Flags_Int;
		PanelLinkIndex = data.PanelLinkIndex;
        // The new OID is stored first, and then the cache is cleared so that a reload cannot
        // return the placement of the previous OID.
        _fieldFiducialPlacementId.SetOID(data.FiducialPlacement, SessionInstance);
        _fieldFiducialPlacement = null;
        }


        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Any exception is swallowed, and the text built up to that point is returned.
            try
            {
                sb.AppendFormatSafe("Index: '{0}', ", Index);
                sb.AppendFormatSafe("OffsetX: '{0}', ", OffsetX);
                sb.AppendFormatSafe("OffsetY: '{0}', ", OffsetY);
                sb.AppendFormatSafe("OffsetZ: '{0}', ", OffsetZ);
                // Labelled Angle but prints AngleDegrees, so the text shows degrees rather than
                // the stored radians.
                sb.AppendFormatSafe("Angle: '{0}', ", AngleDegrees);
                sb.AppendFormatSafe("FiducialTypeNumber: '{0}', ", FiducialTypeNumber);
                sb.AppendFormatSafe("FiducialFunction: '{0}', ", FiducialFunction);
                sb.AppendFormatSafe("Flags: '{0}', ", Flags);
                // Prints the stored OID instead of reading FiducialPlacement, so ToString never
                // triggers a recipe lookup.
                sb.AppendFormatSafe("FiducialPlacement OID: '{0}', ", _fieldFiducialPlacementId.OID);
				sb.AppendFormatSafe("PanelMatrixRow: '{0}', ", Flags);
				sb.AppendFormatSafe("PanelLinkIndex: '{0}', ", PanelLinkIndex);
            }
            catch
            {
            }
            return sb.ToString();
        }

        #endregion

		/// <summary>
		/// Does nothing; values change only when LoadDataFromBase is called with new data.
		/// </summary>
		public override void Reload()
		{
		}
		
		/// <summary>
		/// The public lookups and collectors behave like the internal ones: nothing is found and
		/// nothing is added.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return null;
		}
		
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return null;
		}
		
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		}
		
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
		}
		
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			return null;			
		}
    }
}
