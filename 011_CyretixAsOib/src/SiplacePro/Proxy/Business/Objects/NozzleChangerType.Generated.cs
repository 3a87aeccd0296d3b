/*
 * Client-side proxy for a read-only nozzle changer type that a remote service holds, reached
 * through an INozzleChangerType channel from SessionManager. The Load overloads and Reload fetch a
 * data contract over that channel inside a retry loop. LoadData then copies the contract's scalars
 * into private fields, registers the object in the session cache and rebuilds four child
 * collections. The public properties only read those cached fields, while the Get… utility methods
 * ask the service on every call, inside a TransactionScope and the same retry loop. The Find… and
 * IsReferencedInHierarchy methods log around Internal… versions that walk this object and its
 * collections in a fixed order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System;
	using System.Runtime.Serialization;

	using Cyretix.As.Oib.Common.Proxy.Logging;

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

	using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
	using NamedObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase;

	using ChildParentType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty.ChildParentType;

	/// <summary>
	/// Sealed, serializable proxy that reattaches itself to a session after deserialization through
	/// IDeserializationCallback, and sends undo requests through IUndo to OnCustomUndo.
	/// </summary>
	[Serializable]
	public sealed class NozzleChangerType : StaticObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Loaded from an int in LoadData; starts as Undefined so an instance that was never loaded
		/// reports no equipment type.
		/// </summary>
		private Business.Types.NozzleChangerType _fieldID = Business.Types.NozzleChangerType.Undefined;
		/// <summary>
		/// Starts at 4000, matching the DefaultValue on HeadWaitTime, and is overwritten by
		/// LoadData with the service value.
		/// </summary>
		private int _fieldHeadWaitTime = 4000;
		private int _fieldSysTypeTime = 0;
		private double _fieldOffsetZeroPointX = 0;
		private double _fieldOffsetZeroPointY = 0;
		private double _fieldSizeX = 0;
		private double _fieldSizeY = 0;
		/// <summary>
		/// Stays default(Color), the empty color, until LoadData copies the service value.
		/// </summary>
		private Color _fieldColor;
		private int _fieldPossibleNozzleSort = 0;
		private bool _fieldNozzlePerReceptacle = false;
		/// <summary>
		/// The four collection fields stay null until LoadData runs, so an instance built with the
		/// parameterless constructor has none of them and every search method below skips them.
		/// </summary>
		private ListProxy<NozzleMagazine> _fieldNozzleMagazines;
		private DictionaryProxy<int, Point3d> _fieldDrawPoints;
		private ListProxy<NozzleMagazineType> _fieldAllowedNozzleMagazineTypes;
		private DictionaryProxy<int, Point3d> _fieldMagazineLocationOffsets;
		private bool _fieldFixedMagazineConfiguration = false;
		private int _fieldStationDeviceId = 0;

		#region Public Constructors
		/// <summary>
		/// Constructs NozzleChangerType with default values
		/// </summary>
		public NozzleChangerType()
			: base()
		{
			// Marks the locally built instance as loaded without contacting the service; its
			// scalars keep the initializers above and its collections stay null.
			IsLoaded = true;
		}


		/// <summary>
		/// Reload NozzleChangerType by OID. Great when you are searching for well known objects
		/// </summary>
		internal NozzleChangerType(int nOid, Session session)
			: base(session)
		{
			// Fetches by OID through the retry loop; if every attempt fails on communication
			// errors, the constructor returns with nothing loaded.
			Load(nOid);
		}

		/// <summary>
		/// Reload by path
		/// </summary>
		/// <param name="session"></param>
		/// <param name="strPath"></param>
		internal NozzleChangerType(string strPath, Session session)
			: base(session)
		{
			// Fetches by path through the retry loop of Load(string); exhausting the attempts also
			// returns without loading anything.
			Load(strPath);
		}

		internal NozzleChangerType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType data, Session session)
			: base(session)
		{
			// Builds directly from a data contract the caller already holds, with no service call.
			LoadData(data);
		}
		/// <summary>
		/// For generic calls, e.g. when using Container-class
		/// </summary>
		internal NozzleChangerType(NamedObjectBase data, Session session)
			: base(session)
		{
			// A direct cast, so data of another NamedObjectBase subtype throws
			// InvalidCastException, and a null argument fails when LoadData reads its OID.
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType)data);
		}

		#endregion
		#region OnDeserialization
		/// <summary>
		/// Runs once the formatter has rebuilt the object graph, when the instance has no session;
		/// the order is session first, then cache registration, then parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Binds the instance to the session that Session marks as initializing
			// deserialization, so the cache access below has a session to use.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				// Only resource objects go back into the static object cache, keyed by OID, so
				// later lookups by that OID return this instance.
				_session.ObjectCache.AddStaticObject(OID, this);
			}

			// Parent links are restored last, after the session has been set.
			SetParentsAfterDeserialization();
		}

		#endregion
		#region LoadTemporized
		/// <summary>
		/// Retry loop: nAttempts only changes inside the helper calls that take it by ref, so the
		/// loop ends on success, on a non-communication exception, or once those helpers bring the
		/// counter to the session's limit.
		/// </summary>
		private void Load(int nOid)
		{
			int nAttempts = 0;
			while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the service is marked down and the session is not initializing, no
					// call is made; the helper runs the liveness check and can advance the counter
					// before the loop tests it again.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
						continue;
					}

					// Fetches the data contract for the OID; LoadData then copies it under the
					// object's lock.
					var data = GetChannel().LoadNi(nOid);
					LoadData(data);
					// A successful round trip marks the service alive again, so later calls skip
					// the liveness check.
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (System.ServiceModel.CommunicationException comEx)
				{
					// Communication and socket failures go to the helper, which owns the attempt
					// counting, and the loop then tries again.
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException connEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, connEx, SessionInstance);
				}
				catch (Exception ex)
				{
					// Any other exception is logged and rethrown unchanged, which ends the load.
					Logger.DoLog("NozzleChangerType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Path variant of the retry loop; it calls the service without first checking whether the
		/// service is marked alive.
		/// </summary>
		private void Load(string strPath)
		{
			int nAttempts = 0;
			while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					var data = GetChannel().LoadNi(strPath);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
				}
				catch (System.ServiceModel.CommunicationException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
					continue;
				}
				catch (System.Net.Sockets.SocketException connEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, connEx, SessionInstance);
					continue;
				}
				catch (Exception ex)
				{
					Logger.DoLog("NozzleChangerType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				// Reached only after a load that threw nothing; the continue statements in the
				// catch blocks skip it so that failed attempts are retried.
				return;
			}
		}
		#endregion

		/// <summary>
		/// Entry point for generic loaders: because of the as-cast, null or a contract of any other
		/// type is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data)
		{
			var derivedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType;
			if (derivedData != null)
			{
				LoadData(derivedData);
			}
		}
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType data)
		{
			// The lock on LockObject keeps two loads of the same instance from interleaving their
			// field writes and collection rebuilds.
			lock (LockObject)
			{
				// Written before the early-return check, so the message also appears for loads
				// that are then skipped.
				Logger.DoLog("Loading " + "NozzleChangerType with OID: {0}", data.OID);

				// An object that is already loaded and marked as a resource object is not
				// refreshed here, so repeated loads of a cached object keep its existing fields
				// and collection instances.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// IsLoaded stays false for the whole rebuild and returns to true only at the very
				// end; if an exception escapes midway, it stays false.
				IsLoaded = false;

				// When the session maps a negative OID, the data contract itself is rewritten
				// before use. Example: data.OID -3 with MapOids[-3] = 812 loads the object as OID
				// 812; a negative OID without a mapping is kept as it is.
				if (data.OID < 0)
				{
					//CR 466 fix for get receptacle
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The OID is set first, so the cache registration below uses the final, possibly
				// remapped value.
				SetOid(data.OID);
				base.LoadData(data);

				// Casting an int to an enum does not validate it, so an ID_Int with no named
				// member is stored as that raw number.
				_fieldID = (Business.Types.NozzleChangerType)data.ID_Int;
				_fieldHeadWaitTime = data.HeadWaitTime;
				_fieldSysTypeTime = data.SysTypeTime;
				_fieldOffsetZeroPointX = data.OffsetZeroPointX;
				_fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldSizeX = data.SizeX;
				_fieldSizeY = data.SizeY;
				_fieldColor = data.Color;
				_fieldPossibleNozzleSort = data.PossibleNozzleSort;
				_fieldNozzlePerReceptacle = data.NozzlePerReceptacle;
				_fieldFixedMagazineConfiguration = data.FixedMagazineConfiguration;
				_fieldStationDeviceId = data.StationDeviceId;

				// The object is marked as a resource and added to the named cache before its
				// collections exist, so the cache holds it under its OID while the collections
				// below are still being built.
				SetAsResourceObject();
				SessionInstance.ObjectCache.AddNamedObject(OID, this);

                
				// Each collection is created anew and replaces any earlier instance; a null
				// collection in the data leaves an empty proxy rather than null.
				_fieldNozzleMagazines = new ListProxy<NozzleMagazine>(SessionInstance, this, false);
				NozzleMagazine fieldNozzleMagazinesNewItem;
				if (data.NozzleMagazines != null)
				{
					foreach (var fieldNozzleMagazinesItem in data.NozzleMagazines)
					{
						// Each magazine contract is resolved through the session helper with the
						// new list passed to it, unlike the allowed magazine types below, which
						// are resolved without a parent argument.
						fieldNozzleMagazinesNewItem = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazine, NozzleMagazine>(SessionInstance, fieldNozzleMagazinesItem, _fieldNozzleMagazines);
						_fieldNozzleMagazines.AddInternal(fieldNozzleMagazinesNewItem); 
					}
				}

                
				// A one-element flag list handed to the dictionary proxy; MagazineLocationOffsets
				// uses the same pattern.
				var parentArgsDrawPoints = new List<bool>();
				parentArgsDrawPoints.Add(false);
				_fieldDrawPoints = new DictionaryProxy<int, Point3d>(SessionInstance, this, false, parentArgsDrawPoints);
				int keyDrawPointsKey;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d valueDrawPoints;
				Point3d newDrawPointsValue;
				if (data.DrawPoints != null)
				{
					foreach (var drawPointsItem in data.DrawPoints)
					{
						keyDrawPointsKey = drawPointsItem.Key;
						valueDrawPoints = drawPointsItem.Value;
						// Each contract point becomes a proxy Point3d tied to the new dictionary
						// and is stored under the same integer key it had in the data.
						newDrawPointsValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, valueDrawPoints, _fieldDrawPoints, false);
						_fieldDrawPoints.AddInternal(keyDrawPointsKey, newDrawPointsValue);
					}
				}

                
				_fieldAllowedNozzleMagazineTypes = new ListProxy<NozzleMagazineType>(SessionInstance, this, false);
				NozzleMagazineType fieldAllowedNozzleMagazineTypesNewItem;
				if (data.AllowedNozzleMagazineTypes != null)
				{
					foreach (var fieldAllowedNozzleMagazineTypesItem in data.AllowedNozzleMagazineTypes)
					{
						// Allowed magazine types are resolved by the helper from the session and
						// the contract alone, then only referenced by this list.
						fieldAllowedNozzleMagazineTypesNewItem = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType, NozzleMagazineType>(SessionInstance, fieldAllowedNozzleMagazineTypesItem);
						_fieldAllowedNozzleMagazineTypes.AddInternal(fieldAllowedNozzleMagazineTypesNewItem); 
					}
				}

                
				var parentArgsMagazineLocationOffsets = new List<bool>();
				parentArgsMagazineLocationOffsets.Add(false);
				_fieldMagazineLocationOffsets = new DictionaryProxy<int, Point3d>(SessionInstance, this, false, parentArgsMagazineLocationOffsets);
				if (data.MagazineLocationOffsets != null)
				{
					foreach (var magazineLocationOffsetsItem in data.MagazineLocationOffsets)
					{
						int keyMagazineLocationOffsetsKey = magazineLocationOffsetsItem.Key;
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d valueMagazineLocationOffsets = magazineLocationOffsetsItem.Value;
						// Same conversion as for DrawPoints: the contract point becomes a proxy
						// tied to the offsets dictionary and keeps its key.
						Point3d newMagazineLocationOffsetsValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, valueMagazineLocationOffsets, _fieldMagazineLocationOffsets, false);
						_fieldMagazineLocationOffsets.AddInternal(keyMagazineLocationOffsetsKey, newMagazineLocationOffsetsValue);
					}
				}


				// The type tag and the completion hook run after every field and collection is
				// filled, so OnLoadDataComplete sees the finished object.
				UpdateObjectType(ObjectType.NozzleChangerType);

				OnLoadDataComplete(data);
				IsLoaded = true; 
			}
		}
		#region Reload
		/// <summary>
		/// Reloading the current object
		/// </summary>
		public override void Reload()
		{
			// Same retry loop as Load(int), using this object's own OID. Because LoadData skips
			// its work while IsLoaded and IsResourceObject are both true, a reload only changes
			// the fields when that pair is not set.
			int nAttempts = 0;
			while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
						continue;
					}

					var data = GetChannel().LoadNi(OID);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (System.ServiceModel.CommunicationException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException connEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempts, connEx, SessionInstance);
				}
				catch (Exception ex)
				{
					// Any exception other than a communication or socket error is logged and
					// rethrown, so a reload either finishes, ends quietly after the retry limit,
					// or throws.
					Logger.DoLog("NozzleChangerType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}


		#endregion Reload

		// fixed properties
		/// <summary>
		/// Identifies type of equipment.
		/// </summary>
		[DefaultValue(Business.Types.NozzleChangerType.Undefined)]
		[Documentation("Read-only.  Identifies type equipment for download purposes.  For internal use.")]
		[Model(true)]
		public Business.Types.NozzleChangerType ID
		{
			get { return _fieldID; }
		}
		/// <summary>
		/// Time for mount and dismount a pressurized nozzle onto a nozzle changer.
		/// </summary>
		[RangeValue(0, 2140000000)]
		[DefaultValue(4000)]
		[Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int HeadWaitTime
		{
			// Returns the value cached by the last load; no service call is made.
			get { return _fieldHeadWaitTime; }
		}
		/// <summary>
		/// Time for nozzle changer preparation while head is not blocked. 
		/// </summary>
		[RangeValue(0, 2140000000)]
		[DefaultValue(0)]
		[Documentation("Read only.  Time (in seconds) until a head can fetch the next nozzle.  A nozzle changer with a SysTypeTime ) 0 cannot be used again by any head until the 'SysTypeTime' has passed. However, the head is free to proceed with its work.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int SysTypeTime
		{
			get { return _fieldSysTypeTime; }
		}
		/// <summary>
		/// Nozzle Magazine(s) within this nozzle changer.
		/// </summary>
		[Documentation("Read only. Link to available nozzle magazines.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("NozzleMagazine", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<NozzleMagazine> NozzleMagazines
		{
			// Returns the proxy built by the last LoadData; a later load replaces it, so a
			// reference taken earlier keeps the old collection. It is null before any load.
			get { return _fieldNozzleMagazines; }
		}
		/// <summary>
		/// Vector from SIPLACE Pro object.origin to 0 point of its current position in the x coordinate.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only. Refer to online help for more extensive offset information.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointX
		{
			// Cached copy from LoadData; GetOffsetZeroPoint asks the service instead.
			get { return _fieldOffsetZeroPointX; }
		}
		/// <summary>
		/// Vector from SIPLACE Pro object.origin to 0 point of its current position in the y coordinate (mm's).
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointY
		{
			get { return _fieldOffsetZeroPointY; }
		}
		/// <summary>
		/// Length of an object in x dimension (mm's).
		/// </summary>
		[DefaultValue(0)]
		[Documentation("X dimension of an object (in mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeX
		{
			// Cached copy from LoadData; GetSize asks the service instead.
			get { return _fieldSizeX; }
		}
		/// <summary>
		/// Width of an object in Y dimension (mm's).
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Y dimension (e.g., width) of an object (in mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeY
		{
			get { return _fieldSizeY; }
		}
		/// <summary>
		/// Color of the object in SIPLACE Pro Desk.
		/// </summary>
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Color Color
		{
			// Returns the cached color, which is the empty Color until a load sets it.
			get { return _fieldColor; }
		}
		/// <summary>
		/// Nozzle types allowed within the nozzle magazines.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only. Returns what types of nozzles are allowed via bit-packed nozzle type values.  Default: 0.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int PossibleNozzleSort
		{
			get { return _fieldPossibleNozzleSort; }
		}
		/// <summary>
		/// Different nozzle types per nozzle magazine receptacle allowed or not.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Read only.  Certain stations, such as the S23, allow you to configure different nozzle types per nozzle magazine receptacle while others, such as the F4, allow only one.  A return value of 'True' indicates you may configure different nozzle types per nozzle magazine receptacle while a return value of 'False' indicates you may configure only one.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool NozzlePerReceptacle
		{
			get { return _fieldNozzlePerReceptacle; }
		}
		/// <summary>
		/// Additional drawing points for drawing purpose.
		/// </summary>
		[Documentation("Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[CollectionType("Point3d", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, Point3d> DrawPoints
		{
			// A map from int keys to Point3d that is rebuilt on each load; it is null before any
			// load.
			get { return _fieldDrawPoints; }
		}
		/// <summary>
		/// Nozzle magazine types allowed within this nozzle changer.
		/// </summary>
		[Documentation("Link to a list of system-defined NozzleMagazineTypes objects, which define the physical characteristics of nozzle magazine.  A nozzle magazine fuctions as one of several matricies of receptacle for nozzles that is part of a nozzle changer.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("NozzleMagazineType", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<NozzleMagazineType> AllowedNozzleMagazineTypes
		{
			// A list that is rebuilt on each load and holds the resolved magazine type objects; it
			// is null before any load.
			get { return _fieldAllowedNozzleMagazineTypes; }
		}
		/// <summary>
		/// Possible offsets for the magazine locations within a nozzle changer.
		/// </summary>
		[Documentation("List of nozzle magazine offsets in regard to a nozzle changer type origin. Used for drawing purposes in  SIPLACE Pro Desk when configuring a nozzle changer in the context of a setup.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[CollectionType("Point3d", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, Point3d> MagazineLocationOffsets
		{
			// A map from int keys to Point3d that is rebuilt on each load in the same way as
			// DrawPoints; it is null before any load.
			get { return _fieldMagazineLocationOffsets; }
		}
		/// <summary>
		/// Fixed magazine configuration configured by configuration.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Specifies, if the magazine configuration can be modified or not")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool FixedMagazineConfiguration
		{
			get { return _fieldFixedMagazineConfiguration; }
		}
		/// <summary>
		/// The device Id on the station.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("The device Id of the nozzle changer, that is used on the station software")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int StationDeviceId
		{
			get { return _fieldStationDeviceId; }
		}
		// utility methods

		/// <summary>
		/// This method is used to get the 0 point for the NozzleChanger.
		/// </summary>
		/// <param name="pdX">x offset of 0 point (in mm).</param>
		/// <param name="pdY">y offset of 0 point (in mm).</param>
		public void GetOffsetZeroPoint(out double pdX, out double pdY)
		{
			// The out parameters are zeroed first so that they are definitely assigned before the
			// transaction block runs.
			try
			{
				double dX = 0.0;
				double dY = 0.0;
				pdX = 0.0;
				pdY = 0.0;
				// The service call runs inside a TransactionScope bound to the session, and Commit
				// is reached only when the block completes without an exception.
				using (var transaction = new TransactionScope(SessionInstance))
				{
					int nAttempts = 0;
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}

							// Queries the service rather than reading _fieldOffsetZeroPointX and
							// _fieldOffsetZeroPointY, so the result comes from the server each
							// time.
							GetChannel().GetOffsetZeroPoint(OID, out dX, out dY);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException connEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, connEx, SessionInstance);
						}
					}
					// If the attempt limit is reached without a successful call, the loop exits
					// without an exception and the caller receives 0 and 0.
					pdX = dX;
					pdY = dY;
					transaction.Commit();
				}
			}
			catch (Exception ex)
			{
				// Exceptions from the call that are not communication or socket errors, and any
				// exception from the transaction, are logged here and rethrown.
				Logger.DoLog("NozzleChangerType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// This method is used to get the size of the NozzleChanger.
		/// </summary>
		/// <param name="pdX">x extent (in mm).</param>
		/// <param name="pdY">y extent (in mm).</param>
		public void GetSize(out double pdX, out double pdY)
		{
			try
			{
				double dX = 0.0;
				double dY = 0.0;
				pdX = 0.0;
				pdY = 0.0;
				using (var transaction = new TransactionScope(SessionInstance))
				{
					int nAttempts = 0;
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}

							// Asks the service for the extent instead of returning the cached
							// SizeX and SizeY.
							GetChannel().GetSize(OID, out dX, out dY);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException connEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, connEx, SessionInstance);
						}
					}
					// After an exhausted retry budget these are still 0.0, and the transaction is
					// committed anyway.
					pdX = dX;
					pdY = dY;
					transaction.Commit();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Gets the tray and pocket count of the nozzle changer from the service.
		/// </summary>
		public void GetTrayAndPocketCount(out int plTrayCount, out int plPocketCount)
		{
			try
			{
				int lTrayCount = 0;
				int lPocketCount = 0;
				plTrayCount = 0;
				plPocketCount = 0;
				using (var transaction = new TransactionScope(SessionInstance))
				{
					int nAttempts = 0;
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}

							// Both counts come from the service; no local field holds them.
							GetChannel().GetTrayAndPocketCount(OID, out lTrayCount, out lPocketCount);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException connEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, connEx, SessionInstance);
						}
					}
					// Both counts stay 0 if no call succeeded.
					plTrayCount = lTrayCount;
					plPocketCount = lPocketCount;
					transaction.Commit();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.GetTrayAndPocketCount(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Gets the tray and pocket index of a nozzle magazine receptacle from the service.
		/// </summary>
		public void GetTrayAndPocketIndex(NozzleMagazine pNozzleMagazine, ReceptacleNC pReceptacleNC, out int plTrayIndex, out int plPocketIndex)
		{
			try
			{
				int? nullable;
				// A null magazine or receptacle is sent as a null OID rather than rejected, which
				// leaves its meaning to the service.
				nullable = pNozzleMagazine == null ? (int?)null : pNozzleMagazine.OID;
				int? nNozzleMagazineOid = nullable;
				nullable = pReceptacleNC == null ? (int?)null : pReceptacleNC.OID;
				int? nReceptacleNCOid = nullable;
				int lTrayIndex = 0;
				int lPocketIndex = 0;
				plTrayIndex = 0;
				plPocketIndex = 0;
				using (var transaction = new TransactionScope(SessionInstance))
				{
					int nAttempts = 0;
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}

							// Passes this changer's OID together with the two optional child OIDs;
							// the two indices come back through out parameters.
							GetChannel().GetTrayAndPocketIndex(OID, nNozzleMagazineOid, nReceptacleNCOid, out lTrayIndex, out lPocketIndex);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException connEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, connEx, SessionInstance);
						}
					}
					plTrayIndex = lTrayIndex;
					plPocketIndex = lPocketIndex;
					transaction.Commit();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.GetTrayAndPocketIndex(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Gets the nozzle magazine and receptacle at a tray and pocket index from the service.
		/// </summary>
		public void GetTrayAndPocket(int lTrayIndex, int lPocketIndex, out NozzleMagazine ppNozzleMagazine, out ReceptacleNC ppReceptacleNC)
		{
			try
			{
				// The indices are copied into locals, and the out values are set to null so they
				// are assigned even when no call succeeds.
				int _lTrayIndex = lTrayIndex;
				int _lPocketIndex = lPocketIndex;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazine _ppNozzleMagazine = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC _ppReceptacleNC = null;
				ppNozzleMagazine = null;
				ppReceptacleNC = null;
				using (var transaction = new TransactionScope(SessionInstance))
				{
					int nAttempts = 0;
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}

							// The service returns data contracts, not proxies, so they are
							// converted after the loop.
							GetChannel().GetTrayAndPocket(OID, _lTrayIndex, _lPocketIndex, out _ppNozzleMagazine, out _ppReceptacleNC);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException connEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, connEx, SessionInstance);
						}
					}
					// Contracts become proxies parented to this changer only when
					// ServerParentNamed is set; otherwise, or when the service returned null, the
					// out values stay null.
					if (ServerParentNamed != null && _ppNozzleMagazine != null)
					{
						ppNozzleMagazine = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazine, NozzleMagazine>(SessionInstance, _ppNozzleMagazine, this, false);
					}
					if (ServerParentNamed != null && _ppReceptacleNC != null)
					{
						ppReceptacleNC = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, ReceptacleNC>(SessionInstance, _ppReceptacleNC, this, false);
					}
					transaction.Commit();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.GetTrayAndPocket(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		// internal methods
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleChangerType GetChannel()
		{
			// Looks up the channel from SessionManager on every call, by the interface name and
			// the current session, rather than keeping it in a field.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleChangerType>("INozzleChangerType", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			// Exposes the raw service channel to generic callers through IProxy.
			return GetChannel();
		}

		#region FindObject

		/// <summary>
		/// FindObject (NozzleChangerType)
		/// Overload function
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>The object found, null when not found</returns>
		public override IObject FindObject(int nOid)
		{
			// Thin wrapper: the start message is logged only in debug mode, but the found or
			// not-found message in the finally block is logged on every call, including when an
			// exception is rethrown.
			IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting " + "{1}:FindObject({0})", nOid, ToString());
			}
			try
			{
				returnValue = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnValue != null)
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
				else
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
			}
			return returnValue;
		}
		#endregion
		#region FindObjectDeep

		/// <summary>
		/// FindObjectDeep (NozzleChangerType)
		/// Overload function
		/// </summary>
		/// <param name="nOid">OID to find, deep</param>
		/// <returns>The object found, null when not found</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			// Same logging wrapper as FindObject, around the deep search below.
			IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting " + "{1}:FindObjectDeep({0})", nOid, ToString());
			}
			try
			{
				returnValue = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnValue != null)
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
				else
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
			}
			return returnValue;
		}
		#endregion
		#region GetChildServerObjects
		/// <summary>
		/// GetChildServerObjects
		/// Recursive function, gets all server objects from this object
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">only force objects which are already loaded (to save time)</param>
		/// <param name="nHierarchyLevel">depth of the search, 0 means ... all, 1 means only objects of this parent</param>
		/// <param name="dictServerObjects">Dictionary of server objects id/hierarchy level</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before anything else because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting " + "{2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}
			try
			{
				// The internal override below is empty, so the dictionary comes back unchanged and
				// the logged count is simply the number the caller passed in.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}
		#endregion

		#region GetChildSubObjects
		/// <summary>
		/// GetChildSubObjects
		/// Recursive function, gets all direct subobjects, e.g. attributes
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				// Delegates to an empty override, so childObjects is returned exactly as it was
				// given.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region FindServerObject
		/// <summary>
		/// FindServerObject (NozzleChangerType)
		/// Overload function
		/// </summary>
		/// <param name="nServerObjectId">OID of the server object to find</param>
		/// <returns>The object found, null when not found</returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Same logging wrapper, around InternalFindServerObject.
			IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting " + "{1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			try
			{
				returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnValue != null)
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, ToString());
				else
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
			}
			return returnValue;
		}
		#endregion

		#region IsReferencedInHierarchy
		/// <summary>
		/// IsReferencedInHierarchy (NozzleChangerType)
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>True when the OID is referenced in the hierarchy, false otherwise</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Same logging wrapper; the result is logged in the finally block, so false is logged
			// if the internal call throws.
			bool returnValue = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting " + "{1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}
			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, ToString());
			}
			return returnValue;
		}
		#endregion




		void IUndo.Undo(UndoOperation operation)
		{
            // Only the first property of the operation is read; any further entries are ignored
            // here.
            UndoProperty property = operation[0];
            PropertyId propertyId = property.Id;
		    object value = property.Value;

		    // No property of this type has its own case, so every undo goes to OnCustomUndo, and
		    // whatever it returns is written back into the property.
		    switch (propertyId)
		    {
                default:
                    value = OnCustomUndo(propertyId, value);
		            break;
            }

		    property.Value = value;
		}
		#region InternalFindObject
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// A direct match on this object wins; otherwise the search moves on to
				// InternalFindSubObject.
				if (OID == nOid)
				{
					return this;
				}

				// not found, check if object is a child object

				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalFindObjectDeep
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject returnValue = null;
				// The search order is fixed: this object, then NozzleMagazines, DrawPoints,
				// AllowedNozzleMagazineTypes and MagazineLocationOffsets, then the
				// OnInternalFindObjectDeep hook; the first match wins.
				if (OID == nOid)
				{
					return this;
				}

                if ( _fieldNozzleMagazines != null )
                {
                    // A collection's contents are searched before the collection's own OID, so an
                    // element with the same OID as its collection is returned instead of the
                    // collection.
                    returnValue = ((InternalIObject)_fieldNozzleMagazines).InternalFindObjectDeep(nOid);
                    if ( returnValue != null )
                    {
                        return returnValue;
                    }
                    if ( ((IObject)_fieldNozzleMagazines).OID == nOid )
                    {
                        return _fieldNozzleMagazines;
                    }
                }
                if ( _fieldDrawPoints != null )
                {
                    returnValue = ((InternalIObject)_fieldDrawPoints).InternalFindObjectDeep(nOid);
                    if ( returnValue != null )
                    {
                        return returnValue;
                    }
                    if ( ((IObject)_fieldDrawPoints).OID == nOid )
                    {
                        return _fieldDrawPoints;
                    }
                }
                if ( _fieldAllowedNozzleMagazineTypes != null )
                {
                    returnValue = ((InternalIObject)_fieldAllowedNozzleMagazineTypes).InternalFindObjectDeep(nOid);
                    if ( returnValue != null )
                    {
                        return returnValue;
                    }
                    if ( ((IObject)_fieldAllowedNozzleMagazineTypes).OID == nOid )
                    {
                        return _fieldAllowedNozzleMagazineTypes;
                    }
                }
                if ( _fieldMagazineLocationOffsets != null )
                {
                    returnValue = ((InternalIObject)_fieldMagazineLocationOffsets).InternalFindObjectDeep(nOid);
                    if ( returnValue != null )
                    {
                        return returnValue;
                    }
                    if ( ((IObject)_fieldMagazineLocationOffsets).OID == nOid )
                    {
                        return _fieldMagazineLocationOffsets;
                    }
                }

				// Reached only when nothing above matched; the hook decides the final result,
				// which may be null.
				returnValue = OnInternalFindObjectDeep(nOid);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalFindServerObject
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject returnValue = null;
				// Unlike the deep search, the collections' own OIDs are not compared here, only
				// what each collection reports from its contents.
				if (OID == nServerObjectId)
				{
					return this;
				}

                if ( _fieldNozzleMagazines != null )
                {
                    returnValue = ((InternalIObject)_fieldNozzleMagazines).InternalFindServerObject(nServerObjectId);
                    if ( returnValue != null )
                    {
                        return returnValue;
                    }
                }
                if ( _fieldDrawPoints != null )
                {
                    returnValue = ((InternalIObject)_fieldDrawPoints).InternalFindServerObject(nServerObjectId);
                    if ( returnValue != null )
                    {
                        return returnValue;
                    }
                }
                if ( _fieldAllowedNozzleMagazineTypes != null )
                {
                    returnValue = ((InternalIObject)_fieldAllowedNozzleMagazineTypes).InternalFindServerObject(nServerObjectId);
                    if ( returnValue != null )
                    {
                        return returnValue;
                    }
                }
                if ( _fieldMagazineLocationOffsets != null )
                {
                    returnValue = ((InternalIObject)_fieldMagazineLocationOffsets).InternalFindServerObject(nServerObjectId);
                    if ( returnValue != null )
                    {
                        return returnValue;
                    }
                }



				// Falls back to the hook once no collection has returned a match.
				returnValue = OnInternalFindServerObject(nServerObjectId);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalGetChildServerObjects
		/// <summary>
		/// Empty, so this type adds no server objects whatever the flag or hierarchy level.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		}
		#endregion

		#region InternalGetChildSubObjects
		/// <summary>
		/// Empty, so no sub-objects are added.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		}
		#endregion

		#region InternalIsReferencedInHierarchy
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Same traversal order as InternalFindObjectDeep; returns true on the first match
				// inside a collection or on a collection's own OID.
				if (OID == nOid)
				{
					return true;
				}


				if (_fieldNozzleMagazines != null)
				{
					if (((InternalIObject)_fieldNozzleMagazines).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
                    if ( ((IObject)_fieldNozzleMagazines).OID == nOid )
                    {
                        return true;
                    }
				}
				if (_fieldDrawPoints != null)
				{
					if (((InternalIObject)_fieldDrawPoints).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
                    if ( ((IObject)_fieldDrawPoints).OID == nOid )
                    {
                        return true;
                    }
				}
				if (_fieldAllowedNozzleMagazineTypes != null)
				{
					if (((InternalIObject)_fieldAllowedNozzleMagazineTypes).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
                    if ( ((IObject)_fieldAllowedNozzleMagazineTypes).OID == nOid )
                    {
                        return true;
                    }
				}
				if (_fieldMagazineLocationOffsets != null)
				{
					if (((InternalIObject)_fieldMagazineLocationOffsets).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
                    if ( ((IObject)_fieldMagazineLocationOffsets).OID == nOid )
                    {
                        return true;
                    }
				}


				// Falls back to the hook when nothing in this object has matched.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleChangerType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

	}

}
