/*
 * Holds one panel link of a recipe as a read-only proxy object. It copies scalar values and two
 * integer lists from a contract data object, and keeps only IDs for the panel matrix, board side,
 * grid board and grid panel, which its getters resolve lazily on first access. The constructor and
 * LoadDataFromBase both go through LoadData, which also drops any cached linked objects so the
 * next access resolves the new IDs. PanelMatrix and BoardSide resolve through the parent recipe,
 * GridBoard through the session, and GridPanel through the GridBoard getter, so GridPanel stays
 * null whenever GridBoard cannot be resolved. Every lookup and child-enumeration override returns
 * null or does nothing, so searches never find sub-objects under a panel link.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using System.Xml.Serialization;
using PanelLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelLink;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Every data property has a private setter, so values change only through LoadData, whether
	/// from the constructor or from LoadDataFromBase.
	/// </summary>
	[Serializable]
	public sealed class PanelLink : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// parentRecipe may be null; PanelMatrix and BoardSide then always return null. _aid is
		/// assigned only after LoadData has run.
		/// </summary>
		internal PanelLink(Session session, PanelLinkData data, AssociationId aid, Recipe parentRecipe)
			: base(session)
		{
			_parentRecipe = parentRecipe;
			LoadData(data);
			_aid = aid;
		}

		[RangeValue(255)]
		[DefaultValue("")]
		[Documentation("Name string of the board side")]
		[Model(true)]
		public string Name { get; private set; } = "";

		[DefaultValue((int)0)]
		[Documentation("Panel index, unique identifier of a fiducial placement position for optimization and download purposes. " +
            "Default: 0.")]
        [Model(true)]
        public int Index { get; private set; }

		/// <summary>
		/// The initializer of 25 matches the DefaultValue attribute, but LoadData overwrites it, so
		/// it shows only on an instance whose load has not yet run.
		/// </summary>
		[RangeValue(0, 1000)]
		[DefaultValue((double)25)]
		[Documentation("Length of the panel (X)")]
		[Model(true)]
		public double PanelLength { get; private set; } = 25d;

		[RangeValue(0, 1000)]
		[DefaultValue((double)25)]
		[Documentation("Width of the panel (Y)")]
		[Model(true)]
		public double PanelWidth { get; private set; } = 25d;

		[DefaultValue((double)0)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the " +
            "board moves through the printer/placement machine.")]
        [Model(true)]
        public double OffsetX { get; private set; }

		[DefaultValue((double)0)]
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction " +
            "the board moves through the printer/placement machine.")]
        [Model(true)]
        public double OffsetY { get; private set; }

		[DefaultValue((double)0)]
		[Documentation("Offset Z vector relative to the parent object.  Refer to online help for more extensive offset information.")]
		[Model(true)]
		public double OffsetZ { get; private set; }

		[DefaultValue((double)0)]
		[Documentation("Flux thickness (mm) on the panel. Before you can place components on a board, solder paste must be applied " +
            "by a screen printer.  Paste thickness determines coplanarity tolerance.  Default: 0.0")]
        [Model(true)]
        public double FluxThickness { get; private set; }

		/// <summary>
		/// LoadData overwrites the -1 initializer, so a value of -1 here comes from the data object
		/// and marks the root panel.
		/// </summary>
		[DefaultValue((int)-1)]
		[Documentation("Index of the parent panel link or -1 for the root panel of the board side.")]
		[Model(true)]
		public int ParentIndex { get; private set; } = -1;

		[DefaultValue((int)-1)]
		[Documentation("Index of the PCB Detection InkSpot in the FiducialLink collection")]
		[Model(true)]
		public int DetectionInkSpot { get; private set; } = -1;

		[Documentation("Link to the FiducialIndexCollection, which is a master list of PCB fiducial indexes of associated fiducials " +
            "created during normalization that must be located before the placement of a component." +
            "Note: Normalization is the process of transforming relevant recipe data into one large coordinate system by populating " +
            "different 'link' collections (e.g. PlacementLink, FiducialLink, PanelLink, and PickupLink).  This process occurs just " +
            "prior to optimization.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public ListProxy<int> PCBFiducials { get; private set; }

		[Documentation("List of all height measurement points")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public ListProxy<int> HeightMeasurementPoints { get; private set; }

		[DefaultValue((double)0)]
		[Documentation("Angle as expressed in radians for offset purposes. Default: 0.0 (rad)")]
		[Model(true)]
		public double Angle { get; private set; }

		[DefaultValue(PanelLinkFlags.None)]
		[Documentation("")]
		[Model(true)]
		public PanelLinkFlags Flags { get; private set; }

		[DefaultValue((int)0)]
		[Documentation("InkSpot")]
		[Model(true)]
		public int InkSpot { get; private set; }

		[DefaultValue((int)0)]
		[Documentation("Row index of a panel in a panel cluster (panel matrix).")]
		[Model(true)]
		public int PanelMatrixRow { get; private set; }

		[DefaultValue((int)0)]
		[Documentation("Row index of a panel in a panel cluster (panel matrix).")]
		[Model(true)]
		public int PanelMatrixColumn { get; private set; }

		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public PanelMatrix PanelMatrix
		{
			get
			{
				try
				{
					// A null result is not cached as a hit, so a failed or empty lookup is tried
					// again on every access. Without a parent recipe nothing is looked up and null
					// is returned.
					if (_fieldPanelMatrix == null && _parentRecipe != null)
					{
						_fieldPanelMatrix = _parentRecipe.GetRecipeLinkReference<PanelMatrix>(_fieldPanelMatrixId.OID, true);
					}
					return _fieldPanelMatrix;
				}
				catch (Exception ex)
				{
                    // The error is logged here, and the bare throw rethrows the original exception
                    // with its stack trace.
                    Logger.DoLog("PanelLink:PanelMatrix: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(false)]
        public BoardSide BoardSide
        {
            get
            {
                try
                {
                    if (_fieldBoardSide == null && _parentRecipe != null)
                    {
                        _fieldBoardSide = _parentRecipe.GetRecipeLinkReference<BoardSide>(_fieldBoardSideId.OID, true);
                    }
                    return _fieldBoardSide;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PanelLink:BoardSide: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Resolves through the session rather than the recipe, so it works without a parent
        /// recipe. It looks the board up only when the coupler reports its ID as loaded, and
        /// otherwise returns null.
        /// </summary>
        public GridBoard GridBoard
        {
            get
            {
                try
                {
                    if (_fieldGridBoardId.IsLoaded && _fieldGridBoard == null)
                    {
                        _fieldGridBoard = _session.GetObject<GridBoard>(_fieldGridBoardId);
                    }
                    return _fieldGridBoard;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PanelLink:GridBoard : Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Reads this.GridBoard, so the first access may also trigger the grid board lookup. The
        /// panel is then searched inside that board by its OID. If the board is null, the panel
        /// stays null and the search is retried on the next access.
        /// </summary>
        public GridPanel GridPanel
        {
            get
            {
                try
                {
                    if (_fieldGridPanelId.IsLoaded && _fieldGridPanel == null)
                    {
                        GridBoard gridBoard = this.GridBoard;
                        if (gridBoard != null)
                        {
                            _fieldGridPanel = gridBoard.FindSubObject<GridPanel>(_fieldGridPanelId.OID);
                        }
                    }
                    return _fieldGridPanel;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PanelLink:GridPanel: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        [DefaultValue(false)]
        [Documentation("Determine whether the panel link references a board in the Board2Collection of the recipe, which is used for " +
            "synchronous dual conveyor mode.")]
        [Model(true)]
        public bool IsBoard2Collection { get; private set; }

        [DefaultValue(0)]
        [Documentation("The index of the board in the recipes BoardElementCollection to which the panel is belonging.")]
        [Model(true)]
        public int BoardElementIndex { get; private set; }

        [DefaultValue(0)]
        [Documentation("Assign the angle of rotation (degrees)")]
        [Model(false)]
        public double AngleDegrees
        {
            get { return Globals.RADTODEG * Angle; }
        }

		#region Overrides

		/// <summary>
		/// Data of any other type, and null, fail the as cast and are ignored silently, leaving the
		/// current values unchanged.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			PanelLinkData temp = data as PanelLinkData;
			if (temp != null)
			{
				LoadData(temp);
			}
		}

		/// <summary>
		/// The cached linked objects below start as null and are reset to null by every LoadData.
		/// The Coupler fields hold only their IDs and are created once, then refilled through
		/// SetOID.
		/// </summary>
		private readonly Recipe _parentRecipe = null;
		private GridBoard _fieldGridBoard = null;
		private GridPanel _fieldGridPanel = null;
        private PanelMatrix _fieldPanelMatrix = null;
        private BoardSide _fieldBoardSide = null;
		private readonly Coupler _fieldGridBoardId = new Coupler();
		private readonly Coupler _fieldGridPanelId = new Coupler();
		private readonly Coupler _fieldPanelMatrixId = new Coupler();
        private readonly Coupler _fieldBoardSideId = new Coupler();

		/// <summary>
		/// Clears Persistible and IsResourceObject on the incoming data object before base.LoadData
		/// sees it, so the caller's object is changed as well.
		/// </summary>
		private void LoadData(PanelLinkData data)
		{
			data.Persistible = false;
			data.IsResourceObject = false;
			base.LoadData(data);
			Index = data.Index;
			OffsetX = data.OffsetX;
			OffsetY = data.OffsetY;
			OffsetZ = data.OffsetZ;
			FluxThickness = data.FluxThickness;
			Angle = data.Angle;
			Name = data.Name;
			// A plain cast from int, so bit values that PanelLinkFlags does not define are kept as
			// they are.
			Flags = (PanelLinkFlags)data.Flags_Int;
			InkSpot = data.InkSpot;
			PanelMatrixRow = data.PanelMatrixRow;
			PanelMatrixColumn = data.PanelMatrixColumn;
			PanelLength = data.PanelLength;
			PanelWidth = data.PanelWidth;
            IsBoard2Collection = data.IsBoard2Collection;
            BoardElementIndex = data.BoardElementIndex;
            ParentIndex = data.ParentIndex;
            DetectionInkSpot = data.DetectionInkSpot;
			
			// A new ListProxy is built on each load, replacing the previous list. Each ID from the
			// data is added in source order with AddInternal and a position of -1. A null source
			// list leaves an empty proxy rather than a null property.
			PCBFiducials = new ListProxy<int>(this.SessionInstance, this, AssociationId.PanelLink_m_spPCBFiducials, false, false);
			if (data.PCBFiducials != null)
			{
				foreach (int item in data.PCBFiducials)
				{
					PCBFiducials.AddInternal(item, -1);	
				}
			}

			// Filled the same way as PCBFiducials, so a null source again gives an empty list.
			HeightMeasurementPoints = new ListProxy<int>(this.SessionInstance, this, AssociationId.PanelLink_m_spHeightMeasurementPoints, false, false);
			if (data.HeightMeasurementPoints != null)
			{
				foreach (int item in data.HeightMeasurementPoints)
				{
					HeightMeasurementPoints.AddInternal(item, -1);	
				}
			}
			// Only the IDs are stored here. The linked objects are fetched later by their getters,
			// so loading never fails on a missing reference. Cached objects from an earlier load
			// are dropped.
			_fieldPanelMatrixId.SetOID(data.PanelMatrix_Long, SessionInstance);
			_fieldGridBoardId.SetOID(data.GridBoard_Long, SessionInstance);
			_fieldGridPanelId.SetOID(data.GridPanel_Long, SessionInstance);
            _fieldBoardSideId.SetOID(data.BoardSide_Long, SessionInstance);
			_fieldPanelMatrix = null;
			_fieldGridBoard = null;
			_fieldGridPanel = null;
			_fieldBoardSide = null;
		}

		
		/// <summary>
		/// Widens the int OID to long and forwards it; the conversion never loses a value. The same
		/// pattern holds for every obsolete int overload below.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}


		/// <summary>
		/// A panel link has no searchable children, so any OID gives null.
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
		/// Adds nothing to dictServerObjects, so a caller that walks the hierarchy collects no
		/// server objects from a panel link.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
		}

		/// <summary>
		/// Leaves childObjects unchanged.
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

		/// <summary>
		/// Prints the coupler IDs rather than calling the linked-object getters, so building the
		/// string never triggers a recipe or session lookup. Angle is shown in degrees through
		/// AngleDegrees.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("Index: '{0}', ", Index);
				sb.AppendFormatSafe("PanelLength: '{0}', ", PanelLength);
				sb.AppendFormatSafe("PanelWidth: '{0}', ", PanelWidth);
				sb.AppendFormatSafe("OffsetX: '{0}', ", OffsetX);
				sb.AppendFormatSafe("OffsetY: '{0}', ", OffsetY);
				sb.AppendFormatSafe("OffsetZ: '{0}', ", OffsetZ);
				sb.AppendFormatSafe("Angle: '{0}', ", AngleDegrees);
				sb.AppendFormatSafe("FluxThickness: '{0}', ", FluxThickness);
				sb.AppendFormatSafe("Name: '{0}', ", Name);
				sb.AppendFormatSafe("Flags: '{0}', ", Flags);
				sb.AppendFormatSafe("InkSpot: '{0}', ", InkSpot);
				sb.AppendFormatSafe("PanelMatrixRow: '{0}', ", PanelMatrixRow);
				sb.AppendFormatSafe("PanelMatrixColumn: '{0}', ", PanelMatrixColumn);
				sb.AppendFormatSafe("PanelMatrix: '{0}'", _fieldPanelMatrixId);
                sb.AppendFormatSafe("BoardSide: '{0}'", _fieldBoardSideId);
                sb.AppendFormatSafe("IsBoard2Collection: '{0}', ", IsBoard2Collection);
                sb.AppendFormatSafe("BoardElementIndex: '{0}', ", BoardElementIndex);
				sb.AppendFormatSafe("ParentIndex: '{0}', ", ParentIndex);
				sb.AppendFormatSafe("DetectionInkSpot: '{0}'", DetectionInkSpot);
				sb.AppendFormatSafe("GridBoard: '{0}'", _fieldGridBoardId);
				sb.AppendFormatSafe("GridPanel: '{0}'", _fieldGridPanelId);
			}
			catch
			{
				// ignored
			}
			return sb.ToString();
		}

		/// <summary>
		/// Does nothing, so values are refreshed only when new data arrives through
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

		/// <summary>
		/// The public search methods from here on mirror the internal ones above: they return null
		/// or leave their arguments untouched.
		/// </summary>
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

		/// <summary>
		/// Leaves dictServerObjects unchanged for any hierarchy level or loading filter.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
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
		#endregion
	}
}
