using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Dotnet=System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Table Type - identifies type of table (e.g., single- or dual-lane details) for download purposes.  For internal use.
	///  
	/// Note: Default value of -1 indicates that the table type has not yet been assigned and must be done so before downloading the lane.
	///  
	/// </summary>
	[System.Serializable]
	public sealed class TableType : 
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase,
		global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy,
		global::System.Runtime.Serialization.IDeserializationCallback,
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo

	{

#region Private Fields
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableLocation> _fieldTableLocations;
		private int _fieldTrackCount;
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableType _fieldID;
		private double _fieldSizeX;
		private double _fieldSizeY;
		private double _fieldSizeZ;
		private double _fieldOffsetZeroPointX;
		private double _fieldOffsetZeroPointY;
		private double _fieldOffsetZeroPointZ;
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d> _fieldDrawPoints;
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StartEndTrackArea> _fieldAllowedFeederTypes;
		private double _fieldOffsetPinOneX;
		private double _fieldOffsetPinOneY;
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration _fieldSupportedFeederGeneration;
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs _fieldBaseTypeID;
		private int _fieldStationDeviceId;
		private bool _fieldSupportsSplitTableMode;
		private int _fieldTrackPinOffset;
		private double _fieldOffsetPinToTrackEdge;
		private bool _fieldFixedAssembled;
		/// <summary>
		/// Pin width starts at 31 so that it matches the DefaultValue attribute on PinWidth.
		/// LoadData always overwrites it with the service value.
		/// </summary>
		private double _fieldPinWidth = 31d;
		/// <summary>
		/// This default of 6 matches the DefaultValue attribute on DefaultFeederTracks. LoadData
		/// replaces it.
		/// </summary>
		private int _fieldDefaultFeederTracks = 6;
		/// <summary>
		/// This default of 1 matches the DefaultValue attribute on MinimumFeederTrackStep. LoadData
		/// replaces it.
		/// </summary>
		private int _fieldMinimumFeederTrackStep = 1;
		/// <summary>
		/// This hook runs after the service answer for PinToTrack. It receives the service result
		/// and the caller's pin number, and here it returns the result unchanged.
		/// </summary>
		private static System.Int32 OnPinToTrackBusinessRuleCheck(System.Int32 nPinOutput, System.Int32 nPinInput)
		{
			return nPinOutput;
		}
		/// <summary>
		/// This hook runs after the service answer for GetEffectiveTrackStep, and here it returns
		/// the result unchanged.
		/// </summary>
		private static System.Int32 OnGetEffectiveTrackStepBusinessRuleCheck(System.Int32 nTrackStepOut, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType)
		{
			return nTrackStepOut;
		}
#endregion Private Fields

#region Construction
		/// <summary>
		/// The session must be set first, because the cache registration below reads _session.
		/// Parents are set last, after this object is in the cache.
		/// </summary>
		void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
				SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
				// Only resource objects go into the static object cache. Other deserialized
				// instances are not registered there.
				if(_session != null && IsResourceObject)
				{
					_session.ObjectCache.AddStaticObject(OID_Long, this);
				}
				SetParentsAfterDeserialization();
		}
		/// <summary>
		/// A parameterless instance counts as loaded straight away, so it has no OID and no data
		/// from the service.
		/// </summary>
		public TableType() : 
				base()
		{
			IsLoaded = true;
		}

		/// <summary>
		/// Loads synchronously from the service by OID. The constructor blocks through all retry
		/// attempts.
		/// </summary>
		internal TableType(  long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		 : 
			base(session)
		{
			Load(nOid);
		}

		internal TableType(  string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		 : 
			base(session)
		{
			Load(strPath);
		}

		/// <summary>
		/// Builds the proxy from data that was already fetched, without calling the service.
		/// </summary>
		internal TableType(  Contracts.Data.Business.Objects.TableType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		 : 
			base(session)
		{
					LoadData(data);
		}

		/// <summary>
		/// The cast throws InvalidCastException if the data is not a TableType contract object.
		/// </summary>
		internal TableType(   Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		 : 
			base(session)
		{
					LoadData((Contracts.Data.Business.Objects.TableType)data);
		}

		/// <summary>
		/// Loads the specified object.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		private void Load(long nOid)
		{
			// nTries is passed by ref to the helper calls, and they advance it. The loop ends once
			// MaxNumberOfRetryAttempts is reached. If every attempt fails on communication, the
			// object is left unloaded and no exception is raised from here.
			int nTries = 0;
			while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the service is marked dead, liveness is probed before any load is
					// attempted. During session initialization the load goes ahead anyway.
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
					}
					else
					{
						LoadData(GetChannel().LoadNi_Long(nOid));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ce)
				{
					// Communication and socket failures count as retryable. Every other exception
					// is logged and rethrown at once.
					ReliableChannelHelper.HandleCommunicationError(ref nTries, ce, SessionInstance);
					continue;
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTries, socketException, SessionInstance);
					continue;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.Load(long nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		/// <summary>
		/// Loads the specified object.
		/// </summary>
		/// <param name="strPath">The path.</param>
		private void Load(string strPath)
		{
			// Unlike the OID overload, this loop does not probe liveness first; it calls the
			// service on every attempt.
			int nTries = 0;
			while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// On success, the break after the try block ends the loop. Failures skip that
					// break through continue.
					LoadData(GetChannel().LoadNi(strPath));
					SessionInstance.IsServiceAlive = true;
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTries, ce, SessionInstance);
					continue;
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTries, socketException, SessionInstance);
					continue;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				// This is reached only when LoadNi succeeded, because every failing path either
				// continues or rethrows.
				break;
			}
		}

		/// <summary>
		/// Data of any other contract type is ignored silently.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var dataObj = data as Contracts.Data.Business.Objects.TableType;
			if (dataObj != null)
			{
				LoadData(dataObj);
			}
		}
		internal void LoadData(Contracts.Data.Business.Objects.TableType data)
		{
			// LoadData holds the object lock for its whole body, so a reader taking the same lock
			// never sees a half-filled object.
			lock(LockObject)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading TableType with OID: {0}", data.OID_Long);
				// A resource object that is already loaded is never refreshed. Reload on such an
				// object returns without changing anything.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// IsLoaded stays false until the last step. If anything below throws, the object
				// remains marked as not loaded.
				IsLoaded = false;
				// A negative OID is a temporary id. If the session has recorded a mapping for it,
				// the mapped OID replaces it, and the incoming data object is changed in place. A
				// negative OID without a mapping is kept as it is.
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID must be set before the object is added to the cache below, because the
				// cache entry is keyed by OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);

				_fieldPinWidth = data.PinWidth;
				_fieldDefaultFeederTracks = data.DefaultFeederTracks;
				_fieldTrackCount = data.TrackCount;
				// The enum is cast straight from the integer, so an integer with no matching
				// member is stored without any check.
				_fieldID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableType)(data.ID_Int);
				_fieldSizeX = data.SizeX;
				_fieldSizeY = data.SizeY;
				_fieldSizeZ = data.SizeZ;
				_fieldOffsetZeroPointX = data.OffsetZeroPointX;
				_fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
				_fieldOffsetPinOneX = data.OffsetPinOneX;
				_fieldOffsetPinOneY = data.OffsetPinOneY;
				_fieldSupportedFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)(data.SupportedFeederGeneration_Int);
				_fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)(data.BaseTypeID_Int);
				_fieldStationDeviceId = data.StationDeviceId;
				_fieldSupportsSplitTableMode = data.SupportsSplitTableMode;
				_fieldMinimumFeederTrackStep = data.MinimumFeederTrackStep;
				_fieldTrackPinOffset = data.TrackPinOffset;
				_fieldOffsetPinToTrackEdge = data.OffsetPinToTrackEdge;
				_fieldFixedAssembled = data.FixedAssembled;
				// The object is marked as a resource object and registered in the named object
				// cache before its child collections exist. For that window the cached instance
				// has null collections, or the collections from the previous load.
				SetAsResourceObject();
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
				
				// Each load creates new collection instances. Any references to the old
				// collections that were handed out earlier keep the old contents.
				_fieldTableLocations = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableLocation>(SessionInstance, this, false, false);
				// When the data holds no TableLocations, the collection stays empty rather than
				// null.
				if (data.TableLocations != null)
				{
					foreach (Contracts.Data.Business.Objects.TableLocation iData in data.TableLocations)
					{
						// Existing instances are reused where the helper finds them, so entries
						// can be shared with other holders.
						TableLocation obj = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.TableLocation, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableLocation>(SessionInstance, iData, _fieldTableLocations);
						_fieldTableLocations.AddInternal(obj);
					}
				}
				_fieldDrawPoints = new DictionaryProxy<int, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d>(SessionInstance, this, false, new List<bool> { false });
				if (data.DrawPoints != null)
				{
					foreach (var iDataEntry in data.DrawPoints)
					{
						int key = iDataEntry.Key;
						Contracts.Data.Business.Objects.Point3d iData = iDataEntry.Value;
						Point3d obj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Point3d, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d>(SessionInstance, iData, _fieldDrawPoints);
						// Keys come straight from the service. A duplicate key would be handled
						// however DictionaryProxy.AddInternal handles duplicates.
						_fieldDrawPoints.AddInternal(key , obj);
					}
				}
				_fieldAllowedFeederTypes = new DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StartEndTrackArea>(SessionInstance, this, false, new List<bool> { false });
				if (data.AllowedFeederTypes_Int != null)
				{
					foreach (var iDataEntry in data.AllowedFeederTypes_Int)
					{
						// Integer keys are cast to ResourceIDs without any range check.
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs key = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)iDataEntry.Key;
						Contracts.Data.Business.Objects.StartEndTrackArea iData = iDataEntry.Value;
						StartEndTrackArea obj = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StartEndTrackArea, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StartEndTrackArea>(SessionInstance, iData, _fieldAllowedFeederTypes);
						_fieldAllowedFeederTypes.AddInternal(key , obj);
					}
				}
				UpdateObjectType(ObjectType.TableType);
				OnLoadDataComplete(data);
				// Set only after all fields and collections are filled and OnLoadDataComplete has
				// run.
				IsLoaded = true;
			}
		}
		/// <summary>
		/// Re-fetches the data by the current OID. For a resource object that is already loaded,
		/// LoadData returns early, so nothing changes.
		/// </summary>
		public override void Reload()
		{
			int nTries = 0;
			while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
					}
					else
					{
						// The data is fetched first and then loaded. A communication failure
						// leaves the current fields as they were.
						Contracts.Data.Business.Objects.TableType data = GetChannel().LoadNi_Long(OID_Long);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTries, ce, SessionInstance);
					continue;
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTries, socketException, SessionInstance);
					continue;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

#endregion Construction

#region Public Properties
		
		/// <summary>
		/// Read only.  Link to collection of TableLocations.  Required for backward-compatability with the Line Computer.Note: TableLocations are not related to StationLocation or Location objects.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("TableLocation", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Link to collection of TableLocations.  Required for backward-compatability with the Line Computer.Note: TableLocations are not related to StationLocation or Location objects.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableLocation> TableLocations
		{
			get { return _fieldTableLocations; }
		}
		/// <summary>
		/// Read only.  Distance between two feeder-mounting pins (mm) on a table.
		/// </summary>
		[System.ComponentModel.DefaultValue((double)31)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Distance between two feeder-mounting pins (mm) on a table.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double PinWidth
		{
			get { return _fieldPinWidth; }
		}
		/// <summary>
		/// Read only.  Track distance between pins (default feeder width in tracks -- not mm's)
		/// </summary>
		[System.ComponentModel.DefaultValue((int)6)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Track distance between pins (default feeder width in tracks -- not mm's)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int DefaultFeederTracks
		{
			get { return _fieldDefaultFeederTracks; }
		}
		/// <summary>
		/// Read only. Number of tracks that the feeder will occupy.
		/// </summary>
		[System.ComponentModel.DefaultValue((int)0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. Number of tracks that the feeder will occupy.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int TrackCount
		{
			get { return _fieldTrackCount; }
		}
		/// <summary>
		/// Read-only.  Identifies type equipment for download purposes.  For internal use.
		/// </summary>
		[System.ComponentModel.DefaultValue((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableType)(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableType.Undefined))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Identifies type equipment for download purposes.  For internal use.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableType ID
		{
			get { return _fieldID; }
		}
		/// <summary>
		/// X dimension of an object (in mm's).
		/// </summary>
		[System.ComponentModel.DefaultValue((double)0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("X dimension of an object (in mm's).")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeX
		{
			get { return _fieldSizeX; }
		}
		/// <summary>
		/// The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0
		/// </summary>
		[System.ComponentModel.DefaultValue((double)0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeY
		{
			get { return _fieldSizeY; }
		}
		/// <summary>
		/// Read only. Z dimensions (height) of an object.
		/// </summary>
		[System.ComponentModel.DefaultValue((double)0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. Z dimensions (height) of an object.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeZ
		{
			get { return _fieldSizeZ; }
		}
		/// <summary>
		/// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
		/// </summary>
		[System.ComponentModel.DefaultValue((double)0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetZeroPointX
		{
			get { return _fieldOffsetZeroPointX; }
		}
		/// <summary>
		/// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
		/// </summary>
		[System.ComponentModel.DefaultValue((double)0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetZeroPointY
		{
			get { return _fieldOffsetZeroPointY; }
		}
		/// <summary>
		/// Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.
		/// </summary>
		[System.ComponentModel.DefaultValue((double)0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetZeroPointZ
		{
			get { return _fieldOffsetZeroPointZ; }
		}
		/// <summary>
		/// Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Point3d", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d> DrawPoints
		{
			get { return _fieldDrawPoints; }
		}
		/// <summary>
		/// Read only.  List of allowable Feeder Types
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ResourceIDs", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StartEndTrackArea", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  List of allowable Feeder Types")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StartEndTrackArea> AllowedFeederTypes
		{
			get { return _fieldAllowedFeederTypes; }
		}
		/// <summary>
		/// Offset of the first pin of the track area relative to the table origin.
		/// </summary>
		[System.ComponentModel.DefaultValue((double)0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset of the first pin of the track area relative to the table origin.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetPinOneX
		{
			get { return _fieldOffsetPinOneX; }
		}
		/// <summary>
		/// Offset of the first pin of the track area relative to the table origin.
		/// </summary>
		[System.ComponentModel.DefaultValue((double)0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset of the first pin of the track area relative to the table origin.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetPinOneY
		{
			get { return _fieldOffsetPinOneY; }
		}
		/// <summary>
		/// Read-only.  Feeder generation
		/// </summary>
		[System.ComponentModel.DefaultValue((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration.Standard))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Feeder generation")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration SupportedFeederGeneration
		{
			get { return _fieldSupportedFeederGeneration; }
		}
		/// <summary>
		/// BaseTypeID
		/// </summary>
		[System.ComponentModel.DefaultValue((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("BaseTypeID")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseTypeID
		{
			get { return _fieldBaseTypeID; }
		}
		/// <summary>
		/// The device Id of the table, that is used on the station software
		/// </summary>
		[System.ComponentModel.DefaultValue((int)0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The device Id of the table, that is used on the station software")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int StationDeviceId
		{
			get { return _fieldStationDeviceId; }
		}
		/// <summary>
		/// Determines whether the split table mode can be selected for this table type.
		/// </summary>
		[System.ComponentModel.DefaultValue((bool)false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines whether the split table mode can be selected for this table type.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool SupportsSplitTableMode
		{
			get { return _fieldSupportsSplitTableMode; }
		}
		/// <summary>
		/// The minimum amount of tracks a feeder can be shifted between two tracks, in case the feeder supports a trackstep. This means the amount of tracks where a new feeder can be setup. On X-Tables this is usually 1 track, on the DX Tables this are 2 tracks and on the S-Table this are 3 tracks..
		/// </summary>
		[System.ComponentModel.DefaultValue((int)1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The minimum amount of tracks a feeder can be shifted between two tracks, in case the feeder supports a trackstep. This means the amount of tracks where a new feeder can be setup. On X-Tables this is usually 1 track, on the DX Tables this are 2 tracks and on the S-Table this are 3 tracks..")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int MinimumFeederTrackStep
		{
			get { return _fieldMinimumFeederTrackStep; }
		}
		/// <summary>
		/// The offset of the feeder pin in track count. S-Table 3, X-Table 0, Manual X-Table 1.
		/// </summary>
		[System.ComponentModel.DefaultValue((int)0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The offset of the feeder pin in track count. S-Table 3, X-Table 0, Manual X-Table 1.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int TrackPinOffset
		{
			get { return _fieldTrackPinOffset; }
		}
		/// <summary>
		/// Read only.   Distance between the feeder pin and the left track outline in millimeters.
		/// </summary>
		[System.ComponentModel.DefaultValue((double)0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.   Distance between the feeder pin and the left track outline in millimeters.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetPinToTrackEdge
		{
			get { return _fieldOffsetPinToTrackEdge; }
		}
		/// <summary>
		/// Determines if the table is a fixed assembled one or a removable one like a change over table.
		/// </summary>
		[System.ComponentModel.DefaultValue((bool)false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines if the table is a fixed assembled one or a removable one like a change over table.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool FixedAssembled
		{
			get { return _fieldFixedAssembled; }
		}

#endregion Public Properties

#region Public Methods
		/// <summary>
		/// Asks the service for the size rather than returning the cached SizeX, SizeY and SizeZ.
		/// If every retry fails on communication, all three out values are 0 and no exception is
		/// thrown.
		/// </summary>
		public void GetSize(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				double dim32X = 0, dim32Y = 0, dim32Z = 0;
				// The out parameters must be assigned before the loop, so that they are defined on
				// every exit path, including the catch that rethrows.
				pdX = 0;
				pdY = 0;
				pdZ = 0;
				int nTries



= 0;
				while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
						}
						else
						{
							GetChannel().GetSize_Long(OID_Long, out dim32X, out dim32Y, out dim32Z);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTries, ce, SessionInstance);;
						continue;
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTries, socketException, SessionInstance);
						continue;
					}
				}
				// These casts from double to double do not change the values.
				pdX = (double)dim32X;
				pdY = (double)dim32Y;
				pdZ = (double)dim32Z;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.GetSize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Asks the service for the zero-point offset rather than using the cached fields. If the
		/// retries run out, all three values are 0.
		/// </summary>
		public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				double dim32X = 0, dim32Y = 0, dim32Z = 0;
				pdX = 0;
				pdY = 0;
				pdZ = 0;
				int nTries



= 0;
				while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
						}
						else
						{
							GetChannel().GetOffsetZeroPoint_Long(OID_Long, out dim32X, out dim32Y, out dim32Z);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTries, ce, SessionInstance);;
						continue;
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTries, socketException, SessionInstance);
						continue;
					}
				}
				pdX = (double)dim32X;
				pdY = (double)dim32Y;
				pdZ = (double)dim32Z;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.GetOffsetZeroPoint(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Returns 0 if every retry fails on communication, so a result of 0 cannot be told apart
		/// from a lost connection.
		/// </summary>
		public double GetTrackWidth()
		{
			try
			{
				double dRetVal = 0;
				int nTries



= 0;
				while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
						}
						else
						{
							dRetVal = GetChannel().GetTrackWidth_Long(OID_Long);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTries, ce, SessionInstance);;
						continue;
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTries, socketException, SessionInstance);
						continue;
					}
				}
				return (double)dRetVal;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.GetTrackWidth(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Returns false with plNearestPin 0 if the retries run out. This looks the same as the
		/// service reporting that no pin was found.
		/// </summary>
		public bool GetNearestPin(int lStartTrack, out int plNearestPin)
		{
			try
			{
				int dim32StartTrack = (int)lStartTrack;
				int dim32NearestPin = 0;
				plNearestPin = 0;
				bool bRetVal = false;
				int nTries



= 0;
				while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
						}
						else
						{
							bRetVal = GetChannel().GetNearestPin_Long(OID_Long, dim32StartTrack, out dim32NearestPin);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTries, ce, SessionInstance);;
						continue;
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTries, socketException, SessionInstance);
						continue;
					}
				}
				plNearestPin = (int)dim32NearestPin;
				return (bool)bRetVal;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.GetNearestPin(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// The call runs inside a TransactionScope, which is committed even when the retries ran
		/// out. In that case the result is 0.
		/// </summary>
		public int PinToTrack(int lPinNumber)
		{
			try
			{
				int dim32PinNumber = (int)lPinNumber;
				int dim32RetVal = 0;
				int dim32TransResult = 0;
				using (var scope = new TransactionScope(SessionInstance))
				{
					int nTries = 0;
					while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
							}
							else
							{
								dim32TransResult = GetChannel().PinToTrack_Long(OID_Long, dim32PinNumber);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTries, ce, SessionInstance);;
							continue;
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTries, socketException, SessionInstance);
							continue;
						}
					}
					dim32RetVal = dim32TransResult;
					scope.Commit();
				}
				// The business rule hook is applied after the transaction scope has been disposed,
				// not inside it.
				dim32RetVal = OnPinToTrackBusinessRuleCheck(dim32RetVal, lPinNumber);
				return (int)dim32RetVal;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.PinToTrack(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// The feeder type must derive from ObjectBase. Any other IFeederType throws
		/// InvalidCastException, and null throws NullReferenceException; both are logged and
		/// rethrown.
		/// </summary>
		public bool AcceptStartTrack(IFeederType pFeederType, int lStartTrack)
		{
			try
			{
				long dim32FeederTypeObjId = (long)(((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)pFeederType).OID_Long);
				int dim32StartTrack = (int)lStartTrack;
				bool bRetVal = false;
				int nTries



= 0;
				while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
						}
						else
						{
							// The OID is wrapped in a Nullable<long> only to fit the service
							// signature; it is never null here.
							bRetVal = GetChannel().AcceptStartTrack_Long(OID_Long, (Nullable<long>)dim32FeederTypeObjId, dim32StartTrack);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTries, ce, SessionInstance);;
						continue;
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTries, socketException, SessionInstance);
						continue;
					}
				}
				// Returns false if the retries run out, which is the same value as a rejected
				// start track.
				return (bool)bRetVal;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.AcceptStartTrack(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Has the same ObjectBase requirement on feederType as AcceptStartTrack. The call is
		/// wrapped in a committed TransactionScope, and the result is 0 if the retries run out.
		/// </summary>
		public int GetEffectiveTrackStep(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType)
		{
			try
			{
				long dim32FeederTypeObjId = (long)(((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)feederType).OID_Long);
				int dim32RetVal = 0;
				int dim32TransResult = 0;
				using (var scope = new TransactionScope(SessionInstance))
				{
					int nTries = 0;
					while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
							}
							else
							{
								dim32TransResult = GetChannel().GetEffectiveTrackStep_Long(OID_Long, (Nullable<long>)dim32FeederTypeObjId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTries, ce, SessionInstance);;
							continue;
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTries, socketException, SessionInstance);
							continue;
						}
					}
					dim32RetVal = dim32TransResult;
					scope.Commit();
				}
				dim32RetVal = OnGetEffectiveTrackStepBusinessRuleCheck(dim32RetVal, feederType);
				return (int)dim32RetVal;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.GetEffectiveTrackStep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Asks the service rather than searching the local AllowedFeederTypes dictionary. Returns
		/// false if the retries run out.
		/// </summary>
		public bool IsFeederTypeAllowed(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType)
		{
			try
			{
				long dim32FeederTypeObjId = (long)(((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)feederType).OID_Long);
				bool bRetVal = false;
				int nTries



= 0;
				while (nTries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTries);
						}
						else
						{
							bRetVal = GetChannel().IsFeederTypeAllowed_Long(OID_Long, (Nullable<long>)dim32FeederTypeObjId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTries, ce, SessionInstance);;
						continue;
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTries, socketException, SessionInstance);
						continue;
					}
				}
				return (bool)bRetVal;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.IsFeederTypeAllowed(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
#endregion Public Methods

#region Channel
		/// <summary>
		/// A channel is looked up on every call, so a retry after a communication error can get a
		/// new channel from SessionManager.
		/// </summary>
		private Contracts.Service.Business.Objects.ITableType 
		GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.ITableType>("ITableType", SessionInstance); 
		}

#endregion Channel

#region Interface IProxy


		/// <summary>
		/// Returns the raw service channel, not this proxy.
		/// </summary>
		object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
#endregion

#region Interface ISiplaceProObject

#region FindObject
		/// <summary>
		/// Finds the specific object by its oid.Child classes must override this to look in their subobjects first.This will often look in referenced objects.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		/// Returns the corresponding object or null if the object was not found.
		/// </returns>
		[System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Finds the specific object by its oid.Child classes must override this to look in their subobjects first.This will often look in referenced objects.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		/// Returns the corresponding object or null if the object was not found.
		/// </returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			// obj is declared outside the try so that the finally block can log whether anything
			// was found, including after an exception.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
			try
			{
				obj = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, ToString());
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
			}
			return obj;
		}
		/// <summary>
		/// Finds the specific object by its oid.This method will look in subobjects and will call FindObject on sibling objects.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		/// Returns the corresponding object or null if the object was not found.
		/// </returns>
		[System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Finds the specific object by its oid.This method will look in subobjects and will call FindObject on sibling objects.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		/// Returns the corresponding object or null if the object was not found.
		/// </returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}
			try
			{
				obj = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, ToString());
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
			}
			return obj;
		}
#endregion

#region GetChildServerObjects
		/// <summary>
		/// Populates the dictServerObjects dictionary with all child objects in the containment hierarchy which are IServerObjects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
		/// <param name="nHierarchyLevel">The hierarchy level.</param>
		/// <param name="dictServerObjects">The dict server objects.</param>
		/// <exception cref="System.ArgumentNullException">dictServerObjects</exception>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before the try block, so ArgumentNullException is neither
			// logged nor wrapped.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}
			try
			{
				 InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This logs how many entries the dictionary holds in total, including any that
				// were there before the call.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}



		/// <summary>
		/// Populates the childObjects collection with all child objects in the containment hierarchy.
		/// </summary>
		/// <param name="childObjects">The child objects.</param>
		/// <exception cref="System.ArgumentNullException">childObjects</exception>
		public override void GetChildSubObjects(List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				 InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
#endregion

#region FindServerObject
		[System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			try
			{
				obj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, ToString());
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
			}
			return obj;
		}
#endregion

#region IsReferencedInHierarchy
		/// <summary>
		/// Determines if object is referenced anywhere in hierarchy of self and child objects only.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		///   <c>true</c> if the specified nOid is referenced; otherwise, <c>false</c>.
		/// </returns>
		[System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Determines if object is referenced anywhere in hierarchy of self and child objects only.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		///   <c>true</c> if the specified nOid is referenced; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bRetVal = false;
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}
			try
			{
				bRetVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, ToString());
			}
			return bRetVal;
		}
#endregion
#endregion


#region Interface IUndo
		/// <summary>
		/// Only the first item of the operation is applied. Each case swaps the stored value with
		/// the field, so that item.Value ends up holding the value that was just replaced. Applying
		/// the same operation again therefore restores the earlier state.
		/// </summary>
		void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation )
		{
			// An operation with no items fails here before any field is touched.
			var item = operation[0];
			PropertyId propId = item.Id;
			Dotnet::Object origValue = item.Value;
			switch(propId)
			{
				case PropertyId.TableType_PinWidth:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldPinWidth + "] Orig Value = [" + origValue + "].", "Undo");
					double tmp = _fieldPinWidth;
					// The unboxing cast needs the stored object to be exactly a double. A boxed
					// value of any other type throws InvalidCastException.
					_fieldPinWidth = (double)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_DefaultFeederTracks:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldDefaultFeederTracks + "] Orig Value = [" + origValue + "].", "Undo");
					int tmp = _fieldDefaultFeederTracks;
					// The stored value must be a boxed int. A long or any other numeric type
					// throws on unboxing.
					_fieldDefaultFeederTracks = (int)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_TrackCount:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldTrackCount + "] Orig Value = [" + origValue + "].", "Undo");
					int tmp = _fieldTrackCount;
					_fieldTrackCount = (int)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_ID:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldID + "] Orig Value = [" + origValue + "].", "Undo");
					var tmp = _fieldID;
					_fieldID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableType)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_SizeX:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + origValue + "].", "Undo");
					double tmp = _fieldSizeX;
					_fieldSizeX = (double)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_SizeY:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + origValue + "].", "Undo");
					double tmp = _fieldSizeY;
					_fieldSizeY = (double)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_SizeZ:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSizeZ + "] Orig Value = [" + origValue + "].", "Undo");
					double tmp = _fieldSizeZ;
					_fieldSizeZ = (double)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_OffsetZeroPointX:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + origValue + "].", "Undo");
					double tmp = _fieldOffsetZeroPointX;
					_fieldOffsetZeroPointX = (double)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_OffsetZeroPointY:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + origValue + "].", "Undo");
					double tmp = _fieldOffsetZeroPointY;
					_fieldOffsetZeroPointY = (double)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_OffsetZeroPointZ:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = [" + origValue + "].", "Undo");
					double tmp = _fieldOffsetZeroPointZ;
					_fieldOffsetZeroPointZ = (double)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_OffsetPinOneX:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetPinOneX + "] Orig Value = [" + origValue + "].", "Undo");
					double tmp = _fieldOffsetPinOneX;
					_fieldOffsetPinOneX = (double)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_OffsetPinOneY:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetPinOneY + "] Orig Value = [" + origValue + "].", "Undo");
					double tmp = _fieldOffsetPinOneY;
					_fieldOffsetPinOneY = (double)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_SupportedFeederGeneration:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSupportedFeederGeneration + "] Orig Value = [" + origValue + "].", "Undo");
					var tmp = _fieldSupportedFeederGeneration;
					_fieldSupportedFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_BaseTypeID:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + origValue + "].", "Undo");
					var tmp = _fieldBaseTypeID;
					_fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_StationDeviceId:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldStationDeviceId + "] Orig Value = [" + origValue + "].", "Undo");
					int tmp = _fieldStationDeviceId;
					_fieldStationDeviceId = (int)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_SupportsSplitTableMode:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSupportsSplitTableMode + "] Orig Value = [" + origValue + "].", "Undo");
					bool tmp = _fieldSupportsSplitTableMode;
					_fieldSupportsSplitTableMode = (bool)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_MinimumFeederTrackStep:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldMinimumFeederTrackStep + "] Orig Value = [" + origValue + "].", "Undo");
					int tmp = _fieldMinimumFeederTrackStep;
					_fieldMinimumFeederTrackStep = (int)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_TrackPinOffset:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldTrackPinOffset + "] Orig Value = [" + origValue + "].", "Undo");
					int tmp = _fieldTrackPinOffset;
					_fieldTrackPinOffset = (int)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_OffsetPinToTrackEdge:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldOffsetPinToTrackEdge + "] Orig Value = [" + origValue + "].", "Undo");
					double tmp = _fieldOffsetPinToTrackEdge;
					_fieldOffsetPinToTrackEdge = (double)origValue;
					origValue = tmp;
					break;
				}
				case PropertyId.TableType_FixedAssembled:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldFixedAssembled + "] Orig Value = [" + origValue + "].", "Undo");
					bool tmp = _fieldFixedAssembled;
					_fieldFixedAssembled = (bool)origValue;
					origValue = tmp;
					break;
				}
				// Property ids not handled here are passed to OnCustomUndo, and whatever it
				// returns is stored back as the value for redo.
				default:
				{
					origValue = OnCustomUndo(propId, origValue);
					break;
				}
			}
				// Writing the swapped value back is what makes the operation reversible.
				item.Value = origValue;
				return;
			
		}
#endregion

#region Internal Interface InternalIObject

#region InternalFindObject
		/// <summary>
		/// Called by FindObject when the method does not match the object passed in.Those classes with children and containers must pass the method call on to their children and containers.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		/// Returns the corresponding object or null if the object was not found.
		/// </returns>
		[System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject
		InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Called by FindObject when the method does not match the object passed in.Those classes with children and containers must pass the method call on to their children and containers.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		/// Returns the corresponding object or null if the object was not found.
		/// </returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject
		InternalFindObject(long nOid)
		{
			try
			{
				// The shallow search checks this object first and then only its subobjects, not
				// the collections. InternalFindObjectDeep covers the collections.
				if (OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
#endregion InternalFindObject

#region InternalFindObjectDeep
		/// <summary>
		/// Called by FindObject when the method does not match the object passed in.Those classes with children and containers must pass the method call on to their children and containers.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		/// Returns the corresponding object or null if the object was not found.
		/// </returns>
		[System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject
		InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Called by FindObject when the method does not match the object passed in.Those classes with children and containers must pass the method call on to their children and containers.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		/// Returns the corresponding object or null if the object was not found.
		/// </returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject
		InternalFindObjectDeep(long nOid)
		{
			try
			{
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				
				// The order is TableLocations, then DrawPoints, then AllowedFeederTypes. When an
				// OID matches in more than one collection, the first match wins.
				if (_fieldTableLocations != null)
				{
					// The collection itself has an OID and can be found as an object in its own
					// right.
					if (_fieldTableLocations.OID_Long == nOid)
					{
						return _fieldTableLocations;
					}
					obj = ((InternalIObject)_fieldTableLocations).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				

				if (_fieldDrawPoints != null)
				{
					if (_fieldDrawPoints.OID_Long == nOid)
					{
						return _fieldDrawPoints;
					}
					obj = ((InternalIObject)_fieldDrawPoints).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				

				if (_fieldAllowedFeederTypes != null)
				{
					if (_fieldAllowedFeederTypes.OID_Long == nOid)
					{
						return _fieldAllowedFeederTypes;
					}
					obj = ((InternalIObject)_fieldAllowedFeederTypes).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				
				// OnInternalFindObjectDeep is consulted only after none of the three collections
				// matched.
				obj = OnInternalFindObjectDeep(nOid);
				return obj;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
#endregion InternalFindObjectDeep

#region InternalFindServerObject
		/// <summary>
		/// Called by FindServerObject when the method does not match the object passed in.Those classes with children and containers must pass the method call on to their children and containers.
		/// </summary>
		/// <param name="nServerObjectId">The identifier of the server object to find.</param>
		/// <returns>
		/// Returns the corresponding object or null if the object was not found.
		/// </returns>
		[System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject
		InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Called by FindServerObject when the method does not match the object passed in.Those classes with children and containers must pass the method call on to their children and containers.
		/// </summary>
		/// <param name="nServerObjectId">The identifier of the server object to find.</param>
		/// <returns>
		/// Returns the corresponding object or null if the object was not found.
		/// </returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject
		InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
				// Unlike the deep search, this does not compare the collections' own OIDs. It only
				// asks each collection to search its contents.
				if (_fieldTableLocations != null)
				{
					obj = ((InternalIObject)_fieldTableLocations).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldDrawPoints != null)
				{
					obj = ((InternalIObject)_fieldDrawPoints).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldAllowedFeederTypes != null)
				{
					obj = ((InternalIObject)_fieldAllowedFeederTypes).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				obj = OnInternalFindServerObject(nServerObjectId);
				return obj;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
#endregion InternalFindServerObject

#region InternalGetChildServerObjects
		/// <summary>
		/// Populates the dictServerObjects dictionary with all child objects in the containment hierarchy that are IServerObjects.Those classes with children and containers must pass the method call on to their children and containers.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
		/// <param name="nHierarchyLevel">The hierarchy level.</param>
		/// <param name="dictServerObjects">The dict server objects.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{

		}
#endregion InternalGetChildServerObjects

#region InternalGetChildSubObjects
		/// <summary>
		/// Populates the childObjects collection with all child subobjects in the containment hierarchy.Those classes with children and containers must pass the method call on to their children and containers.
		/// </summary>
		/// <param name="childObjects">The child objects.</param>
		public override void InternalGetChildSubObjects(List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{

		}
#endregion InternalGetChildSubObjects

#region InternalIsReferencedInHierarchy
		/// <summary>
		/// Determines if the object is referenced anywhere in hierarchy of immediate child objects only.  The object is it's own hierarchy all objects contained within it.This method will not descending down the hierarchy of a child object.The API calls this with the session lock in place so this function cannot make any async calls.This function does not need to lock the object as the parent locking mechanism will do that for the duration of the API call.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		///   <c>true</c> if the specified nOid is in hierarchy; otherwise, <c>false</c>.
		/// </returns>
		[System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Determines if the object is referenced anywhere in hierarchy of immediate child objects only.  The object is it's own hierarchy all objects contained within it.This method will not descending down the hierarchy of a child object.The API calls this with the session lock in place so this function cannot make any async calls.This function does not need to lock the object as the parent locking mechanism will do that for the duration of the API call.
		/// </summary>
		/// <param name="nOid">The object identifier.</param>
		/// <returns>
		///   <c>true</c> if the specified nOid is in hierarchy; otherwise, <c>false</c>.
		/// </returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				
				// The search stops at the first match, and the collections are checked in the same
				// order as in InternalFindObjectDeep.
				if (_fieldTableLocations != null)
				{
					if (_fieldTableLocations.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldTableLocations).InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				

				if (_fieldDrawPoints != null)
				{
					if (_fieldDrawPoints.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldDrawPoints).InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				

				if (_fieldAllowedFeederTypes != null)
				{
					if (_fieldAllowedFeederTypes.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldAllowedFeederTypes).InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TableType.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
#endregion InternalIsReferencedInHierarchy
#endregion

	}
}
