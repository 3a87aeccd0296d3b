using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Constants;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary> Defines a BoardDIB object (picture) for the Board.
    ///  It contains the bitmap blob, the parameter stream, shear, scale, rotation, image offset and the original file name.
    /// </summary>
    [Serializable]
    public sealed class BoardDIB : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        Blob _fieldBlob;
        /// <summary>
        /// The Blob is held as an OID in this coupler and resolved into _fieldBlob only on demand.
        /// The two must be changed together.
        /// </summary>
        readonly Coupler _fieldBlobId = new Coupler();
        StreamWrapper _fieldXMLBoardDIBParams;

        double _fieldShearX = 0;
        double _fieldShearY = 0;
        /// <summary>
        /// The scale starts at 100, matching the DefaultValue on ScaleX and ScaleY; the shear,
        /// rotate and offset fields start at 0.
        /// </summary>
        double _fieldScaleX = 100;
        double _fieldScaleY = 100;
        double _fieldRotate = 0;
        double _fieldImageOffsetX = 0;
        double _fieldImageOffsetY = 0;
        /// <summary>
        /// This starts as an empty string rather than null because the OriginalFileName setter
        /// calls Equals on it.
        /// </summary>
        string _fieldOriginalFileName = @"";

		/// <summary>
		/// This constructor is deprecated (work only for single session) use BoardDIB(ProxyArch.Session session) in new development.
		/// The data is created at the same time the BoardDIB is added to the server.
		/// </summary>
		/// <param name="objBlob">(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Blob) A blob is a large binary file for storing different image types</param>
		/// <param name="objXMLBoardDIBParams">(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StreamWrapper)</param>
		/// <param name="dShearX">(double?) The Shear value in the X direction. This will present the BoardDIB (picture) with a sheared effect in the drawing engine (or equivalent). The default is '0'.</param>
		/// <param name="dShearY">(double?) The Shear value in the Y direction. This will present the BoardDIB (picture) with a sheared effect in the drawing engine (or equivalent). The default is '0'.</param>
		/// <param name="dScaleX">(double?) The Scale value in the X direction. This will present the BoardDIB (picture) with this scaling factor (shrink or enlarge the picture) in the drawing engine (or equivalent). The default is '100'.</param>
		/// <param name="dScaleY">(double?) The Scale value in the Y direction. This will present the BoardDIB (picture) with this scaling factor (shrink or enlarge the picture) in the drawing engine (or equivalent). The default is '100'.</param>
		/// <param name="dRotate">(double?) Rotate <From type="ProxyBiz.RangeValue">(0, 359.9)</From> The default is '0'.</param>
		/// <param name="dImageOffsetX">(double?) The Image Offset value in the X direction. This will present the BoardDIB (picture) with an offset from the Board in the drawing engine (or equivalent). The default is '0'.</param>
		/// <param name="dImageOffsetY">(double?) The Image Offset value in the Y direction. This will present the BoardDIB (picture) with an offset from the Board in the drawing engine (or equivalent). The default is '0'.</param>
		/// <param name="strOriginalFileName">(string) The property stores the orginal file name (full path) for history purposes only. It is not used for any business rules, etc. The default is 'String.Empty'.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardDIB(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BoardDIB(
			Blob objBlob,
			StreamWrapper objXMLBoardDIBParams,
			Nullable<double> dShearX,
			Nullable<double> dShearY,
			Nullable<double> dScaleX,
			Nullable<double> dScaleY,
			Nullable<double> dRotate,
			Nullable<double> dImageOffsetX,
			Nullable<double> dImageOffsetY,
			string strOriginalFileName)
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting BoardDIB(objBlob==null?0:objBlob.OID,objXMLBoardDIBParams==null?0:objXMLBoardDIBParams.OID,dShearX,dShearY,dScaleX,dScaleY,dRotate,dImageOffsetX,dImageOffsetY,strOriginalFileName)"); }
			using (TransactionScope transactionScopeNonStatic = new TransactionScope(SessionInstance))
			{
				// Each pass either checks the service or tries the create call. i is passed by ref
				// to ForceCheckAlive and HandleCommunicationError, so those helpers can change how
				// many passes remain. Only CommunicationException and SocketException lead to
				// another pass. Any other exception is logged and rethrown before Commit is
				// reached.
				for (int i = 0; i < (int)SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						// While the session is initializing, the call is tried even if the service
						// is not marked alive.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						else
						{
							Contracts.Data.Business.Objects.BoardDIB data = new Contracts.Data.Business.Objects.BoardDIB();
							// A null argument leaves the matching member of the contract object
							// unset. For the Blob and the StreamWrapper only the OID is sent, not
							// the content.
							if (objBlob != null)
							{
								data.Blob = objBlob.OID;
							}
							if (objXMLBoardDIBParams != null)
							{
								data.XMLBoardDIBParams = new Contracts.Data.Business.Objects.StreamWrapper() { OID = objXMLBoardDIBParams.OID };
							}
							if (dShearX.HasValue)
							{
								data.ShearX = dShearX.Value;
							}
							if (dShearY.HasValue)
							{
								data.ShearY = dShearY.Value;
							}
							if (dScaleX.HasValue)
							{
								data.ScaleX = dScaleX.Value;
							}
							if (dScaleY.HasValue)
							{
								data.ScaleY = dScaleY.Value;
							}
							if (dRotate.HasValue)
							{
								data.Rotate = dRotate.Value;
							}
							if (dImageOffsetX.HasValue)
							{
								data.ImageOffsetX = dImageOffsetX.Value;
							}
							if (dImageOffsetY.HasValue)
							{
								data.ImageOffsetY = dImageOffsetY.Value;
							}
							if (strOriginalFileName != null)
							{
								data.OriginalFileName = strOriginalFileName;
							}

							// Fields are filled from the contract the server returns, not from the
							// arguments. This also sets the OID and registers the object in the
							// cache.
							LoadData(GetChannel().CreateWithInitialData(data));
							// After one successful call the service is marked alive, so later
							// calls skip the alive check.
							SessionInstance.IsServiceAlive = true;

							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						continue;
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						continue;
					}
					catch (Exception e)
					{
						Logger.DoLog("BoardDIB(ProxyBiz.Blob objBlob,ProxyBiz.StreamWrapper objXMLBoardDIBParams,double? dShearX,double? dShearY,double? dScaleX,double? dScaleY,double? dRotate,double? dImageOffsetX,double? dImageOffsetY,string strOriginalFileName): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				transactionScopeNonStatic.Commit();
			}

		}

		/// <summary>
		/// The data is created at the same time the BoardDIB is added to the server.
		/// </summary>
		/// <param name="objBlob">(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Blob) A blob is a large binary file for storing different image types</param>
		/// <param name="objXMLBoardDIBParams">(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StreamWrapper)</param>
		/// <param name="dShearX">(double?) The Shear value in the X direction. This will present the BoardDIB (picture) with a sheared effect in the drawing engine (or equivalent). The default is '0'.</param>
		/// <param name="dShearY">(double?) The Shear value in the Y direction. This will present the BoardDIB (picture) with a sheared effect in the drawing engine (or equivalent). The default is '0'.</param>
		/// <param name="dScaleX">(double?) The Scale value in the X direction. This will present the BoardDIB (picture) with this scaling factor (shrink or enlarge the picture) in the drawing engine (or equivalent). The default is '100'.</param>
		/// <param name="dScaleY">(double?) The Scale value in the Y direction. This will present the BoardDIB (picture) with this scaling factor (shrink or enlarge the picture) in the drawing engine (or equivalent). The default is '100'.</param>
		/// <param name="dRotate">(double?) Rotate <From type="ProxyBiz.RangeValue">(0, 359.9)</From> The default is '0'.</param>
		/// <param name="dImageOffsetX">(double?) The Image Offset value in the X direction. This will present the BoardDIB (picture) with an offset from the Board in the drawing engine (or equivalent). The default is '0'.</param>
		/// <param name="dImageOffsetY">(double?) The Image Offset value in the Y direction. This will present the BoardDIB (picture) with an offset from the Board in the drawing engine (or equivalent). The default is '0'.</param>
		/// <param name="strOriginalFileName">(string) The property stores the orginal file name (full path) for history purposes only. It is not used for any business rules, etc. The default is 'String.Empty'.</param>
		/// <param name="session">(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session) The session instance that the object is created on. If you are only using one spi session then you can user the deprecated constructor or create object methods without this parameter. 
		/// </param>
		public BoardDIB(
			Blob objBlob,
			StreamWrapper objXMLBoardDIBParams,
			Nullable<double> dShearX,
			Nullable<double> dShearY,
			Nullable<double> dScaleX,
			Nullable<double> dScaleY,
			Nullable<double> dRotate,
			Nullable<double> dImageOffsetX,
			Nullable<double> dImageOffsetY,
			string strOriginalFileName,
			Architecture.Objects.Session session
			)
			: base(session)
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting BoardDIB(objBlob==null?0:objBlob.OID,objXMLBoardDIBParams==null?0:objXMLBoardDIBParams.OID,dShearX,dShearY,dScaleX,dScaleY,dRotate,dImageOffsetX,dImageOffsetY,strOriginalFileName)"); }
			using (TransactionScope transactionScopeNonStatic = new TransactionScope(SessionInstance))
			{
				// Same retry rules as the other data constructor: i can be changed by the helpers,
				// and only communication and socket errors lead to another pass.
				for (int i = 0; i < (int)SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						else
						{
							Contracts.Data.Business.Objects.BoardDIB data = new Contracts.Data.Business.Objects.BoardDIB();
							// A null argument leaves that member of the contract unset. Referenced
							// objects are sent by OID only.
							if (objBlob != null)
							{
								data.Blob = objBlob.OID;
							}
							if (objXMLBoardDIBParams != null)
							{
								data.XMLBoardDIBParams = new Contracts.Data.Business.Objects.StreamWrapper() { OID = objXMLBoardDIBParams.OID };
							}
							if (dShearX.HasValue)
							{
								data.ShearX = dShearX.Value;
							}
							if (dShearY.HasValue)
							{
								data.ShearY = dShearY.Value;
							}
							if (dScaleX.HasValue)
							{
								data.ScaleX = dScaleX.Value;
							}
							if (dScaleY.HasValue)
							{
								data.ScaleY = dScaleY.Value;
							}
							if (dRotate.HasValue)
							{
								data.Rotate = dRotate.Value;
							}
							if (dImageOffsetX.HasValue)
							{
								data.ImageOffsetX = dImageOffsetX.Value;
							}
							if (dImageOffsetY.HasValue)
							{
								data.ImageOffsetY = dImageOffsetY.Value;
							}
							if (strOriginalFileName != null)
							{
								data.OriginalFileName = strOriginalFileName;
							}

							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;

							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						continue;
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						continue;
					}
					catch (Exception e)
					{
						Logger.DoLog("BoardDIB(ProxyBiz.Blob objBlob,ProxyBiz.StreamWrapper objXMLBoardDIBParams,double? dShearX,double? dShearY,double? dScaleX,double? dScaleY,double? dRotate,double? dImageOffsetX,double? dImageOffsetY,string strOriginalFileName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				transactionScopeNonStatic.Commit();
			}

		}


        #region Implementation of IDeserializationCallback

        /// <summary>
        /// The session is set first because the cache and parent steps below depend on
        /// SessionInstance. Resource objects are added to the static cache again under their OID,
        /// and parents are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            SetParentsAfterDeserialization();
        }
        #endregion

		/// <summary>
		/// This constructor is deprecated (work only for single session) use BoardDIB(ProxyArch.Session session) in new development.
		/// Creates a blank BoardDIB .
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardDIB(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BoardDIB()
		{
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting BoardDIB()" ) ;
			}

			// Unlike the data constructors, this one opens no TransactionScope around the create
			// call.
			for ( int nRetry = 0 ; nRetry < ( int ) SessionInstance.MaxNumberOfRetryAttempts ; nRetry++ )
			{
				try
				{
					if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
					}
					else
					{
						// Create sends no initial data, so every field comes from the server's
						// answer.
						LoadData( GetChannel().Create() ) ;
						SessionInstance.IsServiceAlive = true ;
						break ;
					}
				}
				catch ( System.ServiceModel.CommunicationException communicationException )
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
					continue;
				}
				catch ( System.Net.Sockets.SocketException socketException )
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					continue;
				}
				catch ( Exception e )
				{
					Logger.DoLog( "BoardDIB(): Got exception!" , Logger.LogLevel.Error , e ) ;
					throw ;
				}
			}
		}

		/// <summary>
		/// Creates a blank BoardDIB .
		/// </summary>
		/// <param name="session">(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session) The session instance that the object is created on. If you are only using one spi session then you can user the deprecated constructor or create object methods without this parameter. 
		/// </param>
		public BoardDIB(Architecture.Objects.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardDIB()");
			}

			for (int nRetry = 0; nRetry < (int)SessionInstance.MaxNumberOfRetryAttempts; nRetry++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
					}
					else
					{
						// Create sends no initial data; every field comes from the server's
						// answer.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException communicationException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
					continue;
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					continue;
				}
				catch (Exception e)
				{
					Logger.DoLog("BoardDIB(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Creates an Object Instance by passing the data from the server
		/// </summary>
		/// <param name="data">(Contracts.Data.Business.Objects.BoardDIB) The data for the object instance</param>
		/// <param name="parent">(IObject) A link to the parent object.</param>
		/// <param name="session">(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session) The session instance that the object is created on. If you are only using one spi session then you can user the deprecated constructor or create object methods without this parameter. 
		/// </param>
		internal BoardDIB(Contracts.Data.Business.Objects.BoardDIB data, Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// This constructor passes true as SetParent's second argument; the other internal
			// constructors pass false.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an Object Instance by passing the data from the server
		/// </summary>
		/// <param name="data">(ProxyContracts.Business.Objects.BoardDIB) The data for the object instance</param>
		/// <param name="parent">(IObject) A link to the parent object.</param>
		/// <param name="aid">(Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)</param>
		/// <param name="session">(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session) The session instance that the object is created on. If you are only using one spi session then you can user the deprecated constructor or create object methods without this parameter. 
		/// </param>
		internal BoardDIB(Contracts.Data.Business.Objects.BoardDIB data, Architecture.Interfaces.IObject parent, Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is stored after LoadData, so LoadData and its hook run before
			// _aid is set.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an Object Instance based on a create notification
		/// </summary>
		/// <param name="parent">(IObject) A link to the parent object.</param>
		/// <param name="notificationCreate">(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject) The create notification which contains the data to create the object.</param>
		/// <param name="session">(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session) The session instance that the object is created on. If you are only using one spi session then you can user the deprecated constructor or create object methods without this parameter. 
		/// </param>
		internal BoardDIB(Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			// The parent is set before the update packets are applied. IsLoaded is set true only
			// after them, and the object is entered in the parent's cache last, so the update is
			// applied before the object is registered.
			SetParent(parent, false, true);

			UpdateObjectType(Types.ObjectType.BoardDIB);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an Object Instance by using default information
		/// </summary>
		/// <param name="parent">(IObject) A link to the parent object.</param>
		/// <param name="aid">(Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)</param>
		/// <param name="session">(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session) The session instance that the object is created on. If you are only using one spi session then you can user the deprecated constructor or create object methods without this parameter. 
		/// </param>
		internal BoardDIB(Architecture.Interfaces.IObject parent, Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.BoardDIB);
			_aid = aid;

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Contract data of any other type is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			if (data as Contracts.Data.Business.Objects.BoardDIB != null)
			{
				LoadData((Contracts.Data.Business.Objects.BoardDIB)data);
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary> Copies all data from the contract argument into the business object instance.
		/// </summary>
		/// <param name="data">Contracts.Data.Business.Objects.BoardDIB</param>
		////////////////////////////////////////////////////////////////////////////////////////////
		internal void LoadData(Contracts.Data.Business.Objects.BoardDIB data)
		{
			// The early return below means a resource object that is already loaded keeps its
			// state. Reload, the constructors and LoadDataFromBase all pass through here, so none
			// of them change such an object.
			lock (LockObject)
			{
				//In the Reserved and Loaded States we should really ignore any/all updates except from the server
				if (IsLoaded && IsResourceObject) return;

				Logger.DoLog("Loading BoardDIB with OID: {0}", data.OID);

				// IsLoaded stays false for the whole load and is set true only after
				// OnLoadDataComplete. An exception between here and the end leaves it false.
				IsLoaded = false;

				// A negative OID is looked up in the session's MapOids and replaced by the mapped
				// value when an entry exists; without an entry the negative OID is kept. This runs
				// before SetOid and the cache inserts below, so the object and both caches use the
				// mapped value.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				SetOid(data.OID);
				base.LoadData(data);
				// This runs after SetOid, so the newly created cache is keyed by the mapped OID,
				// not the negative one.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				_fieldShearX = data.ShearX;
				_fieldShearY = data.ShearY;
				_fieldScaleX = data.ScaleX;
				_fieldScaleY = data.ScaleY;
				_fieldRotate = data.Rotate;
				_fieldImageOffsetX = data.ImageOffsetX;
				_fieldImageOffsetY = data.ImageOffsetY;
				_fieldOriginalFileName = data.OriginalFileName;
				_fieldBlobId.SetOID(data.Blob, SessionInstance);
				// The resolved Blob is dropped so the getter resolves it again from the coupler's
				// new OID. Keeping it would hand out the Blob that belonged to the previous data.
				_fieldBlob = null;

				if (data.XMLBoardDIBParams != null)
				{
					// The existing StreamWrapper is reused only when both its OID and its object
					// type match the incoming data, so references to it held elsewhere keep seeing
					// current data. Any mismatch makes the helper fetch or create a wrapper under
					// AssociationId.BoardDIB_m_spXMLBoardDIBParams.
					if (_fieldXMLBoardDIBParams != null && _fieldXMLBoardDIBParams.OID == data.XMLBoardDIBParams.OID && (int)_fieldXMLBoardDIBParams.ObjectType == data.XMLBoardDIBParams.ObjectType_Int)
					{
						_fieldXMLBoardDIBParams.LoadData(data.XMLBoardDIBParams);
					}
					else
					{
						_fieldXMLBoardDIBParams = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(SessionInstance, data.XMLBoardDIBParams, this, AssociationId.BoardDIB_m_spXMLBoardDIBParams, false);
					}
				}
				else
				{
					_fieldXMLBoardDIBParams = null;
				}

				// Resource objects are also placed in the static cache, the same registration
				// deserialization performs.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}

				// The object type is set before OnLoadDataComplete, so the hook sees it as
				// BoardDIB.
				UpdateObjectType(Types.ObjectType.BoardDIB);

				OnLoadDataComplete(data);
				IsLoaded = true;

			}
		}

		/////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Resets this object's properties to the values in the SPI repository.
		/// </summary>
		public override void Reload()
		{
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting BoardDIB.Reload()" ) ;
			}

			for ( int nRetry = 0 ; nRetry < ( int ) SessionInstance.MaxNumberOfRetryAttempts ; nRetry++ )
			{
				try
				{
					if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
					}
					else
					{
						// The reload is addressed by OID, ParentId and ServerObjectId. Its result
						// goes through LoadData, so a loaded resource object keeps its current
						// values.
						Contracts.Data.Business.Objects.BoardDIB data = GetChannel().Reload( OID , ParentId , ServerObjectId ) ;
						LoadData( data ) ;
						SessionInstance.IsServiceAlive = true ;
						break ;
					}
				}
				catch ( System.ServiceModel.CommunicationException communicationException )
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
					continue;
				}
				catch ( System.Net.Sockets.SocketException socketException )
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					continue;
				}
				catch ( Exception e )
				{
					Logger.DoLog( "BoardDIB.Reload(): Got exception!" , Logger.LogLevel.Error , e ) ;
					throw ;
				}
			}
		}

        /// <summary>
        /// Blob containing bitmap. A blob is a large binary file for storing different image types.  Use this type of link to maintain a live connection to a particular blob object.
        /// </summary>
        [Documentation("Blob containing bitmap. A blob is a large binary file for storing different image types.  Use this type of link to maintain a live connection to a particular blob object.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public Blob Blob 
		{ 
			get
            {
                try
                {
                    // Returns null when the coupler holds no OID. A resolved Blob is cached until
                    // LoadData, the setter or Undo replaces it.
                    if(_fieldBlob == null)
                    {
                        if(_fieldBlobId.IsLoaded)
                        {
                            _fieldBlob = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldBlobId);
                        }
                    }
                    return _fieldBlob ; 
                }
                catch (Exception e)
                {
                    Logger.DoLog("BoardDIB:ProxyBiz.Blob Blob: Got exception!", Logger.LogLevel.Error, e);
                    throw ;
                }
            }
			set
            {
				// Returns early when the value equals the resolved Blob, or when no Blob OID is
				// set and null is assigned. If the coupler holds an OID but the Blob has not been
				// resolved, _fieldBlob is null, so assigning that same Blob still goes to the
				// server.
				if ( ( _fieldBlob != null && _fieldBlob.Equals( value ) ) || ( !_fieldBlobId.IsLoaded && value == null ) )
				{
					return ;
				}
                ValidateObjectSessionInstances(value);
				using (TransactionScope transactionScopeNonStatic = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < (int)SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							else
							{
								// A Blob is stored by OID through set_BlobRef. Clearing uses
								// set_Blob with null and resets the coupler OID to 0, which is the
								// value Undo also uses for no Blob.
								if ( value != null )
								{
									GetChannel().set_BlobRef( OID , ParentId , ServerObjectId , value.OID ) ;
									_fieldBlobId.SetOID( value.OID , SessionInstance ) ;
									// The Blob reference as currently resolved is recorded for
									// rollback before it is replaced.
									RollbackManager.Set( _fieldBlob , PropertyId.BoardDIB_Blob , this ) ;
									_fieldBlob = value ;
								}
								else
								{
									GetChannel().set_Blob( OID , ParentId , ServerObjectId , null ) ;
									_fieldBlobId.SetOID( 0 , SessionInstance ) ;
									RollbackManager.Set( _fieldBlob , PropertyId.BoardDIB_Blob , this ) ;
									_fieldBlob = null ;
								}
								SessionInstance.IsServiceAlive = true ;
								break ;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
							continue;
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
							continue;
						}
						catch (Exception e)
						{
							Logger.DoLog("BoardDIB:ProxyBiz.Blob Blob: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScopeNonStatic.Commit();
				}
            }
        }

        /// <summary>
        /// Binary stream of parameters/ extended data. For internal use only.
        /// </summary>
        [Documentation("Binary stream of parameters/ extended data. For internal use only.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        public StreamWrapper XMLBoardDIBParams 
		{ 
			get
            {
                return _fieldXMLBoardDIBParams ; 
            }
			set
            {
				// Only a non-null current wrapper that equals the new value skips the call.
				// Assigning null while the field is already null still calls the server.
				if ( ( _fieldXMLBoardDIBParams != null && _fieldXMLBoardDIBParams.Equals( value ) ) )
				{
					return ;
				}
                ValidateObjectSessionInstances(value);
				using (TransactionScope transactionScopeNonStatic = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < (int)SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							else
							{
								// The old wrapper is detached, removed from the sub-object cache
								// and its parent cleared, before the new one is attached. The
								// reference check stops a wrapper that is assigned again from
								// being detached.
								if ( _fieldXMLBoardDIBParams != null && ( object ) _fieldXMLBoardDIBParams != ( object ) value )
								{
									_fieldXMLBoardDIBParams.RemoveFromSubObjectCacheAndSetParentNull() ;
								}
								if ( value != null )
								{
									GetChannel().set_XMLBoardDIBParams( OID , ParentId , ServerObjectId , value.OID ) ;
									RollbackManager.Set( _fieldXMLBoardDIBParams , PropertyId.BoardDIB_XMLBoardDIBParams , this ) ;
									_fieldXMLBoardDIBParams = value ;
									// The wrapper is owned by this object. It gets this object as
									// its parent and is entered in the server object's sub-object
									// cache, the same registration Undo performs.
									_fieldXMLBoardDIBParams.SetParent( this , false , true ) ;
									_fieldXMLBoardDIBParams.AddToServerObjectSubObjectCache( this );
								}
								else
								{
									GetChannel().set_XMLBoardDIBParams( OID , ParentId , ServerObjectId , null ) ;
									RollbackManager.Set( _fieldXMLBoardDIBParams , PropertyId.BoardDIB_XMLBoardDIBParams , this ) ;
									_fieldXMLBoardDIBParams = null ;
								}
								SessionInstance.IsServiceAlive = true ;
								break ;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
							continue;
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
							continue;
						}
						catch (Exception e)
						{
							Logger.DoLog("BoardDIB:ProxyBiz.StreamWrapper XMLBoardDIBParams: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScopeNonStatic.Commit();
				}
            }
        }

        /// <summary>
        /// The Shear value in the X direction. This will present the BoardDIB (picture) with a sheared effect in the drawing engine (or equivalent).
        /// </summary>
        [RangeValue(-1000, 1000)]
        [DefaultValue(0)]
        [Documentation("The Shear value in the X direction. This will present the BoardDIB (picture) with a sheared effect in the drawing engine (or equivalent).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ShearX
        {
			get
            {
                return _fieldShearX ;
            }
			set
			{
				// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning
				// either of these over its twin makes no server call and records no rollback
				// entry.
				if (_fieldShearX.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScopeNonStatic = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < (int)SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							else
							{
								// The server is called first. The rollback entry with the old
								// value and the field are updated only after the call returns, so
								// a failed call leaves both untouched and the next pass sends the
								// same value again.
								GetChannel().set_ShearX(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldShearX, PropertyId.BoardDIB_ShearX, this);
								_fieldShearX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
							continue;
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
							continue;
						}
						catch (Exception e)
						{
							Logger.DoLog("BoardDIB:double ShearX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScopeNonStatic.Commit();
				}
			}
        }

        /// <summary>
        /// The Shear value in the Y direction. This will present the BoardDIB (picture) with a sheared effect in the drawing engine (or equivalent).
        /// </summary>
        [RangeValue(-1000, 1000)]
        [DefaultValue(0)]
        [Documentation("The Shear value in the Y direction. This will present the BoardDIB (picture) with a sheared effect in the drawing engine (or equivalent).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ShearY
        {
			get
            {
                return _fieldShearY ;
            }
			set
			{
				// NaN equals NaN and 0.0 equals -0.0 here, so such writes make no server call.
				if (_fieldShearY.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScopeNonStatic = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < (int)SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							else
							{
								GetChannel().set_ShearY(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldShearY, PropertyId.BoardDIB_ShearY, this);
								_fieldShearY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
							continue;
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
							continue;
						}
						catch (Exception e)
						{
							Logger.DoLog("BoardDIB:double ShearY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScopeNonStatic.Commit();
				}
			}
        }

        /// <summary>
        /// The Scale value in the X direction. This will present the BoardDIB (picture) with this scaling factor (shrink or enlarge the picture) in the drawing engine (or equivalent).
        /// </summary>
        [RangeValue(1, 1000)]
        [DefaultValue(100)]
        [Documentation("The Scale value in the X direction. This will present the BoardDIB (picture) with this scaling factor (shrink or enlarge the picture) in the drawing engine (or equivalent).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ScaleX
        {
			get
            {
                return _fieldScaleX ;
            }
			set
			{
				// NaN equals NaN and 0.0 equals -0.0 here, so such writes make no server call.
				if (_fieldScaleX.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScopeNonStatic = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < (int)SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							else
							{
								GetChannel().set_ScaleX(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldScaleX, PropertyId.BoardDIB_ScaleX, this);
								_fieldScaleX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
							continue;
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
							continue;
						}
						catch (Exception e)
						{
							Logger.DoLog("BoardDIB:double ScaleX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScopeNonStatic.Commit();
				}
			}
        }

        /// <summary>
        /// The Scale value in the Y direction. This will present the BoardDIB (picture) with this scaling factor (shrink or enlarge the picture) in the drawing engine (or equivalent).
        /// </summary>
        [RangeValue(1, 1000)]
        [DefaultValue(100)]
        [Documentation("The Scale value in the Y direction. This will present the BoardDIB (picture) with this scaling factor (shrink or enlarge the picture) in the drawing engine (or equivalent).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ScaleY
        {
			get
            {
                return _fieldScaleY ;
            }
			set
			{
				if (_fieldScaleY.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScopeNonStatic = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < (int)SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							else
							{
								GetChannel().set_ScaleY(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldScaleY, PropertyId.BoardDIB_ScaleY, this);
								_fieldScaleY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
							continue;
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
							continue;
						}
						catch (Exception e)
						{
							Logger.DoLog("BoardDIB:double ScaleY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScopeNonStatic.Commit();
				}
			}
        }

        /// <summary>
        /// Rotate
        /// </summary>
        [RangeValue(0,359.9)]
        [DefaultValue(0)]
        [Documentation("Rotate")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Rotate
        {
			get
            {
                return _fieldRotate ;
            }
			set
			{
				// NaN equals NaN and 0.0 equals -0.0 here, so such writes make no server call.
				if (_fieldRotate.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScopeNonStatic = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < (int)SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							else
							{
								// The value is sent as given; no range is checked in this setter.
								GetChannel().set_Rotate(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldRotate, PropertyId.BoardDIB_Rotate, this);
								_fieldRotate = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
							continue;
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
							continue;
						}
						catch (Exception e)
						{
							Logger.DoLog("BoardDIB:double Rotate: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScopeNonStatic.Commit();
				}
			}
        }

        /// <summary>
        /// The Image Offset value in the X direction. This will present the BoardDIB (picture) with an offset from the Board in the drawing engine (or equivalent).
        /// </summary>
        [RangeValue(-1000, 1000)]
        [DefaultValue(0)]
        [Documentation("The Image Offset value in the X direction. This will present the BoardDIB (picture) with an offset from the Board in the drawing engine (or equivalent).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ImageOffsetX
        {
			get
            {
                return _fieldImageOffsetX ;
            }
			set
			{
				if (_fieldImageOffsetX.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScopeNonStatic = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < (int)SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							else
							{
								GetChannel().set_ImageOffsetX(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldImageOffsetX, PropertyId.BoardDIB_ImageOffsetX, this);
								_fieldImageOffsetX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
							continue;
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
							continue;
						}
						catch (Exception e)
						{
							Logger.DoLog("BoardDIB:double ImageOffsetX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScopeNonStatic.Commit();
				}
			}
        }

        /// <summary>
        /// The Image Offset value in the Y direction. This will present the BoardDIB (picture) with an offset from the Board in the drawing engine (or equivalent).
        /// </summary>
        [RangeValue(-1000, 1000)]
        [DefaultValue(0)]
        [Documentation("The Image Offset value in the Y direction. This will present the BoardDIB (picture) with an offset from the Board in the drawing engine (or equivalent).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ImageOffsetY
        {
			get
            {
                return _fieldImageOffsetY ;
            }
			set
			{
				// NaN equals NaN and 0.0 equals -0.0 here, so such writes make no server call.
				if (_fieldImageOffsetY.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScopeNonStatic = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < (int)SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							else
							{
								GetChannel().set_ImageOffsetY(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldImageOffsetY, PropertyId.BoardDIB_ImageOffsetY, this);
								_fieldImageOffsetY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
							continue;
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
							continue;
						}
						catch (Exception e)
						{
							Logger.DoLog("BoardDIB:double ImageOffsetY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScopeNonStatic.Commit();
				}
			}
        }

        /// <summary>
        /// The property stores the orginal file name (full path) for history purposes only. It is not used for any business rules, etc.
        /// </summary>
        [RangeValue(256)]
        [DefaultValue("")]
        [Documentation("The property stores the orginal file name (full path) for history purposes only. It is not used for any business rules, etc.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string OriginalFileName
        {
			get
            {
                return _fieldOriginalFileName ;
            }
			set
			{
				// string.Equals compares ordinally, so a change in letter case alone is sent to
				// the server.
				if (string.Equals(_fieldOriginalFileName, value))
				{
					return;
				}
				using (TransactionScope transactionScopeNonStatic = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < (int)SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							else
							{
								// Server first, then the rollback entry with the old name, then
								// the field, the same order as the numeric setters.
								GetChannel().set_OriginalFileName(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldOriginalFileName, PropertyId.BoardDIB_OriginalFileName, this);
								_fieldOriginalFileName = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
							continue;
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
							continue;
						}
						catch (Exception e)
						{
							Logger.DoLog("BoardDIB:string OriginalFileName: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScopeNonStatic.Commit();
				}
			}
        }

		protected override void OnUpdatedAssociation()
		{
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting BoardDIB.OnUpdatedAssociation()" ) ;
			}

			for ( int nRetry = 0 ; nRetry < ( int ) SessionInstance.MaxNumberOfRetryAttempts ; nRetry++ )
			{
				try
				{
					if ( ! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing )
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
					}
					else
					{
						// Only the server is told that the association changed, with _aid sent as
						// an int. No local field changes.
						GetChannel().AssociationChanged_Int( ServerObjectId, ParentId , ServerObjectId , ( int ) _aid ) ;
						SessionInstance.IsServiceAlive = true ;
						break ;
					}
				}
				catch ( System.ServiceModel.CommunicationException communicationException )
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
					continue;
				}
				catch ( System.Net.Sockets.SocketException socketException )
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
					continue;
				}
				catch ( Exception e )
				{
					Logger.DoLog( "BoardDIB.OnUpdatedAssociation(): Got exception!" , Logger.LogLevel.Error , e ) ;
					throw ;
				}
			}
		}

        /// <summary>
        /// A channel is requested from SessionManager on every call, so each retry pass uses the
        /// channel that is current for the session.
        /// </summary>
        Contracts.Service.Business.Objects.IBoardDIB GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IBoardDIB>("IBoardDIB", SessionInstance);
        }

		/// <summary>
		/// IProxy hands out the raw service channel, not this object.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			
			Types.AssociationId aid = (Types.AssociationId) notificationCreate.AID_Int;

			switch (aid)
			{
				case Types.AssociationId.BoardDIB_m_spXMLBoardDIBParams:
					// A create notification replaces the wrapper only when none is held or its OID
					// is still 0. An existing wrapper with a nonzero OID is kept.
					if (_fieldXMLBoardDIBParams == null || _fieldXMLBoardDIBParams.OID == 0)
					{
						_fieldXMLBoardDIBParams = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(SessionInstance, notificationCreate, this);
					}
					break;
				// Association ids not handled here go to the custom hook.
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// A delete matching the wrapper's OID removes it from the named server parent when there
		/// is one, clears the field and returns true. Any other OID is passed to the custom hook.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
    
			if (_fieldXMLBoardDIBParams!=null)
			{
				if (_fieldXMLBoardDIBParams.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldXMLBoardDIBParams);
					}
					_fieldXMLBoardDIBParams = null;
					return true;
				}
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification( Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate )
		{
			// Packets are applied in the order received. Each carries its own version, which is
			// passed with the property id to the update helper.
			foreach ( Contracts.Data.Architecture.Notifications.NotificationUpdatePacket item in notificationUpdate.Packets )
			{
				int version = item.Version;
				switch ( ( PropertyId ) item.PropertyId_Int )
				{
					case PropertyId.BoardDIB_BlobRef:
					    // For BlobRef, NewValue carries the Blob's OID as a boxed int. It is
					    // passed with both the coupler and the resolved field, not as a Blob
					    // object.
					    SetVersionAndUpdateReference<Blob>( PropertyId.BoardDIB_BlobRef , version , ref _fieldBlob , _fieldBlobId , ( int ) item.NewValue ) ;
					break ;
					case PropertyId.BoardDIB_XMLBoardDIBParams:
					    SetVersionAndUpdate<StreamWrapper>( PropertyId.BoardDIB_XMLBoardDIBParams , version , ref _fieldXMLBoardDIBParams , ( StreamWrapper ) item.NewValue ) ;
					break ;
					case PropertyId.BoardDIB_ShearX:
					    // The cast unboxes NewValue, so it must box a double exactly. A packet
					    // whose value is boxed as another numeric type, such as an int, throws
					    // InvalidCastException here instead of converting.
					    SetVersionAndUpdate<double>( PropertyId.BoardDIB_ShearX , version , ref _fieldShearX , ( double ) item.NewValue ) ;
					break ;
					case PropertyId.BoardDIB_ShearY:
					    SetVersionAndUpdate<double>( PropertyId.BoardDIB_ShearY , version , ref _fieldShearY , ( double ) item.NewValue ) ;
					break ;
					case PropertyId.BoardDIB_ScaleX:
					    SetVersionAndUpdate<double>( PropertyId.BoardDIB_ScaleX , version , ref _fieldScaleX , ( double ) item.NewValue ) ;
					break ;
					case PropertyId.BoardDIB_ScaleY:
					    SetVersionAndUpdate<double>( PropertyId.BoardDIB_ScaleY , version , ref _fieldScaleY , ( double ) item.NewValue ) ;
					break ;
					case PropertyId.BoardDIB_Rotate:
					    SetVersionAndUpdate<double>( PropertyId.BoardDIB_Rotate , version , ref _fieldRotate , ( double ) item.NewValue ) ;
					break ;
					case PropertyId.BoardDIB_ImageOffsetX:
					    SetVersionAndUpdate<double>( PropertyId.BoardDIB_ImageOffsetX , version , ref _fieldImageOffsetX , ( double ) item.NewValue ) ;
					break ;
					case PropertyId.BoardDIB_ImageOffsetY:
					    SetVersionAndUpdate<double>( PropertyId.BoardDIB_ImageOffsetY , version , ref _fieldImageOffsetY , ( double ) item.NewValue ) ;
					break ;
					case PropertyId.BoardDIB_OriginalFileName:
					    SetVersionAndUpdate<string>( PropertyId.BoardDIB_OriginalFileName , version , ref _fieldOriginalFileName , ( string ) item.NewValue ) ;
					break ;
					// Property ids not listed here go to the custom hook.
					default:
					    OnCustomProcessUpdateNotification( item ) ;
					break ;
				}
			}
		}
		
		public override IObject FindObject(int nOid)
		{
            IObject objectFound = null;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting BoardDIB[{1}]:FindObject({0})" , nOid , OID ) ;
			}

			try
			{
				objectFound = InternalFindObject( nOid ) ;
			}
			catch ( Exception e )
			{
				Logger.DoLog( "BoardDIB.FindObject(): Got exception!" , Logger.LogLevel.Error , e ) ;
				throw ;
			}
			finally
			{
				// This also runs when the search throws. objectFound is then still null, so "did
				// not find" is logged after the error entry.
				if ( objectFound != null )
				{
					Logger.DoLog( "BoardDIB[{2}].FindObject({0}) found object type: {1}" , nOid , objectFound.GetType().Name , OID ) ;
				}
				else
				{
					Logger.DoLog( "BoardDIB[{1}].FindObject({0}) did not find Object" , nOid , OID ) ;
				}
			}

            return objectFound;
		}

		public override IObject FindObjectDeep(int nOid)
		{
            IObject objectFound = null;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting BoardDIB[{1}]:FindObjectDeep({0})" , nOid , OID ) ;
			}

			try
			{
				objectFound = InternalFindObjectDeep( nOid ) ;
			}
			catch ( Exception e )
			{
				Logger.DoLog( "BoardDIB.FindObjectDeep(): Got exception!" , Logger.LogLevel.Error , e ) ;
				throw ;
			}
			finally
			{
				// This also runs after an exception, when objectFound is still null.
				if ( objectFound != null )
				{
					Logger.DoLog( "BoardDIB[{2}].FindObjectDeep({0}) found object type: {1}" , nOid , objectFound.GetType().Name , OID ) ;
				}
				else
				{
					Logger.DoLog( "BoardDIB[{1}].FindObjectDeep({0}) did not find Object" , nOid , OID ) ;
				}
			}

            return objectFound;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            // The null check comes before the debug log because the finally block reads
            // dictServerObjects.Count.
            if ( dictServerObjects == null ) throw new ArgumentNullException( "dictServerObjects" ) ;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting BoardDIB[{2}]:GetChildServerObjects({0},{1})" , bOnlyIncludeLoaded , nHierarchyLevel , OID ) ;
			}

			try
			{
				InternalGetChildServerObjects( bOnlyIncludeLoaded , nHierarchyLevel , dictServerObjects ) ;
			}
			catch ( Exception e )
			{
				Logger.DoLog( "BoardDIB.GetChildServerObjects(): Got exception!" , Logger.LogLevel.Error , e ) ;
				throw ;
			}
			finally
			{
				// Count is the size of the whole dictionary, including entries the caller passed
				// in, not only those added here.
				Logger.DoLog( "BoardDIB[{2}]:GetChildServerObjects({0},{1}) returning {3} objects." , bOnlyIncludeLoaded , nHierarchyLevel , OID , dictServerObjects.Count ) ;
			}
		}

		public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			// The argument is checked before the try so the error is not logged as a search
			// failure.
			if ( childObjects == null ) throw new ArgumentNullException( "childObjects" ) ;

			try
			{
				InternalGetChildSubObjects( childObjects ) ;
			}
			catch ( Exception e )
			{
				Logger.DoLog( "BoardDIB.GetChildSubObjects(): Got exception!" , Logger.LogLevel.Error , e ) ;
				throw ;
			}
		}

		public override IObject FindServerObject(int nServerObjectId)
		{
            IObject objectFound = null;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting BoardDIB[{1}]:FindServerObject({0})" , nServerObjectId , OID ) ;
			}

			try
			{
				objectFound = InternalFindServerObject( nServerObjectId ) ;
			}
			catch ( Exception e )
			{
				Logger.DoLog( "BoardDIB.FindServerObject(): Got exception!" , Logger.LogLevel.Error , e ) ;
				throw ;
			}
			finally
			{
				// This also runs when the search throws; objectFound is null in that case.
				if ( objectFound != null )
				{
					Logger.DoLog( "BoardDIB[{2}].FindServerObject({0}) found object type: {1}" , nServerObjectId , objectFound.GetType().Name , OID ) ;
				}
				else
				{
					Logger.DoLog( "BoardDIB[{1}].FindServerObject({0}) did not find Object" , nServerObjectId , OID ) ;
				}
			}

            return objectFound;
		}

		public override bool IsReferencedInHierarchy(int nOid)
		{
            bool bIsReferenced = false;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting BoardDIB[{1}]:IsReferencedInHierarchy({0})" , nOid , OID ) ;
			}

			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy( nOid ) ;
			}
			catch ( Exception e )
			{
				Logger.DoLog( "BoardDIB.IsReferencedInHierarchy(): Got exception!" , Logger.LogLevel.Error , e ) ;
				throw ;
			}
			finally
			{
				// This also runs after an exception, which then logs false.
				Logger.DoLog( "BoardDIB[{2}].IsReferencedInHierarchy({0}) returning: {1}" , nOid , bIsReferenced , OID ) ;
			}

            return bIsReferenced;
		}

		/// <summary>
		/// Undo writes the recorded value straight into the field. It makes no server call and
		/// records no new rollback entry. Only the first UndoProperty of the operation is read.
		/// </summary>
		void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			Object propertyValue = undoProperty.Value;

			switch (propertyId)
			{
				case PropertyId.BoardDIB_Blob:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID +
						"] PropertyId [" + propertyId + "] Value ] [" + _fieldBlob + "] Orig Value = [" + propertyValue + "].",
						"Undo" );
					// The coupler is kept in step with the restored Blob, with OID 0 when it is
					// null, the same as the setter does.
					Object tmp = _fieldBlob;
					_fieldBlob = (Blob) propertyValue;
					if (_fieldBlob != null)
					{
						_fieldBlobId.SetOID(_fieldBlob.OID, SessionInstance);
					}
					else
					{
						_fieldBlobId.SetOID(0, SessionInstance);
					}
					propertyValue = tmp;
					break;
				}
				case PropertyId.BoardDIB_XMLBoardDIBParams:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID +
						"] PropertyId [" + propertyId + "] Value ] [" + _fieldXMLBoardDIBParams + "] Orig Value = [" + propertyValue + "].",
						"Undo" );
					// This uses the same detach and attach steps as the XMLBoardDIBParams setter.
					// A wrapper that is restored onto itself is not detached.
					if (_fieldXMLBoardDIBParams != null)
						if ((object)_fieldXMLBoardDIBParams != (object)propertyValue)
						{
							_fieldXMLBoardDIBParams.RemoveFromSubObjectCacheAndSetParentNull();
						}
					Object tmp = _fieldXMLBoardDIBParams;
					_fieldXMLBoardDIBParams = (StreamWrapper) propertyValue;
					if (_fieldXMLBoardDIBParams != null)
					{
						_fieldXMLBoardDIBParams.SetParent(this, false, true);
						_fieldXMLBoardDIBParams.AddToServerObjectSubObjectCache(this);
					}
					propertyValue = tmp;
					break;
				}
				case PropertyId.BoardDIB_ShearX:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID +
						"] PropertyId [" + propertyId + "] Value ] [" + _fieldShearX + "] Orig Value = [" + propertyValue + "].",
						"Undo" );
					Object tmp = _fieldShearX;
					_fieldShearX = (double) propertyValue;
					propertyValue = tmp;
					break;
				}
				case PropertyId.BoardDIB_ShearY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID +
						"] PropertyId [" + propertyId + "] Value ] [" + _fieldShearY + "] Orig Value = [" + propertyValue + "].",
						"Undo" );
					Object tmp = _fieldShearY;
					_fieldShearY = (double) propertyValue;
					propertyValue = tmp;
					break;
				}
				case PropertyId.BoardDIB_ScaleX:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID +
						"] PropertyId [" + propertyId + "] Value ] [" + _fieldScaleX + "] Orig Value = [" + propertyValue + "].",
						"Undo" );
					Object tmp = _fieldScaleX;
					_fieldScaleX = (double) propertyValue;
					propertyValue = tmp;
					break;
				}
				case PropertyId.BoardDIB_ScaleY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID +
						"] PropertyId [" + propertyId + "] Value ] [" + _fieldScaleY + "] Orig Value = [" + propertyValue + "].",
						"Undo" );
					Object tmp = _fieldScaleY;
					_fieldScaleY = (double) propertyValue;
					propertyValue = tmp;
					break;
				}
				case PropertyId.BoardDIB_Rotate:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID +
						"] PropertyId [" + propertyId + "] Value ] [" + _fieldRotate + "] Orig Value = [" + propertyValue + "].",
						"Undo" );
					Object tmp = _fieldRotate;
					_fieldRotate = (double) propertyValue;
					propertyValue = tmp;
					break;
				}
				case PropertyId.BoardDIB_ImageOffsetX:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID +
						"] PropertyId [" + propertyId + "] Value ] [" + _fieldImageOffsetX + "] Orig Value = [" + propertyValue + "].",
						"Undo" );
					Object tmp = _fieldImageOffsetX;
					_fieldImageOffsetX = (double) propertyValue;
					propertyValue = tmp;
					break;
				}
				case PropertyId.BoardDIB_ImageOffsetY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID +
						"] PropertyId [" + propertyId + "] Value ] [" + _fieldImageOffsetY + "] Orig Value = [" + propertyValue + "].",
						"Undo" );
					Object tmp = _fieldImageOffsetY;
					_fieldImageOffsetY = (double) propertyValue;
					propertyValue = tmp;
					break;
				}
				case PropertyId.BoardDIB_OriginalFileName:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID +
						"] PropertyId [" + propertyId + "] Value ] [" + _fieldOriginalFileName + "] Orig Value = [" + propertyValue + "].",
						"Undo" );
					Object tmp = _fieldOriginalFileName;
					_fieldOriginalFileName = (string) propertyValue;
					propertyValue = tmp;
					break;
				}
				// Property ids not listed here go to the custom undo hook.
				default:
				{
					propertyValue = OnCustomUndo(propertyId, propertyValue);
					break;
				}
			}
		}

		/// <summary>
		/// This search is shallow for references: it checks this object, the owned wrapper and the
		/// custom hook, but never the Blob.
		/// </summary>
		public override IObject InternalFindObject( int nOid )
		{
			try
			{
				if ( OID == nOid )
				{
					return this ;
				}
				IObject objectFound = null ;
				if ( _fieldXMLBoardDIBParams != null )
				{
					// The wrapper's own search runs first. The direct OID check after it applies
					// only when that search returns null.
					objectFound = (( InternalIObject ) _fieldXMLBoardDIBParams ).InternalFindObject( nOid ) ;
					if ( objectFound != null )
					{
						return objectFound ;
					}
					if ( _fieldXMLBoardDIBParams.OID == nOid )
					{
						return _fieldXMLBoardDIBParams ;
					}
				}

				objectFound = OnInternalFindObject(nOid);
				return objectFound ;
			}
			catch ( Exception e )
			{
				Logger.DoLog( "BoardDIB.InternalFindObject(): Got exception!" , Logger.LogLevel.Error , e ) ;
				throw ;
			}
		}

		public override IObject InternalFindObjectDeep( int nOid )
		{
			try
			{
				IObject objectFound = null ;
				if ( OID == nOid )
				{
					return this ;
				}
				// The deep search resolves the Blob from the coupler if needed, so calling it can
				// create the Blob proxy as a side effect.
				if ( _fieldBlob == null && _fieldBlobId.IsLoaded)
				{
					_fieldBlob = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>( SessionInstance , _fieldBlobId ) ;
				}
				if ( _fieldBlob != null )
				{
					objectFound = (( InternalIObject ) _fieldBlob).InternalFindObjectDeep( nOid ) ;
					if ( objectFound != null )
					{
						return objectFound ;
					}
					if ( _fieldBlob.OID == nOid )
					{
						return _fieldBlob ;
					}
				}
				if ( _fieldXMLBoardDIBParams != null )
				{
					objectFound = (( InternalIObject ) _fieldXMLBoardDIBParams).InternalFindObjectDeep( nOid ) ;
					if ( objectFound != null )
					{
						return objectFound ;
					}
					if ( _fieldXMLBoardDIBParams.OID == nOid )
					{
						return _fieldXMLBoardDIBParams ;
					}
				}

				objectFound = OnInternalFindObjectDeep(nOid);
            return objectFound ;
			}
			catch ( Exception e )
			{
				Logger.DoLog( "BoardDIB.InternalFindObjectDeep(): Got exception!" , Logger.LogLevel.Error , e ) ;
				throw ;
			}
		}

		public override IObject InternalFindServerObject( int nServerObjectId )
		{
			try
			{
				IObject objectFound = null ;
				// The Blob is matched on the coupler OID, so it is resolved only when it is the
				// match being looked for.
				if ( _fieldBlobId.IsLoaded && _fieldBlobId.OID == nServerObjectId )
				{
					if ( _fieldBlob == null )
					{
						_fieldBlob = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>( SessionInstance , _fieldBlobId ) ;
					}
					Logger.DoLog( "FindServerObject({0}) found {1}." , nServerObjectId , _fieldBlob.ObjectType ) ;
					return _fieldBlob ;
				}
				// The wrapper is searched only after the Blob has not matched.
				if ( _fieldXMLBoardDIBParams != null )
				{
					objectFound = (( InternalIObject ) _fieldXMLBoardDIBParams).InternalFindServerObject( nServerObjectId ) ;
					if ( objectFound != null )
					{
						return objectFound ;
					}
				}

				objectFound = OnInternalFindServerObject(nServerObjectId);
            return objectFound ;
			}
			catch ( Exception e )
			{
				Logger.DoLog( "BoardDIB.InternalFindServerObject(): Got exception!" , Logger.LogLevel.Error , e ) ;
				throw ;
			}
		}

		public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded , int nHierarchyLevel , System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects )
		{
			try
			{
				// The level is raised once, so the Blob and anything the hooks add are recorded
				// one level below this object. Recursive calls receive the raised value.
				nHierarchyLevel++;
				// When bOnlyIncludeLoaded is false, the Blob is resolved from the coupler so it
				// can be listed. When it is true, only a Blob that is already resolved counts.
				if ( ! bOnlyIncludeLoaded )
				{
					if ( _fieldBlob == null && _fieldBlobId.IsLoaded)
					{
						_fieldBlob = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>( SessionInstance , _fieldBlobId ) ;
					}
				}
				if ( _fieldBlob != null && _fieldBlob.IsServerObject)
				{
					// ContainsKey keeps the level from the first time a server object is met. The
					// Blob's children are still walked on every visit.
					if ( ! dictServerObjects.ContainsKey( _fieldBlob ) )
					{
						dictServerObjects.Add( _fieldBlob , nHierarchyLevel ) ;
					}
					(( InternalIObject )_fieldBlob).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The wrapper itself is never added to the dictionary; only server objects found
				// below it are. A resource wrapper is not walked.
				if ( _fieldXMLBoardDIBParams != null && ! _fieldXMLBoardDIBParams.IsResourceObject)
				{
					(( InternalIObject ) _fieldXMLBoardDIBParams).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}

            catch ( Exception e )
			{
				Logger.DoLog( "BoardDIB.InternalGetChildServerObjects(): Got exception!" , Logger.LogLevel.Error , e ) ;
				throw ;
			}
		}

		public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list is in pre-order. The
				// wrapper is walked only when it is neither a resource nor a named object.
				childObjects.Add( this ) ;
				if ( _fieldXMLBoardDIBParams != null && ! _fieldXMLBoardDIBParams.IsResourceObject && ! _fieldXMLBoardDIBParams.IsNamedObject )
				{
					(( InternalIObject ) _fieldXMLBoardDIBParams).InternalGetChildSubObjects( childObjects ) ;
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch ( Exception e )
			{
				Logger.DoLog( "BoardDIB.InternalGetChildSubObjects(): Got exception!" , Logger.LogLevel.Error , e ) ;
				throw ;
			}
		}

		public override bool InternalIsReferencedInHierarchy( int nOid )
		{
			try
			{
				if ( OID == nOid )
				{
					return true ;
				}
				// Only a Blob that is already resolved is checked. A Blob known only by its
				// coupler OID is not resolved here and so does not count as referenced.
				if ( _fieldBlob != null )
				{
					if ( (( InternalIObject ) _fieldBlob ).InternalIsReferencedInHierarchy( nOid ) )
					{
						return true ;
					}
					if ( _fieldBlob.OID == nOid )
					{
						return true ;
					}
				}
				// The wrapper's own search runs before its OID is compared.
				if ( _fieldXMLBoardDIBParams != null )
				{
					if ( (( InternalIObject ) _fieldXMLBoardDIBParams ).InternalIsReferencedInHierarchy( nOid ) )
					{
						return true ;
					}
					if ( _fieldXMLBoardDIBParams.OID == nOid )
					{
						return true ;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch ( Exception e )
			{
				Logger.DoLog( "BoardDIB.InternalIsReferencedInHierarchy(): Got exception!" , Logger.LogLevel.Error , e ) ;
				throw ;
			}
		}

    }
}
