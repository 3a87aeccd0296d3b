using System;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// One fiducial link in a recipe. Its values are set only from server data through LoadData, so
	/// every property has a private setter. It has no child objects, so all Find methods return
	/// null and the child collectors add nothing.
	/// </summary>
	[Serializable]
	public sealed class FiducialLink : NonServerObjectBase
	{
		/// <summary>
		/// Gets or sets the Index
		/// </summary>
		[DefaultValue(0)]
		[Model(true)]
		[Documentation("Fiducial index, unique identifier of a fiducial placement position for optimization and download purposes. Default: 0.")]
		public int Index { get; private set; }

		/// <summary>
		/// Gets or sets the OffsetX
		/// </summary>
		[DefaultValue(0)]
		[Model(true)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		public double OffsetX { get; private set; }

		/// <summary>
		/// Gets or sets the OffsetY
		/// </summary>
		[DefaultValue(0)]
		[Model(true)]
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		public double OffsetY { get; private set; }

		/// <summary>
		/// Gets or sets the OffsetZ
		/// </summary>
		[DefaultValue(0)]
		[Model(true)]
		[Documentation("Offset Z vector relative to the parent object.  Refer to online help for more extensive offset information.")]
		public double OffsetZ { get; private set; }

		/// <summary>
		/// Gets or sets the AngleDegrees
		/// </summary>
		[DefaultValue(0)]
		[Model(false)]
		[Documentation("Assign the angle of rotation (degrees)")]
		public double AngleDegrees => (Globals.RADTODEG * Angle);

		/// <summary>
		/// Gets or sets the Angle
		/// </summary>
		[DefaultValue(0)]
		[Model(true)]
		[Documentation("Angle as expressed in radians for offset purposes. Default: 0.0 (rad)")]
		public double Angle { get; private set; }

		/// <summary>
		/// Gets or sets the FiducialTypeNumber
		/// </summary>
		[DefaultValue(0)]
		[Model(true)]
		[Documentation("Every fiducial for placement purposes (e.g., local, board, and panel) consists of a " +
					 				"given fiducial type. Each fiducial type has an 'MC Number,' which is required to work with " +
					 				"the Station Computer.  As a result, every Fiducial Link object has its FiducialTypeNumber " +
					 				"property set to the 'MC Number' value of the corresponding Fiducial Type.")]
		public int FiducialTypeNumber { get; private set; }

		/// <summary>
		/// Gets or sets the FiducialFunction
		/// </summary>
		[DefaultValue(0)]
		[RangeValue(0, 31)]
		[Model(true)]
		[Documentation("Translates the Fiducial's Local/Panel flags and indicates a classification of " +
					 				"fiducial.  Can indicate one OR MORE of the following values (combined by logical-or): " +
					 				"GlobalInkspot, Inkspot, PCBFiducial, LocalFiducial")]
		public int FiducialFunction { get; private set; }

		/// <summary>
		/// Gets or sets the Flags
		/// </summary>
		[DefaultValue(FiducialLinkFlags.None)]
		[Model(true)]
		[Documentation("")]
		public FiducialLinkFlags Flags { get; private set; }

		/// <summary>
		/// Gets or sets the PanelLinkIndex
		/// </summary>
		[DefaultValue(- 1)]
		[Model(true)]
		[Documentation("The index of the panel the inkspot is assigned to.")]
		public int PanelLinkIndex { get; private set; } = -1;

		/// <summary>
		/// Holds the OID of the linked FiducialPlacement. It is the key for the deferred lookup in
		/// the getter.
		/// </summary>
		private readonly Coupler _fieldFiducialPlacementId = new Coupler();
		private FiducialPlacement _fieldFiducialPlacement;
		private readonly Recipe _parentRecipe;

		/// <summary>
		/// Gets or sets the FiducialPlacement
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[Documentation("This object property links to a corresponding FiducialPlacement object, which stores " +
					 				"placement information unique to a particular board, panel, local, and inkspot fiducials.")]
		public FiducialPlacement FiducialPlacement {
			get {
				try {
					// Lazy lookup on first access. A null result is not cached. When the parent
					// recipe is null, or the lookup returns null, every access tries again and
					// returns null.
					if(_fieldFiducialPlacement == null) {
						if(_parentRecipe != null) {
							_fieldFiducialPlacement = _parentRecipe.GetRecipeLinkReference<FiducialPlacement>(_fieldFiducialPlacementId.OID, true);
						}
					}
					return _fieldFiducialPlacement;
				} catch(Exception exception1) {
					// Logs the exception, then rethrows it with its original stack so callers
					// still see the failure.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialLink:FiducialPlacement getter: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception1);
					throw;
				}
			}
		}

		internal FiducialLink(Session session, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialLink data, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Recipe parentRecipe) : base(session) {
			// The parent recipe must be set before LoadData runs. The association id is only
			// assigned after loading, so LoadData cannot rely on _aid.
			_parentRecipe = parentRecipe;
			LoadData(data);
			_aid = aid;
		}

		/// <summary>
		/// Find and return the specific Object or its child object from its unique Object ID with deep search.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid) {
			// Widens the int OID to long and forwards it to the long overload. The same pattern is
			// used by every obsolete int overload below.
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Find and return the specific Object or its child object from its unique Object ID with deep search.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid) {
			// A link owns no sub-objects, so a deep search never finds a match here.
			return null;
		}

		/// <summary>
		/// Find and return the specific Server Object from its unique Object ID.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId) {
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Find and return the specific Server Object from its unique Object ID.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId) {
			return null;
		}

		/// <summary>
		/// Get child objects with deep search.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
		}
		/// <summary>
		/// Get child objects with deep search.
		/// </summary>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) {
		}
		/// <summary>
		/// Find and return the specific Object or its child object from its unique Object ID.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid) {
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Find and return the specific Object or its child object from its unique Object ID.
		/// </summary>
		public override IObject InternalFindObject(long nOid) {
			return null;
		}
		/// <summary>
		/// Load server data from the base class.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
			// Data of any other contract type is ignored without an error, and the current values
			// stay unchanged.
			if(data is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialLink typedData) {
				LoadData(typedData);
			}
		}
		/// <summary>
		/// Load server data
		/// </summary>
		void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialLink data) {
			// These two flags are cleared on the incoming data object before the base class reads
			// it. A link is loaded as a non-persistible, non-resource object whatever the server
			// sent. Note that the caller's data instance is changed.
			data.Persistible = false;
			data.IsResourceObject = false;
			// The base class loads its data first, then the link's own properties are copied.
			base.LoadData(data);
			// Populate properties
			Index = data.Index;
			OffsetX = data.OffsetX;
			OffsetY = data.OffsetY;
			OffsetZ = data.OffsetZ;
			FiducialTypeNumber = data.FiducialTypeNumber;
			FiducialFunction = data.FiducialFunction;
			Angle = data.Angle;
			// The server sends the flags as an int. The cast keeps bits that have no named
			// FiducialLinkFlags member, so Flags can hold values outside the enum's names.
			Flags = (FiducialLinkFlags)data.Flags_Int;
			PanelLinkIndex = data.PanelLinkIndex;

			// Stores only the placement's OID, not the object. The FiducialPlacement getter
			// resolves it later through the parent recipe. If it is loaded again, the OID changes
			// and a placement the getter has already cached is dropped, so it is resolved again.
			_fieldFiducialPlacementId.SetOID(data.FiducialPlacement_Long, SessionInstance);
			_fieldFiducialPlacement = null;
		}
		public override string ToString() {
			System.Text.StringBuilder messageBuilder = new System.Text.StringBuilder();
			try {
				messageBuilder.AppendFormatSafe("Index: '{0}', ", Index);
				messageBuilder.AppendFormatSafe("OffsetX: '{0}', ", OffsetX);
				messageBuilder.AppendFormatSafe("OffsetY: '{0}', ", OffsetY);
				messageBuilder.AppendFormatSafe("OffsetZ: '{0}', ", OffsetZ);
				// The Angle label shows degrees here, not the stored radians. For example, an
				// Angle of about 1.5708 rad prints as about 90.
				messageBuilder.AppendFormatSafe("Angle: '{0}', ", AngleDegrees);
				messageBuilder.AppendFormatSafe("FiducialTypeNumber: '{0}', ", FiducialTypeNumber);
				messageBuilder.AppendFormatSafe("FiducialFunction: '{0}', ", FiducialFunction);
				messageBuilder.AppendFormatSafe("Flags: '{0}', ", Flags);
				// This prints the coupler holding the OID, not the resolved placement. ToString
				// therefore never triggers the recipe lookup.
				messageBuilder.AppendFormatSafe("FiducialPlacement: '{0}', ", _fieldFiducialPlacementId);
				messageBuilder.AppendFormatSafe("PanelMatrixRow: '{0}', ", Flags);
				messageBuilder.AppendFormatSafe("PanelLinkIndex: '{0}', ", PanelLinkIndex);
			} catch {}
			return messageBuilder.ToString();
		}
		/// <summary>
		/// Reload loaded server data.
		/// </summary>
		public override void Reload() {
		}

		/// <summary>
		/// Find and return the specific Object or its child object from its unique Object ID with deep search.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid) {
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Find and return the specific Object or its child object from its unique Object ID with deep search.
		/// </summary>
		public override IObject FindObjectDeep(long nOid) {
			return null;
		}

		/// <summary>
		/// Find and return the specific Server Object from its unique Object ID.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId) {
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Find and return the specific Server Object from its unique Object ID.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId) {
			return null;
		}

		/// <summary>
		/// Get child objects with deep search.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
		}
		/// <summary>
		/// Get child objects with deep search.
		/// </summary>
		public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) {
		}

		/// <summary>
		/// Find and return the specific Object or its child object from its unique Object ID.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid) {
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Find and return the specific Object or its child object from its unique Object ID.
		/// </summary>
		public override IObject FindObject(long nOid) {
			return null;
		}
	}
}
