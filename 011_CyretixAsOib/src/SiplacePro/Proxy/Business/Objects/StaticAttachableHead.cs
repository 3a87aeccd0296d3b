namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Validation;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

	/// <summary>
	/// Proxy for a fixed attachable head. It is filled only from service data through LoadData; its
	/// public properties are read-only. Resource instances are kept in the session's static
	/// non-server cache under their OID.
	/// </summary>
	[Serializable]
	public sealed class StaticAttachableHead : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase
            , IDeserializationCallback
            , global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy
            , global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
		{

		#region Internal Properties

		#region Event Calls
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be attached before the cache step below, which reads _session.
            SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects are registered in the cache, the same rule LoadData follows.
            if (_session != null && IsResourceObject)
            {
                // Add this object to the cache.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parent links are restored last, after the session and cache are in place.
            SetParentsAfterDeserialization();
        }
		#endregion Event Calls

        #endregion Internal Properties

        #region Private Properties

        private readonly Coupler _fieldTypeId = new Coupler();
        private AttachableHeadType _fieldType; 

        #endregion Private Properties

        #region Public Properties

		/// <summary>
		/// Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).
		/// </summary>
		[Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public AttachableHeadType Type
		{
		    // The type is resolved lazily and then cached. This returns null while the coupler is
		    // not loaded.
		    get
			{
				if (_fieldType != null)
				{
					return _fieldType;
				}
				if (_fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<AttachableHeadType>(SessionInstance, _fieldTypeId);
				}
				return _fieldType;
			}
		}

		/// <summary>
		/// These primitive fields change only in LoadData.
		/// </summary>
		private double _fieldOffsetX = 0.0;
		/// <summary>
		/// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetX
		{
		    get
			{
				return _fieldOffsetX;
			}
		}

		private double _fieldOffsetY = 0.0;
		/// <summary>
		/// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetY
		{
		    get
			{
				return _fieldOffsetY;
			}
		}

		private double _fieldOffsetZ = 0.0;
		/// <summary>
		/// Offset Z vector relative to the parent object.  Default: 0.0 mm
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZ
		{
		    get
			{
				return _fieldOffsetZ;
			}
		}

		private int _fieldSubID = 0;
		/// <summary>
		/// For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int SubID
		{
		    get
			{
				return _fieldSubID;
			}
		}

		private double _fieldPCBCameraOffsetY = 0.0;
		/// <summary>
		/// Y offset of the PCB camera to the origin of the head. Built-in position of the PCB Camera.The station S25HM2 has a modified travel range in order to support 0201 placement phase 2. The extended travel range allows for the camera to use the tape pocket for feeder position recognition. This achieves an improved pickup rate.A new implementation (also for HS50/55) will check, if feeder pockets can be send to the station instead of feeder drillings. LineControl does this by checking: Stationtravelrange - PCBCameraOffsetY )= Pocket position.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Y offset of the PCB camera to the origin of the head. Built-in position of the PCB Camera.The station S25HM2 has a modified travel range in order to support 0201 placement phase 2. The extended travel range allows for the camera to use the tape pocket for feeder position recognition. This achieves an improved pickup rate.A new implementation (also for HS50/55) will check, if feeder pockets can be send to the station instead of feeder drillings. LineControl does this by checking: Stationtravelrange - PCBCameraOffsetY )= Pocket position.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double PCBCameraOffsetY
		{
		    get
			{
				return _fieldPCBCameraOffsetY;
			}
		}

		private NozzleAcceleration _fieldMinNozzleAcceleration;
		/// <summary>
		/// MinNozzleAcceleration
		/// </summary>
		[Documentation("MinNozzleAcceleration")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public NozzleAcceleration MinNozzleAcceleration
		{
		    get
			{
				return _fieldMinNozzleAcceleration;
			}
		}

		private NozzleAcceleration _fieldMaxNozzleAcceleration;
		/// <summary>
		/// MaxNozzleAcceleration
		/// </summary>
		[Documentation("MaxNozzleAcceleration")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public NozzleAcceleration MaxNozzleAcceleration
		{
		    get
			{
				return _fieldMaxNozzleAcceleration;
			}
		}

		private ListProxy<HeadPosition> _fieldHeadPositions;
		/// <summary>
		/// All available head positions for this static attachable head.
		/// </summary>
		[Documentation("All available head positions for this static attachable head.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("HeadPosition", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<HeadPosition> HeadPositions
		{
		    get
			{
				return _fieldHeadPositions;
			}
		}

		private int _fieldStationPositionId = 0;
		/// <summary>
		/// The position id of the head on the gatry, that is used on the station software. This is usually 1 for gantries with one head. For gantries with moder than one head (e.g. F stations or D1) this is 1 and 2.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("The position id of the head on the gatry, that is used on the station software. This is usually 1 for gantries with one head. For gantries with moder than one head (e.g. F stations or D1) this is 1 and 2.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int StationPositionId
		{
		    get
			{
				return _fieldStationPositionId;
			}
		}

		/// <summary>
		/// RangeValue limits Angle to about -π to +π radians. For example, 90° is about 1.5708.
		/// </summary>
		private double _fieldAngle = 0.0;
		/// <summary>
		/// Angle as expressed in radians for offset purposes. Default: 0.0
		/// </summary>
		[RangeValue(-3.14159265358979, 3.14159265358979)]
		[DefaultValue(0)]
		[Documentation("Angle as expressed in radians for offset purposes. Default: 0.0")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Angle
		{
		    get
			{
				return _fieldAngle;
			}
		}

		private double _fieldPCBCameraOffsetX = 0.0;
		/// <summary>
		/// X offset of the PCB camera to the origin of the head (reference segment). Built-in position of the PCB Camera. This attribute is used for the Twin head and the OSC Head.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("X offset of the PCB camera to the origin of the head (reference segment). Built-in position of the PCB Camera. This attribute is used for the Twin head and the OSC Head.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double PCBCameraOffsetX
		{
		    get
			{
				return _fieldPCBCameraOffsetX;
			}
		}


		#endregion Public Properties


		#region Constructors
		internal StaticAttachableHead()
		{ }

		internal StaticAttachableHead(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// The parent is set before LoadData, because child proxies are created with this head
			// as their parent.
			SetParent(parent, false, true);
			LoadData(data);
			// This runs after LoadData, so the object already carries its OID when it joins the
			// parent's cache.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Used for creating temporary objects to hold a reference to the original object
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="aid"></param>
		/// <param name="session"></param>
		internal StaticAttachableHead(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			_aid = aid;
			// No data is loaded, so all fields keep their defaults. The object is still marked
			// loaded.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		internal StaticAttachableHead(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is assigned after LoadData, so the load does not overwrite it.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Constructors

		#region IProxy
        /// <summary>
        /// This method loads the object from the DataContract.
        /// </summary>
        /// <param name="data"></param>
        internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead dataStaticAttachableHead = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead;

            // A contract of any other type is ignored without an error.
            if (dataStaticAttachableHead != null)
            {
                this.LoadData(dataStaticAttachableHead);
            }
        }

		/// <summary>
		/// This method loads the object from the DataContract.
		/// </summary>
		/// <param name="data"></param>
		internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead data)
		{
            // The whole load runs under LockObject, so a concurrent reader or a second load never
            // sees a half-filled object. IsLoaded is cleared first and set again only as the last
            // step; if any step throws, the object stays marked as not loaded.
            lock (LockObject)
            {
			    Logger.DoLog("Loading StaticAttachableHead with OID: {0}", data.OID);

				// An object that is already loaded and is a resource object is never reloaded.
				// Later data for it is ignored, including for its nozzle accelerations and head
				// positions.
				if (IsLoaded && IsResourceObject)
					return;

				IsLoaded = false;

				// When we are loading the object from a prototype and the OID is negative it has to be
				// replaced with the new value in this session.
				if (data.OID < 0)
				{
				    // This rewrites the OID inside the incoming data contract itself, so the
				    // caller's data object carries the mapped OID afterwards. A negative OID with
				    // no entry in MapOids is kept unchanged.
				    if (SessionInstance.MapOids.ContainsKey(data.OID))
				        data.OID = SessionInstance.MapOids[data.OID];
				}



				// SetOid must come before the cache registration below, because the cache entry is
				// keyed by OID.
				SetOid(data.OID);

				// PrimitiveFields
				_fieldOffsetX = data.OffsetX;

				_fieldOffsetY = data.OffsetY;

				_fieldOffsetZ = data.OffsetZ;

				_fieldSubID = data.SubID;

				_fieldPCBCameraOffsetY = data.PCBCameraOffsetY;

				_fieldStationPositionId = data.StationPositionId;

				_fieldAngle = data.Angle;

				_fieldPCBCameraOffsetX = data.PCBCameraOffsetX;

				base.LoadData(data);

				SetAsResourceObject();
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);

				// The coupler gets the new type OID and the resolved type is dropped, so the next
				// Type read or deep search resolves it again from this OID.
				_fieldTypeId.SetOID(data.Type, SessionInstance);
				_fieldType = null;

				if (data.MinNozzleAcceleration != null)
				{
					// The existing proxy is reloaded in place only when both OID and object type
					// match. References that other code holds then stay valid. In any other case a
					// new proxy is obtained, with this head as its parent.
					if (_fieldMinNozzleAcceleration != null && _fieldMinNozzleAcceleration.OID == data.MinNozzleAcceleration.OID && (int)_fieldMinNozzleAcceleration.ObjectType == data.MinNozzleAcceleration.ObjectType_Int)
					{
						_fieldMinNozzleAcceleration.LoadData(data.MinNozzleAcceleration);
					}
					else
					{
						_fieldMinNozzleAcceleration = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleAcceleration>(SessionInstance, data.MinNozzleAcceleration, this, false);
					}
				}
				else
				{
					// A null acceleration in the data clears the property. It does not keep the
					// old value.
					_fieldMinNozzleAcceleration = null;
				}

				if (data.MaxNozzleAcceleration != null)
				{
					if (_fieldMaxNozzleAcceleration != null && _fieldMaxNozzleAcceleration.OID == data.MaxNozzleAcceleration.OID && (int)_fieldMaxNozzleAcceleration.ObjectType == data.MaxNozzleAcceleration.ObjectType_Int)
					{
						_fieldMaxNozzleAcceleration.LoadData(data.MaxNozzleAcceleration);
					}
					else
					{
						_fieldMaxNozzleAcceleration = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleAcceleration>(SessionInstance, data.MaxNozzleAcceleration, this, false);
					}
				}
				else
				{
					_fieldMaxNozzleAcceleration = null;
				}


				// Each load builds a new list. Code that kept the previous HeadPositions list will
				// not see the reloaded items.
				_fieldHeadPositions = new ListProxy<HeadPosition>(SessionInstance, this, false, false);
				if (data.HeadPositions != null)
				{
					foreach (var listItem_fieldHeadPositions in data.HeadPositions)
					{
						HeadPosition item = ObjectInstanceHelper.GetOrCreateStaticNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeadPosition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HeadPosition>(SessionInstance, listItem_fieldHeadPositions, _fieldHeadPositions);
						_fieldHeadPositions.AddInternal(item, -1);
					}
				}


				IsLoaded = true;
			} // lock
		}

        /// <summary>
        /// This method re-loads the object from the underlying DataContract.
        /// </summary>
        public override void Reload()
        {

        }

		#endregion IProxy

		#region Case Specific Methods
		/// <summary>
		/// Gets the XYZ offsets from the attachable head. The Z-offset depends on the current magnification. At 
		/// magnification 100%, the Z offset equals the mechanical height of the pipe.
		/// </summary>
		/// <param name="pdX"></param>
		/// <param name="pdY"></param>
		/// <param name="pdZ"></param>
		public void GetOffset(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				double pdXT = 0;
				double pdYT = 0;
				double pdZT = 0;

				pdX = 0;
				pdY = 0;
				pdZ = 0;

				// The transaction is committed only on success. Any exception disposes it without
				// a commit.
				using (var transaction = new TransactionScope(SessionInstance))
				{
					// Number of retries if connection fails
					int errorCount = 0;

					// Only CommunicationException and SocketException count as retryable. The
					// helper advances errorCount through ref. Any other exception leaves the loop
					// and reaches the outer catch, where it is logged and rethrown without a
					// commit.
					while (errorCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is flagged dead, and the session is not
							// initializing, no call is made. The liveness check runs and the loop
							// tries again.
							if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCount);
								continue;
							}

							// The service locates the head by its own OID, its parent and its
							// server object. The results land in temporaries first.
							GetChannel().GetOffset(OID, ParentId, ServerObjectId, out pdXT, out pdYT, out pdZT);

							// Connection established
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref errorCount, ex, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref errorCount, ex, SessionInstance);
						}

					}

					// The out parameters are assigned only after the loop ends, just before the
					// commit.
					pdX = pdXT;
					pdY = pdYT;
					pdZ = pdZT;

					transaction.Commit();
				} // using TransactionScope
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion Case Specific Methods


		#region Private Methods

		private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticAttachableHead GetChannel()
		{
			// The channel is fetched from SessionManager by contract name on each call rather than
			// held by the object.
			return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticAttachableHead>("IStaticAttachableHead", SessionInstance);
		}

		#endregion Private Methods

        #region IProxy Members

        /// <summary>
        /// This returns the service channel, not this proxy object.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        #endregion

        #region IObject Methods


		/// <summary>
		/// Searches this one object for a Identity
		/// </summary>
		/// <param name="nOid" />
		/// The Object identity to search for
		/// <returns>
		/// Returns the IObject that has a matching Identity or null if it does not exist.
		/// </returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticAttachableHead[{1}]:FindObject({0})", nOid, this.OID);
			}

			try
			{
				foundObject = this.InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The finally block also runs when the search throws. The log then reports the
				// object as not found before the exception propagates.
				if (foundObject != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticAttachableHead[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticAttachableHead[{1}].FindObject({0}) did not find Object", nOid, this.OID);
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Searches IObject tree for a Identity
		/// </summary>
		/// <param name="nOid" />
		/// The Object identity to search for
		/// <returns>
		/// Returns the IObject that has a matching Identity or null if it does not exist.
		/// </returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticAttachableHead[{1}]:FindObjectDeep({0})", nOid, this.OID);
			}

			try
			{
				foundObject = this.InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticAttachableHead[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticAttachableHead[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Gets all the child server IObject from this IObject.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// True - Only adds loaded objects to passed in Dictionary
		/// False - Adds all objects to passed in Dictionary, may cause a server call when the object is deep serialized.
		/// <param name="nHierarchyLevel"></param>
		/// nHierarchyLevel = 0, return all objects, nHierarchyLevel = n only return of the child objects up to the passed in n
		/// <param name="dictServerObjects"></param>
		/// Dictionary of child server objects
		/// <exception cref="ArgumentNullException">dictServerObjects</exception>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// This check must come before the try, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticAttachableHead[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
			}

			try
			{
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticAttachableHead[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Gets all the child sub IObject from this IObject.
		/// </summary>
		/// <param name="childObjects"></param>
		/// List of sub objects
		/// <exception cref="ArgumentNullException">childObjects</exception>
		public override void GetChildSubObjects(List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// A null list is rejected before any work is done.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Searches for the ServerObjectId
		/// </summary>
		/// <param name="nServerObjectId" />
		/// The Server Object identity to search for
		/// <returns>
		/// Returns the IObject that has a matching Server Identity or null if it does not exist.
		/// </returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticAttachableHead[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
			}

			try
			{
				foundObject = this.InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticAttachableHead[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticAttachableHead[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Checks to see if the passed in Identity exists in this IObject or any child IObject.
		/// </summary>
		/// <param name="nOid" />
		/// The Object identity to search for
		/// <returns>
		/// Returns if the passed in Identity exists in this IObject hierarchy.
		/// </returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bIsReferencedInHierarchy = false;

			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticAttachableHead[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
			}

			try
			{
				bIsReferencedInHierarchy = this.InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticAttachableHead[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, this.OID);
			}

			return bIsReferencedInHierarchy;
		}
		#endregion IObject Methods

		#region Internal IObject Methods

		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// A shallow search compares only this object's OID and then defers to the base
				// hook. Children are searched only by InternalFindObjectDeep.
				if (this.OID == nOid)
				{
					return this;
				}

				return this.OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject foundObject = null;
				if (this.OID == nOid)
				{
					return this;
				}

				// Unlike InternalIsReferencedInHierarchy, a deep search resolves the Type coupler
				// on demand. This can create the server-side type proxy just to search it.
				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<AttachableHeadType>(SessionInstance, _fieldTypeId);
				}

				// Each child is searched in depth before its own OID is compared. The search order
				// is Type, minimum and maximum acceleration, head positions, then the base hook,
				// and the first match wins.
				if (_fieldType != null)
				{
					foundObject = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((IObject)_fieldType).OID == nOid)
					{
						return _fieldType;
					}
				}

				if (_fieldMinNozzleAcceleration != null)
				{
					foundObject = ((InternalIObject)_fieldMinNozzleAcceleration).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((IObject)_fieldMinNozzleAcceleration).OID == nOid)
					{
						return _fieldMinNozzleAcceleration;
					}
				}

				if (_fieldMaxNozzleAcceleration != null)
				{
					foundObject = ((InternalIObject)_fieldMaxNozzleAcceleration).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((IObject)_fieldMaxNozzleAcceleration).OID == nOid)
					{
						return _fieldMaxNozzleAcceleration;
					}
				}

				if (_fieldHeadPositions != null)
				{
					foundObject = ((InternalIObject)_fieldHeadPositions).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((IObject)_fieldHeadPositions).OID == nOid)
					{
						return _fieldHeadPositions;
					}
				}

				return this.OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject foundObject = null;
				// The type is matched by the coupler's OID without resolving it first. The proxy
				// is created only when the OID matches.
				if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					if (_fieldType == null)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<AttachableHeadType>(SessionInstance, _fieldTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}

				if (_fieldMinNozzleAcceleration != null)
				{
					foundObject = ((InternalIObject)_fieldMinNozzleAcceleration).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldMaxNozzleAcceleration != null)
				{
					foundObject = ((InternalIObject)_fieldMaxNozzleAcceleration).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldHeadPositions != null)
				{
					foundObject = ((InternalIObject)_fieldHeadPositions).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				return this.OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (this.OID == nOid)
				{
					return true;
				}

				// Only an already resolved Type is checked here, so a type that is still only a
				// coupler OID is not found.
				if (_fieldType != null)
				{
					if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((IObject)_fieldType).OID == nOid)
					{
						return true;
					}
				}

				if (_fieldMinNozzleAcceleration != null)
				{
					if (((InternalIObject)_fieldMinNozzleAcceleration).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((IObject)_fieldMinNozzleAcceleration).OID == nOid)
					{
						return true;
					}
				}

				if (_fieldMaxNozzleAcceleration != null)
				{
					if (((InternalIObject)_fieldMaxNozzleAcceleration).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((IObject)_fieldMaxNozzleAcceleration).OID == nOid)
					{
						return true;
					}
				}

				if (_fieldHeadPositions != null)
				{
					if (((InternalIObject)_fieldHeadPositions).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((IObject)_fieldHeadPositions).OID == nOid)
					{
						return true;
					}
				}

				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion Internal IObject Methods

        #region IUndo Members

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is handled. Its value is passed through
            // OnCustomUndo and the result is written back into that entry.
            UndoProperty up = operation[0];
            PropertyId currentPropId = up.Id;
            object currentValue = up.Value;

            currentValue = OnCustomUndo(currentPropId, currentValue);
            up.Value = currentValue;
        }

        #endregion
    }
}
