namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
		

        /// <summary>
        /// Class for displaying the P&amp;P System Information Placing Area and accessing the P&amp;P System Information Placing Area functions and services.
        /// </summary>
        [Serializable]
        public sealed class PlacingArea : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
        {
			#region member variables

			// Back  branch member variables
			private ListProxy<StopEdge> _fieldStopEdges = null;
			/// <summary>
			/// Null until LoadData runs. The find and reference methods below check each collection
			/// for null for that reason.
			/// </summary>
			private ListProxy<Gantry> _fieldGantrys = null;
			private DictionaryProxy<StaticStationConveyorSystem,StaticPlacementRangeLimit> _fieldPlacementRangeLimits = null;
			private DictionaryProxy<StaticStationConveyorSystem,System.Double> _fieldCoveyorTypeSpecificDefaultStopperPositionOffsets = null;


        	// Primitives
			private System.Int32 _fieldPCBPositionRecognitionGantry = 0;
			/// <summary>
			/// These initial values match the DefaultValue attributes on the properties. An
			/// instance that never receives data therefore reports the declared defaults, for
			/// example FixedStopEdges = true and MaxStopEdgeCount = 1.
			/// </summary>
			private System.Int32 _fieldPCBChangingTime = 0;
			private System.Int32 _fieldSubID = 0;
			private System.Boolean _fieldFixedStopEdges = true;
			private System.Int32 _fieldMaxStopEdgeCount = 1;
			private System.Double _fieldStaticInterferingEdgeZ = 0;



			#region IDeserializationCallback Members

			/// <summary>
			/// Deserialization bypasses the constructors, so the session is attached here first.
			/// Only a resource object is entered in the session cache, and without a session there
			/// is nothing to register in. Parent links are restored last, after the object is
			/// reachable by its OID.
			/// </summary>
			void IDeserializationCallback.OnDeserialization(object sender) 
			{
                SetSessionInstance(Session.InitializingSessionForDeserialization);

				if (_session != null && IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(OID, this);
				}

                // set the back branch members
			    SetParentsAfterDeserialization();
			}

			#endregion

			#endregion

			#region CTors

			/// <summary> Constructor
			/// </summary>
			internal PlacingArea():base()
			{
			}
			/// <summary> Constructor
			/// </summary>
			internal PlacingArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea data, IObject parent, Session session):base( session)
			{
				// The parent is attached before loading, and the object is added to the parent's
				// sub-object cache only after LoadData has assigned the OID.
				SetParent( parent, false, true);
				LoadData( data);

                AddToServerObjectSubObjectCache(parent);
			}
			
			/// <summary> Constructor
			/// </summary>
			internal PlacingArea(IObject parent, AssociationId aid, Session session):base( session)
			{
				SetParent( parent, false, true);
				_aid = aid;
				// Marked as loaded without any data. The four collections stay null and the
				// primitives keep their initial values, so the collection properties return null
				// for an object built this way.
				IsLoaded = true;

                AddToServerObjectSubObjectCache(parent);
			}

			/// <summary>
			/// The association id is assigned after LoadData, so it is not yet set while the load
			/// runs.
			/// </summary>
			internal PlacingArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea data, IObject parent, AssociationId aid, Session session):base( session)
			{
				SetParent( parent, false, true);
				LoadData( data);
				_aid = aid;
				AddToServerObjectSubObjectCache(parent);
			}

			#endregion

			#region LoadData
			/// <summary>
			/// Data of any other contract type is silently ignored, and the object is left
			/// unchanged.
			/// </summary>
			internal override void LoadDataFromBase( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
			{
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea concreteData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea;
				if(concreteData != null)
				{
					LoadData( concreteData);
				}
			}

			internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea data)
			{
				lock(LockObject)
				try 
				{
					Logger.DoLog("Loading PlacingArea with OID: {0}", new object[]{data.OID});

					// Once a resource object has finished loading, later data for it is ignored.
					// Only the first complete load defines its state. The log line above still
					// runs, and a null data argument throws there before this check is reached.
					if (IsLoaded && IsResourceObject)
					{
						return;
					}

					// IsLoaded stays false until every collection has been rebuilt. If any step
					// below throws, the object is left marked as not loaded and the exception
					// leaves the lock.
					IsLoaded=false;

					#region Complex Members

					// A negative OID marks a copy that was serialized before the server assigned
					// its real OID. The session map translates it when an entry exists; otherwise
					// the negative OID is kept as is. The incoming data object itself is modified.
					if(data.OID < 0)
					{
						// We have received a deserialized copy of this object, which has been deserialized
						//  without the knowledge of the OID, that has been originaly be opdated before serialization.
						//  Hence, we map here to solve synchronization problems.
						if(SessionInstance.MapOids.ContainsKey(data.OID))
						{
							data.OID = SessionInstance.MapOids[data.OID];
						}
						
					}

					// The OID must be final before the object is registered in the cache below,
					// because the cache is keyed by it.
					SetOid(data.OID);	

					// Load Primitives
					_fieldPCBPositionRecognitionGantry = data.PCBPositionRecognitionGantry;
					_fieldPCBChangingTime = data.PCBChangingTime;
					_fieldSubID = data.SubID;
					_fieldFixedStopEdges = data.FixedStopEdges;
					_fieldMaxStopEdgeCount = data.MaxStopEdgeCount;
					_fieldStaticInterferingEdgeZ = data.StaticInterferingEdgeZ;


					// Load base objects
					base.LoadData(data);

					// The object is registered before its child collections exist. While the loops
					// below run, the cache entry has the new OID but collections from an earlier
					// load, or null.
					SetAsResourceObject();
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);

					// Load back branch members													
					_fieldStopEdges = new ListProxy<StopEdge>(SessionInstance, this, false, false);

					StopEdge stopEdge;
					if(data.StopEdges != null)
					{
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge stopEdgeData in data.StopEdges)
						{
							// Stop edges are resolved through the session cache rather than always
							// constructed, so an element already known to the session is reused.
							// The collection is passed in as owner.
							stopEdge =  ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge, StopEdge>(SessionInstance, stopEdgeData, _fieldStopEdges);

							_fieldStopEdges.AddInternal(stopEdge );
						}						
					}
					
					
					_fieldGantrys = new ListProxy<Gantry>(SessionInstance, this, false, false);

					Gantry gantry;
					if(data.Gantrys != null)
					{
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry gantryData in data.Gantrys)
						{
							gantry =  ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry, Gantry>(SessionInstance, gantryData, _fieldGantrys);

							_fieldGantrys.AddInternal(gantry );
						}						
					}
					

					List<bool> dictPlacementRangeLimits = new List<bool>(); dictPlacementRangeLimits.Add(false);
					_fieldPlacementRangeLimits = new DictionaryProxy<StaticStationConveyorSystem,StaticPlacementRangeLimit>(SessionInstance, this, false, dictPlacementRangeLimits);

					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem PlacementRangeLimitsKey;
					StaticStationConveyorSystem tPlacementRangeLimitsKey;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPlacementRangeLimit PlacementRangeLimitsValue;
					StaticPlacementRangeLimit tPlacementRangeLimitsValue;
					if(data.PlacementRangeLimits != null )
					{
						foreach(System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPlacementRangeLimit> item in data.PlacementRangeLimits)
						{
							PlacementRangeLimitsKey = item.Key;
							// Keys and values are both resolved through the session cache with the
							// dictionary proxy as owner. Equal key data from two loads can
							// therefore map to the same key instance.
							tPlacementRangeLimitsKey =  ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem, StaticStationConveyorSystem>(SessionInstance, PlacementRangeLimitsKey, _fieldPlacementRangeLimits);

							PlacementRangeLimitsValue = item.Value;
							tPlacementRangeLimitsValue =  ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPlacementRangeLimit, StaticPlacementRangeLimit>(SessionInstance, PlacementRangeLimitsValue, _fieldPlacementRangeLimits);

							_fieldPlacementRangeLimits.AddInternal(tPlacementRangeLimitsKey, tPlacementRangeLimitsValue);
						}
					}
					List<bool> dictCoveyorTypeSpecificDefaultStopperPositionOffsets = new List<bool>(); dictCoveyorTypeSpecificDefaultStopperPositionOffsets.Add(false);
					_fieldCoveyorTypeSpecificDefaultStopperPositionOffsets = new DictionaryProxy<StaticStationConveyorSystem,System.Double>(SessionInstance, this, false, dictCoveyorTypeSpecificDefaultStopperPositionOffsets);

					if(data.CoveyorTypeSpecificDefaultStopperPositionOffsets != null )
					{
						foreach(System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem,System.Double> item in data.CoveyorTypeSpecificDefaultStopperPositionOffsets)
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem CoveyorTypeSpecificDefaultStopperPositionOffsetsKey = item.Key;
							StaticStationConveyorSystem tCoveyorTypeSpecificDefaultStopperPositionOffsetsKey =  ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem, StaticStationConveyorSystem>(SessionInstance, CoveyorTypeSpecificDefaultStopperPositionOffsetsKey, _fieldCoveyorTypeSpecificDefaultStopperPositionOffsets);

							double CoveyorTypeSpecificDefaultStopperPositionOffsetsValue = item.Value;
							// The offset is a plain double, so it is stored by value and needs no
							// cache lookup, unlike the keys.
							double tCoveyorTypeSpecificDefaultStopperPositionOffsetsValue = CoveyorTypeSpecificDefaultStopperPositionOffsetsValue;
							_fieldCoveyorTypeSpecificDefaultStopperPositionOffsets.AddInternal(tCoveyorTypeSpecificDefaultStopperPositionOffsetsKey, tCoveyorTypeSpecificDefaultStopperPositionOffsetsValue);
						}
					}



					#endregion

					// Only set after all four collections are filled. Together with the resource
					// flag, this makes further LoadData calls return early.
					IsLoaded=true;
				
				} 
				finally
				{
					
				}
			}

			#endregion

			#region Reload

			/// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.Reload()"/>
			public override void Reload() 
			{
			}
			#endregion
			
		#region Back branch members
		/// <summary>
		/// Links to StopEdgeCollection.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Links to StopEdgeCollection.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("StopEdge", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]

		public ListProxy<StopEdge> StopEdges
		{
			// Null before any load. After a load, it holds the collection built by the latest
			// LoadData call.
			get{return _fieldStopEdges;}
			
		}


		/// <summary>
		/// A gantry is a transport mechanism on which a head is positioned. Use this property to work with available gantries.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("A gantry is a transport mechanism on which a head is positioned. Use this property to work with available gantries.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("Gantry", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]

		public ListProxy<Gantry> Gantrys
		{
			get{return _fieldGantrys;}
			
		}


		/// <summary>
		/// Read only.  A return value of '1' indicates the current gantry is equipped with a PCB camera to measure board fiducials.  Default = 0Note: If the station is equipped with two gantries, the other gantry assists in the component pick-up process.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  A return value of '1' indicates the current gantry is equipped with a PCB camera to measure board fiducials.  Default = 0Note: If the station is equipped with two gantries, the other gantry assists in the component pick-up process.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]

		public System.Int32 PCBPositionRecognitionGantry
		{
			
			get{return _fieldPCBPositionRecognitionGantry;}
			
		}


		/// <summary>
		/// Read only.  Time required to move a board into and out of a placing area via conveyor.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only.  Time required to move a board into and out of a placing area via conveyor.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]

		public System.Int32 PCBChangingTime
		{
			
			get{return _fieldPCBChangingTime;}
			
		}


		/// <summary>
		/// For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]

		public System.Int32 SubID
		{
			
			get{return _fieldSubID;}
			
		}


		/// <summary>
		/// FixedStopEdges
		/// </summary>
		[DefaultValue(true)]
		[Documentation("FixedStopEdges")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]

		public System.Boolean FixedStopEdges
		{
			
			get{return _fieldFixedStopEdges;}
			
		}


		/// <summary>
		/// Maximum StopEdge Count
		/// </summary>
		[DefaultValue(1)]
		[Documentation("Maximum StopEdge Count")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]

		public System.Int32 MaxStopEdgeCount
		{
			
			get{return _fieldMaxStopEdgeCount;}
			
		}


		/// <summary>
		/// A static interfering edge in a placing area.
		///  The plament head has to move the Z axis 
		/// (and the component) beyond this edge to be able 
		/// to move unrestricted in X and Y directions.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("A static interfering edge in a placing area. The plament head has to move the Z axis (and the component) beyond this edge to be able to move unrestricted in X and Y directions.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]

		public System.Double StaticInterferingEdgeZ
		{
			
			get{return _fieldStaticInterferingEdgeZ;}
			
		}


		/// <summary>
		/// Contains additional placement range limits depeding on the conveyor system.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Contains additional placement range limits depeding on the conveyor system.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("StaticStationConveyorSystem", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
		[CollectionType("StaticPlacementRangeLimit", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]

		public DictionaryProxy<StaticStationConveyorSystem,StaticPlacementRangeLimit> PlacementRangeLimits
		{
			get{return _fieldPlacementRangeLimits;}
			
		}


		/// <summary>
		/// Conveyor type specific settings of the default stopper offset.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Conveyor type specific settings of the default stopper offset.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("StaticStationConveyorSystem", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
		[CollectionType("double", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Double)]

		public DictionaryProxy<StaticStationConveyorSystem,System.Double> CoveyorTypeSpecificDefaultStopperPositionOffsets
		{
			get{return _fieldCoveyorTypeSpecificDefaultStopperPositionOffsets;}
			
		}



		#endregion


	#region Channel communication with server
  
		/// <summary>
		/// A channel is requested from the session manager on every call, keyed by the contract
		/// name and this object's session.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPlacingArea GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPlacingArea>("IPlacingArea", SessionInstance);
		}


		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

	#region FindObject

		/// <summary>
		/// Returns the Object with the specified ID. To search for this child object on an 
		/// arbitrarily nested level, use FindObjectDeep().
		/// </summary> 
		/// <seelaso cref="FindObjectDeep(int)"/>
		public override IObject FindObject(int nOid)
		{
			IObject ret = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PlacingArea[{1}]:FindObject({0})", new object[2]{nOid, this.OID});
			}
			// The finally block logs on both return and exception. After an exception, ret is
			// still null, so a "did not find" line follows the error entry.
			try
			{
				ret = InternalFindObject(nOid);
				return ret; //we always must return the right data somewhere on the path.
			}
			catch(Exception e)
			{
				Logger.DoLog("PlacingArea.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(ret != null)
				{
					Logger.DoLog("PlacingArea[{2}].FindObject({0}) found object type: {1}", new object[3]{nOid, ret.GetType().Name, this.OID});
				}
				else
				{
					Logger.DoLog("PlacingArea[{1}].FindObject({0}) did not find Object", new object[2]{nOid, this.OID});
				}
			}
		}

		#endregion

	#region FindObjectDeep

		/// <summary> Find object deep.
		/// Returns the Object with the specified ID. This method checks all child objects
		/// in any level and also recursively calls all children to have themselves
		/// checked.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject ret = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PlacingArea[{1}]:FindObjectDeep({0})", new object[2]{nOid, this.OID});
			}
			try
			{
				ret = InternalFindObjectDeep(nOid);
				return ret; //we always must return the right data somewhere on the path.
			}
			catch(Exception e)
			{
				Logger.DoLog("PlacingArea.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(ret != null)
				{
					Logger.DoLog("PlacingArea[{2}].FindObjectDeep({0}) found object type: {1}", new object[3]{nOid, ret.GetType().Name, this.OID});
				}
				else
				{
					Logger.DoLog("PlacingArea[{1}].FindObjectDeep({0}) did not find Object", new object[2]{nOid, this.OID});
				}
			}
		}

		#endregion

	#region GetChildServerObjects

		/// <summary> Get child server objects.
		/// Returns a dictionary of child all server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Indication if all child
		/// objects should be included (false) or just loaded objects (true).
		/// </param>
		/// <param name="nHierarchyLevel">Determines how many levels deep (from "this") will be auto-loaded.
		/// Only effective if param bOnlyIncludeLoaded = false
		/// Say,
		/// 1 = immediate child objects of "this" will be loaded
		/// 2 = childs of imediate child objects of "this" too,
		/// and so forth...
		/// Specify 0 if you only want the currently loaded
		/// child objects, regardless of param bOnlyIncludeLoaded.
		/// Specify -1 to load all child objects recursively, NOT inclusive Subobjects.
		/// </param>
		/// <param name = "dictServerObjects" > Total hierarchy dictionary for iterative processing,
		/// is a dictionary where Key is ServerObject and Value is Hierarchy Level.
		/// </param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) 
		{
			if(dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PlacingArea[{2}]:GetChildServerObjects({0},{1})", new object[3]{bOnlyIncludeLoaded, nHierarchyLevel, this.OID});
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("PlacingArea.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The null check at the top is what lets this Count read run without a
				// NullReferenceException. It runs even when the inner call throws, and then
				// reports whatever was added before the failure.
				Logger.DoLog("PlacingArea[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[4] { bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count});
			}
		}

		#endregion

	#region GetChildSubObjects

		/// <summary> Get Child SubObjects
		/// Returns all child subobjects (that are children of children...), which are part of the class serialization.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if(childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("PlacingArea.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion

	#region Members about ServerObjects

		/// <summary> Find server object.
		/// Returns object given a ServerObjectId.
		/// Only optized for Objects of type ServerObjectBase, else speed will be bad.
		/// <returns>Returns the object or null, if not found.</returns>
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject ret = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PlacingArea[{1}]:FindServerObject({0})", new object[2]{nServerObjectId, this.OID});
			}
			try
			{
				ret = InternalFindServerObject(nServerObjectId);
				// Exceptions from the internal search are logged and rethrown unchanged, and the
				// finally block still logs the not-found line.
				return ret; //we always must return the right data somewhere on the path.
			}
			catch(Exception e)
			{
				Logger.DoLog("PlacingArea.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if(ret != null)
				{
					Logger.DoLog("PlacingArea[{2}].FindServerObject({0}) found object type: {1}", new object[3]{nServerObjectId, ret.GetType().Name, this.OID});
				}
				else
				{
					Logger.DoLog("PlacingArea[{1}].FindServerObject({0}) did not find Object", new object[2]{nServerObjectId, this.OID});
				}
			}
		}

		#endregion

		#region IsReferencedInHierarchy
		/// <summary>
		/// Enables checks, if the OID references an object somewhere in the hierarchy.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool ret = false;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PlacingArea[{1}]:IsReferencedInHierarchy({0})", new object[2]{nOid, this.OID});
			}
			try
			{
				// The result is logged in finally even when an exception is thrown, in which case
				// it reports false.
				ret = InternalIsReferencedInHierarchy(nOid);
				return ret; //we always must return the right data somewhere on the path.
			}
			catch(Exception e)
			{
				Logger.DoLog("PlacingArea.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("PlacingArea[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[3]{nOid, ret, this.OID});
			}
		}

		#endregion

		#region Rollback

		void IUndo.Undo( UndoOperation operation)
		{
			// Only the first property of the operation is read. Every id goes to the base hook,
			// since no property of this class has its own case. The hook's result is written back
			// into the same entry.
			UndoProperty undoProperty = operation[0]; 
			PropertyId id = undoProperty.Id;
			object value = undoProperty.Value;

			switch(id)
			{
				default:
					
					value = OnCustomUndo(id, value);
					break;
			}
			undoProperty.Value = value;

		}
		#endregion







		#region >>> InternalMethods <<<
		#region InternalFindObject

		/// <summary> Internal find object. Implementation of find object.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			IObject ret = null;
			try
			{
				// The shallow search only compares this object's own OID and then defers to the
				// base hook. The collections are searched only by the deep variant.
				if(OID == nOid)
				{
					ret = this;
				}

				else
				{
					ret = OnInternalFindObject(nOid);
				}

				return ret;
			}
			catch(Exception e)
			{
				Logger.DoLog("PlacingArea.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion

		#region InternalFindObjectDeep

		/// <summary> Internal find object deep implementation.
		/// </summary>
		/// <param name="nOid">Oid of object to find.</param>
		/// <returns>Null if object is not found in hierarchy.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject oRet = null;
				if(OID == nOid)
				{
					return this;
				}

				// The search order is fixed: stop edges, gantries, range limits, stopper offsets,
				// then the base hook, and the first hit wins. Within each collection, its contents
				// are searched before the collection's own OID is compared. If a child and its
				// collection could share an OID, reordering these checks would change the result.
				if (_fieldStopEdges != null)
				{
					oRet = ((InternalIObject)_fieldStopEdges).InternalFindObjectDeep(nOid);
					if (oRet != null)
						return oRet;

					if (((IObject)_fieldStopEdges).OID == nOid)
							return _fieldStopEdges;

				}
				if (_fieldGantrys != null)
				{
					oRet = ((InternalIObject)_fieldGantrys).InternalFindObjectDeep(nOid);
					if (oRet != null)
						return oRet;

					if (((IObject)_fieldGantrys).OID == nOid)
							return _fieldGantrys;

				}
				if (_fieldPlacementRangeLimits != null)
				{
					oRet = ((InternalIObject)_fieldPlacementRangeLimits).InternalFindObjectDeep(nOid);
					if (oRet != null)
						return oRet;

					if (((IObject)_fieldPlacementRangeLimits).OID == nOid)
							return _fieldPlacementRangeLimits;

				}
				if (_fieldCoveyorTypeSpecificDefaultStopperPositionOffsets != null)
				{
					oRet = ((InternalIObject)_fieldCoveyorTypeSpecificDefaultStopperPositionOffsets).InternalFindObjectDeep(nOid);
					if (oRet != null)
						return oRet;

					if (((IObject)_fieldCoveyorTypeSpecificDefaultStopperPositionOffsets).OID == nOid)
							return _fieldCoveyorTypeSpecificDefaultStopperPositionOffsets;

				}
				oRet = OnInternalFindObjectDeep(nOid);

				return oRet;
			}
			catch(Exception e)
			{
				Logger.DoLog("PlacingArea.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion

		#region InternalFindServerObject
		/// <summary>
		/// Internal find ServerObject implementation.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject oRet = null;

				// Unlike the other searches, this object's own id is never compared. Only the
				// collections and the base hook can produce a match.
				if (_fieldStopEdges != null)
				{
					oRet = ((InternalIObject)_fieldStopEdges).InternalFindServerObject(nServerObjectId);
					if(oRet != null)
						return oRet;
				}
				if (_fieldGantrys != null)
				{
					oRet = ((InternalIObject)_fieldGantrys).InternalFindServerObject(nServerObjectId);
					if(oRet != null)
						return oRet;
				}
				if (_fieldPlacementRangeLimits != null)
				{
					oRet = ((InternalIObject)_fieldPlacementRangeLimits).InternalFindServerObject(nServerObjectId);
					if(oRet != null)
						return oRet;
				}
				if (_fieldCoveyorTypeSpecificDefaultStopperPositionOffsets != null)
				{
					oRet = ((InternalIObject)_fieldCoveyorTypeSpecificDefaultStopperPositionOffsets).InternalFindServerObject(nServerObjectId);
					if(oRet != null)
						return oRet;
				}
				oRet = OnInternalFindServerObject(nServerObjectId);
				return oRet;

			}
			catch(Exception e)
			{
				Logger.DoLog("PlacingArea.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion

		#region InternalGetChildServerObjects
		/// <summary> Internal Child Object getter implementation.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Include only loaded objects(true) or all child objects(false).</param>
		/// <param name="nHierarchyLevel">Determines how many levels deep (from "this") will be auto-loaded.
		/// Only effective, if parameter bOnlyIncludeLoaded = false.
		/// Say,
		/// 1 = children of 'this' will be loaded
		/// 2 = children of its children will be loaded as well,
		/// and so forth...
		/// Specify 0 if you only want the currently loaded
		/// child objects, regardless of param bOnlyIncludeLoaded.
		/// Specify -1 to load all child objects recursively, NOT inclusive Subobjects.
		/// </param>
		/// <param name = "dictServerObjects" > Total hierarchy dictionary for iterative processing,
		///  is a dictionary where Key is ServerObject and Value is Hierarchy Level.
		/// </param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			return;
		}

		#endregion

		#region InternalGetChildSubObjects
		/// <summary> Internal Child Sub Object getter implementation.
		/// </summary>
		/// <param name="childObjects"></param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			return;
		}

		#endregion

		#region Other internal stuff
		#region InternalIsReferencedInHierarchy

		/// <summary>
		/// Implementation of the internal methods (Implementation of the IInternalObject interface)
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// This uses the same order and the same collection-contents-before-collection rule
				// as InternalFindObjectDeep, so both agree on which OIDs are reachable.
				if (OID == nOid) return true;
				
				if (_fieldStopEdges != null)
				{
					if(((InternalIObject)_fieldStopEdges).InternalIsReferencedInHierarchy(nOid))
						return true;

					if (((IObject)_fieldStopEdges).OID == nOid)
							return true;

				}
				if (_fieldGantrys != null)
				{
					if(((InternalIObject)_fieldGantrys).InternalIsReferencedInHierarchy(nOid))
						return true;

					if (((IObject)_fieldGantrys).OID == nOid)
							return true;

				}
				if (_fieldPlacementRangeLimits != null)
				{
					if(((InternalIObject)_fieldPlacementRangeLimits).InternalIsReferencedInHierarchy(nOid))
						return true;

					if (((IObject)_fieldPlacementRangeLimits).OID == nOid)
							return true;

				}
				if (_fieldCoveyorTypeSpecificDefaultStopperPositionOffsets != null)
				{
					if(((InternalIObject)_fieldCoveyorTypeSpecificDefaultStopperPositionOffsets).InternalIsReferencedInHierarchy(nOid))
						return true;

					if (((IObject)_fieldCoveyorTypeSpecificDefaultStopperPositionOffsets).OID == nOid)
							return true;

				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("PlacingArea.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		
		#endregion


		#endregion

    }
}
