/*
 * Holds one panel link from a recipe's normalized data as a proxy object whose values are set only
 * by loading from a contract data object. The constructor and LoadDataFromBase both go through
 * LoadData. LoadData copies the scalar values, rebuilds the two integer lists as ListProxy
 * instances, and stores the ids of three referenced objects in Couplers while dropping any
 * references already resolved. The PanelMatrix, GridBoard and GridPanel getters resolve those ids
 * lazily on first read and cache the result: PanelMatrix through the parent recipe, GridBoard
 * through the session, and GridPanel by searching inside the resolved GridBoard. The object
 * reports no children, and every find override returns null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Collections;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region PanelLink
	/// <summary>
	/// Every property has a private setter, so a PanelLink changes only when LoadData runs, at
	/// construction or through LoadDataFromBase.
	/// </summary>
	[Serializable]
	public sealed class PanelLink : NonServerObjectBase
	{
		/// <summary>
		/// May be null; in that case PanelMatrix is never resolved and its getter keeps returning
		/// null.
		/// </summary>
		private readonly Recipe _parentRecipe;
		/// <summary>
		/// Cache for the resolved references, null until a getter first resolves them after each
		/// LoadData; LoadData resets all three to null.
		/// </summary>
		private GridBoard _fieldGridBoard;
		private GridPanel _fieldGridPanel;
		private PanelMatrix _fieldPanelMatrix;
		/// <summary>
		/// The Couplers are created once and reused across reloads; LoadData only replaces the ids
		/// they hold through SetOID.
		/// </summary>
		private readonly Coupler _fieldGridBoardId = new Coupler();
		private readonly Coupler _fieldGridPanelId = new Coupler();
		private readonly Coupler _fieldPanelMatrixId = new Coupler();

		#region Properties

		[RangeValue(255)]
        [DefaultValue("")]
        [Attributes.Documentation("Name string of the board side")]
        [Model(true)]
		public string Name { get; private set; } = "";

        [DefaultValue(PanelLinkFlags.None)]
        [Attributes.Documentation("")]
        [Model(true)]
		public PanelLinkFlags Flags { get; private set; } = PanelLinkFlags.None;

        /// <summary>
        /// The initializers of 25 here and on the other properties are overwritten straight away,
        /// because the constructor calls LoadData, which copies every value from the data object.
        /// </summary>
        [RangeValue(0, 1000)]
        [DefaultValue(25)]
        [Attributes.Documentation("Length of the panel (X)")]
        [Model(true)]
		public double PanelLength { get; private set; } = 25;

        [RangeValue(0, 1000)]
        [DefaultValue(25)]
        [Attributes.Documentation("Width of the panel (Y)")]
        [Model(true)]
		public double PanelWidth { get; private set; } = 25;

		/// <summary>
		///The parent index is the index of an object in an association that is considered the "parent".  
		///Usually (not always) coordinates of an item are relative to the parent.  
		///</summary>
        [DefaultValue(-1)]
        [Attributes.Documentation("Index of the parent panel link or -1 for the root panel of the board side.")]
        [Model(true)]
        public int ParentIndex { get; private set; } = -1;
        
		[DefaultValue(-1)]
        [Attributes.Documentation("Index of the PCB Detection InkSpot in the FiducialLink collection")]
        [Model(true)]
		public int DetectionInkSpot { get; private set; } = -1;
		#endregion

		#region Object lifecycle

		/// <summary>
		/// The data is loaded before _aid is assigned, so the association id is not yet set on this
		/// object while LoadData and the ListProxy constructors run.
		/// </summary>
		internal PanelLink(Session session, Contracts.Data.Business.Objects.PanelLink data, AssociationId aid, 
            Recipe parentRecipe) : base(session)
		{
			_parentRecipe = parentRecipe;
			LoadData(data);
			_aid = aid;
		}

		#endregion Object lifecycle

		/// <summary>The index of the Panel in the Panels collection.</summary>
	    [DefaultValue(0)]
        [Attributes.Documentation("Panel index, unique identifier of a fiducial placement position for optimization and download purposes. Default: 0.")]
        [Model(true)]
		public int Index { get; private set; }

	    [DefaultValue(0)]
        [Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the " + "direction the board moves through the printer/placement machine.")]
        [Model(true)]
		public double OffsetX { get; private set; }

	    [DefaultValue(0)]
        [Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to " + "the direction the board moves through the printer/placement machine.")]
        [Model(true)]
		public double OffsetY { get; private set; }

        [DefaultValue(0)]
        [Attributes.Documentation("Offset Z vector relative to the parent object.  Refer to online help for more extensive offset information.")]
        [Model(true)]
		public double OffsetZ { get; private set; }

        [DefaultValue(0)]
        [Attributes.Documentation("Flux thickness (mm) on the panel. Before you can place components on a board, solder paste must be applied by a screen printer.  Paste thickness determines coplanarity tolerance.  Default: 0.0")]
        [Model(true)]
		public double FluxThickness { get; private set; }

        [Attributes.Documentation("Link to the FiducialIndexCollection, which is a master list of PCB fiducial " + "indexes of associated fiducials created during normalization that must be located before the placement of a component." + "Note: Normalization is the process of transforming relevant recipe data into one large " + "coordinate system by populating different 'link' collections (e.g. PlacementLink, FiducialLink, " + "PanelLink, and PickupLink).  This process occurs just prior to optimization.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
		public ListProxy<int> PCBFiducials { get; private set; }

        [Attributes.Documentation("List of all height measurement points")]
	    [TypeConverter(typeof (ExpandableObjectConverter))]
	    [Model(true)]
		public ListProxy<int> HeightMeasurementPoints { get; private set; }

        /// <summary>
        /// Stored in radians; AngleDegrees derives the degree value from this property on each
        /// read.
        /// </summary>
        [DefaultValue(0)]
        [Attributes.Documentation("Angle as expressed in radians for offset purposes. Default: 0.0 (rad)")]
        [Model(true)]
		public double Angle { get; private set; }

        [DefaultValue(0)]
        [Attributes.Documentation("InkSpot")]
        [Model(true)]
		public int InkSpot { get; private set; }

    
        [DefaultValue(0)]
        [Attributes.Documentation("Row index of a panel in a panel cluster (panel matrix).")]
        [Model(true)]
		public int PanelMatrixRow { get; private set; }

        [DefaultValue(0)]
        [Attributes.Documentation("Row index of a panel in a panel cluster (panel matrix).")]
        [Model(true)]
		public int PanelMatrixColumn { get; private set; }
		#region References
        [Attributes.Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
		public PanelMatrix PanelMatrix
		{
			// Resolution runs only while the cache is null and a recipe is present; if the lookup
			// returns null, the next read tries again. Unlike GridBoard and GridPanel, it does not
			// check whether the coupler IsLoaded before looking up the OID.
			get
			{
				try
				{
					// Waiting for us to load our reference?
					if (_fieldPanelMatrix == default(PanelMatrix) && _parentRecipe != null)
					{
						_fieldPanelMatrix = _parentRecipe.GetRecipeLinkReference<PanelMatrix>(_fieldPanelMatrixId.OID, true);
					}

					return _fieldPanelMatrix;
				}
				catch (Exception exc)
				{
					// The exception is logged and then rethrown with a bare throw, so callers
					// still see the original exception and stack trace; the other reference
					// getters follow the same pattern.
					Logger.DoLog("PanelLink:PanelMatrix: Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}

		[Attributes.Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(false)]
		public BoardSide BoardSide
		{
			// Not cached: each read walks the Parent chain again, starting at the panel matrix
			// itself, and returns the first BoardSide it meets. The result is null when there is
			// no panel matrix or when no ancestor is a BoardSide.
			get
			{
				try
				{
					BoardSide retVal = null;
					PanelMatrix panelMatrix = PanelMatrix;
					if (panelMatrix != null)
					{
						for (var iref = (IObject)panelMatrix; iref != null; iref = iref.Parent)
						{
							var boardSide = iref as BoardSide;
							if (boardSide != null)
							{
								retVal = boardSide;
								break;
							}
						}
					}

					return retVal;
				}
				catch (Exception exc)
				{
					Logger.DoLog("PanelLink:BoardSide: Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}

        /// <summary>
		/// Backlink to the board object in the recipe's boards collection it belongs into.
		/// </summary>
		public GridBoard GridBoard
		{
			// Resolves only when the coupler reports IsLoaded and nothing is cached yet; the
			// object is fetched from the session by the coupler, and a null result is retried on
			// the next read.
			get
			{
				try
				{
					// Waiting for us to load our reference?
					if (_fieldGridBoardId.IsLoaded && _fieldGridBoard == default(GridBoard))
					{
						_fieldGridBoard = _session.GetObject<GridBoard>(_fieldGridBoardId);
					}

					return _fieldGridBoard;
				}
				catch (Exception exc)
				{
					Logger.DoLog("PanelLink:GridBoard : Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}

        /// <summary>
		/// Backlink to the grid panel object inside a board in the recipe's boards collection it belongs into.
		/// </summary>
		public GridPanel GridPanel
		{
			// Depends on GridBoard resolving first, because the grid panel is looked up by OID
			// among the sub-objects of that board. If the board is null, the cache stays null and
			// the next read tries both steps again.
			get
			{
				try
				{
					// Waiting for us to load our reference?
					if (_fieldGridPanelId.IsLoaded && _fieldGridPanel == default(GridPanel))
					{
						var gridBoard = GridBoard;
						if (gridBoard != null)
						{
							_fieldGridPanel = gridBoard.FindSubObject<GridPanel>(_fieldGridPanelId.OID);
						}
					}

					return _fieldGridPanel;
				}
				catch (Exception exc)
				{
					Logger.DoLog("PanelLink:GridPanel: Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}
		#endregion

        [DefaultValue(false)]
        [Attributes.Documentation("Determine whether the panel link references a board in the Board2Collection of the recipe, " + "which is used for synchronous dual conveyor mode.")]
        [Model(true)]
		public bool IsBoard2Collection { get; private set; }

        [DefaultValue(0)]
        [Attributes.Documentation("The index of the board in the recipes BoardElementCollection to which the panel is belonging.")]
        [Model(true)]
		public int BoardElementIndex { get; private set; }

        /// <summary>
        /// Computed from Angle on every read and has no setter, so it can never drift from Angle;
        /// ToString reports this degree value under the label "Angle".
        /// </summary>
        [DefaultValue(0)]
        [Attributes.Documentation("Assign the angle of rotation (degrees)")]
        [Model(false)]
		public double AngleDegrees => Globals.RADTODEG * Angle;

		#region Communication with base layer and base proxy 

		/// <summary>
		/// Data of any other type is ignored silently, which leaves all current values and resolved
		/// references as they were.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data)
		{
		    Contracts.Data.Business.Objects.PanelLink pd = data as Contracts.Data.Business.Objects.PanelLink;
		    if (pd != null)
			{
                LoadData(pd);
			}
		}
		/// <summary>
		/// Used by both the constructor and LoadDataFromBase, so it must fully replace all state,
		/// including the lists and cached references, rather than merge with earlier values.
		/// </summary>
		private void LoadData(Contracts.Data.Business.Objects.PanelLink data)
		{
		    // These flags are written onto the caller's data object before base.LoadData receives
		    // it, so the base sees the object already marked as neither persistible nor a resource
		    // object.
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
			// The integer is cast directly, so any value is accepted, including bit combinations
			// that PanelLinkFlags does not name.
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

            // New ListProxy instances are built on every load, so a list obtained from an earlier
            // load is not updated by a reload. When the data list is null, the result is an empty
            // proxy rather than null.
            PCBFiducials = new ListProxy<int>(SessionInstance, this, AssociationId.PanelLink_m_spPCBFiducials, false, false);
			if (data.PCBFiducials != null)
				foreach (var objData in data.PCBFiducials)
                    PCBFiducials.AddInternal(objData, -1);
            HeightMeasurementPoints = new ListProxy<int>(SessionInstance, this, AssociationId.PanelLink_m_spHeightMeasurementPoints, false, false);
			if (data.HeightMeasurementPoints != null)
				foreach (var objData in data.HeightMeasurementPoints)
                    HeightMeasurementPoints.AddInternal(objData, -1);

			// Load the object ids
			_fieldPanelMatrixId.SetOID(data.PanelMatrix, SessionInstance);
			// The ids change here and resolved references are dropped. Resolution waits until the
			// reference properties are first read.
			_fieldGridBoardId.SetOID(data.GridBoard, SessionInstance);
			// All three ids must be replaced before the caches below are cleared, so that the next
			// read of a reference resolves against the new ids.
			_fieldGridPanelId.SetOID(data.GridPanel, SessionInstance);
			// Without clearing the caches, the getters, which resolve only while the cache is
			// null, would keep returning objects for the previous ids.
			_fieldPanelMatrix = null;
			_fieldGridBoard = null;
			_fieldGridPanel = null;

		}
		#endregion

		#region Overrides

	    /// <summary>
	    /// A panel link holds no sub-objects or server objects: each find override returns null,
	    /// and the child collectors leave the passed collections unchanged.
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
		/// The default implementation of ToString() returns the base type representing this instance.
		/// It is preferrable to describe the instance instead of the class.
		/// </summary>
		/// <returns>A user identifiable string describing this instance or {base.ToString}.</returns>
		public override string ToString()
		{
			// Provide information that is useful to reading this package via a debugger, log file, etc.
			var sb = new StringBuilder();
			// The referenced objects appear only as the OIDs held in their couplers, so building
			// this string never triggers a session or recipe lookup.
			try
			{
				// Use AppendFormatSafe below in case we have invalid data in any of these properties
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
				sb.AppendFormatSafe("PanelMatrix OID: '{0}', ", _fieldPanelMatrixId.OID);
				sb.AppendFormatSafe("IsBoard2Collection: '{0}', ", IsBoard2Collection);
				sb.AppendFormatSafe("BoardElementIndex: '{0}', ", BoardElementIndex);
				sb.AppendFormatSafe("ParentIndex: '{0}', ", ParentIndex);
				sb.AppendFormatSafe("DetectionInkSpot: '{0}', ", DetectionInkSpot);
				sb.AppendFormatSafe("GridBoard OID: '{0}', ", _fieldGridBoardId.OID);
				sb.AppendFormatSafe("GridPanel OID: '{0}'", _fieldGridPanelId.OID);
			}
			catch
			{
			}
			
			return sb.ToString();
		}
        #region Unusued - - need to do this to satisfy the interface
        /// <summary>
        /// Does nothing; new values reach this object only through LoadDataFromBase.
        /// </summary>
        public override void Reload()
        {
        }

        public override IObject FindObjectDeep(int nOid)
        {
            return null;
        }

        public override IObject FindServerObject(int nServerObjectId)
        {
            return null;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
        }

        public override IObject FindObject(int nOid)
        {
            return null;
        }
        #endregion

		#endregion
	}
	#endregion PanelLink
}
