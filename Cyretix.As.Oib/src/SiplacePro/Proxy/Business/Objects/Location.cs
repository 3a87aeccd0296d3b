using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	//
	// This file was generated! All changes will be lost!
	//
	
	/// <summary>Sealed class for Business.Objects.Location</summary>
	[Serializable]
	public sealed class Location : Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
	{
		//
		// Member variables for all primitive attributes
		//
		private int _fieldMCLocationID;	// Read only. Required for backward-compatibility with the Line Computer.
		private int _fieldSubID;	// For internal use. Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.
		private Business.Types.Location _fieldLocationType;	// Read only. A location is a portion of a station where component pick up takes place.  Based on stationtype, a location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).(FRONT_LEFT, FRONT_RIGHT, BACK_LEFT, BACK_RIGHT)
		private bool _fieldSupportsTableDeconfiguration;	// Supports Table Deconfiguration
		
		//
		// Member variables for all lists
		//
		private Architecture.Collections.ListProxy<StaticTable> _fieldStaticTables;	// A list of read-only offset information from the origin of a station type to the origin of a table type in a specified Location.
		private Architecture.Collections.ListProxy<StaticCamera> _fieldStaticCameras;	// Read only. Link to a list of StaticCamera objects, which contain information about the position of a camera.
		private Architecture.Collections.ListProxy<StaticNozzleChanger> _fieldStaticNozzleChangers;	// Link to a list of StaticNozzleChangers per Location.Note: Based on station type, a Location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).
		private Architecture.Collections.ListProxy<StaticAttachableHead> _fieldStaticAttachableHeads;	// Read only. Link to a list of associated StaticAttachableHeads, containing the operating range of a particular head types per Location.  Note: Based on station type, a Location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).
		
		//
		// Properties (in alphabetical order) for all primitive attributes
		//
		/// <summary>Read only. Required for backward-compatibility with the Line Computer.</summary>
		[Model(true)]
		[Documentation("Read only.  Required for backward-compatibility with the Line Computer.")]
		[DefaultValue(0)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public int MCLocationID
		{
			// This value is set only by LoadData. There is no setter.
			get { return _fieldMCLocationID; }
		}

		/// <summary>For internal use. Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.</summary>
		[Model(true)]
		[Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
		[DefaultValue(0)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public int SubID
		{
			get { return _fieldSubID; }
		}

		/// <summary>Read only. A location is a portion of a station where component pick up takes place.  Based on stationtype, a location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).(FRONT_LEFT, FRONT_RIGHT, BACK_LEFT, BACK_RIGHT)</summary>
		[DefaultValue(Business.Types.Location.FrontLeft)]
		[Documentation("Read only.  A location is a portion of a station where component pick up takes place.  Based on stationtype, a location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).(FRONT_LEFT, FRONT_RIGHT, BACK_LEFT, BACK_RIGHT)")]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[Model(true)]
		public Business.Types.Location LocationType
		{
			// This value is set only by LoadData. It is the enum cast from the integer in the
			// data.
			get { return _fieldLocationType; }
		}

		/// <summary>Supports Table Deconfiguration</summary>
		[Model(true)]
		[Documentation("Supports Table Deconfiguration")]
		[DefaultValue(false)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public bool SupportsTableDeconfiguration
		{
			get { return _fieldSupportsTableDeconfiguration; }
		}
		
		//
		// Properties (in alphabetical order) for all lists
		//
		/// <summary>Link to a list of 2nd row StaticNozzleChangers per Location.</summary>
		[Documentation("Link to a list of 2nd row StaticNozzleChangers per Location.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public Architecture.Collections.ListProxy<StaticNozzleChanger> StaticNozzleChangers2 { get; private set; }
		
		/// <summary>A list of read-only offset information from the origin of a station type to the origin of a table type in a specified Location.</summary>
		[Documentation("A list of read-only offset information from the origin of a station type to the origin of a table type in a specified Location.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("StaticTable", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		public Architecture.Collections.ListProxy<StaticTable> StaticTables
		{
			// This is null until LoadData has run. After a load it is never null.
			get { return _fieldStaticTables; }
		}
		
		/// <summary>Read only. Link to a list of StaticCamera objects, which contain information about the position of a camera.</summary>
		[Documentation("Read only.  Link to a list of StaticCamera objects, which contain information about the position of a camera.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("StaticCamera", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		public Architecture.Collections.ListProxy<StaticCamera> StaticCameras
		{
			get { return _fieldStaticCameras; }
		}
		
		/// <summary>Link to a list of StaticNozzleChangers per Location.Note: Based on station type, a Location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).</summary>
		[Documentation("Link to a list of StaticNozzleChangers per Location.Note: Based on station type, a Location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("StaticNozzleChanger", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		public Architecture.Collections.ListProxy<StaticNozzleChanger> StaticNozzleChangers
		{
			get { return _fieldStaticNozzleChangers; }
		}
		
		/// <summary>Read only. Link to a list of associated StaticAttachableHeads, containing the operating range of a particular head types per Location.  Note: Based on station type, a Location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).</summary>
		[Documentation("Read only.  Link to a list of associated StaticAttachableHeads, containing the operating range of a particular head types per Location.  Note: Based on station type, a Location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("StaticAttachableHead", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		public Architecture.Collections.ListProxy<StaticAttachableHead> StaticAttachableHeads
		{
			get { return _fieldStaticAttachableHeads; }
		}
		
		/// <summary>Loads the additional list members from the data object.</summary>
		/// <param name="dataObjectBase">The data.</param>
		protected override void OnLoadData(Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
		{
			var data = (Contracts.Data.Business.Objects.Location) dataObjectBase;

			// This list is always created new in this step. When the data carries no such list, it
			// is left empty rather than null.
			StaticNozzleChangers2 = new Architecture.Collections.ListProxy<StaticNozzleChanger>(SessionInstance, this, false, false);
			if( data.StaticNozzleChangers2 != null)
			{
				foreach( Contracts.Data.Business.Objects.StaticNozzleChanger item in data.StaticNozzleChangers2 )
				{
					// The same get-or-create rule applies as in LoadData, with this list as the
					// owner.
					StaticNozzleChanger proxyItem = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticNozzleChanger, StaticNozzleChanger>(SessionInstance,item, StaticNozzleChangers2);
					StaticNozzleChangers2.AddInternal( proxyItem );
				}
			}
		}
		
		#region IDeserializationCallback Implementation
		/// <summary>
		/// Called when [deserialization].
		/// </summary>
		/// <param name="sender">The sender.</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Need to reference the Session for these to work. Sequence is important
			SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
			
			// The session taken from the deserialization context can be null. In that case the
			// object is not added to the cache, but the parents are still set below.
			if (_session != null)
			{
				if (IsResourceObject)
				{
					// Only resource objects are put into the static cache, keyed by the OID
					// restored from the stream.
					_session.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
			}
			
			// now set the parenting, once deserialization, is made
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Constructors
		/// <summary>
		/// This constructor takes no data. It leaves every field at its zero default and sets no
		/// session.
		/// </summary>
		internal Location()
			: base()
		{
		}
		/// <summary>
		/// The order matters. The parent is set first, then the data loads and sets the OID, and
		/// only then is the object added to the parent's cache, which needs that OID.
		/// </summary>
		internal Location(Contracts.Data.Business.Objects.Location data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData( data );
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This object is marked as loaded without any data. The primitive fields keep their zero
		/// defaults and the lists stay null until LoadData runs.
		/// </summary>
		internal Location(Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// The association ID is assigned after LoadData, so it is not yet set while the load runs.
		/// </summary>
		internal Location(Contracts.Data.Business.Objects.Location data, Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData( data );

			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		
		/// <summary>
		/// Data of any other type is ignored silently, and no fields change.
		/// </summary>
		internal override void LoadDataFromBase( Contracts.Data.Architecture.BaseClasses.ObjectBase data )
		{
			var concreteData = data as Contracts.Data.Business.Objects.Location;
			
			if( concreteData != null )
			{
				LoadData(concreteData);
			}
		}

		/// <summary>Loads the data.  Internal only. Do not call manually.</summary>
		/// <param name="data">The data.</param>
		internal void LoadData(Contracts.Data.Business.Objects.Location data)
		{
			lock (LockObject)
			{
				// This logs the incoming OID before any temporary-ID mapping, so the log can show
				// the negative value. A null data argument fails here, inside the lock.
				Common.Proxy.Logging.Logger.DoLog("Loading Location with OID: {0}", data.OID_Long);
				
				// Protection, Load twice not possible!
				if( IsLoaded && IsResourceObject )
				{
					// Only an object that is both loaded and a resource object is protected from a
					// second load. Any other object is fully reloaded, and its lists are replaced.
					return;
				}
				// The flag stays false until every list has been rebuilt. If an exception escapes
				// midway, the object is left marked as not loaded.
				IsLoaded = false;
				
				// Solve temporary OID, if available
				if( data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) )
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID must be set before the object is added to the static cache below,
				// because the cache is keyed by OID_Long.
				SetOid( data.OID_Long );
				
				// primitive types
				_fieldMCLocationID = data.MCLocationID;
				_fieldSubID = data.SubID;
				// The integer is cast without a range check, so a value outside the enum is stored
				// unchanged.
				_fieldLocationType = (Business.Types.Location) data.LocationType_Int;
				_fieldSupportsTableDeconfiguration = data.SupportsTableDeconfiguration;

				// concrete base class inits
				base.LoadData(data);
				
				// only set this as referenced again
				SetAsResourceObject();
				// The object is registered under its final OID on every load that gets past the
				// guard. A repeated load registers the same OID again.
				SessionInstance.ObjectCache.AddStaticNonServer( OID_Long, this );

				// Loading list members
				_fieldStaticTables = new Architecture.Collections.ListProxy<StaticTable>(SessionInstance, this, false, false);
				if( data.StaticTables != null)
				{
					foreach( Contracts.Data.Business.Objects.StaticTable item in data.StaticTables )
					{
						// An item that is already known to the session is reused rather than
						// duplicated. The list is passed in as the item's owner.
						StaticTable proxyItem = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticTable, StaticTable>(SessionInstance,item, _fieldStaticTables);
						_fieldStaticTables.AddInternal( proxyItem );
					}
				}

				_fieldStaticCameras = new Architecture.Collections.ListProxy<StaticCamera>(SessionInstance, this, false, false);
				if( data.StaticCameras != null)
				{
					foreach( Contracts.Data.Business.Objects.StaticCamera item in data.StaticCameras )
					{
						StaticCamera proxyItem = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticCamera, StaticCamera>(SessionInstance,item, _fieldStaticCameras);
						_fieldStaticCameras.AddInternal( proxyItem );
					}
				}

				_fieldStaticNozzleChangers = new Architecture.Collections.ListProxy<StaticNozzleChanger>(SessionInstance, this, false, false);
				if( data.StaticNozzleChangers != null)
				{
					foreach( Contracts.Data.Business.Objects.StaticNozzleChanger item in data.StaticNozzleChangers )
					{
						StaticNozzleChanger proxyItem = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticNozzleChanger, StaticNozzleChanger>(SessionInstance,item, _fieldStaticNozzleChangers);
						_fieldStaticNozzleChangers.AddInternal( proxyItem );
					}
				}

				_fieldStaticAttachableHeads = new Architecture.Collections.ListProxy<StaticAttachableHead>(SessionInstance, this, false, false);
				if( data.StaticAttachableHeads != null)
				{
					foreach( Contracts.Data.Business.Objects.StaticAttachableHead item in data.StaticAttachableHeads )
					{
						StaticAttachableHead proxyItem = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticAttachableHead, StaticAttachableHead>(SessionInstance,item, _fieldStaticAttachableHeads);
						_fieldStaticAttachableHeads.AddInternal( proxyItem );
					}
				}

				// set flag that complex Init stuff is done
				IsLoaded = true;
			}
		}

		#region Reload
		/// <summary>This method is no more used. Available for backward compatibility.</summary>
		public override void Reload()
		{
			// No longer in use.

		}
		#endregion
		#region IProxy Members
		/// <summary>Gets the channel.</summary>
		/// <returns>The channel to call for service invokation.</returns>
		private Contracts.Service.Business.Objects.ILocation GetChannel()
		{
			// The name "ILocation" selects the service endpoint for this session and must match
			// the contract type.
			return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.ILocation>("ILocation", SessionInstance);
		}
		#endregion
		#region IProxy Members
		/// <summary>Gets the channel.</summary>
		/// <returns>The channel to call for service invokation.</returns>
		object Architecture.Interfaces.IProxy.GetProxy()
		{
			// This returns a new lookup of the channel on each call, through the same path as
			// GetChannel.
			return GetChannel();
		}
		#endregion
		#region FindObject
		/// <summary>
		/// Deprecated <see cref="FindObject(long)" />
		/// </summary>
		/// <param name="nOid">OID to search</param>
		/// <returns>Object found or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// Widening int to long is lossless, so every int OID keeps its value.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Finds a ServerObject in the object hierarchy with the given OID.
		/// This is the shallow search version compared to <see cref="FindObjectDeep(long)"/>.
		/// </summary>
		/// <param name="nOid">OID to search for</param>
		/// <returns>Object found or null</returns>
		/// <remarks>As ServerObjectBase is derived from NonServerObjectBase, a ServerObject can be found as well</remarks>
		public override Architecture.Interfaces.IObject FindObject(long nOid)
		{
			// Own implementation method first
			Architecture.Interfaces.IObject retVal = null;
			// Only the start message depends on debug logging. The result and error messages below
			// are always written.
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Location[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				retVal = InternalFindObject(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				// The exception is logged and then rethrown unchanged, so callers still see it.
				Common.Proxy.Logging.Logger.DoLog("Location.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This also runs when an exception is thrown. In that case retVal is still null,
				// and the log reads "did not find".
				if (retVal != null)
				{
					Common.Proxy.Logging.Logger.DoLog("Location[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("Location[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

		}



		/// <summary>
		/// Deprecated <see cref="FindObjectDeep(long)" />
		/// </summary>
		/// <param name="nOid">OID to search</param>
		/// <returns>Object found or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Finds a ServerObject in the object hierarchy with the given OID.
		/// This is the deep search version compared to <see cref="FindObject(long)"/>.
		/// </summary>
		/// <param name="nOid">OID to search for</param>
		/// <returns>Object found or null</returns>
		/// <remarks>As ServerObjectBase is derived from NonServerObjectBase, a ServerObject can be found as well</remarks>
		public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			// Own implementation method first
			Architecture.Interfaces.IObject retVal = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Location[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				retVal = InternalFindObjectDeep(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Location.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
				  Common.Proxy.Logging.Logger.DoLog("Location[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("Location[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}


		#endregion
		#region GetChildServerObjects

		/// <summary>
		/// Gets all child server objects for this object. This method can be used to get contained child objects to the
		/// level given.
		/// Children are all objects contained as references in the object tree. All referenced ServerObjects will be completely loaded when executing this method.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">true provides all server objects which are loaded only
		///                                  false loads all children into memory and returns all children</param>
		/// <param name="nHierarchyLevel">Defines number of levels that are included. A value of 0 returns only THIS object, 1 provides one more level, etc.</param>
		/// <param name="dictServerObjects">[out] Provides all child server objects. The value contains the hirarchy level.></param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// get all children now
			
			if (dictServerObjects == null)
			{
				// This check sits outside the try block, so the finally block below never reads
				// Count on a null dictionary.
				throw new ArgumentNullException("dictServerObjects");
			}
			
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Location[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				// In this class the internal method adds nothing. The count logged below is the
				// number of entries the caller's dictionary already held.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Location.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count is logged even when an exception was thrown.
				Common.Proxy.Logging.Logger.DoLog("Location[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
			
		}
		#endregion
		#region GetChildSubObjects
		/// <summary>
		/// This object is included as well in the list of returned objects
		/// </summary>
		/// <param name="childObjects">child objects of this server objects</param>
		public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				// The internal method adds nothing here, so childObjects is returned unchanged.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Location.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region FindObjectServerObject
		/// <summary>
		/// Deprecated <see cref="FindServerObject(long)" />
		/// </summary>
		/// <param name="nOid">OID to search</param>
		/// <returns>Object found or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// This method EXCLUDES the object itself.
		/// This is the deep search version compared to <see cref="FindObject(long)"/>.
		/// </summary>
		/// <param name="nOid">ServerObject OID to search for</param>
		/// <returns>ServerObject found or null</returns>
		public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			// Own implementation method first
			Architecture.Interfaces.IObject retVal = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Location[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				// This search skips the object itself, as the internal method does.
				retVal = InternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Location.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
				  Common.Proxy.Logging.Logger.DoLog("Location[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("Location[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}
		#endregion
		#region DoesServerObjectExist
		/// <summary>
		/// Deprecated <see cref="IsReferencedInHierarchy(long)" />
		/// </summary>
		/// <param name="nOid">OID to search</param>
		/// <returns>Object found or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Tests, if an object with the given OID exists as child from this object.
		/// </summary>
		/// <param name="nOid">The server object OID to search for.</param>
		/// <returns>true if OID is in hierachy starting with this object, otherwise false.</returns>
		/// <remarks>This method includes the object itself as well in search operation.</remarks>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// This starts as false, so a failed search logs false in the finally block.
			bool retVal = false;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Location[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Location.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Common.Proxy.Logging.Logger.DoLog("Location[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
			}
		}
		#endregion

		#region IUndo Members
		void Architecture.Interfaces.IUndo.Undo( Architecture.Rollback.UndoOperation operation)
		{
			// Only the first property entry of the operation is used. Its value is replaced by
			// whatever OnCustomUndo returns.
			Architecture.Rollback.UndoProperty oLast = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId eProperty = oLast.Id;
			object oOld = oLast.Value;
			oOld = OnCustomUndo(eProperty, oOld);
			oLast.Value = oOld;
		}
		#endregion

		#region InternalFindObject
		/// <summary>
		/// Deprecated <see cref="InternalFindObject(long)" />
		/// </summary>
		/// <param name="nOid">OID to search</param>
		/// <returns>Object found or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// This method EXCLUDES the object itself.
		/// This is the deep search version compared to <see cref="FindObject(long)"/>.
		/// </summary>
		/// <param name="nOid">ServerObject OID to search for</param>
		/// <returns>ServerObject found or null</returns>
		public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// This object is matched first. Only other OIDs are passed on to the overridable
				// hook.
				if (OID_Long == nOid)
				{
					return this;
				}
				
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Location.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region InternalFindObjectDeep
		/// <summary>
		/// Deprecated <see cref="InternalFindObjectDeep(long)" />
		/// </summary>
		/// <param name="nOid">OID to search</param>
		/// <returns>Object found or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Internal search method. Should not be called directly except from other framework methods while deeply searching the hierarchy for the given OID.
		/// This method EXCLUDES the object itself.
		/// This is the deep search version compared to <see cref="InternalFindObject(long)"/>.
		/// </summary>
		/// <param name="nOid">ServerObject OID to search for</param>
		/// <returns>ServerObject found or null</returns>
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				Architecture.Interfaces.IObject retVal = null;
				// This matches itself first. Then each list is checked in a fixed order: tables,
				// cameras, nozzle changers, heads. Each list is matched by its own OID and then by
				// its contents, and the first hit wins.
				if (OID_Long == nOid)
				  return this;
				
				// A list is null only before a load or after the constructor without data. In that
				// case it is skipped.
				if( _fieldStaticTables != null ) 
				{
					if( _fieldStaticTables.OID_Long == nOid )
						return _fieldStaticTables;

					retVal = ((Architecture.Interfaces.InternalIObject)_fieldStaticTables).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}

				if( _fieldStaticCameras != null ) 
				{
					if( _fieldStaticCameras.OID_Long == nOid )
						return _fieldStaticCameras;

					retVal = ((Architecture.Interfaces.InternalIObject)_fieldStaticCameras).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}

				if( _fieldStaticNozzleChangers != null ) 
				{
					if( _fieldStaticNozzleChangers.OID_Long == nOid )
						return _fieldStaticNozzleChangers;

					retVal = ((Architecture.Interfaces.InternalIObject)_fieldStaticNozzleChangers).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}

				if( _fieldStaticAttachableHeads != null ) 
				{
					if( _fieldStaticAttachableHeads.OID_Long == nOid )
						return _fieldStaticAttachableHeads;

					retVal = ((Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHeads).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}

				// The hook is reached only when neither this object nor any of the four lists
				// matched.
				retVal = OnInternalFindObjectDeep(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Location.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region InternalFindObjectServerObject

		/// <summary>
		/// Deprecated <see cref="InternalFindServerObject(long)" />
		/// </summary>
		/// <param name="nOid">OID to search</param>
		/// <returns>Object found or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Internal <see cref="FindObject(long)"/> method. This method should not be directly called except from other framework methods while searching the hierarchy for the object with the given OID.
		/// This method EXCLUDES the object itself.
		/// </summary>
		/// <param name="nOid">OID to search</param>
		/// <returns>Object found or null</returns>
		/// <remarks>As ServerObjectBase is derived from NonServerObjectBase, a ServerObject can be found as well</remarks>
		public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				Architecture.Interfaces.IObject retVal = null;

				// Unlike the other searches, this one never matches this object or a list by its
				// own OID. Only the lists' contents and the hook are searched, in the same order.
				if( _fieldStaticTables != null )
				{
					retVal = ((Architecture.Interfaces.InternalIObject)_fieldStaticTables).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}

				if( _fieldStaticCameras != null )
				{
					retVal = ((Architecture.Interfaces.InternalIObject)_fieldStaticCameras).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}

				if( _fieldStaticNozzleChangers != null )
				{
					retVal = ((Architecture.Interfaces.InternalIObject)_fieldStaticNozzleChangers).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}

				if( _fieldStaticAttachableHeads != null )
				{
					retVal = ((Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHeads).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}

				// This hook is consulted last, after all four lists return null.
				retVal = OnInternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Location.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region InternalGetChildServerObjects
		/// <summary>
		/// Internal method used for getting all object children. The method is used when walking the hierarchy and should not be called directly unless in framework methods when searching for all children of this object.
		/// All referenced ServerObjects will be completely loaded when executing this method.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">true provides all server objects which are loaded only
		///                                  false loads all children into memory and provides all children</param>
		/// <param name="nHierarchyLevel">Defines number of levels that are included. A value of 0 provides only THIS object, 1 provides one more level, etc.</param>
		/// <param name="dictServerObjects">[out] Provides all child server objects. The value contains the hirarchy level.></param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
		}
		#endregion
		#region InternalGetChildSubObjects
		/// <summary>
		/// Internal child subobjects search. This method should not be called directly unless in framework methods while searching the hierarchy for child objects.
		/// </summary>
		/// <param name="childObjects">child objects of this server objects</param>
		public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
		{
		}
		#endregion
		#region InternalDoesServerObjectExist
		/// <summary>
		/// Deprecated <see cref="InternalIsReferencedInHierarchy(long)" />
		/// </summary>
		/// <param name="nOid">OID to search</param>
		/// <returns>Object found or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Tests, if an object with the given OID exists as child from this object.
		/// </summary>
		/// <param name="nOid">The serverobject OID to search for.</param>
		/// <returns>true if OID is in hierachy starting with this object including this object, otherwise false.</returns>
		/// <remarks>This method includes the object itself as well in search operation.</remarks>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// The object itself counts as part of its hierarchy. An OID equal to this object's
				// own OID returns true.
				if (OID_Long == nOid)
				  return true;
				
				// Each list's own OID counts as well as its contents. The lists are checked in the
				// same order as the deep search.
				if( _fieldStaticTables != null ) 
				{
					if( _fieldStaticTables.OID_Long == nOid )
					  return true;

					if( ((Architecture.Interfaces.InternalIObject)_fieldStaticTables).InternalIsReferencedInHierarchy(nOid))
					  return true;
				}

				if( _fieldStaticCameras != null ) 
				{
					if( _fieldStaticCameras.OID_Long == nOid )
					  return true;

					if( ((Architecture.Interfaces.InternalIObject)_fieldStaticCameras).InternalIsReferencedInHierarchy(nOid))
					  return true;
				}

				if( _fieldStaticNozzleChangers != null ) 
				{
					if( _fieldStaticNozzleChangers.OID_Long == nOid )
					  return true;

					if( ((Architecture.Interfaces.InternalIObject)_fieldStaticNozzleChangers).InternalIsReferencedInHierarchy(nOid))
					  return true;
				}

				if( _fieldStaticAttachableHeads != null ) 
				{
					if( _fieldStaticAttachableHeads.OID_Long == nOid )
					  return true;

					if( ((Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHeads).InternalIsReferencedInHierarchy(nOid))
					  return true;
				}

				// The result is false only when the hook also finds nothing.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Location.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
