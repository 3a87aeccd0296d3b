using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using System.Linq;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// *************************************************************
    /// *************eCAD Proxy implementation in C#******************
    /// *************************************************************
    /// This proxy class encapsulates all the data members and methods
    /// defined on the corresponding eCAD proxy implemenation in C++.
    /// The C++ proxy instance can be retrieved using WCF intrface and
    /// accessed in the client. Alternatively, the proxy class in C# 
    /// can be retrieved and the refreshed with all the information.
    ///     C#:    ProxyClass _proxy;
    ///            _proxy = session.FindObject(oid);
    ///     C++:   Class        proxy;
    ///            proxy.GetClassName();
    /// All the available methods can be browsed. Several of them are 
    /// helper methods; however an optimized subset of methods is 
    /// exposed via WCF toward the client.
    /// *************************************************************
    /// </summary>
	[Serializable]
	public sealed class PlacementLink : NonServerObjectBase
	{
		/// <summary>
		/// This is the recipe used to resolve the ComponentPlacement link. It can be null, in which
		/// case the link is never resolved.
		/// </summary>
		private readonly Recipe _parentRecipe;

		#region Constructor

		internal PlacementLink(Session session, As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementLink data, AssociationId aid, Recipe parentRecipe)
			: base(session)
		{
			//save recipe
			_parentRecipe = parentRecipe;

			//Fill all the attribute fields.
			LoadData(data);

			//Set association id
			_aid = aid;
		}

		#endregion Constructor

		#region Properties
        [DefaultValue(default(int))]
        [Documentation("Placement index, unique identifier of a fiducial placement position for optimization and download purposes. Default: 0.")]
        [Model(true)]
		public int Index { get; private set; }

        [DefaultValue(default(double))]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        public double OffsetX { get; private set; }

        [DefaultValue(default(double))]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        public double OffsetY { get; private set; }

        [DefaultValue(default(double))]
        [Documentation("Offset Z vector relative to the parent object.  Refer to online help for more extensive offset information.")]
        [Model(true)]
        public double OffsetZ { get; private set; }

        [Documentation("Link to list of local fiducials that must be located before placing components.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public ListProxy<int> LocalFiducials { get; private set; }

        private ComponentPlacement _fieldComponentPlacement;
        /// <summary>
        /// The coupler is created once and refilled on every load with the OID of the linked
        /// placement.
        /// </summary>
        private readonly Coupler _fieldComponentPlacementId = new Coupler();
        /// <summary>
        /// Link to ComponentPlacement object, which stores placement information unique to a particular Component.
        /// </summary>
        [Documentation("Link to ComponentPlacement object, which stores placement information unique to a particular Component.")]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ComponentPlacement ComponentPlacement
        {
            get
            {
                try
                {
                    // The lookup runs only while the cached field is null. A null result is not
                    // cached, so later reads retry the recipe lookup. With no parent recipe the
                    // property always returns null.
                    if (_fieldComponentPlacement == null && _parentRecipe != null)
                    {
                        // The false argument is passed unchanged to the recipe lookup. The cached
                        // result is cleared when LoadData runs again, so a new OID is resolved on
                        // the next read.
                        _fieldComponentPlacement = _parentRecipe.GetRecipeLinkReference<ComponentPlacement>(_fieldComponentPlacementId.OID, false);
                    }
                    
                    return _fieldComponentPlacement;
                }
                catch (Exception e)
                {
                    // The exception is logged and then rethrown with its stack trace intact, so
                    // callers still see the failure.
                    Logger.DoLog("PlacementLink:ProxyBiz.ComponentPlacement ComponentPlacement: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        /// <summary>
        /// Stored in radians. AngleDegrees gives the same value in degrees, and ToString logs the
        /// degree form.
        /// </summary>
        [DefaultValue(default(double))]
        [Documentation("Angle as expressed in radians for offset purposes. Default: 0.0 (rad)")]
        [Model(true)]
        public double Angle { get; private set; }

        [DefaultValue(PlacementLinkFlags.None)]
        [Documentation("")]
        [Model(true)]
        public PlacementLinkFlags Flags { get; private set; }

        [DefaultValue(default(int))]
        [Documentation("PanelIndex")]
        [Model(true)]
        public int PanelIndex { get; private set; }

        [DefaultValue(default(int))]
        [Documentation("PickupLinkIndex associated with the HeadStep ")]
        [Model(true)]
        public int PickupLinkIndex { get; private set; }

        [DefaultValue(default(double))]
        [Documentation("Assign the angle of rotation (degrees)")]
        [Model(false)]
        public double AngleDegrees
        {
            get
            {
                // This is derived from Angle in radians. For example, an Angle of 1.5708 rad gives
                // about 90 degrees.
                return Globals.RADTODEG * Angle;
            }
        }

        /// <summary>
        /// This comes from the service data only, and ToString reports it.
        /// </summary>
        [Documentation("SequenceOrder of the NozzleOnSegment object that is associated with this PlacementLink")]
        [Model(false)]
        public int NozzleOnSegmentSequenceOrder { get; private set; }

        [Documentation("SequenceOrder of LocationPcbCycle object that is associated with this PlacementLink")]
        [Model(false)]
        public int LocationPcbCycleSequenceOrder { get; private set; }

        #endregion Properties

        #region Implementation of BaseClasses.ObjectBase

        /// <summary>
        /// Data of any other contract type is silently ignored, and the current values stay as they
        /// are.
        /// </summary>
        internal override void LoadDataFromBase(As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var dataDetail = data as As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementLink;
            if (dataDetail != null)
            {
                LoadData(dataDetail);
            }
        }

        private void LoadData(As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementLink data)
        {
            // These flags are forced to false on the incoming contract object before the base
            // class reads it, so the base class never treats a link as persistible or as a
            // resource object. Note that the caller's data object is changed as a side effect.
            data.Persistible = false;
            data.IsResourceObject = false;
            base.LoadData(data);

            //Assign variable from data.
            Index = data.Index;
            OffsetX = data.OffsetX;
            OffsetY = data.OffsetY;
            OffsetZ = data.OffsetZ;
            Angle = data.Angle;
            // The wire value is cast straight to the enum, so bit combinations or values with no
            // named member are kept as they are and are not checked.
            Flags = (PlacementLinkFlags)data.Flags_Int;
            PanelIndex = data.PanelIndex;
            PickupLinkIndex = data.PickupLinkIndex;
            LocationPcbCycleSequenceOrder = data.LocationPcbCycleSequenceOrder;
            NozzleOnSegmentSequenceOrder = data.NozzleOnSegmentSequenceOrder;
            //get _LocalFiducials data...List<int>
            LocalFiducials = new ListProxy<int>(SessionInstance, null, AssociationId.PlacementLink_m_spLocalFiducials, false, false);
            // A null fiducial list from the service leaves LocalFiducials empty rather than null,
            // so readers such as ToString can rely on it being set.
            if (data.LocalFiducials != null)
            {
                foreach (var localFiducials in data.LocalFiducials)
                {
                    LocalFiducials.AddInternal(localFiducials);
                }
            }
            // Only the OID of the linked ComponentPlacement is stored here. The object itself is
            // resolved lazily by the ComponentPlacement getter, so loading a link never forces a
            // lookup in the recipe.
            _fieldComponentPlacementId.SetOID(data.ComponentPlacement_Long, SessionInstance);
            _fieldComponentPlacement = null;
        }

        #endregion Implementation of BaseClasses.ObjectBase

        #region Override

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // The int overload widens the id to long and forwards it, so both overloads always
            // give the same result.
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// This object keeps no lookup table of child objects, so every search returns null. The
        /// same holds for the other Find overloads below.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            //Assuming eCAD server object is not in the lookup table
            return null;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            //Assuming eCAD proxy has no server objects
            return null;
        }

        /// <summary>
        /// There are no child server objects, so the dictionary is left unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// There are no child sub-objects, so the list is left unchanged.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }

        public override IObject InternalFindObject(long nOid)
        {
            //Assuming eCAD has no server objects
            return null;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Index: '{0}', ", Index);
				// This logs the coupler holding the OID rather than the resolved placement, so
				// building the string never triggers the lazy lookup.
				sb.AppendFormatSafe("ComponentPlacement: '{0}', ", _fieldComponentPlacementId);
                sb.AppendFormatSafe("OffsetX: '{0}', ", OffsetX);
                sb.AppendFormatSafe("OffsetY: '{0}', ", OffsetY);
                sb.AppendFormatSafe("OffsetZ: '{0}', ", OffsetZ);
				sb.AppendFormatSafe("Angle: '{0}', ", AngleDegrees);
                sb.AppendFormatSafe("Flags: '{0}', ", Flags);
                sb.AppendFormatSafe("PanelIndex: '{0}', ", PanelIndex);
                sb.AppendFormatSafe("PickupLinkIndex: '{0}', ", PickupLinkIndex);
                sb.AppendFormatSafe("NozzleOnSegmentSequenceOrder: '{0}', ", NozzleOnSegmentSequenceOrder);
                sb.AppendFormatSafe("LocationPcbCycleSequenceOrder: '{0}', ", LocationPcbCycleSequenceOrder);
                // The whole body is wrapped in a catch that swallows errors, so a formatting
                // failure returns whatever text was built up to that point instead of throwing.
                sb.AppendFormatSafe("LocalFiducials: {0}", LocalFiducials.Log());
            }
            catch { }

            return sb.ToString();
        }

        #endregion Override

		/// <summary>
		/// Reload does nothing. The values only change when LoadData is called again through
		/// LoadDataFromBase.
		/// </summary>
		public override void Reload()
		{
		    
		}


		#region test
		///<summary>
		///Find and return an eCAD object in the object pool by passing the oid as parameter.
		///Returns null if the object is not found.
		///Returned object needs to cast to eCAD proxy type before using.
		///<param name="nOid">OId of the eCAD object to find.</param></summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
            return FindObjectDeep((long)nOid);
		}

	    /// <summary>
	    /// This always returns null, whatever OID is passed.
	    /// </summary>
	    public override IObject FindObjectDeep(long nOid)
	    {
            return null;
	    }
		///<summary>
		///Find and return a server object in the object pool by passing the oid of a server object or sub object as parameter.
		///Returns null if the object is not found.
		///Returned object needs to cast to eCAD proxy type before using.
		///<param name="nOid">OId of the server object or sub object.</param></summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
            return FindServerObject((long)nServerObjectId);
		}

	    /// <summary>
	    /// This always returns null, because the link has no server objects.
	    /// </summary>
	    public override IObject FindServerObject(long nServerObjectId)
	    {
            return null;
	    }
		///<summary>
		///Collect a list of the child eCAD server objects loaded in the object pool to refresh the objects.
		///Doesn't actually go to eCAD server to get all the child objects.
        ///To actually reload all the child objects, use ReloadPoolTopDown method on the session object.
		///<param name="bOnlyIncludeLoaded">Only refresh loaded eCAD objects in the pool.</param>
		///<param name="nHierarchyLevel">Search levels, if null, use current level down to zero.</param>
		///<param name="dictServerObjects">Dictionaly of all child server objects and the hierarchy level count.</param></summary>  
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		}
		///<summary>
		///Get all sub objects that have been loaded in the pool.
		///<param name="childObjects">List of the child objects.</param></summary>  
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
		}

		///<summary>
		///Find and return an eCAD object whether it is a server object or a sub object in the object pool by passing the oid as parameter.
		///Returns null if the object is not found.
		///Returned object needs to cast to eCAD proxy type before using.
		///<param name="nOid">OId of the eCAD object or server object.</param></summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
            return FindObject((long)nOid);
		}

	    /// <summary>
	    /// This always returns null, for both server objects and sub-objects.
	    /// </summary>
	    public override IObject FindObject(long nOid)
	    {
            return null;
	    }

		#endregion

	}
}
