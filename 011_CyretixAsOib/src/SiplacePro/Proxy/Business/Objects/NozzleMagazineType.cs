using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using sysData = System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using System;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region NozzleMagazineType
	/// <summary>
	/// The NozzleMagazineType object is used to define and modify nozzle magazine types dependent on nozzle type and its footprint.
	/// Applies in SIPLACE SIMplace Managed mode.
	/// </summary>
	[Serializable]
	public sealed partial class NozzleMagazineType : StaticObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		private Fiducial _fieldFiducial;
		private System.Drawing.Color _fieldColor;
		private DictionaryProxy<int, Point3d> _fieldDrawPoints;
		private DictionaryProxy<int, ReceptacleNC> _fieldReceptacleNCs;

		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Deserialized objects attach to the session that is being initialized for
			// deserialization. They join the static cache only when that session exists and they
			// are resource objects. Parents are set in either case.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null)
			{
				if (IsResourceObject)
				{
					_session.ObjectCache.AddStaticObject(OID, this);
				}
			}
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// These defaults match the DefaultValue attributes on the properties and hold until
		/// LoadData runs.
		/// </summary>
		private NozzleSort _fieldNozzleSort = NozzleSort.Undefined;
		private double _fieldSizeX = 0;
		private double _fieldSizeY = 0;
		private double _fieldOffsetZeroPointX = 0;
		private double _fieldOffsetZeroPointY = 0;
		private bool _fieldNozzlePerReceptacle = false;
		private int _fieldMCNumber = 0;

		/// <summary>
		/// Constructor for deserialization
		/// </summary>
		public NozzleMagazineType()
            : base()
		{
			// A deserialized object gets its state from serialized fields, so it counts as loaded
			// without a server call.
			IsLoaded = true;
		}
		/// <summary>
		/// Constructor for an existing object
		/// </summary>
		/// <param name="nOid">Object ID</param>
		internal NozzleMagazineType(Int32 nOid, Session session)
			: base(session)
		{
			Load(nOid);
		}
		/// <summary>
		/// Constructor for an existing object
		/// </summary>
		/// <param name="strPath">Object Path</param>
		internal NozzleMagazineType(string strPath, Session session)
			: base(session)
		{
			Load(strPath);
		}

		/// <summary>
		/// Constructor for object construction
		/// </summary>
		internal NozzleMagazineType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType data, Session session)
			: base(session)
		{
			LoadData(data);
		}
		/// <summary>
		/// Constructor for object construction
		/// </summary>
		internal NozzleMagazineType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
			: base(session)
		{
			// The cast throws if the data is not a NozzleMagazineType contract.
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType)data);
		}
		private void Load(Int32 nOid)
		{
			int nAttempt = 0;
			// Attempts are counted by the helper through the ref parameter. If they run out, the
			// loop ends without throwing and the constructor returns an object without server
			// data.
			while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the service is marked dead and the session is not initializing, no
					// server call is made. The liveness check runs instead, and the loop starts
					// over with whatever attempt count it leaves.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						continue;
					}
					LoadData(GetChannel().LoadNi(nOid));
					// A successful call marks the service alive again for every other object in
					// the session.
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ceEx)
				{
					// Only communication and socket failures are retried. Any other exception is
					// logged and rethrown at once.
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ceEx, SessionInstance);
				}
				catch (SocketException seEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, seEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("NozzleMagazineType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		} 
		private void Load(string strPath)
		{
			int nAttempt = 0;
			while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// This overload calls the server on every attempt without the liveness check,
					// so retries depend only on the error handler.
					LoadData(GetChannel().LoadNi(strPath));
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ceEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ceEx, SessionInstance);
				}
				catch (SocketException seEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, seEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("NozzleMagazineType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Load from base level, with out redundant data retrieval.
		/// </summary>
		/// <param name="data">Loaded Data</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType;
			// Data of any other contract type is ignored without an error.
			if (objData != null) { LoadData(objData); }
		}
		/// <summary>
		/// Initialize object with data contract
		/// </summary>
		/// <param name="data">Loaded Data</param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType data)
		{
			lock (LockObject)
			{
				Logger.DoLog("Loading NozzleMagazineType with OID: {0}", data.OID);
				// Once this object is both loaded and a resource object, incoming data is ignored.
				// Reload also passes through here, so it leaves such an object's fields unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// The flag stays false until the very end, so an exception partway through leaves
				// the object marked as not loaded. Callers can then tell a half-filled object from
				// a finished one.
				IsLoaded = false;
				
				// Negative OIDs that have an entry in the session's map are replaced by the mapped
				// OID, and negative OIDs without an entry are kept as they are. The replacement is
				// written back into the incoming data contract, so the caller's object is changed
				// too.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);
				// Load base object data
				base.LoadData(data);
												
				// The server integer is cast straight to the enum. A value with no named member is
				// kept as it is, without an error.
				_fieldNozzleSort = (NozzleSort)data.NozzleSort_Int;
				_fieldColor = data.Color;
				_fieldSizeX = data.SizeX;
				_fieldSizeY = data.SizeY;
				_fieldOffsetZeroPointX = data.OffsetZeroPointX;
				_fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldNozzlePerReceptacle = data.NozzlePerReceptacle;
				_fieldMCNumber = data.MCNumber;	
		
				SetAsResourceObject();
				// The object is registered in the session cache before its fiducial, draw points
				// and receptacles are built.
				SessionInstance.ObjectCache.AddNamedObject(OID, this);
							
				if (data.Fiducial != null)
				{
					// The current fiducial instance is kept and refreshed only when both its OID
					// and its object type match the incoming data. References already handed out
					// then stay valid. Any mismatch replaces it with the instance returned by the
					// helper.
					if ((_fieldFiducial != null) && (_fieldFiducial.OID == data.Fiducial.OID) && (_fieldFiducial.ObjectType == (ObjectType)data.Fiducial.ObjectType_Int))
					{
						_fieldFiducial.LoadData(data.Fiducial);
					}
					else
					{
						_fieldFiducial = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Fiducial>(SessionInstance, data.Fiducial, this, false);
					}
				}
				else
				{
					// A missing fiducial in the data clears the property, so Fiducial may be null
					// after a load.
					_fieldFiducial = null;
				}
				
				List<bool> awIndexArray = new List<bool> ();
				awIndexArray.Add(false);
				// A new collection is built on every load, so a reference taken from DrawPoints
				// before a reload does not see the new points. A null DrawPoints in the data
				// yields an empty collection, not null.
				_fieldDrawPoints = new DictionaryProxy<int, Point3d> (SessionInstance, this, false, awIndexArray);
				if (data.DrawPoints != null)
				{
					foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> kvpPair in data.DrawPoints)
					{
						int nPairKey = kvpPair.Key;
						int nPairKeyLocal = nPairKey;
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d dataPart = kvpPair.Value;
						// Each point is parented to the collection rather than to this object.
						Point3d partShadow = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, dataPart, _fieldDrawPoints, false);
						_fieldDrawPoints.AddInternal(nPairKeyLocal, partShadow, -1);
					}
				}
				
				List<bool> awIndexArray1 = new List<bool> ();
				awIndexArray1.Add(false);
				// As with the draw points, ReceptacleNCs is rebuilt on every load and is empty
				// rather than null when the data has none.
				_fieldReceptacleNCs = new DictionaryProxy<int, ReceptacleNC> (SessionInstance, this, false, awIndexArray1);
				if (data.ReceptacleNCs != null)
				{
					foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC> kvpPair in data.ReceptacleNCs)
					{
						int nPairKey = kvpPair.Key;
						int nPairKeyLocal = nPairKey;
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC dataPart = kvpPair.Value;
						// Receptacles go through the static-object helper, unlike the fiducial and
						// the draw points.
						ReceptacleNC partShadow = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, ReceptacleNC>(SessionInstance, dataPart, _fieldReceptacleNCs);
						_fieldReceptacleNCs.AddInternal(nPairKeyLocal, partShadow, -1);
					}
				}
				// IsLoaded is set only after the object type is updated and the completion hook
				// has run, so the hook still sees the object as not loaded.
				UpdateObjectType(ObjectType.NozzleMagazineType);			
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		/// <summary>
		/// Refreshes this object without ensuring object instance uniqueness.
		/// </summary>
		public override void Reload()
		{
			int nAttempt = 0;
			while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						continue;
					}
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType data = GetChannel().LoadNi(OID);
				
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ceEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ceEx, SessionInstance);
				}
				catch (SocketException seEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, seEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("NozzleMagazineType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		} 
		/// <summary>
		/// Defines family of nozzles used by a specified nozzle magazine. (7xx, 8xx, 4xx, ..)
		/// </summary>
		[DefaultValue(NozzleSort.Undefined)]
		[Documentation(@"Defines family of nozzles used by a specified nozzle magazine. (7xx, 8xx, 4xx, ..)")]
		[Model(true)]
		public NozzleSort NozzleSort
		{
			// All properties are read-only and change only through LoadData.
			get { return _fieldNozzleSort; }
		}
		/// <summary>
		/// Links to a system-defined non-server Fiducial object useful for working with fiducials on SIPLACE placement machines only  (e.g., feeder fiducials).
		/// </summary>
		[Documentation(@"Links to a system-defined non-server Fiducial object useful for working with fiducials on SIPLACE placement machines only  (e.g., feeder fiducials).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Aggregate)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public Fiducial Fiducial
		{
			get { return _fieldFiducial; }
		}
		/// <summary>
		/// Changes an object's color in SIPLACE Pro Desk.
		/// </summary>
		[Documentation(@"Changes an object's color in SIPLACE Pro Desk.")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			get { return _fieldColor; }
		}
		/// <summary>
		/// X dimension of an object (in mm's).
		/// </summary>
		[DefaultValue(0)]
		[Documentation(@"X dimension of an object (in mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeX
		{
			get { return _fieldSizeX; }
		}
		/// <summary>
		/// Y dimension of an object (in mm's).
		/// </summary>
		[DefaultValue(0)]
		[Documentation(@"Y dimension of an object (in mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeY
		{
			get { return _fieldSizeY; }
		}
		/// <summary>
		/// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
		/// </summary>
		[DefaultValue(0)]
		[Documentation(@"Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointX
		{
			get { return _fieldOffsetZeroPointX; }
		}
		/// <summary>
		/// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
		/// </summary>
		[DefaultValue(0)]
		[Documentation(@"Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointY
		{
			get { return _fieldOffsetZeroPointY; }
		}
		/// <summary>
		/// Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.
		/// </summary>
		[Documentation(@"Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[CollectionType("Point3d", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public DictionaryProxy<int, Point3d> DrawPoints
		{
			get { return _fieldDrawPoints; }
		}
		/// <summary>
		/// Links to a list of nozzle magazine receptacles.
		/// </summary>
		[Documentation(@"Links to a list of nozzle magazine receptacles.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[CollectionType("ReceptacleNC", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public DictionaryProxy<int, ReceptacleNC> ReceptacleNCs
		{
			get { return _fieldReceptacleNCs; }
		}
		/// <summary>
		/// Determine if the nozzle configuration can be setup per pocket.
		/// </summary>
		[DefaultValue(false)]
		[Documentation(@"Determine if the nozzle configuration can be setup per pocket.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool NozzlePerReceptacle
		{
			get { return _fieldNozzlePerReceptacle; }
		}
		/// <summary>
		/// Holds the Identifier for the Magazine Type which is used at the Station.
		/// </summary>
		[DefaultValue(0)]
		[Documentation(@"Holds the Identifier for the Magazine Type which is used at the Station.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int MCNumber
		{
			get { return _fieldMCNumber; }
		}

		/// <summary>
		/// Returns the size of this instance.
		/// </summary>
		public void GetSize(out double pdX, out double pdY)
		{
			try
			{
				double dX = 0;
				double dY = 0;
				// The out values are zeroed first so they are assigned on every path. If all
				// retries are used up, the call still commits and returns pdX = 0 and pdY = 0.
				pdX = 0;
				pdY = 0;
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
				int nAttempt = 0;
				while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							continue;
						}
						GetChannel().GetSize(OID, out dX, out dY);
						SessionInstance.IsServiceAlive = true;
						// This break leaves only the retry loop. The results are copied and the
						// scope is committed below.
						break;
					}
					catch (CommunicationException ceEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ceEx, SessionInstance);
					}
					catch (SocketException seEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, seEx, SessionInstance);
					}
				}
				pdX = dX;
				pdY = dY;
					txScope.Commit();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleMagazineType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} 
		/// <summary>
		/// Returns the zero point offset of this instance.
		/// </summary>
		public void GetOffsetZeroPoint(out double pdX, out double pdY)
		{
			try
			{
				double dX = 0;
				double dY = 0;
				// Same rules as GetSize: zeros are returned and committed when retries run out,
				// and there is no commit on other errors.
				pdX = 0;
				pdY = 0;
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
				int nAttempt = 0;
				while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							continue;
						}
						GetChannel().GetOffsetZeroPoint(OID, out dX, out dY);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ceEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ceEx, SessionInstance);
					}
					catch (SocketException seEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, seEx, SessionInstance);
					}
				}
				pdX = dX;
				pdY = dY;
					txScope.Commit();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleMagazineType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} 

		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleMagazineType GetChannel()
		{
			 // The channel is looked up by contract name for this session on each call and is not
			 // stored in the object.
			 return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleMagazineType>("INozzleMagazineType", SessionInstance);
		}
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		/// <summary>
		/// Finds the specified server object 1 level down the hierarchy.
		/// </summary>
		/// <param name="nOid">The object ID.</param>
		/// <returns>If found, returns the requested object; be aware that this may return null if not loaded</returns>
		public override IObject FindObject(int nOid)
		{
			IObject foundObj = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
			}

			try
			{
				foundObj = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleMagazineType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// On an exception foundObj is still null, so the error log is followed by a "did
				// not find" entry.
				if (foundObj == null)
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
				}
				else
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObj.GetType().Name, this.ToString());
				}
			}
			
			return foundObj;
		}
		/// <summary>
		/// Finds the specified object in this object hierarchy.
		/// </summary>
		/// <param name="nOid">The object ID.</param>
		/// <returns>If found, returns the requested object; be aware that this may return null if not loaded</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject foundObj = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
			}

			try
			{
				foundObj = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleMagazineType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObj == null)
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
				}
				else
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObj.GetType().Name, this.ToString());
				}
			}
			
			return foundObj;
		}

		/// <summary>
		/// Recursively adds unloaded (and at less specified hierarchy level) loaded server objects with their hierarchy level to the dictionary (Key = Server Object, Value = positive value = hierarchy level up, negative value = hierarchy level down).
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Specifies if only loaded objects are reported.</param>
		/// <param name="nHierarchyLevel">the maximum number of levels to collect (starting with 1 for children, 2 for grandchilren, ...) or -1 for no limitation.</param>
		/// <param name="dictServerObjects">Dictionary (empty initialized) with child objects (With hierarchy level up as negative value, hierarchy level down as positive value!)</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleMagazineType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This runs after an exception too, and reports the dictionary count at that
				// moment.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Collects all unloaded child objects of this instance.
		/// </summary>
		/// <param name="childObjects">List which is filled with child object.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleMagazineType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds the specified server object in this object hierarchy.
		/// </summary>
		/// <param name="nServerObjectId">The server object ID.</param>
		/// <returns>If found, returns the requested server object; be aware that this may return null</returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject foundObj = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
			}

			try
			{
				foundObj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleMagazineType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObj == null)
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
				}
				else
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObj.GetType().Name, this.ToString());
				}
			}

			return foundObj;
		}


		/// <summary>
		/// Determines whether the specified object is referenced (directly or indirectly) in the hierarchy.
		/// </summary>
		/// <param name="nOid">The object ID.</param>
		/// <returns>
		///   <c>true</c> if the specified object is referenced (directly or indirectly); otherwise, <c>false</c>.
		/// </returns>
		public override bool IsReferencedInHierarchy(Int32 nOid)
		{
			bool bIsReferenced = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
			}

			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleMagazineType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, this.ToString());
			}

            return bIsReferenced;
		}

		#region IUndo members

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is used. Its value is passed through the
			// custom undo hook and written back, so the operation keeps whatever the hook returns.
			// No field of this object is set here.
			UndoProperty undoProp = operation[0];
			PropertyId propId = undoProp.Id;
			object objValue = undoProp.Value;
	
			objValue = OnCustomUndo(propId, objValue);
			undoProp.Value = objValue;
		}

		#endregion

		/// <summary>
		/// Returns the specified object 1 level down the hierarchy.
		/// </summary>
		/// <param name="nOid">The object ID.</param>
		/// <returns>If found, returns the requested object; be aware that this may return null if not loaded</returns>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// Only this object and its direct sub-objects are checked, while FindObjectDeep
				// also walks the members.
				if (OID == nOid)
				{ 
					return this; 
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleMagazineType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Finds the specified object in this object hierarchy.
		/// </summary>
		/// <param name="nOid">The object ID.</param>
		/// <returns>If found, returns the requested object; be aware that this may return null if not loaded</returns>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject foundObj = null;
				// The search order is this object, the fiducial, the draw points, the receptacles
				// and then the hook, and the first match wins. Each member is searched inside
				// first, and only then is its own OID compared.
				if (OID == nOid)
				{ 
					return this; 
				}
				if (_fieldFiducial != null)
				{
					foundObj = _fieldFiducial.InternalFindObjectDeep(nOid);
					if (foundObj != null)
					{
						return foundObj;
					}
					else if (_fieldFiducial.OID == nOid)
					{
						return _fieldFiducial;
					}
				}
				if (_fieldDrawPoints != null)
				{
					foundObj = _fieldDrawPoints.InternalFindObjectDeep(nOid);
					if (foundObj != null)
					{
						return foundObj;
					}
					else if (_fieldDrawPoints.OID == nOid)
					{
						return _fieldDrawPoints; 
					}
				}
				if (_fieldReceptacleNCs != null)
				{
					foundObj = _fieldReceptacleNCs.InternalFindObjectDeep(nOid);
					if (foundObj != null)
					{
						return foundObj;
					}
					else if (_fieldReceptacleNCs.OID == nOid)
					{
						return _fieldReceptacleNCs; 
					}
				}
				foundObj = OnInternalFindObjectDeep(nOid);

		        return foundObj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleMagazineType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Finds the specified server object in this object hierarchy.
		/// </summary>
		/// <param name="nServerObjectId">The server object ID.</param>
		/// <returns>If found, returns the requested server object; be aware that this may return null</returns>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject foundObj = null;
				// Unlike the deep search, a member's own OID is never compared here. Only what the
				// member reports from its own server-object search is returned.
				if (OID == nServerObjectId)
				{ 
					return this; 
				}
				if (_fieldFiducial != null)
				{
					foundObj = _fieldFiducial.InternalFindServerObject(nServerObjectId);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				if (_fieldDrawPoints != null)
				{
					foundObj = _fieldDrawPoints.InternalFindServerObject(nServerObjectId);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				if (_fieldReceptacleNCs != null)
				{
					foundObj = _fieldReceptacleNCs.InternalFindServerObject(nServerObjectId);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				foundObj = OnInternalFindServerObject(nServerObjectId);

		        return foundObj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleMagazineType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Collects loaded (and at less specified hierarchy level) loaded server objects with their hierarchy level up [negative value] hierarchy level down [positive value] in the dictionary (with the object as key and the hierarchie level as value).
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Specifies if only loaded objects are reported</param>
		/// <param name="nHierarchyLevel">the maximum number of levels to collect (starting with 1 for children, 2 for grandchilren, ...) or -1 for no limitation.</param>
		/// <param name="dictServerObjects">Dictionary (empty initialized) with child objects (With hierarchy level up as negative value, hierarchy level down as positive value!)</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			//This object does not have a ServerObjectBase member: Fiducial (DataMember PropertyType.Aggregate, NonServer)
			//This object does not have a ServerObjectBase member: DrawPoints (DataMember PropertyType.Collection, NonServer)
			//This object does not have a ServerObjectBase member: ReceptacleNCs (DataMember PropertyType.Collection, NonServer)
		}

		/// <summary>
		/// Collects all loaded child objects of this instance.
		/// </summary>
		/// <param name="childObjects">List which is filled with child object.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			//This object does not have a IObject member except ServerObject-Members: Fiducial (DataMember PropertyType.Aggregate, NonServer)
			//This object does not have a IObject member except ServerObject-Members: DrawPoints (DataMember PropertyType.Collection, NonServer)
			//This object does not have a IObject member except ServerObject-Members: ReceptacleNCs (DataMember PropertyType.Collection, NonServer)
		}

		/// <summary>
		/// Determines whether the specified object is referenced (directly or indirectly) in the hierarchy.
		/// </summary>
		/// <param name="nOid">The object ID.</param>
		/// <returns>
		///   <c>true</c> if the specified object is referenced (directly or indirectly); otherwise, <c>false</c>.
		/// </returns>
		public override bool InternalIsReferencedInHierarchy(Int32 nOid)
		{
			try
			{
				// This object, each member's hierarchy and each member's own OID all count as
				// references. The hook is asked only when none of them match.
				if (OID == nOid)
				{
					return true;
				}
				if (_fieldFiducial != null)
				{
					if (_fieldFiducial.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldFiducial.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldDrawPoints != null)
				{
					if (_fieldDrawPoints.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldDrawPoints.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldReceptacleNCs != null)
				{
					if (_fieldReceptacleNCs.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldReceptacleNCs.OID == nOid)
					{
						return true;
					}
				}

				return (OnInternalIsReferencedInHierarchy(nOid));
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleMagazineType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
	#endregion
}
