using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Drawing;
using System.ComponentModel;

using Cyretix.As.Oib.Common.Proxy.Logging ;

using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes ;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses ;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces ;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects ;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback ;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types ;
using Cyretix.As.Oib.SiplacePro.Proxy.Types ;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
	/// <para>
    /// The class LeadCorner represents a lead corner, defined by a start point, two corner points,
    /// an end point and a color.
    /// </para>
	/// </summary>
    [Serializable]
    public sealed class LeadCorner : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        private PolygonPoint _fieldStartPoint ;
        private PolygonPoint _fieldCornerPoint1 ;
        private PolygonPoint _fieldCornerPoint2 ;
        private PolygonPoint _fieldEndPoint ;
        private Color _fieldColor ;

 		#region Constructors

        /// <summary>
        /// Use this constructor only if your client only has to handle one Siplace SPI adapter. If you are handling more than one adapter in your client \
        /// you always have to pass the additional reference variable. Refer to the other constructors below.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadCorner(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadCorner( Color ? objColor )
        {
            // Constructor

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting LeadCorner(objColor)" );
            }

            using ( TransactionScope objScope = new TransactionScope( SessionInstance ) )
            {
                int nRetryAttempts = 0 ;
                while ( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if( false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing )
                        {
                            ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryAttempts );
                        }
                        else
                        {
                            Contracts.Data.Business.Objects.LeadCorner data = new Contracts.Data.Business.Objects.LeadCorner() ;

                            if ( objColor.HasValue )
                            {
                                data.Color = objColor.Value ;
                            }                       

                            this.LoadData( GetChannel().CreateWithInitialData( data ) ) ;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch ( System.ServiceModel.CommunicationException ex )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch ( Exception ex )
                    {
                        Logger.DoLog( "LeadCorner(System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, ex );
                        throw ;
                    }
                }
                objScope.Commit() ;
            }
        }

        public LeadCorner( Color ? objColor , Session session ) : base(session)
        {
            // Constructor

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting LeadCorner(objColor)" );
            }

            using ( TransactionScope objScope = new TransactionScope( SessionInstance ) )
            {
                int nRetryAttempts = 0 ;
                while ( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if( false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing )
                        {
                            ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryAttempts );
                        }
                        else
                        {
                            Contracts.Data.Business.Objects.LeadCorner data = new Contracts.Data.Business.Objects.LeadCorner() ;

                            if ( objColor.HasValue )
                            {
                                data.Color = objColor.Value ;
                            }                       

                            this.LoadData( GetChannel().CreateWithInitialData( data ) ) ;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch ( System.ServiceModel.CommunicationException ex )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex )
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                    }
                    catch ( Exception ex )
                    {
                        Logger.DoLog( "LeadCorner(System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
                        throw ;
                    }
                }
                objScope.Commit() ;
            }
        }

        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);

            //Only add resource objects and not glue object to the ObjectCache
            if ( _session != null && true == this.IsResourceObject )
            {
                _session.ObjectCache.AddStaticNonServer( this.OID , this ) ;
            }

            this.SetParentsAfterDeserialization() ;
        }

        /// <summary>
        /// Use this constructor only if your client only has to handle one Siplace SPI adapter. If you are handling more than one adapter in your client \
        /// you always have to pass the additional reference variable. Refer to the other constructors below.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadCorner(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadCorner(  )
        {
            // Constructor

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting LeadCorner()" );
            }

            int nRetryAttempts = 0 ;
            while ( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
            {
                try
                {
                    if( false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing )
                    {
                        ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryAttempts );
                    }
                    else
                    {
                        this.LoadData( GetChannel().Create() ) ;
                        SessionInstance.IsServiceAlive = true;

                        return;
                    }
                }
                catch ( System.ServiceModel.CommunicationException ex )
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex )
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
                catch ( Exception ex )
                {
                    Logger.DoLog( "LeadCorner(): Got exception!", Logger.LogLevel.Error, ex );
                    throw ;
                }
            }
       }

        public LeadCorner( Session session ) : base(session)
        {
            // Constructor

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting LeadCorner()" );
            }

            int nRetryAttempts = 0 ;
            while ( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
            {
                try
                {
                    if( false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing )
                    {
                        ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryAttempts );
                    }
                    else
                    {
                        this.LoadData( GetChannel().Create() ) ;
                        SessionInstance.IsServiceAlive = true;

                        return;
                    }
                }
                catch ( System.ServiceModel.CommunicationException ex )
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex )
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
                catch ( Exception ex )
                {
                    Logger.DoLog( "LeadCorner(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
                    throw ;
                }
            }
       }

        internal LeadCorner( Contracts.Data.Business.Objects.LeadCorner data , IObject parent , Session session ) : base( session )
        {
            // Constructor
            this.SetParent( parent , true , true ) ;
            this.LoadData( data ) ;
            this.AddToServerObjectSubObjectCache( parent );
       }

        internal LeadCorner( Contracts.Data.Business.Objects.LeadCorner data , IObject parent , AssociationId aid , Session session ) : base( session )
        {
            // Constructor
            this.SetParent( parent , false , true ) ;
            this.LoadData( data ) ;

            this._aid = aid ;

            this.AddToServerObjectSubObjectCache( parent );
       }

        internal LeadCorner( IObject parent , NotificationCreateSubObject notificationCreate , Session session ) : base(  session , notificationCreate  )
        {
            // Constructor
            this.SetParent( parent , false , true ) ;

            this.UpdateObjectType(  Types.ObjectType.LeadCorner   ) ;

            if ( notificationCreate.NotificationUpdate != null )
            {
                this.ProcessUpdateNotification( notificationCreate.NotificationUpdate );
            }

            this.IsLoaded = true ;

            this.AddToServerObjectSubObjectCache( parent );
       }

        internal LeadCorner( IObject parent , AssociationId aid , Session session ) : base(  session  )
        {
            // Constructor
            this.SetParent( parent , false , true ) ;

            this.UpdateObjectType(  Types.ObjectType.LeadCorner   ) ;

            this._aid = aid ;

            this.IsLoaded = true ;

            this.AddToServerObjectSubObjectCache( parent );
       }

        internal override void LoadDataFromBase( Contracts.Data.Architecture.BaseClasses.ObjectBase data )
        {
            Contracts.Data.Business.Objects.LeadCorner myData = data as Contracts.Data.Business.Objects.LeadCorner ;

            if ( myData != null )
            {
                LoadData( myData ) ;
            }
        }

        internal void LoadData( Contracts.Data.Business.Objects.LeadCorner data )
        {
            lock ( LockObject )
            {
                // Prevent data reload for resource objects !
                if( this.IsLoaded && this.IsResourceObject )
                {
                    return ;
                }
                Logger.DoLog( "Loading LeadCorner with OID: {0}" , data.OID ) ;

                this.IsLoaded = false;

                if ( data.OID < 0 )
                {
                    if ( SessionInstance.MapOids.ContainsKey( data.OID ) )
                    {
                        data.OID = SessionInstance.MapOids[ data.OID ];
                    }
                }

                this.SetOid( data.OID ) ;

                base.LoadData( data ) ;

                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated( this.OID , this ) ;

                this._fieldColor = data.Color ;
                if ( data.StartPoint != null )
                {
                    if ( _fieldStartPoint != null && _fieldStartPoint.OID == data.StartPoint.OID && (int)_fieldStartPoint.ObjectType == data.StartPoint.ObjectType_Int )
                    {
                        _fieldStartPoint.LoadData( data.StartPoint ) ;
					}
                    else
                    {
                        _fieldStartPoint = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PolygonPoint , PolygonPoint>( this.SessionInstance , data.StartPoint , this , AssociationId.LeadCorner_m_spStartPoint , false ) ;
                    }
				}
                else
                {
                    _fieldStartPoint = null ;
                }
                if ( data.CornerPoint1 != null )
                {
                    if ( _fieldCornerPoint1 != null && _fieldCornerPoint1.OID == data.CornerPoint1.OID && (int)_fieldCornerPoint1.ObjectType == data.CornerPoint1.ObjectType_Int )
                    {
                        _fieldCornerPoint1.LoadData( data.CornerPoint1 ) ;
					}
                    else
                    {
                        _fieldCornerPoint1 = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PolygonPoint , PolygonPoint>( this.SessionInstance , data.CornerPoint1 , this , AssociationId.LeadCorner_m_spCornerPoint1 , false ) ;
                    }
				}
                else
                {
                    _fieldCornerPoint1 = null ;
                }
                if ( data.CornerPoint2 != null )
                {
                    if ( _fieldCornerPoint2 != null && _fieldCornerPoint2.OID == data.CornerPoint2.OID && (int)_fieldCornerPoint2.ObjectType == data.CornerPoint2.ObjectType_Int )
                    {
                        _fieldCornerPoint2.LoadData( data.CornerPoint2 ) ;
					}
                    else
                    {
                        _fieldCornerPoint2 = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PolygonPoint , PolygonPoint>( this.SessionInstance , data.CornerPoint2 , this , AssociationId.LeadCorner_m_spCornerPoint2 , false ) ;
                    }
				}
                else
                {
                    _fieldCornerPoint2 = null ;
                }
                if ( data.EndPoint != null )
                {
                    if ( _fieldEndPoint != null && _fieldEndPoint.OID == data.EndPoint.OID && (int)_fieldEndPoint.ObjectType == data.EndPoint.ObjectType_Int )
                    {
                        _fieldEndPoint.LoadData( data.EndPoint ) ;
					}
                    else
                    {
                        _fieldEndPoint = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PolygonPoint , PolygonPoint>( this.SessionInstance , data.EndPoint , this , AssociationId.LeadCorner_m_spEndPoint , false ) ;
                    }
				}
                else
                {
                    _fieldEndPoint = null ;
                }

                if ( this.IsResourceObject )
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer( this.OID , this ) ;
                }

                this.UpdateObjectType( Types.ObjectType.LeadCorner  ) ;

                this.OnLoadDataComplete( data ) ;

                this.IsLoaded = true;
            }
        }

        public override void Reload()
        {
            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting LeadCorner.Reload()" );
            }

            int nRetryAttempts = 0 ;
            while ( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
            {
                try
                {
                    if( false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing )
                    {
                        ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryAttempts );
                    }
                    else
                    {
                        Contracts.Data.Business.Objects.LeadCorner data = this.GetChannel().Reload( this.OID , this.ParentId, this.ServerObjectId) ;

                        this.LoadData( data ) ;
                        SessionInstance.IsServiceAlive = true;

                        return;
                    }
                }
                catch ( System.ServiceModel.CommunicationException ex )
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex )
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
                catch ( Exception ex )
                {
                    Logger.DoLog( "LeadCorner.Reload(): Got exception!", Logger.LogLevel.Error, ex );
                    throw ;
                }
            }
       }

 		#endregion Constructors

        #region Properties

        /// <summary>
        /// <para>
        /// The start point of the lead corner.
        /// </para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "Start point" ) ]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true ) ]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite ) ]
#if !SILVERLIGHT
#pragma warning disable 1591
        [TypeConverter( typeof ( ExpandableObjectConverter ) ) ]
#pragma warning restore 1591
#endif
        public PolygonPoint StartPoint 
        {
            get
            {
                return _fieldStartPoint ;
            }
        }

        /// <summary>
        /// <para>
        /// If there is a gap between CornerPoint1 and CornerPoint2, then this means that the Corner is rounded!
        /// </para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "If there is a gap between CornerPoint1 and CornerPoint2, then this means that the Corner is rounded!" ) ]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true ) ]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite ) ]
#if !SILVERLIGHT
#pragma warning disable 1591
        [TypeConverter( typeof ( ExpandableObjectConverter ) ) ]
#pragma warning restore 1591
#endif
        public PolygonPoint CornerPoint1 
        {
            get
            {
                return _fieldCornerPoint1 ;
            }
        }

        /// <summary>
        /// <para>
        /// If there is a gap between CornerPoint1 and CornerPoint2, then this means that the Corner is rounded!
        /// </para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "If there is a gap between CornerPoint1 and CornerPoint2, then this means that the Corner is rounded!" ) ]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true ) ]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite ) ]
#if !SILVERLIGHT
#pragma warning disable 1591
        [TypeConverter( typeof ( ExpandableObjectConverter ) ) ]
#pragma warning restore 1591
#endif
        public PolygonPoint CornerPoint2 
        {
            get
            {
                return _fieldCornerPoint2 ;
            }
        }

        /// <summary>
        /// <para>
        /// End point
        /// </para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "End point" ) ]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true ) ]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite ) ]
#if !SILVERLIGHT
#pragma warning disable 1591
        [TypeConverter( typeof ( ExpandableObjectConverter ) ) ]
#pragma warning restore 1591
#endif
        public PolygonPoint EndPoint 
        {
            get
            {
                return _fieldEndPoint ;
            }
        }

		/// <summary>
		/// <para>
		/// Changes an object's color
		/// </para>
		/// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation( "Changes an object's color" ) ]
#pragma warning disable 1591
        [DefaultValue(null)]
#pragma warning restore 1591
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true ) ]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive ) ]
        public Color Color 
        {

            get
            {
                return _fieldColor ;
            }
			set
            {
                if ( _fieldColor.Equals( value ) )
                {
                    return ;
                }

                //Set data in database 
                using ( TransactionScope objScope = new TransactionScope( SessionInstance ) )
                {
                    int nRetryAttempts = 0 ;
                    while ( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if( false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing )
                            {
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryAttempts );
                            }
                            else
                            {
                                this.GetChannel().set_Color( this.OID , ParentId, ServerObjectId, value  ) ;

                                RollbackManager.Set( _fieldColor , PropertyId.LeadCorner_Color , this ) ;

                                //Write the new value in the property 
                                _fieldColor = value ;
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch ( System.ServiceModel.CommunicationException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch ( Exception ex )
                        {
                            Logger.DoLog( "LeadCorner:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex );
                            throw ;
                        }
                    }
                    objScope.Commit() ;
                }
            }
		}

		#endregion Properties

        #region Association Updaters

        protected override void OnUpdatedAssociation(  )
        {
            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog( "Starting LeadCorner.OnUpdatedAssociation()" ) ;
            }

            int nRetryAttempts = 0 ;
            while ( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
            {
                try
                {
                    if( false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing )
                    {
                        ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryAttempts );
                    }
                    else
                    {
                        this.GetChannel().AssociationChanged_Int( this.ServerObjectId , this.ParentId, this.ServerObjectId , ( int )this._aid ) ;
                        SessionInstance.IsServiceAlive = true;

                        return;
                    }
                }
                catch ( System.ServiceModel.CommunicationException ex )
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex )
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                }
                catch ( Exception ex )
                {
                    Logger.DoLog( "LeadCorner.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex );
                    throw ;
                }
            }
        }


        #endregion Association Updaters

        #region Abstract Method Implementation

        private Contracts.Service.Business.Objects.ILeadCorner GetChannel()
        {
            return SessionManager.GetChannel< ILeadCorner >( "ILeadCorner" , SessionInstance ) ;
        }

        object IProxy.GetProxy()
        {
            return GetChannel() ;
        }

        internal override void ProcessCreateNotification( NotificationCreateSubObject notificationCreate )
        {
            switch( ( AssociationId ) notificationCreate.AID_Int )
            {
                case AssociationId.LeadCorner_m_spStartPoint :

                    //Validate the Old object reference
                    if ( _fieldStartPoint == null || _fieldStartPoint.OID == 0 )
                    {
                        _fieldStartPoint = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< PolygonPoint >( this.SessionInstance , notificationCreate , this ) ;
                    }			
                    break ;
                case AssociationId.LeadCorner_m_spCornerPoint1 :

                    //Validate the Old object reference
                    if ( _fieldCornerPoint1 == null || _fieldCornerPoint1.OID == 0 )
                    {
                        _fieldCornerPoint1 = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< PolygonPoint >( this.SessionInstance , notificationCreate , this ) ;
                    }			
                    break ;
                case AssociationId.LeadCorner_m_spCornerPoint2 :

                    //Validate the Old object reference
                    if ( _fieldCornerPoint2 == null || _fieldCornerPoint2.OID == 0 )
                    {
                        _fieldCornerPoint2 = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< PolygonPoint >( this.SessionInstance , notificationCreate , this ) ;
                    }			
                    break ;
                case AssociationId.LeadCorner_m_spEndPoint :

                    //Validate the Old object reference
                    if ( _fieldEndPoint == null || _fieldEndPoint.OID == 0 )
                    {
                        _fieldEndPoint = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< PolygonPoint >( this.SessionInstance , notificationCreate , this ) ;
                    }			
                    break ;
                default :
                    OnCustomProcessCreateNotification( notificationCreate ) ;
                    break ;
            }		
         }

        internal override bool ProcessDeleteSubObjectNotification( int nDeleteSubObjectOid )
        {
            if ( _fieldStartPoint != null )
            {
                if ( ( ( IObject ) _fieldStartPoint ).OID == nDeleteSubObjectOid )
                {
                    if ( this.ServerParentNamed != null )
                    {
                        this.ServerParentNamed.RemoveSubObject( _fieldStartPoint ) ;
                    }
                    _fieldStartPoint = null ;
                    return true ;
                }
            }
            if ( _fieldCornerPoint1 != null )
            {
                if ( ( ( IObject ) _fieldCornerPoint1 ).OID == nDeleteSubObjectOid )
                {
                    if ( this.ServerParentNamed != null )
                    {
                        this.ServerParentNamed.RemoveSubObject( _fieldCornerPoint1 ) ;
                    }
                    _fieldCornerPoint1 = null ;
                    return true ;
                }
            }
            if ( _fieldCornerPoint2 != null )
            {
                if ( ( ( IObject ) _fieldCornerPoint2 ).OID == nDeleteSubObjectOid )
                {
                    if ( this.ServerParentNamed != null )
                    {
                        this.ServerParentNamed.RemoveSubObject( _fieldCornerPoint2 ) ;
                    }
                    _fieldCornerPoint2 = null ;
                    return true ;
                }
            }
            if ( _fieldEndPoint != null )
            {
                if ( ( ( IObject ) _fieldEndPoint ).OID == nDeleteSubObjectOid )
                {
                    if ( this.ServerParentNamed != null )
                    {
                        this.ServerParentNamed.RemoveSubObject( _fieldEndPoint ) ;
                    }
                    _fieldEndPoint = null ;
                    return true ;
                }
            }            

            return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) ;
        }

        internal override void ProcessUpdateNotification( NotificationUpdate notificationUpdate ) 
        {
            foreach( NotificationUpdatePacket packet in notificationUpdate.Packets )
            {
                int version = packet.Version;

                switch( ( PropertyId ) packet.PropertyId_Int )
                {
                    case PropertyId.LeadCorner_StartPoint :
                        SetVersionAndUpdate< PolygonPoint >( PropertyId.LeadCorner_StartPoint , version , ref _fieldStartPoint , ( PolygonPoint ) packet.NewValue );
                        break ;
                    case PropertyId.LeadCorner_CornerPoint1 :
                        SetVersionAndUpdate< PolygonPoint >( PropertyId.LeadCorner_CornerPoint1 , version , ref _fieldCornerPoint1 , ( PolygonPoint ) packet.NewValue );
                        break ;
                    case PropertyId.LeadCorner_CornerPoint2 :
                        SetVersionAndUpdate< PolygonPoint >( PropertyId.LeadCorner_CornerPoint2 , version , ref _fieldCornerPoint2 , ( PolygonPoint ) packet.NewValue );
                        break ;
                    case PropertyId.LeadCorner_EndPoint :
                        SetVersionAndUpdate< PolygonPoint >( PropertyId.LeadCorner_EndPoint , version , ref _fieldEndPoint , ( PolygonPoint ) packet.NewValue );
                        break ;
                    case PropertyId.LeadCorner_Color :
                        _fieldColor = packet.ColorValue ;
                        break ;
                    default :
                        OnCustomProcessUpdateNotification( packet ) ;
                        break ;
                }
			}
        }

        #endregion Abstract Method Implementation

        #region IFindObject

        public override IObject FindObject( int nOid )
        {
            IObject foundObject = null;

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog( "Starting LeadCorner[{1}]:FindObject({0})" , nOid , this.OID );
            }
            try
            {
                foundObject = InternalFindObject( nOid );
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "LeadCorner.FindObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                if ( foundObject != null )
                    Logger.DoLog( "LeadCorner[{2}].FindObject({0}) found object type: {1}" , nOid , foundObject.GetType().Name, this.OID );
                else
                    Logger.DoLog("LeadCorner[{1}].FindObject({0}) did not find Object", nOid, this.OID);
            }
            return foundObject;
        }
        public override IObject FindObjectDeep( int nOid )
        {
            IObject foundObject = null;

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog( "Starting LeadCorner[{1}]:FindObjectDeep({0})" , nOid , this.OID );
            }
            try
            {
                foundObject = InternalFindObjectDeep( nOid );
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "LeadCorner.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                if ( foundObject != null )
                    Logger.DoLog( "LeadCorner[{2}].FindObjectDeep({0}) found object type: {1}" , nOid , foundObject.GetType().Name, this.OID );
                else
                    Logger.DoLog("LeadCorner[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
            }
            return foundObject;
        }

        public override void GetChildServerObjects( bool bOnlyIncludeLoaded , int nHierarchyLevel , Dictionary< ServerObjectBase , int > dictServerObjects )
        {
            if ( dictServerObjects == null )
            {
                throw new System.ArgumentNullException( "dictServerObjects" );
            }

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog( "Starting LeadCorner[{2}]:GetChildServerObjects({0},{1})" , bOnlyIncludeLoaded , nHierarchyLevel , this.OID );
            }
            try
            {
                InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel , dictServerObjects );
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "LeadCorner.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                Logger.DoLog( "LeadCorner[{2}]:GetChildServerObjects({0},{1}) returning {3} objects." , bOnlyIncludeLoaded , nHierarchyLevel , this.OID , dictServerObjects.Count );
            }    
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
			}
            try
            {
                InternalGetChildSubObjects( childObjects ) ;
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "LeadCorner.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        public override IObject FindServerObject( int nServerObjectId )
        {
            IObject foundObject = null;

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog( "Starting LeadCorner[{1}]:FindServerObject({0})" , nServerObjectId , this.OID );
            }
            try
            {
                foundObject = InternalFindServerObject( nServerObjectId );
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "LeadCorner.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                if ( foundObject != null )
                    Logger.DoLog( "LeadCorner[{2}].FindServerObject({0}) found object type: {1}" , nServerObjectId , foundObject.GetType().Name, this.OID );
                else
                    Logger.DoLog("LeadCorner[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
            }
            return foundObject;
        }
        public override bool IsReferencedInHierarchy( int nOid )
        {
            bool retVal = false;

            if ( Logger.IsDebugEnabled )
            {
                Logger.DoLog( "Starting LeadCorner[{1}]:IsReferencedInHierarchy({0})" , nOid , this.OID );
            }
            try
            {
                retVal = InternalIsReferencedInHierarchy( nOid );
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "LeadCorner.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                Logger.DoLog( "LeadCorner[{2}].IsReferencedInHierarchy({0}) returning: {1}" , nOid , retVal , this.OID );
            }
            return retVal;
        }

        #endregion IFindObject

        #region IUndo

        void IUndo.Undo( UndoOperation operation )
        {
            UndoProperty undoRec    = operation[ 0 ] ;
            PropertyId  propId      = undoRec.Id ;
            Object      value       = undoRec.Value ;

            switch( propId )
            {
			case PropertyId.LeadCorner_Color :
				Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + this.OID + "]" + " PropertyId [" + propId + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");
				Object tempVal = _fieldColor ;
				_fieldColor = ( Color ) value ;
				value = tempVal ;
				break ;

            default :
                value = OnCustomUndo( propId , value ) ;
                break ;
            }
        }

        #endregion IUndo

        #region CompositeObject&NameObject Support

        public override IObject InternalFindObject( int nOid )
        {
            try
            {
                if ( this.OID == nOid )
                {
                    return this;
                }

                IObject foundObject = null ;
                if ( _fieldStartPoint != null )
                {
                    foundObject = ( ( InternalIObject ) _fieldStartPoint ).InternalFindObject( nOid ) ;
                    if ( foundObject != null )
                    {
                        return foundObject ;
                    }
                    if ( ( ( IObject ) _fieldStartPoint ).OID == nOid )
                    {
                        return _fieldStartPoint ;
                    }
                }
                if ( _fieldCornerPoint1 != null )
                {
                    foundObject = ( ( InternalIObject ) _fieldCornerPoint1 ).InternalFindObject( nOid ) ;
                    if ( foundObject != null )
                    {
                        return foundObject ;
                    }
                    if ( ( ( IObject ) _fieldCornerPoint1 ).OID == nOid )
                    {
                        return _fieldCornerPoint1 ;
                    }
                }
                if ( _fieldCornerPoint2 != null )
                {
                    foundObject = ( ( InternalIObject ) _fieldCornerPoint2 ).InternalFindObject( nOid ) ;
                    if ( foundObject != null )
                    {
                        return foundObject ;
                    }
                    if ( ( ( IObject ) _fieldCornerPoint2 ).OID == nOid )
                    {
                        return _fieldCornerPoint2 ;
                    }
                }
                if ( _fieldEndPoint != null )
                {
                    foundObject = ( ( InternalIObject ) _fieldEndPoint ).InternalFindObject( nOid ) ;
                    if ( foundObject != null )
                    {
                        return foundObject ;
                    }
                    if ( ( ( IObject ) _fieldEndPoint ).OID == nOid )
                    {
                        return _fieldEndPoint ;
                    }
                }

                foundObject = OnInternalFindObject( nOid ) ;

                return foundObject;
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "LeadCorner.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        public override IObject InternalFindObjectDeep( int nOid )
        {
            try
            {
                IObject foundObject = null;
                if ( this.OID == nOid )
                {
                    return this;
                }

                if ( _fieldStartPoint != null )
                {
                    foundObject = ( ( InternalIObject ) _fieldStartPoint ).InternalFindObjectDeep( nOid );
                    if ( foundObject != null )
                    {
                        return foundObject;
                    }
                    if ( ( ( IObject ) _fieldStartPoint ).OID == nOid )
                    {
                        return _fieldStartPoint ;
                    }
                }
                if ( _fieldCornerPoint1 != null )
                {
                    foundObject = ( ( InternalIObject ) _fieldCornerPoint1 ).InternalFindObjectDeep( nOid );
                    if ( foundObject != null )
                    {
                        return foundObject;
                    }
                    if ( ( ( IObject ) _fieldCornerPoint1 ).OID == nOid )
                    {
                        return _fieldCornerPoint1 ;
                    }
                }
                if ( _fieldCornerPoint2 != null )
                {
                    foundObject = ( ( InternalIObject ) _fieldCornerPoint2 ).InternalFindObjectDeep( nOid );
                    if ( foundObject != null )
                    {
                        return foundObject;
                    }
                    if ( ( ( IObject ) _fieldCornerPoint2 ).OID == nOid )
                    {
                        return _fieldCornerPoint2 ;
                    }
                }
                if ( _fieldEndPoint != null )
                {
                    foundObject = ( ( InternalIObject ) _fieldEndPoint ).InternalFindObjectDeep( nOid );
                    if ( foundObject != null )
                    {
                        return foundObject;
                    }
                    if ( ( ( IObject ) _fieldEndPoint ).OID == nOid )
                    {
                        return _fieldEndPoint ;
                    }
                }

                foundObject = OnInternalFindObjectDeep( nOid ) ;

                return foundObject;
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "LeadCorner.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        public override IObject InternalFindServerObject( int nServerObjectId )
        {
            try
            {
                IObject foundObject = null;

                if ( _fieldStartPoint != null )
                {
                    foundObject = ( ( InternalIObject ) _fieldStartPoint ).InternalFindServerObject( nServerObjectId );
                    if ( foundObject != null )
                    {
                        return foundObject;
                    }
                }
                if ( _fieldCornerPoint1 != null )
                {
                    foundObject = ( ( InternalIObject ) _fieldCornerPoint1 ).InternalFindServerObject( nServerObjectId );
                    if ( foundObject != null )
                    {
                        return foundObject;
                    }
                }
                if ( _fieldCornerPoint2 != null )
                {
                    foundObject = ( ( InternalIObject ) _fieldCornerPoint2 ).InternalFindServerObject( nServerObjectId );
                    if ( foundObject != null )
                    {
                        return foundObject;
                    }
                }
                if ( _fieldEndPoint != null )
                {
                    foundObject = ( ( InternalIObject ) _fieldEndPoint ).InternalFindServerObject( nServerObjectId );
                    if ( foundObject != null )
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindServerObject( nServerObjectId ) ;

                return foundObject;
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "LeadCorner.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded , int nHierarchyLevel , Dictionary<ServerObjectBase , int> dictServerObjects )
        {
            try
            {
                nHierarchyLevel++;

                if ( _fieldStartPoint != null && false == ( ( IObject ) _fieldStartPoint ).IsResourceObject )
                {
                    ( ( InternalIObject ) _fieldStartPoint ).InternalGetChildServerObjects( bOnlyIncludeLoaded , nHierarchyLevel , dictServerObjects );
                }
                if ( _fieldCornerPoint1 != null && false == ( ( IObject ) _fieldCornerPoint1 ).IsResourceObject )
                {
                    ( ( InternalIObject ) _fieldCornerPoint1 ).InternalGetChildServerObjects( bOnlyIncludeLoaded , nHierarchyLevel , dictServerObjects );
                }
                if ( _fieldCornerPoint2 != null && false == ( ( IObject ) _fieldCornerPoint2 ).IsResourceObject )
                {
                    ( ( InternalIObject ) _fieldCornerPoint2 ).InternalGetChildServerObjects( bOnlyIncludeLoaded , nHierarchyLevel , dictServerObjects );
                }
                if ( _fieldEndPoint != null && false == ( ( IObject ) _fieldEndPoint ).IsResourceObject )
                {
                    ( ( InternalIObject ) _fieldEndPoint ).InternalGetChildServerObjects( bOnlyIncludeLoaded , nHierarchyLevel , dictServerObjects );
                }

                OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel , dictServerObjects );
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "LeadCorner.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add( this );
                
                if ( _fieldStartPoint != null && false == ( ( IObject ) _fieldStartPoint ).IsResourceObject && false == ( ( IObject ) _fieldStartPoint ).IsNamedObject )
                {
                    ( ( InternalIObject ) _fieldStartPoint ).InternalGetChildSubObjects( childObjects );
                }
                if ( _fieldCornerPoint1 != null && false == ( ( IObject ) _fieldCornerPoint1 ).IsResourceObject && false == ( ( IObject ) _fieldCornerPoint1 ).IsNamedObject )
                {
                    ( ( InternalIObject ) _fieldCornerPoint1 ).InternalGetChildSubObjects( childObjects );
                }
                if ( _fieldCornerPoint2 != null && false == ( ( IObject ) _fieldCornerPoint2 ).IsResourceObject && false == ( ( IObject ) _fieldCornerPoint2 ).IsNamedObject )
                {
                    ( ( InternalIObject ) _fieldCornerPoint2 ).InternalGetChildSubObjects( childObjects );
                }
                if ( _fieldEndPoint != null && false == ( ( IObject ) _fieldEndPoint ).IsResourceObject && false == ( ( IObject ) _fieldEndPoint ).IsNamedObject )
                {
                    ( ( InternalIObject ) _fieldEndPoint ).InternalGetChildSubObjects( childObjects );
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "LeadCorner.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        public override bool InternalIsReferencedInHierarchy( int nOid )
        {
            try
            {
                if ( this.OID == nOid )
                {
                    return true;
                }

                if ( _fieldStartPoint != null )
                {
                    if ( ( ( InternalIObject ) _fieldStartPoint ).InternalIsReferencedInHierarchy( nOid ) )
                    {
                        return true;
                    }
                    if ( ( ( IObject ) _fieldStartPoint ).OID == nOid )
                    {
                        return true ;
                    }
                }
                if ( _fieldCornerPoint1 != null )
                {
                    if ( ( ( InternalIObject ) _fieldCornerPoint1 ).InternalIsReferencedInHierarchy( nOid ) )
                    {
                        return true;
                    }
                    if ( ( ( IObject ) _fieldCornerPoint1 ).OID == nOid )
                    {
                        return true ;
                    }
                }
                if ( _fieldCornerPoint2 != null )
                {
                    if ( ( ( InternalIObject ) _fieldCornerPoint2 ).InternalIsReferencedInHierarchy( nOid ) )
                    {
                        return true;
                    }
                    if ( ( ( IObject ) _fieldCornerPoint2 ).OID == nOid )
                    {
                        return true ;
                    }
                }
                if ( _fieldEndPoint != null )
                {
                    if ( ( ( InternalIObject ) _fieldEndPoint ).InternalIsReferencedInHierarchy( nOid ) )
                    {
                        return true;
                    }
                    if ( ( ( IObject ) _fieldEndPoint ).OID == nOid )
                    {
                        return true ;
                    }
                }

                return OnInternalIsReferencedInHierarchy( nOid );
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "LeadCorner.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        #endregion CompositeObject&NameObject Support
    }
}
