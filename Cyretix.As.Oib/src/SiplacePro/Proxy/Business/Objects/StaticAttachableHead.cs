namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using System.ComponentModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using System.ServiceModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using System.Runtime.Serialization;
			
	[Serializable]
	public sealed class StaticAttachableHead : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		// ReSharper disable once InconsistentNaming
		private AttachableHeadType _fieldType;
		// ReSharper disable InconsistentNaming
		private double _fieldOffsetX;
		
		private double _fieldOffsetY;
		
		private double _fieldOffsetZ;
		
		private int _fieldSubID;
		
		private double _fieldPCBCameraOffsetY;
		
		private NozzleAcceleration _fieldMinNozzleAcceleration;
		
		private NozzleAcceleration _fieldMaxNozzleAcceleration;
		
		private ListProxy<HeadPosition> _fieldHeadPositions;
		
		private int _fieldStationPositionId;
		
		private double _fieldAngle;
		
		private double _fieldPCBCameraOffsetX;
		
		// ReSharper restore InconsistentNaming
				
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// The session must be set first, because the cache registration and parent restoration
			// below depend on SessionInstance.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static cache, keyed by OID.
			if (_session != null && this.IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
						
			SetParentsAfterDeserialization();

		}

		/// <summary>
		/// Holds the server OID of the type; the resolved instance is cached separately in
		/// _fieldType.
		/// </summary>
		private readonly Coupler _fieldTypeId = new Coupler();

		/// <summary>
		/// Empty constructor for serializing
		/// </summary>
		internal StaticAttachableHead() : base() { }

		/// <summary>
		/// The parent is set before LoadData so the loaded object is already attached. It is then
		/// added to the parent's sub-object cache.
		/// </summary>
		internal StaticAttachableHead(Contracts.Data.Business.Objects.StaticAttachableHead data, IObject parent, Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}
				
		internal StaticAttachableHead(IObject parent, AssociationId aid, Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			_aid = aid;
			// Marked loaded without any data, so all fields keep their default values.
			IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// The association id is assigned after LoadData, so the load cannot replace it.
		/// </summary>
		internal StaticAttachableHead(Contracts.Data.Business.Objects.StaticAttachableHead data, IObject parent, AssociationId aid, Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Data of any other type is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.StaticAttachableHead newData = data as Contracts.Data.Business.Objects.StaticAttachableHead;
			if (newData != null)
			{
				LoadData(newData);
			}
		}

		internal void LoadData(Contracts.Data.Business.Objects.StaticAttachableHead data)
		{
			lock (LockObject)
			{
					Logger.DoLog("Loading StaticAttachableHead with OID: {0}", data.OID_Long);
				// Once this object is loaded and marked as a resource object, later loads return
				// here and the incoming data is ignored, so local values are never overwritten.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				// IsLoaded stays false until the end of the load. If a step below throws, the
				// object remains marked as not loaded.
				IsLoaded = false;
						
				// A negative OID is a temporary one; if the session has already mapped it to a
				// real OID, the mapped value replaces it in the incoming data before it is stored.
				// Negative OIDs with no entry in MapOids are kept as they are.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);
				
				
				
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetZ = data.OffsetZ;
				
				_fieldSubID = data.SubID;
				
				_fieldPCBCameraOffsetY = data.PCBCameraOffsetY;
				
				
				
				
				_fieldStationPositionId = data.StationPositionId;
				
				_fieldAngle = data.Angle;
				
				_fieldPCBCameraOffsetX = data.PCBCameraOffsetX;
				
				// The base data is loaded after the own fields. The object is then registered in
				// the static cache under the OID set above, which may be the remapped one.
				base.LoadData(data);
				SetAsResourceObject();
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			

                // Only the OID of the type is kept. Clearing the cached instance makes the Type
                // getter resolve it again against the new OID.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;

				if (data.MinNozzleAcceleration != null)
				{
					// The existing instance is reused when both the OID and the object type match,
					// so references already handed out stay current. Otherwise the instance is
					// fetched or created from the session.
					if (_fieldMinNozzleAcceleration != null &&
						_fieldMinNozzleAcceleration.OID_Long == data.MinNozzleAcceleration.OID_Long &&
						(int)_fieldMinNozzleAcceleration.ObjectType == data.MinNozzleAcceleration.ObjectType_Int)
					{
						_fieldMinNozzleAcceleration.LoadData(data.MinNozzleAcceleration);
					}
					else
					{
						_fieldMinNozzleAcceleration = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration, NozzleAcceleration>(SessionInstance, data.MinNozzleAcceleration, this, false);
					}
				}
				else
				{
					// Missing data clears the reference, so the property reads null after this
					// load.
					_fieldMinNozzleAcceleration = null;
				}
				if (data.MaxNozzleAcceleration != null)
				{
					// Same reuse rule as for MinNozzleAcceleration: the OID and the object type
					// must both match.
					if (_fieldMaxNozzleAcceleration != null &&
						_fieldMaxNozzleAcceleration.OID_Long == data.MaxNozzleAcceleration.OID_Long &&
						(int)_fieldMaxNozzleAcceleration.ObjectType == data.MaxNozzleAcceleration.ObjectType_Int)
					{
						_fieldMaxNozzleAcceleration.LoadData(data.MaxNozzleAcceleration);
					}
					else
					{
						_fieldMaxNozzleAcceleration = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration, NozzleAcceleration>(SessionInstance, data.MaxNozzleAcceleration, this, false);
					}
				}
				else
				{
					_fieldMaxNozzleAcceleration = null;
				}
						
						
				// A new list is built on every load and the previous list instance is dropped.
				// Null HeadPositions in the data leave it empty.
				_fieldHeadPositions = new ListProxy<HeadPosition>(SessionInstance, this, false, false);
				
				if (data.HeadPositions != null)
				{
					foreach (Contracts.Data.Business.Objects.HeadPosition headPositionInList in data.HeadPositions)
					{
						HeadPosition i = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.HeadPosition, HeadPosition>(SessionInstance, headPositionInList, _fieldHeadPositions);
						// Entries are added in the order they arrive in the data.
						_fieldHeadPositions.AddInternal(i, -1);
					}
				}
							
				IsLoaded = true;
			}
		}
		
		public override void Reload()
		{
			// Intentionally a no-op, so unsaved local changes are kept.
			return; //we don't want to reload since we would loose the modified changes
		}
						
						
            /// <summary>
            /// Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).
            /// </summary>
            [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
			[TypeConverter(typeof(ExpandableObjectConverter))]
			[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
			[DefaultValue(null)]
			[Model(true)]
			[PropertyStereoType(PropertyType.Coupler)]
			public AttachableHeadType Type
			{
				get
				{
						
						
					// The type is resolved lazily and cached. It stays null while the coupler
					// holds no loaded OID.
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
			/// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)
			/// </summary>
			[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
			[DefaultValue(0)]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public double OffsetX
			{
				get
				{
						
					
					return _fieldOffsetX;
		        	
				}
			}
									
		
		
			/// <summary>
			/// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)
			/// </summary>
			[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
			[DefaultValue(0)]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public double OffsetY
			{
				get
				{
						
					
					return _fieldOffsetY;
		        	
				}
			}
									
		
		
			/// <summary>
			/// Offset Z vector relative to the parent object.  Default: 0.0 mm
			/// </summary>
			[Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
			[DefaultValue(0)]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public double OffsetZ
			{
				get
				{
						
					
					return _fieldOffsetZ;
		        	
				}
			}
									
		
		
			/// <summary>
			/// For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.
			/// </summary>
			[Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]			
			[DefaultValue(0)]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public int SubID
			{
				get
				{
						
					
					return _fieldSubID;
		        	
				}
			}
									
		
		
			/// <summary>
			/// Y offset of the PCB camera to the origin of the head. Built-in position of the PCB Camera.The station S25HM2 has a modified travel range in order to support 0201 placement phase 2. The extended travel range allows for the camera to use the tape pocket for feeder position recognition. This achieves an improved pickup rate.A new implementation (also for HS50/55) will check, if feeder pockets can be send to the station instead of feeder drillings. LineControl does this by checking: Stationtravelrange - PCBCameraOffsetY )= Pocket position.
			/// </summary>
			[Documentation("Y offset of the PCB camera to the origin of the head. Built-in position of the PCB Camera.The station S25HM2 has a modified travel range in order to support 0201 placement phase 2. The extended travel range allows for the camera to use the tape pocket for feeder position recognition. This achieves an improved pickup rate.A new implementation (also for HS50/55) will check, if feeder pockets can be send to the station instead of feeder drillings. LineControl does this by checking: Stationtravelrange - PCBCameraOffsetY )= Pocket position.")]
			[DefaultValue(0)]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public double PCBCameraOffsetY
			{
				get
				{
						
					
					return _fieldPCBCameraOffsetY;
		        	
				}
			}
									
		
		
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
									
		
		
			/// <summary>
			/// All available head positions for this static attachable head.
			/// </summary>
			[Documentation("All available head positions for this static attachable head.")]
			[TypeConverter(typeof(ExpandableObjectConverter))]
			[Model(true)]
			[CollectionType("HeadPosition", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
			[PropertyStereoType(PropertyType.Collection)]
			public ListProxy<HeadPosition> HeadPositions
			{
				get
				{
						
					
					return _fieldHeadPositions;
		        	
				}
			}
									
		
		
			/// <summary>
			/// The position id of the head on the gatry, that is used on the station software. This is usually 1 for gantries with one head. For gantries with moder than one head (e.g. F stations or D1) this is 1 and 2.
			/// </summary>
			[Documentation("The position id of the head on the gatry, that is used on the station software. This is usually 1 for gantries with one head. For gantries with moder than one head (e.g. F stations or D1) this is 1 and 2.")]
			[DefaultValue(0)]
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
			/// Angle as expressed in radians for offset purposes. Default: 0.0
			/// </summary>
			[Documentation("Angle as expressed in radians for offset purposes. Default: 0.0")]
			[RangeValue(-3.14159265358979, 3.14159265358979)]
			[DefaultValue(0)]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public double Angle
			{
				get
				{
						
					
					return _fieldAngle;
		        	
				}
			}
									
		
		
			/// <summary>
			/// X offset of the PCB camera to the origin of the head (reference segment). Built-in position of the PCB Camera. This attribute is used for the Twin head and the OSC Head.
			/// </summary>
			[Documentation("X offset of the PCB camera to the origin of the head (reference segment). Built-in position of the PCB Camera. This attribute is used for the Twin head and the OSC Head.")]
			[DefaultValue(0)]
			[Model(true)]
			[PropertyStereoType(PropertyType.Primitive)]
			public double PCBCameraOffsetX
			{
				get
				{
						
					
					return _fieldPCBCameraOffsetX;
		        	
				}
			}
									
		
		


        #region Service Methods ------------------------------------



			/// <summary>
			/// Fetches the offset from the service, retrying on connection errors. The out values
			/// are set to zero first so they are assigned on every path. If no attempt succeeds
			/// before MaxNumberOfRetryAttempts is reached, the caller receives 0, 0, 0.
			/// </summary>
			public void GetOffset(out double pdX, out double pdY, out double pdZ)
			{
				try
				{
						double dX = 0;
						double dY = 0;
						double dZ = 0;
						pdX = 0;
						pdY = 0;
						pdZ = 0;
				    int iResiliencyCounter = 0;
					lock (LockObject)
					{
						// The loop ends on a successful call or when the retry counter reaches the
						// maximum. The counter advances only through the ref parameter of the
						// helper calls.
						while (iResiliencyCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
									// While the service is known to be down, no call is made; the
									// helper checks liveness instead. During session
									// initialization the call is attempted anyway.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iResiliencyCounter);
									}
									else
									{
                                        GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out dX, out dY, out dZ);
										// A successful call marks the service alive again, so
										// later calls skip the liveness check.
										SessionInstance.IsServiceAlive = true;
										break;
									}
							}
							catch (CommunicationException ex)
							{
                                // Only communication and socket errors are retried. Any other
                                // exception leaves the loop and is logged and rethrown by the
                                // outer handler.
                                ReliableChannelHelper.HandleCommunicationError(ref iResiliencyCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref iResiliencyCounter, ex, SessionInstance);
							}
						}
					}
						// Results are copied only after the lock is released; until then the
						// outputs hold zero.
						pdX = dX;
						pdY = dY;
						pdZ = dZ;
				}
				catch (Exception ex)
				{
					Logger.DoLog("StaticAttachableHead.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);	
					throw;
				}
			}
							


					
		



		private IStaticAttachableHead GetChannel()
		{
			 
			return SessionManager.GetChannel<IStaticAttachableHead>("IStaticAttachableHead", this.SessionInstance);
			 
		}
		
		#endregion
		#region Interface IProxy



		/// <summary>	
		/// Interface to get on the proxy object from an IObject
		/// </summary>	
		object IProxy.GetProxy()
		{
			// The proxy handed out is the service channel, not this object.
			return GetChannel();
		

		}
		#endregion
		

        #region CustomMethods ---------------------------------------


        #region Interface IObject

		/// <returns>IObject</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int overloads widen the OID to long and delegate to the long versions.
			return this.FindObject(Convert.ToInt64(nOid));
		}

		/// <returns>IObject</returns>
		public override IObject FindObject(long nOid)
		{
			IObject found = null;
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticAttachableHead[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
			try
			{
				found = InternalFindObject(nOid);
			
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This runs in finally, so the result is logged even when the search threw; in
				// that case it is logged as not found.
				if (found != null)
				{
					Logger.DoLog("StaticAttachableHead[{2}].FindObject({0}) found object type: {1}", nOid, found.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("StaticAttachableHead[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}
			return found;
		}
		
		/// <returns>IObject</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
		    return this.FindObjectDeep(Convert.ToInt64(nOid));
		}

		/// <returns>IObject</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject found = null;			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticAttachableHead[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}
			try
			{
				found = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (found != null)
				{
					Logger.DoLog("StaticAttachableHead[{2}].FindObjectDeep({0}) found object type: {1}", nOid, found.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("StaticAttachableHead[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
			return found;

		}

        /// <summary>
        /// This method is used to parse an object tree for class of type #Model. This method
        /// will add all server-based objects to <paramref name="dictServerObjects"/>.
        /// </summary>		
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before anything else, because the finally block below reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticAttachableHead[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count is logged even when collection failed part-way.
				Logger.DoLog("StaticAttachableHead[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}

        /// <summary>
        /// This method is used to parse an object tree for class of type #Model. This method
        /// will add all sub-objects to <paramref name="childObjects"/>.
        /// </summary>		
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <returns>IObject</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
            return FindServerObject(Convert.ToInt64(nServerObjectId));
		}

		/// <returns>IObject</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject found = null;
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticAttachableHead[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			try
			{
				found = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (found != null)
				{
					Logger.DoLog("StaticAttachableHead[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, found.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("StaticAttachableHead[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
			return found;
		}

		/// <returns>bool</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
            return IsReferencedInHierarchy(Convert.ToInt64(nOid));
		}

		/// <returns>bool</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
            bool bRetVal = false;
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticAttachableHead[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}
			try
			{
				bRetVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("StaticAttachableHead[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, this.OID_Long);
			}
			return bRetVal;

		}	
		#endregion


		#region Interface IUndo

        /// <summary>
        /// Undoes the specified operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
		void IUndo.Undo(UndoOperation operation)
        {

			// Only the first property of the operation is handled. Its value passes through
			// OnCustomUndo and is written back into the operation.
			UndoProperty up = operation[0]; 

			PropertyId id = up.Id;
			object value = up.Value;
					value = OnCustomUndo(id, value);
			up.Value = value;
        }

		#endregion


		#region Serviced (overriden here) Interface Methods

        /// <summary>
        /// Internals the find object.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
		    return InternalFindObject(Convert.ToInt64(nOid));
		}

        /// <summary>
        /// Internals the find object.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
					return this;

				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);	
				throw;
			}
		}
		
        /// <summary>
        /// Internals the find object deep.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
		{
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
		}

        /// <summary>
        /// Internals the find object deep.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
					IObject objFound = null;
				if (OID_Long == nOid)
					return this;
				// A deep search may create the type instance as a side effect, in the same way as
				// the Type getter.
				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<AttachableHeadType>(SessionInstance, _fieldTypeId);
				}
				if (_fieldType != null)
				{
					if (_fieldType.OID_Long == nOid)
					{
						return _fieldType;
					}
					objFound = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
					if (objFound != null)
					{
						return objFound;
					}
				}
					if (_fieldMinNozzleAcceleration != null)
					{
						if (_fieldMinNozzleAcceleration.OID_Long == nOid)
						{
							return _fieldMinNozzleAcceleration;
						}
						objFound = ((InternalIObject) _fieldMinNozzleAcceleration).InternalFindObjectDeep(nOid);
						if (objFound != null)
						{
							return objFound;
						}
					}		
					if (_fieldMaxNozzleAcceleration != null)
					{
						if (_fieldMaxNozzleAcceleration.OID_Long == nOid)
						{
							return _fieldMaxNozzleAcceleration;
						}
						objFound = ((InternalIObject) _fieldMaxNozzleAcceleration).InternalFindObjectDeep(nOid);
						if (objFound != null)
						{
							return objFound;
						}
					}		
				if (_fieldHeadPositions != null)
				{
					if (_fieldHeadPositions.OID_Long == nOid)
					{
						return _fieldHeadPositions;
					}
					objFound = ((InternalIObject) _fieldHeadPositions).InternalFindObjectDeep(nOid);
					if (objFound != null)
					{
						return objFound;
					}
				}		objFound = OnInternalFindObjectDeep(nOid);
				return objFound;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);	
				throw ;
			}
		}

        /// <summary>
        /// Internals the find server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
		{
		    return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
		}

        /// <summary>
        /// Internals the find server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
					IObject objFound = null;
				
					// The only direct server reference is the type. It is matched by the coupler's
					// OID, so it can be found before it has been resolved, and it is created on
					// demand.
					if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
					{	
						if (_fieldType == null)
						{
							_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<AttachableHeadType>(SessionInstance, _fieldTypeId);
						}
						Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
						return _fieldType;
					}
				// The children are searched in the same order as the deep search, ending with the
				// custom hook.
				if (_fieldMinNozzleAcceleration != null)
				{
					objFound = ((InternalIObject)_fieldMinNozzleAcceleration).InternalFindServerObject(nServerObjectId);
					if (objFound != null)
					{
						return objFound;
					}
				}
				if (_fieldMaxNozzleAcceleration != null)
				{
					objFound = ((InternalIObject)_fieldMaxNozzleAcceleration).InternalFindServerObject(nServerObjectId);
					if (objFound != null)
					{
						return objFound;
					}
				}
				if (_fieldHeadPositions != null)
				{
					objFound = ((InternalIObject)_fieldHeadPositions).InternalFindServerObject(nServerObjectId);
					if (objFound != null)
					{
						return objFound;
					}
				}
				objFound = OnInternalFindServerObject(nServerObjectId);
				return objFound;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);	
				throw ;
			}
		}
		
        /// <summary>
        /// Called internally to populate <see cref="ServerObjectBase"/> list as part of <see cref="NonServerObjectBase.GetChildServerObjects"/> method.
        /// </summary>		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
						
		}

        /// <summary>
        /// Called internally to populate <see cref="IObject"/> list as part of <see cref="NonServerObjectBase.GetChildSubObjects"/> method.
        /// </summary>		
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		}

        /// <summary>
        /// Internals the is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Internals the is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// A match on this object's own OID counts as a reference.
				if (OID_Long == nOid)
					return true;

                
                {
						// The type is checked only if it is already resolved. An unresolved
						// coupler is not turned into an instance here, so it is not considered.
						if (_fieldType != null)
						{
							if (_fieldType.OID_Long == nOid)
							{
								return true;
							}
							if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
							{
								return true;
							}
						}
						if (_fieldMinNozzleAcceleration != null)
						{
							if (_fieldMinNozzleAcceleration.OID_Long == nOid)
							{
								return true;
							}
							if (((InternalIObject)_fieldMinNozzleAcceleration).InternalIsReferencedInHierarchy(nOid))
							{
								return true;
							}
						}
						if (_fieldMaxNozzleAcceleration != null)
						{
							if (_fieldMaxNozzleAcceleration.OID_Long == nOid)
							{
								return true;
							}
							if (((InternalIObject)_fieldMaxNozzleAcceleration).InternalIsReferencedInHierarchy(nOid))
							{
								return true;
							}
						}
					// The list itself and every entry within it count as referenced.
					if (_fieldHeadPositions != null)
					{
						if (_fieldHeadPositions.OID_Long == nOid)
						{
							return true;
						}
						if (((InternalIObject)_fieldHeadPositions).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}} return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticAttachableHead.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);	
				throw ;
			}
			
		}
		
		#endregion

		#endregion

    }
}
