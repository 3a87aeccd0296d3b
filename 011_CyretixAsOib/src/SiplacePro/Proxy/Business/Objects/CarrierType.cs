#pragma warning restore 1591
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Resources;
using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using System.Drawing;
#endregion
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Defines characteristics of a carrier. Read only.
    /// <para>Component: Cyretix.As.Oib.SiplacePro.Proxy.Business</para>
	/// </summary>
	[Serializable]
	public sealed class CarrierType : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be set before the cache registration below, because that
			// registration reads _session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject == true)
			{
				_session.ObjectCache.AddStaticNonServer(this.OID, this);
			}
			// Parents are restored last, after the object is back in the session cache.
			SetParentsAfterDeserialization();
		}
		#region constructors
		internal CarrierType(): base()
		{
		}
		internal CarrierType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType data, IObject parent, Session session): base(session)
		{
			// The parent is set before LoadData, and LoadData uses SessionInstance for OID mapping
			// and caching.
			SetParent(parent, false, true);
			LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This overload marks the object as loaded without any data. All fields keep their
		/// defaults, and _fieldReceptacleLocations stays null. That is why the find methods below
		/// check it for null.
		/// </summary>
		internal CarrierType(IObject parent, AssociationId aid, Session session): base(session)
		{
			SetParent(parent, false, true);
			_aid = aid;
			IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
		internal CarrierType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType data, IObject parent, AssociationId aid, Session session): base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// Here the association id is assigned after LoadData, so LoadData cannot see it.
			_aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}

		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type, including null, is ignored and the current values are kept.
			Contracts.Data.Business.Objects.CarrierType tmpData = data as Contracts.Data.Business.Objects.CarrierType;
			if (tmpData != null)
			{
				LoadData(tmpData);
			}
		}

		internal void LoadData(Contracts.Data.Business.Objects.CarrierType data)
		{
			// The whole load runs under LockObject. Readers taking the same lock never see a
			// half-filled object.
			lock (LockObject)
			{
			Logger.DoLog("Loading CarrierType with OID: {0}", data.OID);
			// A resource object that is already loaded ignores any later data, so its values are
			// set once per session cache entry. Every other object is reloaded in full.
			if (IsLoaded == true && IsResourceObject == true) return;
			// IsLoaded stays false for the whole load. If any step below throws, the object is
			// left marked as not loaded.
			IsLoaded = false;

			// Negative OIDs are replaced through the session's MapOids table. This changes the OID
			// on the passed-in data object too. A negative OID with no entry in the map is kept as
			// it is.
			if (data.OID < 0)
			{
				if (this.SessionInstance.MapOids.ContainsKey(data.OID))
				{
					data.OID = SessionInstance.MapOids[data.OID];
				}
			}
			SetOid(data.OID);		
			_fieldMaxReserveCount = data.MaxReserveCount;
			_fieldSizeY = data.SizeY;
			_fieldSizeZ = data.SizeZ;
			_fieldSizeX = data.SizeX;
			_fieldOffsetZeroPointX = data.OffsetZeroPointX;
			_fieldOffsetZeroPointY = data.OffsetZeroPointY;
			_fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
			_fieldColor = data.Color;
			// The int is cast to the enum without a check. Under C# rules, a value outside the
			// defined members is stored unchanged as an unnamed enum value.
			_fieldTrayReferenceCorner = (TrayReferenceCorner)data.TrayReferenceCorner_Int;
			_fieldStaticHeightRestriction = data.StaticHeightRestriction;
			base.LoadData(data);

			// The object is flagged as a resource object before it is registered in the cache.
			// After deserialization, only objects with this flag are registered again.
			this.SetAsResourceObject();

			SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
			// The receptacle list is rebuilt on every load, so earlier entries are dropped. When
			// the data has no locations, the list is empty rather than null.
			_fieldReceptacleLocations = new ListProxy<Point3d>(SessionInstance, this, false, false);
			if (data.ReceptacleLocations != null)
			{
				foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d item in data.ReceptacleLocations)
				{
                    Point3d newItem = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, item, _fieldReceptacleLocations);
                    _fieldReceptacleLocations.AddInternal(newItem, -1);
				}
			}
			IsLoaded = true;
			}
		}

		#endregion

		/// <summary>
		/// Reload is a no-op. Values change only through LoadData or Undo.
		/// </summary>
		public override void Reload() { }
		#region Fields
		private ListProxy<Point3d> _fieldReceptacleLocations;
		private int _fieldMaxReserveCount = 0;
		private double _fieldSizeY = 0;
		private double _fieldSizeZ = 0;
		private double _fieldSizeX = 0;
		private double _fieldOffsetZeroPointX = 0;
		private double _fieldOffsetZeroPointY = 0;
		private double _fieldOffsetZeroPointZ = 0;
		private Color _fieldColor;
		private TrayReferenceCorner _fieldTrayReferenceCorner = TrayReferenceCorner.FrontLeft;
		private double _fieldStaticHeightRestriction = 0;
		#endregion

		#region Properties
		/// <summary>
		/// Read only. Maximum number of trays (e.g., tray reserves) a carrier can hold.
		/// </summary>
		/// <remarks>
		/// <para>Type: integer</para>
		/// </remarks>
		/// <value>property may be overridden in derived classes.</value>
		/// <category>Placement</category>
		[Model(true),
		PropertyStereoType(Architecture.Types.PropertyType.Primitive),
		Documentation("Maximum number of trays (e.g., tray reserves) a carrier can hold." +
		"Read only."),
		DefaultValue(0)]
		public int MaxReserveCount
		{
			get
			{
				return _fieldMaxReserveCount;
			}
		}
		/// <summary>
		/// Read only. Locations of the receptacle origins.
		/// </summary>
		/// <remarks>
		/// <para>Type: CollectionsProperty / ObjectType: Point3d</para>
		/// </remarks>
		/// <value>
		/// Property may be overridden in derived classes.
		/// Gets: Point3d.
		/// Note: this return type is a collection.
		/// </value>
		/// <returns>
		/// ListProxy of Point3d</returns>
		/// <category>Placement</category>
		[Model(true),
		PropertyStereoType(Architecture.Types.PropertyType.Collection),
		CollectionType("Point3d", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object),
		Documentation("Read-only locations of the receptacle origins."),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public ListProxy<Point3d> ReceptacleLocations
		{
			get
			{
				return _fieldReceptacleLocations;
			}
		}

		/// <summary>
		/// The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture.
		/// Default: 0.0
		/// </summary>
		/// <remarks>
		/// <para>Type: double</para>
		/// </remarks>
		/// <value>property may be overridden in derived classes.</value>
		/// <category>Board</category>
		[Model(true),
		PropertyStereoType(Architecture.Types.PropertyType.Primitive),
		Documentation("The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture. " +
		"Default: 0.0"),
		DefaultValue(0)]
		public double SizeY
		{
			get
			{
				return _fieldSizeY;
			}
		}
		/// <summary>
		/// Read only. Z dimensions (height) of an object.
		/// </summary>
		/// <remarks>
		/// <para>Type: double</para>
		/// </remarks>
		/// <value>property may be overridden in derived classes.</value>
		/// <category>Board</category>
		[Model(true),
		PropertyStereoType(Architecture.Types.PropertyType.Primitive),
		Documentation("Read only. Z dimensions (height) of an object."),
		DefaultValue(0)]
		public double SizeZ
		{
			get
			{
				return _fieldSizeZ;
			}
		}
		/// <summary>
		/// X dimension of an object (in mm's).
		/// </summary>
		/// <remarks>
		/// <para>Type: double</para>
		/// </remarks>
		/// <value>property may be overridden in derived classes.</value>
		/// <category>Board</category>
		[Model(true),
		PropertyStereoType(Architecture.Types.PropertyType.Primitive),
		Documentation("X dimension of an object (in mm's)."),
		DefaultValue(0)]
		public double SizeX
		{
			get
			{
				return _fieldSizeX;
			}
		}
		/// <summary>
		/// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro
		/// assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.
		/// The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner
		/// of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel,
		/// IReceptacle, and ITrayReserveType only (mm's).
		/// </summary>
		/// <remarks>
		/// <para>Type: double</para>
		/// </remarks>
		/// <value>property may be overridden in derived classes.</value>
		/// <category>Board</category>
		[Model(true),
		PropertyStereoType(Architecture.Types.PropertyType.Primitive),
		Documentation("Offset X vector from object's origin to zero point of its current position. " +
"For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  " +
"The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner " +
"of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, " +
"IReceptacle, and ITrayReserveType only (mm's)."),
		DefaultValue(0)]
		public double OffsetZeroPointX
		{
			get
			{
				return _fieldOffsetZeroPointX;
			}
		}
		/// <summary>
		/// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro
		/// assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.
		/// The ZeroPointY Offset is the vector from that origin to the Y coordinate to the lower-left corner
		/// of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel,
		/// IReceptacle, and ITrayReserveType only (mm's).
		/// </summary>
		/// <remarks>
		/// <para>Type: double</para>
		/// </remarks>
		/// <value>property may be overridden in derived classes.</value>
		/// <category>Board</category>
		[Model(true),
		PropertyStereoType(Architecture.Types.PropertyType.Primitive),
		Documentation("Offset Y vector from object's origin to 0 point of current position. " +
"For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  " +
"The ZeroPointY Offset is the vector from that origin to the Y coordinate to the lower-left corner " +
"of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, " +
"IReceptacle, and ITrayReserveType only (mm's)."),
		DefaultValue(0)]
		public double OffsetZeroPointY
		{
			get
			{
				return _fieldOffsetZeroPointY;
			}
		}
		/// <summary>
		/// Offset Z vector from object's origin to 0 point of current position. For example, SIPLACE Pro
		/// assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.
		/// The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner
		/// of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.
		/// </summary>
		/// <remarks>
		/// <para>Type: double</para>
		/// </remarks>
		/// <value>property may be overridden in derived classes.</value>
		/// <category>Board</category>
		[Model(true),
		PropertyStereoType(Architecture.Types.PropertyType.Primitive),
		Documentation("Offset Z vector from object's origin to 0 point of current position. " +
"For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  " +
"The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner " +
"of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only."),
		DefaultValue(0)]
		public double OffsetZeroPointZ
		{
			get
			{
				return _fieldOffsetZeroPointZ;
			}
		}
		/// <summary>
		/// Changes an object's color in SIPLACE Pro Desk.
		/// </summary>
		/// <remarks>
		/// <para>Type: Color</para>
		/// </remarks>
		/// <value>property may be overridden in derived classes.</value>
		/// <category>Board</category>
		[Model(true),
		PropertyStereoType(Architecture.Types.PropertyType.Primitive),
		Documentation("Changes an object's color in SIPLACE Pro Desk."),
		DefaultValue(null)]
		public Color Color
		{
			get
			{
				return _fieldColor;
			}
		}
		/// <summary>
		/// Set the reference corner of the tray reserve on the carrier. From this corner the tray offset values are calculated.
		/// </summary>
		/// <remarks>
		/// <para>Type: TrayReferenceCorner</para>
		/// </remarks>
		/// <value>property may be overridden in derived classes.</value>
		/// <category>Common</category>
		[Model(true),
		Documentation("Set the reference corner of the tray reserve on the carrier. From this corner the tray offset values are calculated."),
		DefaultValue(TrayReferenceCorner.FrontLeft)]
		public TrayReferenceCorner TrayReferenceCorner
		{
			get
			{
				return _fieldTrayReferenceCorner;
			}
		}
		/// <summary>
		/// If greater than 0.0 the height of the tray and the component on it is restricted to this value.
		/// </summary>
		/// <remarks>
		/// <para>Type: double</para>
		/// </remarks>
		/// <value>property may be overridden in derived classes.</value>
		/// <category>Common</category>
		[Model(true),
		PropertyStereoType(Architecture.Types.PropertyType.Primitive),
		RangeValue(0, 9999),
		Documentation("If greater than 0.0 the height of the tray and the component on it is restricted to this value."),
		DefaultValue(0)]
		public double StaticHeightRestriction
		{
			get
			{
				return _fieldStaticHeightRestriction;
			}
		}
		#endregion

		#region Public Methods

		public void GetSize(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				double myTempX = 0;
				double myTempY = 0;
				double myTempZ = 0;
				// The out parameters are set to 0 first, so they are definitely assigned on every
				// path. The real values are copied in only after the retry loop.
				pdX = 0;
				pdY = 0;
				pdZ = 0;
				using(TransactionScope TransactionScope = new TransactionScope(SessionInstance))
				{
					// There is no increment here. retryAttempts only advances inside the
					// ReliableChannelHelper calls, which take it by ref. If
					// MaxNumberOfRetryAttempts is 0 or less, the service is never called.
					for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) //it is expensive to throw and handle a fault; only call when needed
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								continue;
							}
							// The channel is fetched again on each attempt rather than reused
							// across retries.
							GetChannel().GetSize(base.OID, ParentId, ServerObjectId, out myTempX, out myTempY, out myTempZ);
							//If we got down here, that means the method call succeeded, so mark the session alive.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
						}
					}
					// This runs after a successful call or once retryAttempts reaches the maximum.
					// In the second case the temporaries still hold 0, and the scope is still
					// committed.
					pdX = myTempX;
					pdY = myTempY;
					pdZ = myTempZ;
					TransactionScope.Commit();
				}
			}
			catch(Exception e)
			{
				Logger.DoLog("CarrierType.GetSize(): Got exception!",Logger.LogLevel.Error,  e);
				// A bare throw rethrows the exception with its original stack trace.
				throw;
			}
		}



		public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				double myTempX = 0;
				double myTempY = 0;
				double myTempZ = 0;
				// The out parameters are zeroed first so that they are definitely assigned on
				// every path. The same retry rules apply as in GetSize.
				pdX = 0;
				pdY = 0;
				pdZ = 0;
				using(TransactionScope TransactionScope = new TransactionScope(SessionInstance))
				{
					for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) //it is expensive to throw and handle a fault; only call when needed
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								continue;
							}
							GetChannel().GetOffsetZeroPoint(base.OID, ParentId, ServerObjectId, out myTempX, out myTempY, out myTempZ);
							//If we got down here, that means the method call succeeded, so mark the session alive.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
						}
					}
					pdX = myTempX;
					pdY = myTempY;
					pdZ = myTempZ;
					TransactionScope.Commit();
				}
			}
			catch(Exception e)
			{
				Logger.DoLog("CarrierType.GetOffsetZeroPoint(): Got exception!",Logger.LogLevel.Error,  e);
				throw;
			}
		}




		private ICarrierType GetChannel()
		{
			return SessionManager.GetChannel<ICarrierType>("ICarrierType", SessionInstance);
		}
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region Data members (private)
		#endregion

		#region Data members (protected)
		#endregion

		#region Data members (public)

		#endregion

		#region IObject Member

		public override IObject FindObject( int nOid )
		{
			IObject myResult = null;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting CarrierType[{1}]:FindObject({0})", nOid, this.OID );
			}
			try
			{
				myResult = InternalFindObject( nOid );
			}
			catch ( Exception e )
			{
				Logger.DoLog( "CarrierType.FindObject(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				// This is logged even when debug logging is off. After an exception myResult is
				// null, so the message reports that nothing was found.
				if ( myResult != null )
				{
					Logger.DoLog( "CarrierType[{2}].FindObject({0}) found object type: {1}", nOid, myResult.GetType().Name,this.OID );
				}
				else
				{
					Logger.DoLog( "CarrierType[{1}].FindObject({0}) did not find Object", nOid,this.OID );
				}
			}
			return myResult;
		}

		public override IObject FindObjectDeep( int nOid )
		{
			IObject myResult = null;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting CarrierType[{1}]:FindObjectDeep({0})", nOid, this.OID );
			}
			try
			{
				myResult = InternalFindObjectDeep( nOid );
			}
			catch ( Exception e )
			{
				Logger.DoLog( "CarrierType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				if ( myResult != null )
				{
					Logger.DoLog( "CarrierType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, myResult.GetType().Name,this.OID );
				}
				else
				{
					Logger.DoLog( "CarrierType[{1}].FindObjectDeep({0}) did not find Object", nOid,this.OID );
				}
			}
			return myResult;
		}

		public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects )
		{
			// The null check sits outside the try block. A missing dictionary is therefore not
			// logged as an error, and the Count in the finally block is never read on null.
			if (null == dictServerObjects)
				throw new ArgumentNullException("dictServerObjects");
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting CarrierType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID );
			}
			try
			{
				InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch ( Exception e )
			{
				Logger.DoLog( "CarrierType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				// InternalGetChildServerObjects adds nothing, so this logs the count the caller
				// passed in.
				Logger.DoLog( "CarrierType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count );
			}
		}

		public override void GetChildSubObjects( List<IObject> childObjects )
		{
			// The null check comes before the try block, so the ArgumentNullException is thrown
			// without the error log entry.
			if (null == childObjects)
				throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects( childObjects );
			}
			catch ( Exception e )
			{
				Logger.DoLog( "CarrierType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}

		public override IObject FindServerObject( int nServerObjectId )
		{
			IObject myResult = null;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting CarrierType[{1}]:FindServerObject({0})", nServerObjectId, this.OID );
			}
			try
			{
				myResult = InternalFindServerObject( nServerObjectId );
			}
			catch ( Exception e )
			{
				Logger.DoLog( "CarrierType.FindServerObject(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				if ( myResult != null )
				{
					Logger.DoLog( "CarrierType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, myResult.GetType().Name,this.OID );
				}
				else
				{
					Logger.DoLog( "CarrierType[{1}].FindServerObject({0}) did not find Object", nServerObjectId,this.OID );
				}
			}
			return myResult;
		}

		public override bool IsReferencedInHierarchy( int nOid )
		{
			bool myResult = false;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting CarrierType[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID );
			}
			try
			{
				myResult = InternalIsReferencedInHierarchy( nOid );
			}
			catch ( Exception e )
			{
				Logger.DoLog( "CarrierType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				// This runs on the failure path too. In that case it logs false before the
				// exception propagates.
				Logger.DoLog( "CarrierType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, myResult, this.OID );
			}
			return myResult;
		}
		#endregion

		#region IUndo Member

		/// <summary>
		/// Only the first property of the operation is handled. The current and stored values are
		/// swapped, so afterwards prop.Value holds the value from before the undo. Applying the
		/// same operation again restores it.
		/// </summary>
		void IUndo.Undo( UndoOperation operation )
		{
			UndoProperty prop = operation[ 0 ];
			PropertyId pid = prop.Id;
			object val = prop.Value;

			switch ( pid )
			{
				case PropertyId.CarrierType_MaxReserveCount:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldMaxReserveCount + "] Orig Value = [" + val + "].", "Undo" );
					int cotCarrierType_MaxReserveCount = _fieldMaxReserveCount;
					// This is an unboxing cast. The stored value must be a boxed int. For example,
					// a boxed double 3.0 throws InvalidCastException here. The double cases below
					// likewise need a boxed double.
					_fieldMaxReserveCount = ( int ) ( val );
					val = cotCarrierType_MaxReserveCount;
					break;
				case PropertyId.CarrierType_SizeY:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + val + "].", "Undo" );
					double cotCarrierType_SizeY = _fieldSizeY;
					_fieldSizeY = ( double ) ( val );
					val = cotCarrierType_SizeY;
					break;
				case PropertyId.CarrierType_SizeZ:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldSizeZ + "] Orig Value = [" + val + "].", "Undo" );
					double cotCarrierType_SizeZ = _fieldSizeZ;
					_fieldSizeZ = ( double ) ( val );
					val = cotCarrierType_SizeZ;
					break;
				case PropertyId.CarrierType_SizeX:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + val + "].", "Undo" );
					double cotCarrierType_SizeX = _fieldSizeX;
					_fieldSizeX = ( double ) ( val );
					val = cotCarrierType_SizeX;
					break;
				case PropertyId.CarrierType_OffsetZeroPointX:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + val + "].", "Undo" );
					double cotCarrierType_OffsetZeroPointX = _fieldOffsetZeroPointX;
					_fieldOffsetZeroPointX = ( double ) ( val );
					val = cotCarrierType_OffsetZeroPointX;
					break;
				case PropertyId.CarrierType_OffsetZeroPointY:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + val + "].", "Undo" );
					double cotCarrierType_OffsetZeroPointY = _fieldOffsetZeroPointY;
					_fieldOffsetZeroPointY = ( double ) ( val );
					val = cotCarrierType_OffsetZeroPointY;
					break;
				case PropertyId.CarrierType_OffsetZeroPointZ:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = [" + val + "].", "Undo" );
					double cotCarrierType_OffsetZeroPointZ = _fieldOffsetZeroPointZ;
					_fieldOffsetZeroPointZ = ( double ) ( val );
					val = cotCarrierType_OffsetZeroPointZ;
					break;
				case PropertyId.CarrierType_Color:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldColor + "] Orig Value = [" + val + "].", "Undo" );
					Color cotCarrierType_Color = _fieldColor;
					_fieldColor = ( Color ) ( val );
					val = cotCarrierType_Color;
					break;
				case PropertyId.CarrierType_TrayReferenceCorner:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldTrayReferenceCorner + "] Orig Value = [" + val + "].", "Undo" );
					TrayReferenceCorner cotCarrierType_TrayReferenceCorner = _fieldTrayReferenceCorner;
					_fieldTrayReferenceCorner = ( TrayReferenceCorner ) ( val );
					val = cotCarrierType_TrayReferenceCorner;
					break;
				case PropertyId.CarrierType_StaticHeightRestriction:
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldStaticHeightRestriction + "] Orig Value = [" + val + "].", "Undo" );
					double cotCarrierType_StaticHeightRestriction = _fieldStaticHeightRestriction;
					_fieldStaticHeightRestriction = ( double ) ( val );
					val = cotCarrierType_StaticHeightRestriction;
					break;
				default:
					// Property ids not listed above are passed to OnCustomUndo. Its return value
					// becomes the stored value that the swap writes back.
					val = OnCustomUndo( pid, val );
					break;
			}
			// The value written back is the one from before this undo, which makes a repeat call
			// act as a redo.
			prop.Value = val;
		}

		#endregion

		#region InternalIObject Members

		/// <summary>
		/// Only this object's own OID is checked before the hook. The receptacle list is not
		/// searched here, whereas InternalFindObjectDeep does search it.
		/// </summary>
		public override IObject InternalFindObject( int nOid )
		{
			try
			{
				if ( this.OID == nOid )
				{
					return this;
				}
				IObject returnItem = null;
				returnItem = OnInternalFindObject( nOid );
				return returnItem;
			}
			catch ( Exception e )
			{
				Logger.DoLog( "CarrierType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}


		public override IObject InternalFindObjectDeep( int nOid )
		{
			try 
			{
				IObject findResult = null;
				if ( this.OID == nOid )
				{
					return this;
				}
				if ( _fieldReceptacleLocations != null )
				{
					// The receptacle list's contents are searched before the list's own OID is
					// compared. A match inside the list therefore wins.
					findResult = ( ( InternalIObject ) _fieldReceptacleLocations ).InternalFindObjectDeep( nOid );
					if ( findResult != null )
					{
						return findResult;
					}
					if ( ( ( IObject ) _fieldReceptacleLocations ).OID == nOid )
					{
						return _fieldReceptacleLocations;
					}
				}
				findResult = OnInternalFindObjectDeep( nOid );
				return findResult;
			}
			catch ( Exception e )
			{
				Logger.DoLog( "CarrierType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}

		/// <summary>
		/// Unlike the other finders, this one never compares against this object's own id. Only the
		/// receptacle list and the OnInternalFindServerObject hook can match.
		/// </summary>
		public override IObject InternalFindServerObject( int nServerObjectId )
		{
			try
			{
				IObject returnItem = null;
				if ( _fieldReceptacleLocations != null )
				{
					// find in child
					returnItem = ( ( InternalIObject ) _fieldReceptacleLocations ).InternalFindServerObject( nServerObjectId );
					if ( returnItem!=null)
					{
					return returnItem;
					}
				}
				returnItem = OnInternalFindServerObject( nServerObjectId );
				return returnItem;
			}
			catch ( Exception e )
			{
				Logger.DoLog( "CarrierType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}

		/// <summary>
		/// A carrier type contributes no server objects. The dictionary is left unchanged.
		/// </summary>
		public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects )
		{
		}

		/// <summary>
		/// No sub-objects are added. Receptacle locations are not reported here.
		/// </summary>
		public override void InternalGetChildSubObjects( List<IObject> childObjects )
		{
		}

		public override bool InternalIsReferencedInHierarchy( int nOid )
		{
			try
			{
				if ( this.OID == nOid )
				{
					return true;
				}
				// The same order applies as in InternalFindObjectDeep: first the list contents,
				// then the list's own OID, then the hook.
				if ( _fieldReceptacleLocations != null )
				{
					if ( ( ( InternalIObject ) _fieldReceptacleLocations ).InternalIsReferencedInHierarchy( nOid ) )
					{
						return true;
					}
					if ( ( ( IObject ) _fieldReceptacleLocations ).OID == nOid )
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy( nOid );
			}
			catch ( Exception e )
			{
				Logger.DoLog( "CarrierType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}

		#endregion

	}//closing of class CarrierType
}//closing of namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
