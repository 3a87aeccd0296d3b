using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
// Proxy Archtecture files
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
// Proxy Bussiness/Biz files
using Cyretix.As.Oib.Common.Proxy.Logging;
using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ServiceContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DataContractNotification = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using DataContractBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	/// <summary>
	/// <para>Implements Offset and Orientation properties of simple ordered trays for tray feeders. A simple ordered tray is set of components that have a
	/// smaller x pitch then the total length of the tray.  See the illustration below.</para>
	/// <para><img alt="" src="../Images/Deployment-OBP-TrayDef.gif" /></para>
	/// <para>
	/// If the component pitch is equals to the length of the tray, then the tray object is equivalent to the old plugin feeder definition.
	/// On the other hand, if the pitch is smaller, it is possible to group different physical feeders with logically trays. This tray
	/// feeder can be imagined like a multiline feeder where all components are load statically (via device setup) and no feeder
	/// management is possible. This feature is available only for global feeding stations (GTF, SFH, MCS).
	/// </para>
	/// <note type="note">
	/// Feeders can be defined in Line or in Mount module. If they are defined in the line, feeding station feeders will be available for every mount in the line.
	/// </note>
	/// </summary>
	[Serializable]
	public sealed class TrayFeederAssignment : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
		/// <summary>
		/// These defaults match the DefaultValue attributes on the properties. They hold until
		/// LoadData or an update notification writes them.
		/// </summary>
		private Double _fieldOffsetX = 0;
		private Double _fieldOffsetY = 0;
		private Double _fieldOffsetZ = 0;
		private ProxyBizTypes.Orientation90Degrees _fieldOrientation = ProxyBizTypes.Orientation90Degrees.Value0;
		/// <summary>Class constructor. Called internally by the class to create initially server object. On construction of
		/// a new Object, performs a DIRECT RUSI CALL to create an Object on the server.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeederAssignment(ProxyArch.Session session) if you are connecting to more than one adapter.",false)]
		
	public TrayFeederAssignment (Double? dOffsetX, Double? dOffsetY, Double? dOffsetZ, ProxyBizTypes.Orientation90Degrees? objOrientation) {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TrayFeederAssignment(dOffsetX,dOffsetY,dOffsetZ,(DataContractBizTypes.Orientation90Degrees)(int)objOrientation)");
			}

			// Unlike the parameterless constructors, this path runs the create call inside a
			// TransactionScope.
			using (TransactionScope ts = new TransactionScope(SessionInstance)) {
				// Retry Count goes here
				for (Int32 attempt=0; attempt < SessionInstance.MaxNumberOfRetryAttempts; ) {
					 try {
						 if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
							 // If service is dead, force check of service status.
						 	ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						 	continue;
						 }

						DataContractBiz.TrayFeederAssignment dataObject = new DataContractBiz.TrayFeederAssignment();

						// Only the supplied values are copied. A null argument leaves that field
						// at the data contract's own default.
						if (dOffsetX.HasValue) dataObject.OffsetX = (Double) dOffsetX;
						if (dOffsetY.HasValue) dataObject.OffsetY = (Double) dOffsetY;
						if (dOffsetZ.HasValue) dataObject.OffsetZ = (Double) dOffsetZ;
						if (objOrientation.HasValue) dataObject.Orientation_Int = (Int32) objOrientation;

						ServiceContractBiz.ITrayFeederAssignment channel =  GetChannel();

						// Direct RUSI call
						LoadData(channel.CreateWithInitialData(dataObject));
						SessionInstance.IsServiceAlive = true;
						break;
					} catch(CommunicationException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
					} catch(SocketException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
					} catch(Exception e) {
						Logger.DoLog("TrayFeederAssignment(double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBizTypes.Orientation90Degrees? objOrientation): Got exception!",Logger.LogLevel.Error, e);
						throw;
					}
				}
				ts.Commit();
			}
			//End of the User Code
		}
        /// <summary>Class constructor. Called internally by the class to create initially server object. On construction of
		/// a new Object, performs a DIRECT RUSI CALL to create an Object on the server.</summary>
		
	public TrayFeederAssignment (Double? dOffsetX, Double? dOffsetY, Double? dOffsetZ, ProxyBizTypes.Orientation90Degrees? objOrientation, Session session) : base(session) {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TrayFeederAssignment(dOffsetX,dOffsetY,dOffsetZ,(DataContractBizTypes.Orientation90Degrees)(int)objOrientation)");
			}

			using (TransactionScope ts = new TransactionScope(SessionInstance)) {
				// Retry Count goes here
				for (Int32 attempt=0; attempt < SessionInstance.MaxNumberOfRetryAttempts; ) {
					 try {
						 if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
							 // If service is dead, force check of service status.
						 	ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						 	continue;
						 }

						DataContractBiz.TrayFeederAssignment dataObject = new DataContractBiz.TrayFeederAssignment();

						if (dOffsetX.HasValue) dataObject.OffsetX = (Double) dOffsetX;
						if (dOffsetY.HasValue) dataObject.OffsetY = (Double) dOffsetY;
						if (dOffsetZ.HasValue) dataObject.OffsetZ = (Double) dOffsetZ;
						if (objOrientation.HasValue) dataObject.Orientation_Int = (Int32) objOrientation;

						ServiceContractBiz.ITrayFeederAssignment channel =  GetChannel();

						// Direct RUSI call
						LoadData(channel.CreateWithInitialData(dataObject));
						SessionInstance.IsServiceAlive = true;
						break;
					} catch(CommunicationException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
					} catch(SocketException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
					} catch(Exception e) {
						Logger.DoLog("TrayFeederAssignment(double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBizTypes.Orientation90Degrees? objOrientation, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, e);
						throw;
					}
				}
				ts.Commit();
			}
			//End of the User Code
		}
		#region IDeserializationCallback Members

        /// <summary>Implements IDeserializationCallback. Deserializtion constructor called after deserialization constructor completes.</summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
			// This constructor is called after the deserialization constructor completes.

			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// After deserialization the object is bound to the session used for deserializing.
			// Resource objects are put back into that session's static cache, as LoadData does for
			// newly loaded ones.
			if ( (_session != null) && IsResourceObject) {
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}

			// Parent links are restored last, once the session is set.
			SetParentsAfterDeserialization();
		}
		#endregion
		/// <summary>Class constructor. Called internally by the class to create initially server object. On construction of
		/// a new Object, performs a DIRECT RUSI CALL to create an Object on the server.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeederAssignment(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]		
		
	public TrayFeederAssignment ()  {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TrayFeederAssignment()");
			}

			// Retry Count goes here
			for (Int32 attempt=0; attempt < SessionInstance.MaxNumberOfRetryAttempts; ) {
				 // The create call here runs without a TransactionScope. The retry rules are the
				 // same as in the property setters.
				 try {
					 if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
						 // If service is dead, force check of service status.
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						continue;
					 }

					ServiceContractBiz.ITrayFeederAssignment channel =  GetChannel();

					// Direct RUSI call
					LoadData(channel.Create());
					SessionInstance.IsServiceAlive = true;
					break;
				} catch(CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
				} catch(SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
				} catch(Exception e) {
					Logger.DoLog("TrayFeederAssignment(): Got exception!",Logger.LogLevel.Error, e);
					throw;
				}
			}
			//End of the User Code
		}
		/// <summary>Class constructor. Called internally by the class to create initially server object. On construction of
		/// a new Object, performs a DIRECT RUSI CALL to create an Object on the server.</summary>
		
	public TrayFeederAssignment (Session session) : base(session) {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TrayFeederAssignment()");
			}

			// Retry Count goes here
			for (Int32 attempt=0; attempt < SessionInstance.MaxNumberOfRetryAttempts; ) {
				 try {
					 if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
						 // If service is dead, force check of service status.
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						continue;
					 }

					ServiceContractBiz.ITrayFeederAssignment channel =  GetChannel();

					// Direct RUSI call
					LoadData(channel.Create());
					SessionInstance.IsServiceAlive = true;
					break;
				} catch(CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
				} catch(SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
				} catch(Exception e) {
					Logger.DoLog("TrayFeederAssignment(ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, e);
					throw;
				}
			}
			//End of the User Code
		}
        /// <summary>Class constructor. Called internally from other classes when there is a data contract associated. This is the constructor
		/// that is called when loading data initially from a create command or a find command. Constructors are internal so that only the Server
		/// can create Objects directly. Proxy Constructor should not create and Load from a Data Contract that contains Nested Complex Objects</summary>
        /// <param name="data">The data contract expected.</param>
        /// <param name="parent">The parent Object. Passed in so it is set correctly without causing notification.</param>
		internal TrayFeederAssignment (DataContractBiz.TrayFeederAssignment data, IObject parent, Session session) : base(session) {
			// The parent is set before LoadData. The cache registration below runs last, once
			// LoadData has assigned the OID from the data contract.
			SetParent(parent, true, true);

			//UserCode starts here (optional)
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
			//End of the User Code
		}
        /// <summary>Class constructor. Called internally from other classes when there is a data contract associated. This is the constructor
		/// that is called when loading data initially from a create command or a find command. Constructors are internal so that only the Server
		/// can create Objects directly. Proxy Constructor should not create and Load from a Data Contract that contains Nested Complex Objects</summary>
        /// <param name="data">The data contract expected.</param> 
        /// <param name="parent">The parent Object. Passed in so it is set correctly without causing notification.</param>
        /// <param name="aid">The AssociationId is stripped of its "collection subject to" bit indicating that the parent Object 
		/// is a simple association. This is a simple, non-collection based, containment association in the SIPLACE UML Model and in the Engineering Model.</param>
		internal TrayFeederAssignment (DataContractBiz.TrayFeederAssignment data, IObject parent, AssociationId aid, Session session) : base(session) {
			SetParent(parent, false, true);

			//UserCode starts here (optional)
			LoadData(data);
			// The association id is stored after LoadData, which does not set _aid.
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
			//End of the User Code
		}
        /// <summary>Class constructor. Called internally from other classes when we do not contain a full Data Contract, just a notification
        /// create object. Use this defined static method to create the object for the class.</summary>
        /// <param name="parent">The parent Object.</param>
        /// <param name="notificationCreate">Encapsulates the Object's data in a NotificationCreateObject class.</param>
		internal TrayFeederAssignment (IObject parent, DataContractNotification.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate) {
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.TrayFeederAssignment);

			//UserCode starts here (optional)
			if (notificationCreate.NotificationUpdate != null) ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			// IsLoaded is set directly here because LoadData is never called on this path.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
			//End of the User Code
		}
        /// <summary>Class constructor. Called internally from other classes when we do not contain a full Data Contract, just a notification
        /// create object. Use this defined static method to create the object for the class.</summary>
        /// <param name="parent">The parent Object.</param>
        /// <param name="aid">The AssociationId is stripped of its "collection subject to" bit indicating that the parent Object
		/// is a simple association. This is a simple, non-collection based, containment association in the SIPLACE UML Model and in the Engineering Model.</param>
		internal TrayFeederAssignment (IObject parent, AssociationId aid, Session session) : base(session) {
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.TrayFeederAssignment);

			//Start of the User Code
			_aid = aid;
			// Nothing is loaded here. The object counts as loaded with its default field values.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
			//End of the User Code
		}
		internal override void LoadDataFromBase(DataContractBase.ObjectBase data) {
			// Data of any other contract type is ignored without an error.
			DataContractBiz.TrayFeederAssignment the_data = data as DataContractBiz.TrayFeederAssignment;
			if (the_data != null) LoadData(the_data);
		}
		#region LoadData
		internal void LoadData(DataContractBiz.TrayFeederAssignment data) {
			// Need to lock this time to ensure that threads do do not load the object more than once.
			lock (LockObject) {
				// Resource objects load only once. When one is already loaded, this returns before
				// touching any field, so Reload and later LoadData calls leave its values as they
				// are. The lock keeps two threads from loading the same object at the same time.
				if (IsLoaded && IsResourceObject) return;
				//Used by proxy internally only (not customizable).
				Logger.DoLog("Loading TrayFeederAssignment with OID: {0}", data.OID);

				// IsLoaded stays false while the fields are half written. If anything below
				// throws, it remains false because the closing assignment is never reached.
				IsLoaded = false;

				//Used by proxy internally only (not customizable).
				if ( data.OID < 0 ) {
					if(SessionInstance.MapOids.ContainsKey(data.OID)) {
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				
				// SetOid must come before base.LoadData and before the cache registrations below,
				// which key on base.OID.
				SetOid(data.OID);
				base.LoadData(data);

				//Used by proxy internally only (not customizable).
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(base.OID, this);

				// Fields are written directly, not through the properties, so loading makes no
				// server call and records nothing for rollback.
				_fieldOffsetX = data.OffsetX;	// Used by proxy internally only (not customizable).
				_fieldOffsetY = data.OffsetY;	// Used by proxy internally only (not customizable).
				_fieldOffsetZ = data.OffsetZ;	// Used by proxy internally only (not customizable).
				// The integer from the wire is cast without a range check. A value that matches no
				// enum member still becomes an Orientation90Degrees.
				_fieldOrientation = (ProxyBizTypes.Orientation90Degrees) data.Orientation_Int;	// Used by proxy internally only (not customizable).

				if (IsResourceObject) {
					SessionInstance.ObjectCache.AddStaticNonServer(base.OID, this);
				}


				UpdateObjectType( ObjectType.TrayFeederAssignment );

				//UserCode starts here (optional)
				OnLoadDataComplete(data);
				//End of the User Code
				IsLoaded = true;
			}	// End Lock
		}
		#endregion
		/// <summary>Loads the object for a second time. This can be useful in cases where it is necessary to reload the object.
		/// This method throws an exception if the object being referenced has been deleted.</summary>
		public override void Reload() {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TrayFeederAssignment.Reload()");
			}

			
			// Retry Count goes here
			for (Int32 attempt=0; attempt < SessionInstance.MaxNumberOfRetryAttempts; ) {
				 try {
					 if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
						 // If service is dead, force check of service status.
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						continue;
					 }

					ServiceContractBiz.ITrayFeederAssignment channel =  GetChannel();

					// Direct RUSI call
					DataContractBiz.TrayFeederAssignment objectData = channel.Reload(base.OID, ParentId, ServerObjectId);
					// The fetched data goes through LoadData, so for a resource object that is
					// already loaded it is not applied.
					LoadData(objectData);
					SessionInstance.IsServiceAlive = true;
					break;
				} catch(CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
				} catch(SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
				} catch(Exception e) {
					Logger.DoLog("TrayFeederAssignment.Reload(): Got exception!",Logger.LogLevel.Error, e);
					throw;
				}
			}
			//End of the User Code
		}
		/// <summary>Offset X vector relative to the parent object. Units are in mm's.  The x direction is parallel to the direction the board moves through
		/// the printer/placement machine. An error occurs when the value is set out of DefaultValue enabled bounds -999.999 - 999.999.</summary>
		[RangeValue(-999.999, 999.999)]
		[DefaultValue(0)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double OffsetX {
			get {
				return _fieldOffsetX;
			}
			// The setter does not check the RangeValue bounds itself. The value is sent to the
			// server as given.
			set {
				// Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting
				// any of these again makes no server call and no rollback entry.
				if (_fieldOffsetX.Equals(value)) return;

                // The scope is committed only after the loop. An exception other than a
                // communication or socket error leaves the using block without Commit.
                using (TransactionScope ts = new TransactionScope(SessionInstance)) {
                    // Retry Count goes here
                    for (Int32 attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; ) {
                        try {
                            // While the session is marked dead and is not initializing, no call is
                            // made. ForceCheckAlive checks the service and may advance attempt,
                            // then the loop tests the condition again.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // If service is dead, force check of service status.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }

                            // The channel is fetched again on every attempt rather than reused
                            // from a failed one.
                            ServiceContractBiz.ITrayFeederAssignment channel = GetChannel();

                            // Direct RUSI call
                            channel.set_OffsetX(base.OID, ParentId, ServerObjectId, (Double)value);
                            // Must run before the assignment below. It records the value being
                            // replaced, which Undo later puts back.
                            RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_OffsetX, this);
                            _fieldOffsetX = value;
                            // Only a completed call marks the service alive again.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        } catch (SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        } catch (Exception e) {
                            Logger.DoLog("TrayFeederAssignment:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    ts.Commit();
                }
			}
		}
		/// <summary>Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through
		/// the printer/placement machine. An error occurs when the value is set out of DefaultValue enabled bounds -999.999 - 999.999.</summary>
		[RangeValue(-999.999, 999.999)]
		[DefaultValue(0)]
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double OffsetY {
			get {
				return _fieldOffsetY;
			}
			set {
				if (_fieldOffsetY.Equals(value)) return;

                using (TransactionScope ts = new TransactionScope(SessionInstance)) {
                    // Retry Count goes here
                    for (Int32 attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; ) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // If service is dead, force check of service status.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }

                            ServiceContractBiz.ITrayFeederAssignment channel = GetChannel();

                            // Direct RUSI call
                            channel.set_OffsetY(base.OID, ParentId, ServerObjectId, (Double)value);
                            RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_OffsetY, this);
                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        } catch (SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        } catch (Exception e) {
                            Logger.DoLog("TrayFeederAssignment:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    ts.Commit();
                }
			}
		}
		/// <summary>Offset Z vector relative to the parent object. An error occurs when the value is set out of DefaultValue enabled bounds -999.999 - 999.999.</summary>
		[RangeValue(-999.999, 999.999)]
		[DefaultValue(0)]
		[Documentation("Offset Z vector relative to the parent object.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double OffsetZ {
			get {
				return _fieldOffsetZ;
			}
			set {
				if (_fieldOffsetZ.Equals(value)) return;
				
                using (TransactionScope ts = new TransactionScope(SessionInstance)) {
                    // Retry Count goes here
                    for (Int32 attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; ) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // If service is dead, force check of service status.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }

                            ServiceContractBiz.ITrayFeederAssignment channel = GetChannel();

                            // Direct RUSI call
                            channel.set_OffsetZ(base.OID, ParentId, ServerObjectId, (Double)value);
                            RollbackManager.Set(_fieldOffsetZ, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_OffsetZ, this);
                            _fieldOffsetZ = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        } catch (SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        } catch (Exception e) {
                            Logger.DoLog("TrayFeederAssignment:double OffsetZ: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    ts.Commit();
                }
			}
		}
		/// <summary>Specify the default orientation of the tray.  Values can be 0, 90, 180, or 270.</summary>
		[DefaultValue(ProxyBizTypes.Orientation90Degrees.Value0)]
		[Documentation("Specify the default orientation of the tray.  Values can be 0, 90, 180, or 270.")]
		[Model(true)]
		public ProxyBizTypes.Orientation90Degrees Orientation {
			get {
				return _fieldOrientation;
			}
			set {
				if (_fieldOrientation.Equals(value)) return;
				
                using (TransactionScope ts = new TransactionScope(SessionInstance)) {
                    // Retry Count goes here
                    for (Int32 attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; ) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // If service is dead, force check of service status.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }

                            ServiceContractBiz.ITrayFeederAssignment channel = GetChannel();

                            // Direct RUSI call
                            channel.set_Orientation_Int(base.OID, ParentId, ServerObjectId, (Int32)value);
                            RollbackManager.Set(_fieldOrientation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_Orientation, this);
                            _fieldOrientation = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        } catch (SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        } catch (Exception e) {
                            Logger.DoLog("TrayFeederAssignment:ProxyBizTypes.Orientation90Degrees Orientation: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    ts.Commit();
                }
			}
		}
		/// <summary>
		/// Reports the stored association id to the server. It uses the same retry rules as the
		/// property setters but has no TransactionScope.
		/// </summary>
		protected override void OnUpdatedAssociation() {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TrayFeederAssignment.OnUpdatedAssociation()");
			}

			
			// Retry Count goes here
			for (Int32 attempt=0; attempt < SessionInstance.MaxNumberOfRetryAttempts; ) {
				 try {
					 if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing ) {
						 // If service is dead, force check of service status.
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						continue;
					 }

					ServiceContractBiz.ITrayFeederAssignment channel =  GetChannel();

					// Direct RUSI call
					channel.AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (Int32) _aid);
					SessionInstance.IsServiceAlive = true;
					break;
				} catch(CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
				} catch(SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
				} catch(Exception e) {
					Logger.DoLog("TrayFeederAssignment.OnUpdatedAssociation(): Got exception!",Logger.LogLevel.Error, e);
					throw;
				}
			}
			//End of the User Code
		}	// End of OnUpdatedAssociation()
		private ServiceContractBiz.ITrayFeederAssignment GetChannel () {
			// The channel is looked up from the session by contract name on every call.
			return SessionManager.GetChannel<ServiceContractBiz.ITrayFeederAssignment>("ITrayFeederAssignment", SessionInstance);
		}
		object IProxy.GetProxy () {
			return GetChannel();
		}
		#region Process Notifications

		internal override void ProcessCreateNotification(DataContractNotification.NotificationCreateSubObject notificationCreate) {
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;	// used for proper "Collection Subject To" handling
				OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid) {
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(DataContractNotification.NotificationUpdate notificationUpdate) {
			// Server-side changes are written straight to the fields, with no server call and no
			// rollback record. SetVersionAndUpdate receives each packet's version along with its
			// value.
			foreach (DataContractNotification.NotificationUpdatePacket np in notificationUpdate.Packets) {
				Int32 packetVersion = np.Version;
				switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) np.PropertyId_Int) {
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_OffsetX:
						// The unboxing cast needs NewValue to hold a boxed Double. Any other boxed
						// numeric type throws InvalidCastException.
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_OffsetX, packetVersion, ref _fieldOffsetX, (Double) np.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_OffsetY:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_OffsetY, packetVersion, ref _fieldOffsetY, (Double) np.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_OffsetZ:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_OffsetZ, packetVersion, ref _fieldOffsetZ, (Double) np.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_Orientation:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_Orientation, packetVersion, ref _fieldOrientation, (ProxyBizTypes.Orientation90Degrees) np.NewValue);
						break;
					default:
						// Property ids not handled here are passed on rather than dropped.
						OnCustomProcessUpdateNotification(np);
						break;
				}
			}
		}

		#endregion																				   
		#region FindObject
		public override IObject FindObject (Int32 nOid) {
			IObject retValue = null;

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TrayFeederAssignment[{1}]:FindObject({0})", nOid, base.OID);
			}

			try {
				retValue = InternalFindObject(nOid);
			} catch (Exception e) {
				Logger.DoLog("TrayFeederAssignment.FindObject(): Got exception!",Logger.LogLevel.Error, e);
				throw;
			} finally {
				// The finally block logs on every exit. When InternalFindObject throws, retValue
				// is still null, so a "did not find" line is logged before the exception
				// propagates.
				if (retValue != null) {
					Logger.DoLog("TrayFeederAssignment[{2}].FindObject({0}) found object type: {1}", nOid, retValue.GetType().Name, base.OID);
				} else {
					Logger.DoLog("TrayFeederAssignment[{1}].FindObject({0}) did not find Object", nOid, base.OID);
				}
			}
			return retValue;
		}
		#endregion
		#region FindObjectDeep
		public override IObject FindObjectDeep (Int32 nOid) {
			IObject retValue = null;

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TrayFeederAssignment[{1}]:FindObjectDeep({0})", nOid, base.OID);
			}

			try {
				retValue = InternalFindObjectDeep(nOid);
			} catch (Exception e) {
				Logger.DoLog("TrayFeederAssignment.FindObjectDeep(): Got exception!",Logger.LogLevel.Error, e);
				throw;
			} finally {
				if (retValue != null) {
					Logger.DoLog("TrayFeederAssignment[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retValue.GetType().Name, base.OID);
				} else {
					Logger.DoLog("TrayFeederAssignment[{1}].FindObjectDeep({0}) did not find Object", nOid, base.OID);
				}
			}
			return retValue;
		}
		#endregion
		#region GetChildServerObjects
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects) {
			// Checked before the try, because the finally block reads dictServerObjects.Count.
			if (dictServerObjects == null) {
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TrayFeederAssignment[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, base.OID);
			}

			try {
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch (Exception e) {
				Logger.DoLog("TrayFeederAssignment.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error, e);
				throw;
			} finally {
				Logger.DoLog("TrayFeederAssignment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, base.OID, dictServerObjects.Count);
			}
		}
		#endregion
		#region GetChildSubObjects
		public override void GetChildSubObjects(List<IObject> childObjects) {
			if (childObjects == null) {
				throw new ArgumentNullException("childObjects");
			}

			try {
				InternalGetChildSubObjects(childObjects);
			} catch (Exception e) {
				Logger.DoLog("TrayFeederAssignment.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		#region FindServerObject
		public override IObject FindServerObject(Int32 nServerObjectId) {
			IObject retValue = null;

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TrayFeederAssignment[{1}]:FindServerObject({0})", nServerObjectId, base.OID);
			}

			try {
				retValue = InternalFindServerObject(nServerObjectId);
			} catch (Exception e) {
				Logger.DoLog("TrayFeederAssignment.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			} finally {
				if (retValue != null) {
					Logger.DoLog("TrayFeederAssignment[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retValue.GetType().Name, base.OID);
				} else {
					Logger.DoLog("TrayFeederAssignment[{1}].FindServerObject({0}) did not find Object", nServerObjectId, base.OID);
				}
			}
			return retValue;
		}

		#endregion
		public override Boolean IsReferencedInHierarchy(Int32 nOid) {
			Boolean bRetValue = false;

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TrayFeederAssignment[{1}]:IsReferencedInHierarchy({0})", nOid, base.OID);
			}

			try {
				bRetValue = InternalIsReferencedInHierarchy(nOid);
			} catch (Exception e) {
				Logger.DoLog("TrayFeederAssignment.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, e);
				throw;
			} finally {
				// Runs on every exit. When the search throws, the logged result is false.
				Logger.DoLog("TrayFeederAssignment[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetValue, base.OID);
			}

			return bRetValue;
		}
		void IUndo.Undo(UndoOperation operation) {
			// Only the first property of the operation is applied.
			UndoProperty property = operation[0];
			PropertyId propertyId = property.Id;
			object oValue = property.Value;
			switch (propertyId) {
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_OffsetX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId.ToString () + "] " +
						"Value ] [" + _fieldOffsetX.ToString () + "] Orig Value = [" + oValue + "].", "Undo");
					// The current and recorded values are swapped. The field takes the recorded
					// value directly, with no server call. The cast needs the recorded value to be
					// a boxed Double.
					object temp_fieldOffsetX = _fieldOffsetX;
					_fieldOffsetX = (Double) oValue;
					oValue = temp_fieldOffsetX;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_OffsetY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId.ToString () + "] " +
						"Value ] [" + _fieldOffsetY.ToString () + "] Orig Value = [" + oValue + "].", "Undo");
					object temp_fieldOffsetY = _fieldOffsetY;
					_fieldOffsetY = (Double) oValue;
					oValue = temp_fieldOffsetY;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_OffsetZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId.ToString () + "] " +
						"Value ] [" + _fieldOffsetZ.ToString () + "] Orig Value = [" + oValue + "].", "Undo");
					object temp_fieldOffsetZ = _fieldOffsetZ;
					_fieldOffsetZ = (Double) oValue;
					oValue = temp_fieldOffsetZ;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayFeederAssignment_Orientation:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId.ToString () + "] " +
						"Value ] [" + _fieldOrientation.ToString () + "] Orig Value = [" + oValue + "].", "Undo");
					object temp_fieldOrientation = _fieldOrientation;
					// The recorded value must be a boxed Orientation90Degrees or its underlying
					// Int32, or the unboxing cast throws.
					_fieldOrientation = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees) oValue;
					oValue = temp_fieldOrientation;
					break;
				default:
					oValue = OnCustomUndo(propertyId, oValue);
					break;
			}
		}
		public override IObject InternalFindObject(Int32 nOid) {
			try {
				// This object matches its own OID before any sub object is searched.
				if (base.OID == nOid) return this;

				IObject retValue = null;

				retValue = OnInternalFindObject(nOid);
				return retValue;
			} catch (Exception e) {
				Logger.DoLog("TrayFeederAssignment.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override IObject InternalFindObjectDeep (Int32 nOid) {
			try {
				IObject retValue = null;

				if (base.OID == nOid) return this;

				retValue = OnInternalFindObjectDeep(nOid);

				return retValue;
			} catch (Exception e) {
				Logger.DoLog("TrayFeederAssignment.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		public override IObject InternalFindServerObject(Int32 nServerObjectId) {
			try {
				IObject retValue = null;
				// Unlike InternalFindObject, there is no comparison with this object's own id
				// here. Only the hook's result is returned.
				retValue = OnInternalFindServerObject(nServerObjectId);
				return retValue;
			} catch (Exception e) {
				Logger.DoLog("TrayFeederAssignment.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects) {
			try {
				// The int is a copy, so only the children see the deeper level. The caller's value
				// is unchanged.
				nHierarchyLevel++;  // Increment hierarchy level

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch (Exception e) {
				Logger.DoLog("TrayFeederAssignment.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects) {
			try {
				// This object is added before its sub objects, so a parent always comes before its
				// children in the list. No check is made for entries already present.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);	// Our subobject will add itself
			} catch (Exception e) {
				Logger.DoLog("TrayFeederAssignment.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid) {
			try {
				if (base.OID == nOid) {
					return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			} catch (Exception e) {
				Logger.DoLog("TrayFeederAssignment.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
	}
}
