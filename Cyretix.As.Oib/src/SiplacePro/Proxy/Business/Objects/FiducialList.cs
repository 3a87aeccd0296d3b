using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using IObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject;

#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Represents a list of fiducial positions (FiducialList oject) on the board/panel for the SPI Adapter - Miscellaneous Board Details (MISCBD) Automated Function (AutoFunc). 
    /// The SPI adapter performs contour detection on the highest point footprint to acquire the inspection regions. 
    /// By default the adapter will discover 4 fiducials for inspection regioning. The FiducialList object allows the 4 fid/3 fid/2 fid option (SPIADAPTER- 379) and dynamically allows 
    /// the user to increase the fiducial setting, adding additional fiducials to form a fiducial mesh for better inspection region alignment. 
    /// </summary>
    [Serializable]
    public sealed class FiducialList : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        private DictionaryProxy<string, FiducialPlacement> _fieldFiducialPlacements;
        /// <summary>
        /// Defaults of 50 match the DefaultValue attributes. A server load overwrites them, and a
        /// create that passes a null weight lets the server choose that weight.
        /// </summary>
        private double _fieldAlignWeight = 50d;
        private double _fieldAlignWeightX = 50d;
        private double _fieldAlignWeightY = 50d;

        /// <summary>
        /// This object property links to the FiducialPlacementCollection, which lists locations of board, panel, local, screen fiducials and inkspots in the context of a FiducialList.
        /// </summary>
        [Documentation("This object property links to the FiducialPlacementCollection, which lists locations of board, panel, local, screen fiducials and inkspots in the context of a FiducialList.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.FiducialPlacementCollection_Token1)]
        [CollectionType("FiducialPlacement", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.FiducialPlacementCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<string, FiducialPlacement> FiducialPlacements
        {
            get { return _fieldFiducialPlacements; }
        }
	
	    /// <summary>
        /// To be hidden.  Sometimes a board and its corresponding screen image do not align exactly because they are not the exact same dimensions, 
        /// a result of screen stretch or low quality boards.  AlignWeight helps align normal-sized board and screen images in 2 fiducial mode by working with 
        /// corresponding board/screen fiducial locations where the best alignment occurs.
        /// Note: Two fiducial mode refers to the process during which a printer's vision system examines 2 board fiducials in conjunction with their 2 
        /// corresponding screen fiducials.
        /// 
        /// Set alignment weighting at 100% where the best alignment occurs at fiducial 1. 
        /// Set alignment weighting at 0% where the best alignment occurs at fiducial 2.  
        /// Use in between percentages when best alignment occurs between the fiducials.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(50)]
        [Documentation("To be hidden.  Sometimes a board and its corresponding screen image do not align exactly because they are not the exact same dimensions, a result of screen stretch or low quality boards.  AlignWeight helps align normal-sized board and screen images in 2 fiducial mode by working with corresponding board/screen fiducial locations where the best alignment occurs.Note: Two fiducial mode refers to the process during which a printer's vision system examines 2 board fiducials in conjunction with their 2 corresponding screen fiducials. Set alignment weighting at 100% where the best alignment occurs at fiducial 1.  Set alignment weighting at 0% where the best alignment occurs at fiducial 2.  Use in between percentages when best alignment occurs between the fiducials.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double AlignWeight
        {
            get {
                return _fieldAlignWeight;
            }
            set 
			{
                // Equals on double also treats NaN as equal to NaN, so setting the same value,
                // including NaN, makes no service call and writes no rollback entry.
                if ( _fieldAlignWeight.Equals(value) ) 
					return;

				// The transaction scope is opened before the lock is taken and committed after it
				// is released, so a rollback entry and its service call belong to one transaction.
				using ( TransactionScope tscope = new Architecture.Objects.TransactionScope( this.SessionInstance ) )
				{
					int retryCount = 0;
		            lock ( LockObject )
            		{
						while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
            		        try
                    		{
								// While the service is marked dead, and the session is not still
								// initializing, each pass only checks liveness. That check takes a
								// count from retryCount, so the loop stops after
								// MaxNumberOfRetryAttempts even if the service never comes back.
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									// Make a call to the WCF service to ensure the session is alive. This is a global session.
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryCount );
								}
								else
								{
                        			// Set on client
									GetChannel().set_AlignWeight_Long( OID_Long, ParentId_Long, ServerObjectId, (System.Double) value );
                        			// The old value goes to the rollback buffer only after the
                        			// service has accepted the new one. A failed call records
                        			// nothing and leaves the local field unchanged.
                        			RollbackManager.Set( this._fieldAlignWeight, PropertyId.FiducialList_AlignWeight, this );
                        			this._fieldAlignWeight = value;
                        			// A successful call marks the service alive again, so the next
                        			// call skips the liveness check.
                        			SessionInstance.IsServiceAlive = true;
                        			break;
								}
                    		}
							catch ( System.ServiceModel.CommunicationException comex )
							{
								// Communication and socket errors are counted through retryCount
								// and the loop runs again. Any other exception is logged and
								// rethrown at once, with no retry.
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, comex, SessionInstance );
							}
							catch ( System.Net.Sockets.SocketException sockEx )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, sockEx, SessionInstance );
							}
							catch ( Exception ex )
							{
								Logger.DoLog( "FiducialList:double AlignWeight: Got exception!", Logger.LogLevel.Error, ex );
								throw;
                        	}
						}
					}
					// Commit runs only when no exception escaped the loop; a rethrown exception
					// disposes the scope without a commit.
					tscope.Commit();
				}
			}
        }
	
	    /// <summary>
        /// Sometimes a board and its corresponding screen image do not align exactly because they are not the exact same dimensions, 
        /// a result of screen stretch or low quality boards.  AlignWeightX helps align large board and screen images along the board's 
        /// x axis in 3 fiducial mode by working with corresponding board/screen locations where the best alignment occurs.
        /// Note: In 3 fiducial mode, the printer vision system examines 3 board fiducials in conjunction with their 3 corresponding screen fiducials.
        /// 
        /// 0%X 0%Y indicates best alignment occurs at the board's bottom left corner. 
        /// 50%X 50%Y indicates best alignment occurs at the center of the board.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(50)]
        [Documentation("Sometimes a board and its corresponding screen image do not align exactly because they are not the exact same dimensions, a result of screen stretch or low quality boards.  AlignWeightX helps align large board and screen images along the board's x axis in 3 fiducial mode by working with corresponding board/screen locations where the best alignment occurs.Note: In 3 fiducial mode, the printer vision system examines 3 board fiducials in conjunction with their 3 corresponding screen fiducials.  0%X 0%Y indicates best alignment occurs at the board's bottom left corner.   50%X 50%Y indicates best alignment occurs at the center of the board.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double AlignWeightX
        {
            get {
                return _fieldAlignWeightX;
            }
            set 
			{
                // Same flow as AlignWeight: an unchanged value returns early; otherwise the
                // service call comes first, then the rollback entry and the local field.
                if ( _fieldAlignWeightX.Equals(value) ) 
					return;

				using ( TransactionScope tscope = new Architecture.Objects.TransactionScope( this.SessionInstance ) )
				{
					int retryCount = 0;
		            lock ( LockObject )
            		{
						while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
            		        try
                    		{
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									// Make a call to the WCF service to ensure the session is alive. This is a global session.
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryCount );
								}
								else
								{
                        			// Set on client
									GetChannel().set_AlignWeightX_Long( OID_Long, ParentId_Long, ServerObjectId, (System.Double) value );
                        			// Rollback records the old X weight only after the service
                        			// accepted the new one.
                        			RollbackManager.Set( this._fieldAlignWeightX, PropertyId.FiducialList_AlignWeightX, this );
                        			this._fieldAlignWeightX = value;
                        			SessionInstance.IsServiceAlive = true;
                        			break;
								}
                    		}
							catch ( System.ServiceModel.CommunicationException comex )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, comex, SessionInstance );
							}
							catch ( System.Net.Sockets.SocketException sockEx )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, sockEx, SessionInstance );
							}
							catch ( Exception ex )
							{
								Logger.DoLog( "FiducialList:double AlignWeightX: Got exception!", Logger.LogLevel.Error, ex );
								throw;
                        	}
						}
					}
					tscope.Commit();
				}
			}
        }
	
	    /// <summary>
        /// Sometimes a board and its corresponding screen image do not align exactly because they are not the exact same dimensions, 
        /// a result of screen stretch or low quality boards.  AlignWeightY helps align large board and screen images along the board's 
        /// y axis in 3 fiducial mode by working with corresponding board/screen locations where the best alignment occurs.
        /// Note: In 3 fiducial mode, the printer vision system examines 3 board fiducials in conjunction with their 3 corresponding screen fiducials.
        /// 
        /// 0%X 0%Y indicates best alignment occurs at the board's bottom left corner. 
        /// 50%X 50%Y indicates best alignment occurs at the center of the board.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(50)]
        [Documentation("Sometimes a board and its corresponding screen image do not align exactly because they are not the exact same dimensions, a result of screen stretch or low quality boards.  AlignWeightY helps align large board and screen images along the board's y axis in 3 fiducial mode by working with corresponding board/screen locations where the best alignment occurs.Note: In 3 fiducial mode, the printer vision system examines 3 board fiducials in conjunction with their 3 corresponding screen fiducials.  0%X 0%Y indicates best alignment occurs at the board's bottom left corner.   50%X 50%Y indicates best alignment occurs at the center of the board.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double AlignWeightY
        {
            get {
                return _fieldAlignWeightY;
            }
            set 
			{
                // Same flow as AlignWeight, for the Y weight.
                if ( _fieldAlignWeightY.Equals(value) ) 
					return;

				using ( TransactionScope tscope = new Architecture.Objects.TransactionScope( this.SessionInstance ) )
				{
					int retryCount = 0;
		            lock ( LockObject )
            		{
						while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
            		        try
                    		{
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									// Make a call to the WCF service to ensure the session is alive. This is a global session.
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryCount );
								}
								else
								{
                        			// Set on client
									GetChannel().set_AlignWeightY_Long( OID_Long, ParentId_Long, ServerObjectId, (System.Double) value );
                        			// Rollback records the old Y weight only after the service
                        			// accepted the new one.
                        			RollbackManager.Set( this._fieldAlignWeightY, PropertyId.FiducialList_AlignWeightY, this );
                        			this._fieldAlignWeightY = value;
                        			SessionInstance.IsServiceAlive = true;
                        			break;
								}
                    		}
							catch ( System.ServiceModel.CommunicationException comex )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, comex, SessionInstance );
							}
							catch ( System.Net.Sockets.SocketException sockEx )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, sockEx, SessionInstance );
							}
							catch ( Exception ex )
							{
								Logger.DoLog( "FiducialList:double AlignWeightY: Got exception!", Logger.LogLevel.Error, ex );
								throw;
                        	}
						}
					}
					tscope.Commit();
				}
			}
        }
	
     	/// <summary>
        /// Construct a global instance of this PROXY Object type.
        /// </summary>
        [Obsolete( "This constructor only works when connecting to one SPI adapter. Please use FiducialList(ProxyArch.Session session) if you are connecting to more than one adapter." )]
        public FiducialList( double? dAlignWeight, double? dAlignWeightX, double? dAlignWeightY )
        {
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting FiducialList(dAlignWeight,dAlignWeightX,dAlignWeightY)" );

            // This constructor has no session argument, so the base class supplies the session
            // that SessionInstance uses here.
            using ( TransactionScope tscope = new Architecture.Objects.TransactionScope( this.SessionInstance ) )
			{
		        int retryCount = 0;
		        lock ( LockObject )
		        {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Make a call to the WCF service to ensure the session is alive. This is a global session.
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }                
                            else
                            {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList();
                                // Only weights the caller gave are copied into the create data; a
                                // null keeps the contract type's own default.
                                if (dAlignWeight != null)
                                {
                                    data.AlignWeight = dAlignWeight.Value;
                                }
                                if (dAlignWeightX != null)
                                {
                                    data.AlignWeightX = dAlignWeightX.Value;
                                }
                                if (dAlignWeightY != null)
                                {
                                    data.AlignWeightY = dAlignWeightY.Value;
                                }
                                // The server sends back the created object, and LoadData takes its
                                // OID and values from that reply, not from the arguments.
                                this.LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialList(double? dAlignWeight,double? dAlignWeightX,double? dAlignWeightY): Got exception!", Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }
                }
			   tscope.Commit();
            }
        }
	
        /// <summary>
        /// Construct an instance of this PROXY Object type.
        /// </summary>
        public FiducialList( double? dAlignWeight, double? dAlignWeightX, double? dAlignWeightY, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base( session )
        {
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting FiducialList(dAlignWeight,dAlignWeightX,dAlignWeightY)" );

            // Same create flow as the global constructor, but against the given session.
            using ( TransactionScope tscope = new Architecture.Objects.TransactionScope( this.SessionInstance ) )
			{
		        int retryCount = 0;
		        lock ( LockObject )
		        {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Make a call to the WCF service to ensure the session is alive. This is a global session.
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount );
                            }                
                            else
                            {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList();
                                if (dAlignWeight != null)
                                {
                                    data.AlignWeight = dAlignWeight.Value;
                                }
                                if (dAlignWeightX != null)
                                {
                                    data.AlignWeightX = dAlignWeightX.Value;
                                }
                                if (dAlignWeightY != null)
                                {
                                    data.AlignWeightY = dAlignWeightY.Value;
                                }
                                // OID and all values come from the server's reply to the create
                                // call.
                                this.LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialList(double? dAlignWeight,double? dAlignWeightX,double? dAlignWeightY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
                            throw;
                        }
                    }
                }
			   tscope.Commit();
            }
        }
	
	    /// <summary>
        /// OnDeserialization() delegate method.
        /// </summary>

        #region IDeserializationCallback Members
        void IDeserializationCallback.OnDeserialization( object sender ) 
        {
			SetSessionInstance( Architecture.Objects.Session.InitializingSessionForDeserialization );
			if ( this._session != null && this.IsResourceObject )
				this._session.ObjectCache.AddStaticNonServer( this.OID_Long, this );
			SetParentsAfterDeserialization();
        }
		#endregion

        /// <summary>
        /// Construct a global instance of this PROXY Object type.
        /// </summary>
        [Obsolete( "This constructor only works when connecting to one SPI adapter. Please use FiducialList(ProxyArch.Session session) if you are connecting to more than one adapter." )]
        public FiducialList()
        {
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting FiducialList()" );
            
			// No transaction scope is opened here, unlike the constructors that pass initial
			// weights.
			int retryCount = 0;
			lock (LockObject)
			{
    		    while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
        		{
        		    try
             		{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							// Make a call to the WCF service to ensure the session is alive. This is a global session.
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}                
						else
						{
	                    	// Create takes no initial data, so every weight comes from what the
	                    	// server returns.
	                    	LoadData( GetChannel().Create() );
	                    	SessionInstance.IsServiceAlive = true;
             		    	break;
						}
             		}
					catch ( System.ServiceModel.CommunicationException comex )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, comex, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException sockEx )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, sockEx, SessionInstance );
					}
					catch ( Exception ex )
					{
						Logger.DoLog( "FiducialList(): Got exception!", Logger.LogLevel.Error, ex );
						throw;
             		}
				}
			}
        }

        /// <summary>
        /// Construct an instance of this PROXY Object type.
        /// </summary>
        public FiducialList( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base( session )
        {
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting FiducialList()" );

			int retryCount = 0;
			lock (LockObject)
			{
    		    while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
        		{
        		    try
             		{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							// Make a call to the WCF service to ensure the session is alive. This is a global session.
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}                
						else
						{
	                    	// Same as the parameterless constructor, but on the given session's
	                    	// channel.
	                    	LoadData( GetChannel().Create() );
	                    	SessionInstance.IsServiceAlive = true;
             		    	break;
						}
             		}
					catch ( System.ServiceModel.CommunicationException comex )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, comex, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException sockEx )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, sockEx, SessionInstance );
					}
					catch ( Exception ex )
					{
						Logger.DoLog( "FiducialList(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
						throw;
             		}
				}
			}
        }

        /// <summary>
        /// Construct a local instance of this PROXY Object type.
        /// </summary>
        internal FiducialList( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base( session )
        {
            // This is the only constructor that passes true as the second argument of SetParent;
            // the other local constructors pass false.
            SetParent( parent, true, true );
            LoadData( data );
            // The object joins the sub-object cache only after LoadData has given it its OID.
            AddToServerObjectSubObjectCache( parent );
        }

        /// <summary>
        /// Construct a local instance of this PROXY Object type.
        /// </summary>
        internal FiducialList( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base( session )
        {
            SetParent( parent, false, true );
            LoadData( data );
            // The association id is kept for OnUpdatedAssociation, which sends it to the service.
            this._aid = aid;
            AddToServerObjectSubObjectCache( parent );
        }

        /// <summary>
        /// Construct a local instance of this PROXY Object type.
        /// </summary>
        internal FiducialList( IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base( session, notificationCreate )
        {       
            // The object is built from a create notification, so no service call is made here.
            SetParent( parent, false, true );
            UpdateObjectType( ObjectType.FiducialList );

            // An update bundled with the create is applied before the collection exists, so only
            // property packets reach local fields at this point.
            if ( notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification( notificationCreate.NotificationUpdate );

            List<bool> useOidFlags = new List<bool>();
            useOidFlags.Add( false );
            // Built empty. Placements created on the server arrive later through
            // ProcessCreateNotification.
            this._fieldFiducialPlacements = new DictionaryProxy<string, FiducialPlacement>( SessionInstance, this, AssociationId.FiducialList_m_spFiducialPlacements, false, useOidFlags );
            this._fieldFiducialPlacements.DictionaryAdding += new DictionaryChangeEvent(this.OnFiducialPlacementsAdding);
            this._fieldFiducialPlacements.DictionaryRemoving += new DictionaryChangeEvent(this.OnFiducialPlacementsRemoving);
            this._fieldFiducialPlacements.DictionaryClearing += new DictionaryChangeEvent(this.OnFiducialPlacementsClearing);
            
            // Marked loaded even though no full data was read; later loads then reconcile and do
            // not rebuild.
            IsLoaded = true;
            AddToServerObjectSubObjectCache( parent );
        }

        /// <summary>
        /// Construct a local instance of this PROXY Object type.
        /// </summary>
        internal FiducialList( IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base( session )
        {
            // This constructor creates an empty, already loaded object with no service call and no
            // data.
            SetParent( parent, false, true );
            UpdateObjectType( ObjectType.FiducialList );
            List<bool> useOidFlags = new List<bool>();
            useOidFlags.Add( false );
            this._fieldFiducialPlacements = new DictionaryProxy<string, FiducialPlacement>( SessionInstance, this, AssociationId.FiducialList_m_spFiducialPlacements, false, useOidFlags );
            this._fieldFiducialPlacements.DictionaryAdding += new DictionaryChangeEvent(this.OnFiducialPlacementsAdding);
            this._fieldFiducialPlacements.DictionaryRemoving += new DictionaryChangeEvent(this.OnFiducialPlacementsRemoving);
            this._fieldFiducialPlacements.DictionaryClearing += new DictionaryChangeEvent(this.OnFiducialPlacementsClearing);
            this._aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache( parent );
        }

        /// <summary>
        /// Constructor to initialize local instance of class from base class.
        /// </summary>
        internal override void LoadDataFromBase( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data )
        {
            // Data of any other type is ignored without an error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList;
            if ( objectData != null )
                LoadData( objectData );
        }

        /// <summary>
        /// Construct a local instance of this PROXY Object type.
        /// </summary>
        internal void LoadData( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList data )
        {
            lock ( LockObject ) 
			{
		        // A resource object that is already loaded is never reloaded from data; the early
		        // return keeps it as it is.
		        if ( IsLoaded && IsResourceObject )
                    return;
                
				Logger.DoLog( "Loading FiducialList with OID: {0}", data.OID_Long );
                // IsLoaded stays false while fields and collections are rebuilt, and is set back
                // to true only at the end. An exception part way through leaves the object marked
                // as not loaded.
                IsLoaded = false;
                // A negative OID is a temporary client-side id. If the session has already mapped
                // it to a server id, the mapped id is used before SetOid, so the cache and later
                // channel calls use the server's OID.
                if ( data.OID_Long < 0 )
                {
                    if ( SessionInstance.MapOids.ContainsKey( data.OID_Long ) )
                    {
                        data.OID_Long = SessionInstance.MapOids[ data.OID_Long ];
                    }
                }
                SetOid( data.OID_Long);
                LoadData( data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase );

                // The object is registered as newly created before its fields are filled, so
                // sub-objects built below can already resolve it by OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated( this.OID_Long, this );

                this._fieldAlignWeight = data.AlignWeight;
                this._fieldAlignWeightX = data.AlignWeightX;
                this._fieldAlignWeightY = data.AlignWeightY;
                // The collection is built only on the first load. Later loads reconcile it in
                // place, so handlers and references held by callers stay valid.
                if ( this._fieldFiducialPlacements == null )
                {
                    List<bool> useOidFlags = new List<bool>();
                    useOidFlags.Add( false );
                    // A resource object gets a collection with no association id and no change
                    // handlers, so local changes to its placements never reach the service.
                    if ( IsResourceObject)
                    {
                        this._fieldFiducialPlacements = new DictionaryProxy<string, FiducialPlacement>( this.SessionInstance, this, false, useOidFlags );
                            
                    }
                    else
                    {
                        // For ordinary objects the add, remove and clear handlers forward each
                        // local change to the service under the placements association.
                        this._fieldFiducialPlacements = new DictionaryProxy<string, FiducialPlacement>( SessionInstance, this, AssociationId.FiducialList_m_spFiducialPlacements, false, useOidFlags );
                        this._fieldFiducialPlacements.DictionaryAdding += new DictionaryChangeEvent(this.OnFiducialPlacementsAdding);
                        this._fieldFiducialPlacements.DictionaryRemoving += new DictionaryChangeEvent(this.OnFiducialPlacementsRemoving);
                        this._fieldFiducialPlacements.DictionaryClearing += new DictionaryChangeEvent(this.OnFiducialPlacementsClearing);
                    }
                    if ( data.FiducialPlacements != null )
                    {
                        foreach ( KeyValuePair<string,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement> kvp in data.FiducialPlacements )
                        {
                            string dictKey = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement dataFiducialPlacements = kvp.Value;
                            FiducialPlacement objectFiducialPlacements = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement,FiducialPlacement>( this.SessionInstance, dataFiducialPlacements, _fieldFiducialPlacements, AssociationId.FiducialList_m_spFiducialPlacements, false );
                            // AddInternal fills the dictionary without raising DictionaryAdding,
                            // so loading server data never sends the same entries back to the
                            // service.
                            _fieldFiducialPlacements.AddInternal(dictKey, objectFiducialPlacements, -1);
                        }
                    }
                }
                else
                {
                    if ( data.FiducialPlacements != null )
                    {
                        Dictionary<string,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement> nonItemsToBeRemoved;
                        // The helper returns two sets from one comparison: local entries whose
                        // keys the server no longer sends, and, through the out parameter, server
                        // entries that must replace the local value under a key both sides share.
                        Dictionary<string,FiducialPlacement> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, FiducialPlacement, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement>( this._fieldFiducialPlacements, data.FiducialPlacements, out nonItemsToBeRemoved );
                        foreach ( KeyValuePair<string,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement> kvp in data.FiducialPlacements )
                        {
                            string dictKey = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement dataFiducialPlacements = kvp.Value;
                            FiducialPlacement objectFiducialPlacements = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, FiducialPlacement>( this.SessionInstance, dataFiducialPlacements, _fieldFiducialPlacements, AssociationId.FiducialList_m_spFiducialPlacements, false );
                            if ( !this._fieldFiducialPlacements.ContainsKey( dictKey ) )
                            {
                                _fieldFiducialPlacements.AddInternal(dictKey, objectFiducialPlacements, -1);
                            }
                            else
                            {
                                if ( nonItemsToBeRemoved.ContainsKey(dictKey) )
                                {
                                    // The key is already present and the helper reported it among
                                    // the entries to replace, so the old entry is removed and the
                                    // new instance is added under the same key; a plain add on an
                                    // existing key would collide.
                                    this._fieldFiducialPlacements.RemoveInternal( dictKey );
                                    _fieldFiducialPlacements.AddInternal(dictKey, objectFiducialPlacements, -1);
                                }
                            }
                        }
                        // All stale keys are removed only after the add and replace pass, so a key
                        // the server still sends is never dropped and then added again.
                        foreach ( KeyValuePair<string,FiducialPlacement> kvp in itemsToBeRemoved )
                        {
                            this._fieldFiducialPlacements.RemoveInternal( kvp.Key);
                        }
                        // Removed placements are re-parented to the collection and put back in the
                        // sub-object cache after removal, so they can still be found through this
                        // collection and are not left without a parent.
                        foreach ( KeyValuePair<string,FiducialPlacement> kvp in itemsToBeRemoved )
                        {
                            if ( kvp.Value != null )
                            {
                                kvp.Value.SetParent( this._fieldFiducialPlacements, false, true );
                                kvp.Value.AddToServerObjectSubObjectCache( this._fieldFiducialPlacements );
                            }
                        }
                    }
                    else
                    {
                        // A null placement map from the server empties the local collection; it is
                        // not read as "no change".
                        this._fieldFiducialPlacements.ClearInternal();
                    }
                }
                // Now that collections are loaded, the object has been loaded not just created.
                if ( IsResourceObject )
                {
                    SessionInstance.ObjectCache.AddStaticNonServer( this.OID_Long, this );
                }
                UpdateObjectType(ObjectType.FiducialList);

                OnLoadDataComplete( data );
                IsLoaded = true;
            }
        }
		
        public override void Reload()
		{
		    if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting FiducialList.Reload()" );

		    int retryCount = 0;
            lock ( LockObject )
			{
                while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
				{
                    try
                    {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							// Make a call to the WCF service to ensure the session is alive. This is a global session.
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}                
						else
						{
		                    // The reply goes through the same LoadData reconcile as a first load,
		                    // so existing placement instances are kept where the server still
		                    // lists them.
		                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
		                    LoadData( data );
		                    SessionInstance.IsServiceAlive = true;
                    		break;
						}
                    }
					catch ( System.ServiceModel.CommunicationException comex )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, comex, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException sockEx )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, sockEx, SessionInstance );
					}
					catch ( Exception ex )
					{
						Logger.DoLog( "FiducialList.Reload(): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
            }
		}

        /// <summary>
        /// Called by the collection before a local add. The placement must belong to this session,
        /// and the service is told the key and the placement's OID.
        /// </summary>
        private long OnFiducialPlacementsAdding(object sender, DictionaryChangeArgs args)
        {
            // All three collection handlers always return -1 and have no retry loop; a
            // communication error goes straight to the caller of the collection method.
            long nRetOid = -1;
			
			using ( TransactionScope tscope = new Architecture.Objects.TransactionScope( this.SessionInstance ) )
			{
                // Session ownership is checked before the lock is taken and before any service
                // call, so a placement from another session fails without reaching the server.
                ValidateObjectSessionInstances(args.Value);
                lock ( LockObject )
                {
                    GetChannel().FiducialPlacementsAdd_Long( OID_Long, ParentId_Long, ServerObjectId, (string)args.Key, ((FiducialPlacement)args.Value).OID_Long );
                }
				tscope.Commit();
			}
			
            return nRetOid;
        }

        private long OnFiducialPlacementsRemoving(object sender, DictionaryChangeArgs args)
        {
            long nRetOid = -1;
			using ( TransactionScope tscope = new Architecture.Objects.TransactionScope( this.SessionInstance ) )
			{
	            lock ( LockObject )
	            {
                    // Only the key is sent; the service finds the placement by key.
                    GetChannel().FiducialPlacementsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (string)args.Key);
                }
				tscope.Commit();
			}
            return nRetOid;
        }

        private long OnFiducialPlacementsClearing(object sender, DictionaryChangeArgs args)
        {
            long nRetOid = -1;

			using ( TransactionScope tscope = new Architecture.Objects.TransactionScope( this.SessionInstance ) )
			{
	            lock ( LockObject )
                {
                    // Clears every placement on the server for this list.
                    GetChannel().FiducialPlacementsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                tscope.Commit();
            }
            return nRetOid;
        }

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialList GetChannel() 
		{
            // The channel is looked up through the session each time and is not cached in the
            // object, so a channel replaced after reconnecting is used on the next call.
            return Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialList>( "IFiducialList", this.SessionInstance );
        }        

        /// <summary>
        /// Get the actual channel proxy.
        /// </summary>
        object IProxy.GetProxy() 
        {
            return GetChannel();
        }

        /// <summary>
        /// Process a create notification.
        /// </summary>
        internal override void ProcessCreateNotification( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate ) 
        {
            // Only the placements association is handled here; every other association id goes to
            // the custom hook.
            switch ( notificationCreate.AID_Int )
            {
                // The collection builds the new placement itself from the notification.
                case (int)AssociationId.FiducialList_m_spFiducialPlacements:
                    this._fieldFiducialPlacements.ProcessCreateNotification( notificationCreate );
				    break;
                default:
                    OnCustomProcessCreateNotification( notificationCreate );
                    break;    
            }
        }

        /// <summary>
        /// Process a delete notification.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification( long nDeleteSubObjectOid ) 
        {
            // local processing
            if ( this._fieldFiducialPlacements.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) ) return true;
			
			// Reached only when no placement matched the deleted OID.
			return OnCustomProcessDeleteSubObjectNotification(  nDeleteSubObjectOid );
        }

		internal override void ProcessUpdateNotification( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate )
		{
			// Each packet may change one property. Packets for unknown property ids go to the
			// custom hook and do not stop the loop.
			foreach ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				int version = notificationUpdatePacket.Version;
				switch ( (PropertyId)notificationUpdatePacket.PropertyId_Int )
				{
                    case PropertyId.FiducialList_AlignWeight: 
				        // SetVersionAndUpdate receives the packet version with the field by
				        // reference, so the version decides whether the pushed value replaces the
				        // local field. NewValue must unbox to double, or the cast throws.
				        SetVersionAndUpdate<double>( PropertyId.FiducialList_AlignWeight, version, ref this._fieldAlignWeight, (double)notificationUpdatePacket.NewValue );
				        break;
                    case PropertyId.FiducialList_AlignWeightX: 
				        SetVersionAndUpdate<double>( PropertyId.FiducialList_AlignWeightX, version, ref this._fieldAlignWeightX, (double)notificationUpdatePacket.NewValue );
				        break;
                    case PropertyId.FiducialList_AlignWeightY: 
				        SetVersionAndUpdate<double>( PropertyId.FiducialList_AlignWeightY, version, ref this._fieldAlignWeightY, (double)notificationUpdatePacket.NewValue );
				        break;
				    default: 
                        OnCustomProcessUpdateNotification( notificationUpdatePacket );
				        break;
				}
			}
		}

        protected override void OnUpdatedAssociation()
        {
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting FiducialList.OnUpdatedAssociation()" );

		    int retryCount = 0;
            lock ( LockObject )
			{
                while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
				{
                    try
                    {
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							// Make a call to the WCF service to ensure the session is alive. This is a global session.
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}                
						else
						{
		                    // The association id saved by the constructors is sent so the service
		                    // can relink this object under its parent.
		                    GetChannel().AssociationChanged_Int_Long(ServerObjectId, this.ParentId_Long, ServerObjectId, (int)this._aid );
		                    SessionInstance.IsServiceAlive = true;
	                    break;
						}
                    }
					catch ( System.ServiceModel.CommunicationException comex )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, comex, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException sockEx )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, sockEx, SessionInstance );
					}
					catch ( Exception ex )
					{
						Logger.DoLog( "FiducialList.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
            }
        }
		
       /// <summary>
        /// Searches for the object with the unique object id (OID) passed the function parameter
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening an int OID to long is lossless, so this overload gives the same result as
            // the long one.
            return this.FindObject( (long)nOid );
        }

        /// <summary>
        /// Searches for the object with the unique object id (OID) passed the function parameter
        /// </summary>
        /// <param name="nOid">the unique object id (OID) </param>
        /// <returns>the object designated by the unique object id (OID)</returns>
        public override IObject FindObject( long nOid )
        {
            IObject TheObject = null;
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting FiducialList[{1}]:FindObject({0})", nOid, this.OID_Long );

            // The finally block logs the result on success and also when the search throws.
            try
            {
                TheObject = this.InternalFindObject( nOid );
                return TheObject;
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "FiducialList.FindObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                if ( TheObject != null )
                {
                    Logger.DoLog( "FiducialList[{2}].FindObject({0}) found object type: {1}", nOid, TheObject.GetType().Name, this.OID_Long );
                }
                else
                {
                    Logger.DoLog( "FiducialList[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long );
                }
            }
        }

        /// <summary>
        /// Searches for the object with the unique object id (OID) passed the function parameter.
        /// Search includes the parents.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep( (long)nOid );
        }

        /// <summary>
        /// Searches for the object with the unique object id (OID) passed the function parameter.
        /// Search includes the parents.
        /// </summary>
        /// <param name="nOid">the unique object id (OID) </param>
        /// <returns>the object designated by the unique object id (OID)</returns>
        public override IObject FindObjectDeep( long nOid )
        {
            IObject TheObject = null;
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting FiducialList[{1}]:FindObjectDeep({0})", nOid, this.OID_Long );

            try
            {
                TheObject = this.InternalFindObjectDeep( nOid );
                return TheObject;
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "FiducialList.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                if ( TheObject != null )
                {
                    Logger.DoLog( "FiducialList[{2}].FindObjectDeep({0}) found object type: {1}", nOid, TheObject.GetType().Name, this.OID_Long );
                }
                else
                {
                    Logger.DoLog( "FiducialList[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long );
                }
            }
        }

        /// <summary>
        /// Get child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">include only loaded objects (not referenced)</param>
        /// <param name="nHierarchyLevel">specify hierarchy level</param>
        /// <param name="dictServerObjects">all child server objects</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check runs before the try, so the finally block, which reads Count, never
            // sees a null dictionary.
            if ( dictServerObjects == null )
            {
                throw new ArgumentNullException( "dictServerObjects" );
            }
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting FiducialList[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long );

            try
            {
                this.InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "FiducialList.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                // The count includes objects the caller had already put in the dictionary.
                Logger.DoLog( "FiducialList[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count );
            }
        }

        /// <summary>
        /// Get all child sub objects.
        /// </summary>
        /// <remarks>We don't specify bOnlyIncludeLoaded because all sub-objects are always loaded</remarks>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if ( childObjects == null )
            {
                throw new ArgumentNullException( "childObjects" );
            }
            try
            {
                this.InternalGetChildSubObjects( childObjects );
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "FiducialList.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <summary>
        /// Find Server object with the given id.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject( (long)nServerObjectId );
        }

        /// <summary>
        /// Find Server object with the given id.
        /// </summary>
        /// <param name="nServerObjectId">id of server object to look for.</param>
        /// <returns>the object found or null if it does not exist</returns>
        public override IObject FindServerObject( long nServerObjectId )
        {
            IObject TheObject = null;
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting FiducialList[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long );

            try
            {
                TheObject = this.InternalFindServerObject( nServerObjectId );
                return TheObject;
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "FiducialList.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                if ( TheObject != null )
                {
                    Logger.DoLog( "FiducialList[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, TheObject.GetType().Name, this.OID_Long );
                }
                else
                {
                    Logger.DoLog( "FiducialList[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long );
                }
            }
        }

        /// <summary>
        /// Find out if specified object is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">Object to look for.</param>
        /// <returns>true if found otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override System.Boolean IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy( (long)nOid );
        }

        /// <summary>
        /// Find out if specified object is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">Object to look for.</param>
        /// <returns>true if found otherwise false.</returns>
        public override System.Boolean IsReferencedInHierarchy( long nOid )
        {
            System.Boolean bRetVal = false;
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting FiducialList[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long );

            try
            {
                bRetVal = this.InternalIsReferencedInHierarchy( nOid );
                return bRetVal;
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "FiducialList.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            finally
            {
                Logger.DoLog( "FiducialList[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, this.OID_Long );
            }
        }


        /// <summary>
        /// Undoes a previous action that was stored in a rollback buffer.
        /// </summary>
        /// <param name="operation">The operation to perform.</param>
		void IUndo.Undo( UndoOperation operation )
		{
		    // Only the first property in the operation is undone; each entry restores one field.
		    UndoProperty undoProperty = operation[0];
		    PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            switch ( propertyId )
            {
                case PropertyId.FiducialList_AlignWeight:
                    Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAlignWeight.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo" );
					// The current value is kept before the field is overwritten, so the swap could
					// be redone.
					Object previousAlignWeight = this._fieldAlignWeight;
					// The stored value must be a boxed double; a null or other type throws
					// InvalidCastException.
					this._fieldAlignWeight = (System.Double)value;
                    value = previousAlignWeight;
                    break;
                case PropertyId.FiducialList_AlignWeightX:
                    Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAlignWeightX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo" );
					Object previousAlignWeightX = this._fieldAlignWeightX;
					this._fieldAlignWeightX = (System.Double)value;
                    value = previousAlignWeightX;
                    break;
                case PropertyId.FiducialList_AlignWeightY:
                    Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAlignWeightY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo" );
					Object previousAlignWeightY = this._fieldAlignWeightY;
					this._fieldAlignWeightY = (System.Double)value;
                    value = previousAlignWeightY;
                    break;
                default:
                    // Properties not known here go to the custom undo hook.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }

		}
        /// <summary>
        /// Check if the given object instance is being pointed to by one of our object references.
        /// This function applies for objects and collections of objects.
        /// </summary>
        /// <param name="nOid">Object to look for.</param>
        /// <returns>true if found otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject( (long)nOid );
        }

        /// <summary>
        /// Check if the given object instance is being pointed to by one of our object references.
        /// This function applies for objects and collections of objects.
        /// </summary>
        /// <param name="nOid">Object to look for.</param>
        /// <returns>true if found otherwise false.</returns>
        public override IObject InternalFindObject( long nOid )
        {
            IObject theObject;
            try
            {
                // This object is checked first, then the collection itself, then its entries, and
                // then the custom hook. The first match wins.
                if ( OID_Long == nOid )
                {
                    theObject = this;                
                }
                else
                {
                    // Here we search all lists
                    IObject FoundObject = null;
                    if ( this._fieldFiducialPlacements != null )
                    {
                        if ( this._fieldFiducialPlacements.OID_Long == nOid )
                        {
                            return this._fieldFiducialPlacements;
                        }
                        FoundObject = ((InternalIObject)this._fieldFiducialPlacements).InternalFindObject( nOid );
                        if ( FoundObject != null )
                        {
                            return FoundObject;
                        }
                    }
                    FoundObject = OnInternalFindObject( nOid );
                    return FoundObject;
                }
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "FiducialList.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
            return theObject;
        }

        /// <summary>
        /// Check if the given object instance is the same instance or 
        /// is being pointed to by one of our object references.
        /// This function applies for objects and collections of objects.
        /// </summary>
        /// <param name="nOid">Object to look for.</param>
        /// <returns>true if found otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep( (long)nOid );
        }

        /// <summary>
        /// Check if the given object instance is the same instance or 
        /// is being pointed to by one of our object references.
        /// This function applies for objects and collections of objects.
        /// </summary>
        /// <param name="nOid">Object to look for.</param>
        /// <returns>true if found otherwise false.</returns>
        public override IObject InternalFindObjectDeep( long nOid )
        {
            try
            {
                IObject FoundObject = null;
                // Same order as InternalFindObject: this object, the collection, its entries, then
                // the hook.
                if ( this.OID_Long == nOid )
                {
	                return this;
                }
                if ( this._fieldFiducialPlacements != null )
                {
                    if ( this._fieldFiducialPlacements.OID_Long == nOid )
                    {
                        return this._fieldFiducialPlacements;
                    }
                    FoundObject = ((InternalIObject)this._fieldFiducialPlacements).InternalFindObjectDeep( nOid );
                    if ( FoundObject != null )
                    {
                        return FoundObject;
                    }
                }
                FoundObject = OnInternalFindObjectDeep( nOid );
                return FoundObject;
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "FiducialList.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <summary>
        /// Internal version of FindObject to search through server object
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject( (long)nServerObjectId );
        }

        /// <summary>
        /// Internal version of FindObject to search through server object
        /// </summary>
        public override IObject InternalFindServerObject( long nServerObjectId )
        {
            try
            {
                IObject FoundObject = null;
                // This object's own id is not compared here; only the placements and the hook are
                // searched.
                if ( this._fieldFiducialPlacements != null )
                {
                    FoundObject = ((InternalIObject)this._fieldFiducialPlacements).InternalFindServerObject( nServerObjectId );
                    if ( FoundObject != null )
                    {
                        return FoundObject;
                    }
                }
                FoundObject = OnInternalFindServerObject( nServerObjectId );
                return FoundObject;
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "FiducialList.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <summary>
        /// Internal version of GetChildServerObjects call.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">include only loaded objects (not referenced)</param>
        /// <param name="nHierarchyLevel">specify hierarchy level</param>
        /// <param name="dictServerObjects">all child server objects</param>
        public override void InternalGetChildServerObjects(System.Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {	
				// Increment the hierarchy level
				nHierarchyLevel++;

                // Resource collections are not walked, so shared static objects are not collected
                // as children.
                if ( this._fieldFiducialPlacements != null && !this._fieldFiducialPlacements.IsResourceObject )
                {
                    ((InternalIObject)this._fieldFiducialPlacements).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
                }
                OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "FiducialList.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <summary>
        /// Get all child sub objects.
        /// </summary>
        /// <remarks>We don't specify bOnlyIncludeLoaded because all sub-objects are always loaded</remarks>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so parents come before sub-objects in
                // the list.
                childObjects.Add(this);
                // Resource and named collections are skipped; their placements are not treated as
                // sub-objects of this list.
                if ( this._fieldFiducialPlacements != null && !this._fieldFiducialPlacements.IsResourceObject && !this._fieldFiducialPlacements.IsNamedObject )
                {
                    ((InternalIObject)this._fieldFiducialPlacements).InternalGetChildSubObjects( childObjects );
                }
                OnInternalGetChildSubObjects( childObjects );
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "FiducialList.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <summary>
        /// Find out if specified object is referenced in the hierarchy.  This mehtod is 
        /// designed to be used internally but will accept a public method.  The general direction
        /// is to avoid the use the method in PROXY public facing code as it should not needed
        /// and will cause performance degradation.
        /// </summary>
        /// <param name="nOid">Object to look for.</param>
        /// <returns>true if found otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override System.Boolean InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy( (long)nOid );
        }

        /// <summary>
        /// Find out if specified object is referenced in the hierarchy.  This mehtod is 
        /// designed to be used internally but will accept a public method.  The general direction
        /// is to avoid the use the method in PROXY public facing code as it should not needed
        /// and will cause performance degradation.
        /// </summary>
        /// <param name="nOid">Object to look for.</param>
        /// <returns>true if found otherwise false.</returns>
        public override System.Boolean InternalIsReferencedInHierarchy( long nOid )
        {
            try
            {
                // The checks stop at the first match: self, the collection, its entries, then the
                // hook.
                if ( OID_Long == nOid ) return true;
                if ( this._fieldFiducialPlacements != null )
                {
                    if ( this._fieldFiducialPlacements.OID_Long == nOid ) return true;
                    if ( ((InternalIObject)this._fieldFiducialPlacements).InternalIsReferencedInHierarchy( nOid ) ) return true;
                }
                return OnInternalIsReferencedInHierarchy( nOid );
            }
            catch ( Exception ex )
            {
                Logger.DoLog( "FiducialList.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

    }
}

#pragma warning restore 1591
