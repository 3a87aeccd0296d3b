using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel.Security;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Represents a PrinterCleanSweepCyclone.
	/// </summary>
	[Serializable]
	public sealed partial class PrinterCleanSweepCyclone : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
		IDeserializationCallback, IProxy, IUndo
	{
		private bool _fieldOsscilate;
		private bool _fieldAdvanced;
		private bool _fieldWet;
		private bool _fieldVac;

		#region implicit IDeserializationCallback implementation

		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// If we are deserializing the Attached object then we do not want to load it yet because it must
			// have its Session member set. At this point the Session is not set in the Proxy Attached object.
			// Therefore we set the static subject to the Wrapped Attached.Session. This allows the Attached object
			// to be deserialized without having member Session set. Once the Attached has been deserialized
			// then clients set its Session by calling session.SetSession(attached).  After clients do this
			// we then call LoadData here in this callback because the LoadData method requires the Session to
			// be set.
			//
			// When we are deserializing Attached objects which have an underlying wrapped object then we want
			// to have the wrapped Session passed to us in the constructor because this constructor call retrieves
			// data from the Session and therefore the Session should not be null.
			this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

			if( this._session != null
				&& this.IsResourceObject)
			{
				// The static cache is filled again here because only serialized state came back.
				// This runs only when a session was found and the object is a resource object;
				// otherwise the cache is left untouched.
				this._session.ObjectCache.AddStaticNonServer( this.OID_Long, this );
			}

			// Set the parents (1, 2) since they are not serialized and (3) since things like
			// ObjectSpace depends on this for things work correctly.
			this.SetParentsAfterDeserialization();
		}

		#endregion

		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleanSweepCyclone(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterCleanSweepCyclone()
		{
			using( new Log4NetRuntimeContextScope("PrinterCleanSweepCyclone()") )
			{
				if( Logger.IsDebugEnabled )
				{	
					Logger.DoLog("Starting PrinterCleanSweepCyclone()");
				}
				int attempts = 0;
				lock( this.LockObject )
				{
					// If MaxNumberOfRetryAttempts is zero or less, the loop never runs, and the
					// constructor finishes with no data loaded and no error.
					while( attempts < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// Don't do anything if the service isn't alive.  Attempt to recover services if they are no alive.
							// If we are just reconnecting, don't force a check until data load has completed.
							if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
							{
								// While the service is down and the session is not initializing,
								// no load is attempted. This call may move the attempts counter
								// forward, so it also decides how long the loop keeps going.
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
							}
							else
							{
								// The object is loaded from the data returned by the service's
								// Create call. The constructor returns only after a successful
								// load; if all retries fail, the loop ends without an exception
								// and the object stays unloaded.
								this.LoadData(this.GetChannel().Create());
								this.SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch( CommunicationException ce)
						{
							// Only communication and socket failures are retried, with the
							// attempts counter kept by the helper. Any other exception is logged
							// and thrown again at once.
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, this.SessionInstance);
						}
						catch( System.Net.Sockets.SocketException sockE )
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, sockE, this.SessionInstance);
						}
						catch( Exception e )
						{
							Logger.DoLog("PrinterCleanSweepCyclone(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Constructor that loads through the given session. It follows the same retry rules as the
		/// parameterless constructor: if all attempts fail, it finishes without loading and without
		/// throwing.
		/// </summary>
		public PrinterCleanSweepCyclone(ProxyArch.Objects.Session session)
			: base(session)
		{
			using( new Log4NetRuntimeContextScope("PrinterCleanSweepCyclone(ProxyArch.Session session)") )
			{
				if( Logger.IsDebugEnabled )
				{	
					Logger.DoLog("Starting PrinterCleanSweepCyclone()");
				}
				int attempts = 0;
				lock( this.LockObject )
				{
					while( attempts < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// Don't do anything if the service isn't alive.  Attempt to recover services if they are no alive.
							// If we are just reconnecting, don't force a check until data load has completed.
							if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
							}
							else
							{
								this.LoadData(this.GetChannel().Create());
								this.SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch( CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, this.SessionInstance);
						}
						catch( System.Net.Sockets.SocketException sockE )
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, sockE, this.SessionInstance);
						}
						catch( Exception e )
						{
							Logger.DoLog("PrinterCleanSweepCyclone(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Internal constructor for creating a <see cref="PrinterCleanSweepCyclone"/> in a specified parent.
		/// This constructor is called when a Client wishes to create a new
		/// <see cref="PrinterCleanSweepCyclone"/> within a parent. An example of
		/// this scenario is when a Client wishes to associate an existing block
		/// as a Child of a Panel using the 
		/// <see cref="Panel.AddChild_Block_PanelSide(int,bool,out Cyretix.As.Oib.SiplacePro.Proxy.Types.StatusCode,out PanelSides,out bool)"/> method. When the
		/// Client performs this method call an event is sent back to the Client
		/// to create the new <see cref="PrinterCleanSweepCyclone"/> and then
		/// invoke the internal constructor to specify the <see cref="PrinterCleanSweepCyclone"/>
		/// Parent.
		/// </summary>
		/// <remarks>
		/// In general users should never call this method directly. It is intended
		/// for the internal workings of the Siplace Pro Client API.
		/// </remarks>
		/// <param name="data">
		///  details of the <see cref="PrinterCleanSweepCyclone"/> 
		/// </param>
		/// <param name="parent">
		/// The <see cref="PrinterCleanSweepCyclone"/> parent
		/// </param>
		/// <param name="session">
		/// The SessionInstance object
		/// </param>
		internal PrinterCleanSweepCyclone(Contracts.Data.Business.Objects.PrinterCleanSweepCyclone data, IObject parent, ProxyArch.Objects.Session session)
			: base(session)
		{
			// Set the Parent but do not persist this wrapped object within the Parent.
			this.SetParent(parent, true, true);

			this.LoadData(data);

			// The object is added to the sub-object cache last, after the parent and data are set,
			// so the cache only ever holds a fully loaded object.
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Internal constructor for creating a <see cref="PrinterCleanSweepCyclone"/> in a 
		/// specified parent with an <see cref="AssociationId"/>.
		/// This constructor is called when a Client wishes to create a new
		/// <see cref="PrinterCleanSweepCyclone"/> within a parent. An example of
		/// this scenario is when a Client wishes to add an existing event hanlder route
		/// to a station. When the Client calls the 
		/// <see cref="EventHandler.AddChildNotification_EventHandlerRouteConfig_NotificationConfig_NotificationFlag_NotificationRepetitionType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.EventHandlerRouteConfig,int,Cyretix.As.Oib.SiplacePro.Proxy.Types.Notification,int,Cyretix.As.Oib.SiplacePro.Proxy.Types.NotificationFaultLocation,out Cyretix.As.Oib.SiplacePro.Proxy.Types.StatusCode)"/>
		/// method to do this an event is sent back to the Client with an
		/// <see cref="AssociationId"/> to create the new <see cref="PrinterCleanSweepCyclone"/>
		/// and then invoke the internal constructor to specify the <see cref="PrinterCleanSweepCyclone"/>
		/// Parent and <see cref="AssociationId"/>.
		/// </summary>
		/// <remarks>
		/// In general users should never call this method directly. It is intended
		/// for the internal workings of the Siplace Pro Client API.
		/// </remarks>
		/// <param name="data">
		///  details of the <see cref="PrinterCleanSweepCyclone"/> 
		/// </param>
		/// <param name="parent">
		/// The <see cref="PrinterCleanSweepCyclone"/> parent
		/// </param>
		/// <param name="aid">
		/// An <see cref="AssociationId"/> value to be associated with the
		/// internal instance
		/// </param>
		/// <param name="session">
		/// The SessionInstance object
		/// </param>
		internal PrinterCleanSweepCyclone(Contracts.Data.Business.Objects.PrinterCleanSweepCyclone data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			// Set the Parent but do not persist this wrapped object within the Parent.
			this.SetParent(parent, false, true);

			this.LoadData(data);

			// The association id is set after LoadData, so any code that LoadData reaches runs
			// without it.
			this._aid = aid;

			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Internal constructor for creating a <see cref="PrinterCleanSweepCyclone"/> in a specified parent.
		/// This constructor is called when a Client receives a
		/// <see cref="NotificationCreateSubObject">create event</see>.
		/// </summary>
		/// <remarks>
		/// In general users should never call this method directly. It is intended
		/// for the internal workings of the Siplace Pro Client API.
		/// </remarks>
		/// <param name="parent">
		/// The <see cref="PrinterCleanSweepCyclone"/> parent
		/// </param>
		/// <param name="notificationCreate">
		/// The create event
		/// </param>
		/// <param name="session">
		/// The SessionInstance object
		/// </param>
		internal PrinterCleanSweepCyclone(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
			: base(session, notificationCreate)
		{
			// Set the Parent but do not persist this wrapped object within the Parent.
			this.SetParent(parent, false, true);

			// Update ObjectType
			this.UpdateObjectType(ObjectType.PrinterCleanSweepCyclone);

			// Process the update notification.
			if (notificationCreate.NotificationUpdate != null)
			{
				// The update notification is applied before IsLoaded is set. A create notification
				// without an update leaves all four fields at false.
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Flag we are loaded
			this.IsLoaded = true;

			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Internal constructor for creating a <see cref="PrinterCleanSweepCyclone"/> in a specified
		/// parent with an <see cref="AssociationId"/>.
		/// This constructor is called when a Client receives a
		/// <see cref="NotificationCreateSubObject">create event</see> that
		/// has an <see cref="AssociationId"/> associated with it.
		/// </summary>
		/// <remarks>
		/// In general users should never call this method directly. It is intended
		/// for the internal workings of the Siplace Pro Client API.
		/// </remarks>
		/// <param name="parent">
		/// The <see cref="PrinterCleanSweepCyclone"/> parent
		/// </param>
		/// <param name="aid">
		/// An <see cref="AssociationId"/> value to be associated with the
		/// internal instance
		/// </param>
		/// <param name="session">
		/// The SessionInstance object
		/// </param>
		internal PrinterCleanSweepCyclone(IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			// Set the Parent but do not persist this wrapped object within the Parent.
			this.SetParent(parent, false, true);

			// Update ObjectType
			this.UpdateObjectType(ObjectType.PrinterCleanSweepCyclone);

			// This constructor loads no data, so all four options keep their default value of
			// false until an update notification arrives.
			this._aid = aid;

			// Flag we are loaded
			this.IsLoaded = true;

			this.AddToServerObjectSubObjectCache(parent);
		}

		// type specific methods
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type is ignored without a message, so a mismatched object leaves
			// this instance unchanged.
			Contracts.Data.Business.Objects.PrinterCleanSweepCyclone objData =
				data as Contracts.Data.Business.Objects.PrinterCleanSweepCyclone;

			if (objData != null)
			{
				this.LoadData(objData);
			}
		}

		internal void LoadData(Contracts.Data.Business.Objects.PrinterCleanSweepCyclone data)
		{
			// Do not do anything if we are already loaded
			lock( this.LockObject)
			{
				// Only return if this object has a Resource Name
				if ( this.IsLoaded && this.IsResourceObject )
				{
					return;
				}

				Logger.DoLog("Loading PrinterCleanSweepCyclone with OID: {0}",		// NOI18N
					data.OID_Long);

				// IsLoaded stays false until every step below has finished. If any step throws,
				// the object is left marked as not loaded, so a later LoadData call runs the whole
				// load again instead of returning early.
				this.IsLoaded = false;

				// Convert OID
				if( data.OID_Long < 0 &&
					this.SessionInstance.MapOids.ContainsKey( data.OID_Long ) )
				{
					// A negative OID that appears in MapOids is replaced on the incoming data
					// object itself, so the caller's data also carries the mapped OID after this
					// call. A negative OID without an entry in MapOids is kept as it is.
					data.OID_Long = (long)this.SessionInstance.MapOids[ data.OID_Long ];
				}

				// Set the OID
				this.SetOid(data.OID_Long);

				// Have base set data
				base.LoadData(data);

				// Register me in the Object Cache
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

				// Set data
				this._fieldOsscilate = (bool)data.Osscilate;
				// These casts match the four fields in the order they are declared. If a field is
				// added, it needs the same work in ProcessUpdateNotification, IUndo.Undo and a new
				// property setter.
				this._fieldAdvanced = (bool)data.Advanced;
				this._fieldWet = (bool)data.Wet;
				this._fieldVac = (bool)data.Vac;

				// Resource object are stored in the static cache
				if( this.IsResourceObject)
				{
					// Resource objects are also kept in the static cache, on top of the newly
					// created registration above.
					this.SessionInstance.ObjectCache.AddStaticNonServer( this.OID_Long, this );
				}

				// update ObjectType
				this.UpdateObjectType(ObjectType.PrinterCleanSweepCyclone);

				// Call the partial method defined in PrinterCleanSweepCyclone.custom.cs
				this.OnLoadDataComplete(data);

				// PrinterCleanSweepCyclone has now been loaded no need to re-load it next time
				this.IsLoaded = true;
			}
		}

		/// <summary>
		/// Reloads this object's data from the service with the same retry rules as the
		/// constructors. If all attempts fail, the method returns without an error and the old
		/// values stay in place.
		/// </summary>
		public override void Reload()
		{
			using( new Log4NetRuntimeContextScope("Reload") )
			{
				if( Logger.IsDebugEnabled )
				{	
					Logger.DoLog("Starting PrinterCleanSweepCyclone.Reload()");
				}
				int attempts = 0;
				lock( this.LockObject)
				{
					while( attempts < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// Don't do anything if the service isn't alive.  Attempt to recover services if they are no alive.
							if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
							}
							else
							{
								// The service returns fresh data, but LoadData skips it for a
								// loaded resource object, so Reload changes nothing for those
								// objects.
								Contracts.Data.Business.Objects.PrinterCleanSweepCyclone data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
								this.LoadData(data);
								this.SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch( CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, this.SessionInstance);
						}
						catch( System.Net.Sockets.SocketException sockE )
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, sockE, this.SessionInstance);
						}
						catch( Exception e )
						{
							Logger.DoLog("PrinterCleanSweepCyclone.Reload(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		#region Properties and related methods

		#region Osscilate


		/// <summary>
		/// Gets the value of the 'Osscilate' property: Get/Set the 'Osscilate'
		/// </summary>
		/// <remarks>
		/// This is a Primitive Property.
		/// </remarks>
		[DefaultValue(false),
		PropertyStereoType( ProxyArch.Types.PropertyType.Primitive ),
		Documentation( @"" ), Model(true)]
		public bool Osscilate
		{
			// get accessor
			get
			{
				return this._fieldOsscilate;
			}

			// set accessor
			set
			{
				using( new Log4NetRuntimeContextScope("set_bool Osscilate") )
				{
					// Setting a value equal to the current one makes no service call, records no
					// rollback entry and starts no transaction.
					if(this._fieldOsscilate.Equals(value) )
					{
						return;
					}

					// Start a default Transaction
					using (TransactionScope tranScope = new TransactionScope(this.SessionInstance))
					{
						int attempts = 0;
						lock( this.LockObject)
						{
							while( attempts < this.SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// Don't do anything if the service isn't alive.  Attempt to recover services if they are no alive.
									if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
									}
									else
									{
										// The service is updated first. The local field and the
										// rollback record change only after this call succeeds, so
										// a failed call leaves the old value in place.
										this.GetChannel().set_Osscilate_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

										// Either remember the current Value, if we are not currently
										// rolling back, or update the OriginalValue Rollback data
										// with the current value so that we don't loose the previous
										// state.
										this.RollbackManager.Set( this._fieldOsscilate, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Osscilate, this);

										// Save the new value locally.
										this._fieldOsscilate = value;

										this.SessionInstance.IsServiceAlive = true;
										// break instead of return, so that control reaches the
										// Commit below after a successful write.
										break;
									}
								}
								catch( CommunicationException ce)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, this.SessionInstance);
								}
								catch( System.Net.Sockets.SocketException sockE )
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, sockE, this.SessionInstance);
								}
								catch( Exception e )
								{
									Logger.DoLog("PrinterCleanSweepCyclone:bool Osscilate: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}

						// Commit the default Transaction
						tranScope.Commit();
					}
				}
			}
		}
		#endregion

		#region Advanced


		/// <summary>
		/// Gets the value of the 'Advanced' property: Get/Set the 'Advanced'
		/// </summary>
		/// <remarks>
		/// This is a Primitive Property.
		/// </remarks>
		[DefaultValue(false),
		PropertyStereoType( ProxyArch.Types.PropertyType.Primitive ),
		Documentation( @"" ), Model(true)]
		public bool Advanced
		{
			// get accessor
			get
			{
				return this._fieldAdvanced;
			}

			// set accessor
			set
			{
				using( new Log4NetRuntimeContextScope("set_bool Advanced") )
				{
					if(this._fieldAdvanced.Equals(value) )
					{
						return;
					}

					// Start a default Transaction
					using (TransactionScope tranScope = new TransactionScope(this.SessionInstance))
					{
						int attempts = 0;
						lock( this.LockObject)
						{
							while( attempts < this.SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// Don't do anything if the service isn't alive.  Attempt to recover services if they are no alive.
									if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
									}
									else
									{
										// The service is updated first; the rollback record and
										// local field change only after this call succeeds.
										this.GetChannel().set_Advanced_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

										// Either remember the current Value, if we are not currently
										// rolling back, or update the OriginalValue Rollback data
										// with the current value so that we don't loose the previous
										// state.
										this.RollbackManager.Set( this._fieldAdvanced, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Advanced, this);

										// Save the new value locally.
										this._fieldAdvanced = value;

										this.SessionInstance.IsServiceAlive = true;
										// break rather than return, so the transaction below is
										// committed.
										break;
									}
								}
								catch( CommunicationException ce)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, this.SessionInstance);
								}
								catch( System.Net.Sockets.SocketException sockE )
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, sockE, this.SessionInstance);
								}
								catch( Exception e )
								{
									Logger.DoLog("PrinterCleanSweepCyclone:bool Advanced: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}

						// Commit the default Transaction
						tranScope.Commit();
					}
				}
			}
		}
		#endregion

		#region Wet


		/// <summary>
		/// Gets the value of the 'Wet' property: Get/Set the 'Wet'
		/// </summary>
		/// <remarks>
		/// This is a Primitive Property.
		/// </remarks>
		[DefaultValue(false),
		PropertyStereoType( ProxyArch.Types.PropertyType.Primitive ),
		Documentation( @"" ), Model(true)]
		public bool Wet
		{
			// get accessor
			get
			{
				return this._fieldWet;
			}

			// set accessor
			set
			{
				using( new Log4NetRuntimeContextScope("set_bool Wet") )
				{
					if(this._fieldWet.Equals(value) )
					{
						return;
					}

					// Start a default Transaction
					using (TransactionScope tranScope = new TransactionScope(this.SessionInstance))
					{
						int attempts = 0;
						lock( this.LockObject)
						{
							while( attempts < this.SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// Don't do anything if the service isn't alive.  Attempt to recover services if they are no alive.
									if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
									}
									else
									{
										// The service is updated first; the rollback record and
										// local field change only after this call succeeds.
										this.GetChannel().set_Wet_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

										// Either remember the current Value, if we are not currently
										// rolling back, or update the OriginalValue Rollback data
										// with the current value so that we don't loose the previous
										// state.
										this.RollbackManager.Set( this._fieldWet, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Wet, this);

										// Save the new value locally.
										this._fieldWet = value;

										this.SessionInstance.IsServiceAlive = true;
										// break rather than return, so the transaction below is
										// committed.
										break;
									}
								}
								catch( CommunicationException ce)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, this.SessionInstance);
								}
								catch( System.Net.Sockets.SocketException sockE )
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, sockE, this.SessionInstance);
								}
								catch( Exception e )
								{
									Logger.DoLog("PrinterCleanSweepCyclone:bool Wet: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}

						// Commit the default Transaction
						tranScope.Commit();
					}
				}
			}
		}
		#endregion

		#region Vac


		/// <summary>
		/// Gets the value of the 'Vac' property: Get/Set the 'Vac'
		/// </summary>
		/// <remarks>
		/// This is a Primitive Property.
		/// </remarks>
		[DefaultValue(false),
		PropertyStereoType( ProxyArch.Types.PropertyType.Primitive ),
		Documentation( @"" ), Model(true)]
		public bool Vac
		{
			// get accessor
			get
			{
				return this._fieldVac;
			}

			// set accessor
			set
			{
				using( new Log4NetRuntimeContextScope("set_bool Vac") )
				{
					if(this._fieldVac.Equals(value) )
					{
						return;
					}

					// Start a default Transaction
					using (TransactionScope tranScope = new TransactionScope(this.SessionInstance))
					{
						int attempts = 0;
						lock( this.LockObject)
						{
							while( attempts < this.SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// Don't do anything if the service isn't alive.  Attempt to recover services if they are no alive.
									if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
									}
									else
									{
										// The service is updated first; the rollback record and
										// local field change only after this call succeeds.
										this.GetChannel().set_Vac_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

										// Either remember the current Value, if we are not currently
										// rolling back, or update the OriginalValue Rollback data
										// with the current value so that we don't loose the previous
										// state.
										this.RollbackManager.Set( this._fieldVac, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Vac, this);

										// Save the new value locally.
										this._fieldVac = value;

										this.SessionInstance.IsServiceAlive = true;
										// break rather than return, so the transaction below is
										// committed.
										break;
									}
								}
								catch( CommunicationException ce)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, this.SessionInstance);
								}
								catch( System.Net.Sockets.SocketException sockE )
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, sockE, this.SessionInstance);
								}
								catch( Exception e )
								{
									Logger.DoLog("PrinterCleanSweepCyclone:bool Vac: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}

						// Commit the default Transaction
						tranScope.Commit();
					}
				}
			}
		}
		#endregion

		#endregion

		//methods
		#region protected and internal use methods (AddChild, GetPropertyInfo, etc)

		protected override void OnUpdatedAssociation()
		{
			using( new Log4NetRuntimeContextScope("OnUpdatedAssociation") )
			{
				if( Logger.IsDebugEnabled )
				{	
					Logger.DoLog("Starting PrinterCleanSweepCyclone.OnUpdatedAssociation()");
				}
				int attempts = 0;
				lock( this.LockObject)
				{
					while( attempts < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// Don't do anything if the service isn't alive.  Attempt to recover services if they are no alive.
							if( !this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
							}
							else
							{
								// ServerObjectId is passed in the first position, where the set
								// and reload calls pass OID_Long. The association id is sent as an
								// int.
								this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
								this.SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch( CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, this.SessionInstance);
						}
						catch( System.Net.Sockets.SocketException sockE )
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, sockE, this.SessionInstance);
						}
						catch( Exception e )
						{
							Logger.DoLog("PrinterCleanSweepCyclone.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}
		#endregion

		#region Private methods
		/// <summary>
		/// This method gets the service level interface with which to call get/set methods.
		/// You can get as many channels as you want and you don't have to close them once you are done.
		/// </summary>
		/// <returns>
		/// A service level interface for IPrinterCleanSweepCyclone
		/// </returns>
		private IPrinterCleanSweepCyclone GetChannel()
		{
			IPrinterCleanSweepCyclone channel = SessionManager.GetChannel<IPrinterCleanSweepCyclone>(
				"IPrinterCleanSweepCyclone", // NOI18N
				this.SessionInstance );
					
			return channel;
		}
		#endregion

		#region IProxy Members

		object IProxy.GetProxy()
		{
			// This returns a service channel rather than this object.
			return this.GetChannel();
		}
		#endregion

		#region notification methods
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// associationType is read but never used; only the custom handler acts on create
			// notifications.
			int associationType = notificationCreate.AID_Int;

			// Handle any custom create notifications defined in PrinterCleanSweepCyclone.custom.cs
			// Note this method was given a prefix of
			// Custom_ so it is easily spotted.
			this.OnCustomProcessCreateNotification( notificationCreate );
		}

		internal override Boolean ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			bool done = false;
			// Handle any custom delete notifications defined in PrinterCleanSweepCyclone.custom.cs
			// Note this method was given a prefix of
			// Custom_ so it is easily spotted.
			done = this.OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
			
			return done;
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;

				// Each packet carries its own version. SetVersionAndUpdate writes the field for
				// these four properties, and any other property id goes to the custom handler.
				switch( (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int )
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Osscilate: 
						this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Osscilate,
							nVersion, ref this._fieldOsscilate, (bool)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Advanced: 
						this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Advanced,
							nVersion, ref this._fieldAdvanced, (bool)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Wet: 
						this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Wet,
							nVersion, ref this._fieldWet, (bool)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Vac: 
						this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Vac,
							nVersion, ref this._fieldVac, (bool)packet.NewValue);
						break;
					default:
						// Handle any custom update notifications defined in PrinterCleanSweepCyclone.custom.cs
						// Note this method was given a prefix of
						// Custom_ so it is easily spotted.
						this.OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion notification methods

		#region find, reference and iteration methods

		#region FindObject
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return this.FindObject( (long)nOid );
		}

		public override IObject FindObject(long nOid)
		{
			IObject iObject = null;

			if( Logger.IsDebugEnabled )
			{	
				// Logging is wrapped in a finally block, so the result is written to the log even
				// when the search throws.
				Logger.DoLog("Starting PrinterCleanSweepCyclone[{1}]:FindObject({0})", nOid, this.OID_Long);
			}

			try
			{
				iObject = this.InternalFindObject(nOid);
			}
			catch( Exception e )
			{
				Logger.DoLog("PrinterCleanSweepCyclone.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if( iObject != null )
				{
					Logger.DoLog("PrinterCleanSweepCyclone[{2}].FindObject({0}) found object type: {1}",
						nOid, iObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("PrinterCleanSweepCyclone[{1}].FindObject({0}) did not find Object",
						nOid, this.OID_Long);
				}
			}

			return iObject;
		}
		#endregion

		#region FindObjectDeep
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep( (long)nOid );
		}

		public override IObject FindObjectDeep(long nOid)
		{
			using( new Log4NetRuntimeContextScope("FindObjectDeep") )
			{
				IObject iObject = null;

				if( Logger.IsDebugEnabled )
				{	
					Logger.DoLog("Starting PrinterCleanSweepCyclone[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
				}

				try
				{
					iObject = this.InternalFindObjectDeep(nOid);
				}
				catch( Exception e )
				{
					Logger.DoLog("PrinterCleanSweepCyclone.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					if( iObject != null )
					{
						Logger.DoLog("PrinterCleanSweepCyclone[{2}].FindObjectDeep({0}) found object type: {1}",
							nOid, iObject.GetType().Name, this.OID_Long);
					}
					else
					{
						Logger.DoLog("PrinterCleanSweepCyclone[{1}].FindObjectDeep({0}) did not find Object",
							nOid, this.OID_Long);
					}
				}

				return iObject;
			}
		}
		#endregion

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
			Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,int> dictServerObjects)
		{
			using( new Log4NetRuntimeContextScope("GetChildServerObjects") )
			{
				if( dictServerObjects == null )
				{
					// A null dictionary is rejected before any logging or searching takes place.
					throw new ArgumentNullException("dictServerObjects");
				}

				if( Logger.IsDebugEnabled )
				{	
					Logger.DoLog("Starting PrinterCleanSweepCyclone[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
				}

				try
				{
					this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch( Exception e )
				{
					Logger.DoLog("PrinterCleanSweepCyclone.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					// The count logged here covers the whole dictionary, including entries that
					// were in it before this call.
					Logger.DoLog("PrinterCleanSweepCyclone[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
						bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
				}
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if( childObjects == null )
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// Find all my children
				this.InternalGetChildSubObjects(childObjects);
			}
			catch( Exception e )
			{
				Logger.DoLog("PrinterCleanSweepCyclone.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#region FindServerObject
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return this.FindServerObject( (long)nServerObjectId );
		}

		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject iObject = null;

			if( Logger.IsDebugEnabled )
			{	
				Logger.DoLog("Starting PrinterCleanSweepCyclone[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}

			try
			{
				iObject = this.InternalFindServerObject(nServerObjectId);
			}
			catch( Exception e )
			{
				Logger.DoLog("PrinterCleanSweepCyclone.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if( iObject != null )
				{
					Logger.DoLog("PrinterCleanSweepCyclone[{2}].FindServerObject({0}) found object type: {1}",
						nServerObjectId, iObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("PrinterCleanSweepCyclone[{1}].FindServerObject({0}) did not find Object",
						nServerObjectId, this.OID_Long);
				}
			}

			return iObject;
		}
		#endregion

		#region IsReferencedInHierarchy
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return this.IsReferencedInHierarchy( (long)nOid );
		}

		public override bool IsReferencedInHierarchy(long nOid)
		{
			using( new Log4NetRuntimeContextScope("IsReferencedInHierarchy") )
			{
				bool bReferenced = false;

				if( Logger.IsDebugEnabled )
				{	
					Logger.DoLog("Starting PrinterCleanSweepCyclone[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
				}

				try
				{
					bReferenced = this.InternalIsReferencedInHierarchy(nOid);
				}
				catch( Exception e )
				{
					Logger.DoLog("PrinterCleanSweepCyclone.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					Logger.DoLog("PrinterCleanSweepCyclone[{2}].IsReferencedInHierarchy({0}) returning: {1}",
						nOid, bReferenced, this.OID_Long);
				}

				return bReferenced;
			}
		}
		#endregion

		#region Undo method
		void IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			// Only the first property of the operation is used; any further entries in the
			// operation are ignored.
			ProxyArch.Rollback.UndoProperty property = operation[0];
			PropertyId id = property.Id;
			Object oOriginalValue = property.Value;

			switch(id)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Osscilate:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldOsscilate.ToString() + "] Orig Value = [" + oOriginalValue + "].", "Undo"); // NOI18N
					Object tmp_Osscilate = this._fieldOsscilate;
					// This swaps the current value with the stored one. After the swap,
					// oOriginalValue holds the value that was just replaced, so running the undo
					// twice returns to the starting state.
					this._fieldOsscilate = (bool)oOriginalValue;
					oOriginalValue = tmp_Osscilate;
					break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Advanced:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldAdvanced.ToString() + "] Orig Value = [" + oOriginalValue + "].", "Undo"); // NOI18N
					Object tmp_Advanced = this._fieldAdvanced;
					this._fieldAdvanced = (bool)oOriginalValue;
					oOriginalValue = tmp_Advanced;
					break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Wet:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldWet.ToString() + "] Orig Value = [" + oOriginalValue + "].", "Undo"); // NOI18N
					Object tmp_Wet = this._fieldWet;
					this._fieldWet = (bool)oOriginalValue;
					oOriginalValue = tmp_Wet;
					break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleanSweepCyclone_Vac:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldVac.ToString() + "] Orig Value = [" + oOriginalValue + "].", "Undo"); // NOI18N
					Object tmp_Vac = this._fieldVac;
					this._fieldVac = (bool)oOriginalValue;
					oOriginalValue = tmp_Vac;
					break;

				default:
					// Handle any custom undo defined in PrinterCleanSweepCyclone.custom.cs
					// Note this method was given a prefix of
					// Custom_ so it is easily spotted.
					oOriginalValue = this.OnCustomUndo(id, oOriginalValue);
					break;
			}
		}
		#endregion

		#region InternalFindObject

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject( (long)nOid );
		}

		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Check if I have the Object we are looking for.
				if( this.OID_Long == nOid )
				{
					// When the OID matches, this object is returned without asking the custom
					// search.
					return this;
				}

				// Call the custom extension method, if it returns true it has
				// performed the find and namely the below move next line will not
				// be executed. Also note in this example we have
				// given the custom method the prefix of
				// Custom_ so it is easily spotted.
				return this.OnInternalFindObject( nOid );
			}
			catch( Exception e )
			{
				Logger.DoLog("PrinterCleanSweepCyclone.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion

		#region InternalFindObjectDeep

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep( (long)nOid );
		}

		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// Check if I have the Object we are looking for.
				if( this.OID_Long == nOid )
				{
					return this;
				}

				// Call the custom extension method, if it returns true it has
				// performed the find and namely the below move next line will not
				// be executed. Also note in this example we have
				// given the custom method the prefix of
				// Custom_ so it is easily spotted.
				return this.OnInternalFindObjectDeep( nOid );
			}
			catch( Exception e )
			{
				Logger.DoLog("PrinterCleanSweepCyclone.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion

		#region InternalFindServerObject
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return this.InternalFindServerObject( (long)nServerObjectId );
		}

		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// Call the custom extension method, if it returns true it has
				// performed the find and namely the below move next line will not
				// be executed. Also note in this example we have
				// given the custom method the prefix of
				// Custom_ so it is easily spotted.
				return this.OnInternalFindServerObject( nServerObjectId );
			}
			catch( Exception e )
			{
				Logger.DoLog("PrinterCleanSweepCyclone.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region InternalGetChildServerObjects
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
			Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,int> dictServerObjects)
		{
			try
			{
				// Call the custom extension method in PrinterCleanSweepCyclone.custom.cs. Also note in
				// this example we have given the custom method the prefix of
				// Custom_ so it is easily spotted.
				++nHierarchyLevel;
				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch( Exception e )
			{
				Logger.DoLog("PrinterCleanSweepCyclone.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region InternalGetChildSubObjects
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Add myself first
				childObjects.Add(this);

				// Call the custom extension method, if it returns true it has
				// performed the find and namely the below move next line will not
				// be executed. Also note in this example we have
				// given the custom method the prefix of
				// Custom_ so it is easily spotted.
				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch( Exception e )
			{
				Logger.DoLog("PrinterCleanSweepCyclone.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region InternalIsReferencedInHierarchy
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return this.InternalIsReferencedInHierarchy( (long)nOid );
		}

		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Check if I have the Object we are looking for.
				if( this.OID_Long == nOid )
				{
					return true;
				}

				// Call the custom extension method, if it returns true it has
				// found the desired Object. Also note in this example we have
				// given the custom method the prefix of
				// Custom_ so it is easily spotted.
				return this.OnInternalIsReferencedInHierarchy( nOid );
			}
			catch( Exception e )
			{
				Logger.DoLog("PrinterCleanSweepCyclone.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#endregion
	}
}
