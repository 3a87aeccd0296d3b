/*
 * Client-side proxy for a grid of character designators held on a server. Every attribute read and
 * map operation goes through the IGridPackageMap channel, identified by this object's OID_Long,
 * ParentId_Long and ServerObjectId, and returns whatever the server answers; nothing is cached
 * locally. Each remote call uses the same loop under LockObject. While the attempt counter is
 * below the session's MaxNumberOfRetryAttempts, it probes liveness if the service is marked dead
 * and the session is not initializing; otherwise it makes the call, marks the service alive and
 * stops. Communication and socket errors go to ReliableChannelHelper; any other exception is
 * logged and rethrown. Objects either create their server counterpart (public constructors) or are
 * built from data or a notification under a parent. LoadData sets the OID and registers the object
 * in the session's object cache. The find and hierarchy members check this object's own OID and
 * then hand off to the On... hooks.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This class maps a 2 dimensional array of UChars
	/// The size of the maps is defined by lColumnCount and lRowCount
	/// 
	/// You REALLY SHOULD NOT USE THE <b>Column</b>
	/// instead:
	/// 	<b>Row</b> equals temporary (from back to front)
	/// 	<b>Column</b> equals temporary Slot 
	/// 
	/// THIS is neccessary for BACKWARD compatibility!!!
	/// </summary>
	[Serializable]
	public sealed class GridPackageMap : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Constants

		/// <summary>
		/// The null reference designator is used by the non-server object GridPackageMap to represents a <c>null</c> reference for data of type char.
		/// </summary>
		public static readonly char NullReferenceDesignator;


		#endregion

		#region Properties


		#endregion

		#region Events

		/// <summary>
		/// Runs once the object graph has been deserialized. It rebinds the object to the session
		/// used for deserialization, re-registers resource objects in the static cache, and then
		/// restores parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// This must come first, because the null check and cache registration below read
			// _session, which this call sets.
			this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			// Only resource objects go into the static non-server cache. The null check covers the
			// case where no deserialization session is available.
			if ((_session != null) && (IsResourceObject))
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			SetParentsAfterDeserialization();
		}

		#endregion

		#region Callbacks

		#endregion

		#region Constructors

		#region Default

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use GridPackageMap(ProxyArch.Session session) 
		/// if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPackageMap(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GridPackageMap()
			: base()
		{
			// The start message is logged only at debug level; the error path below logs
			// unconditionally.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageMap()");
			}

			// The counter is passed by reference to ReliableChannelHelper, so the helper controls
			// how much of the retry budget is used. If the limit is reached without a successful
			// Create, the constructor returns with no data loaded.
			int nAttempt = 0;

			// LockObject serialises this remote call with every other remote call made on the same
			// proxy.
			lock (LockObject)
			{
				while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is marked down, the loop probes instead of calling.
						// During session initialisation the call is attempted even if the service
						// is marked down.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// The probe may change nAttempt, which is how a dead service
							// eventually ends the loop.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						}
						else
						{
							//Create the proxy counterpart to the business server object
							LoadData(GetChannel().Create());

							// A successful call sets the flag again, so later calls on any proxy
							// of this session skip the probe.
							SessionInstance.IsServiceAlive = true;

							// This leaves the loop after the first successful Create, so the
							// server counterpart is created at most once per constructor run.
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// Communication failures are handed to the helper and the loop goes round
						// again, instead of propagating to the caller.
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						// Socket failures are treated exactly like communication failures.
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other exception is logged and rethrown immediately, without
						// consuming further retries.
						Logger.DoLog("GridPackageMap(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // while
			} // lock
		}

		/// <summary>
		/// This constructor is used when a new proxy object is being created.
		/// </summary>
		public GridPackageMap( Session session )
			: base( session )
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageMap(ProxyArch.Session session)");
			}

			// Same retry loop as the parameterless constructor, but bound to the session passed to
			// the base constructor rather than a default one.
			int nAttempt = 0;

			lock ( LockObject )
			{
				while ( nAttempt < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						// During initialisation the Create call is attempted even when the service
						// is marked down.
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						}
						else
						{
							//Create the proxy counterpart to the business server object
							LoadData( GetChannel().Create() );

							SessionInstance.IsServiceAlive = true;

							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException e )
					{
						// Communication and socket errors are retried through the helper; all
						// other exceptions are logged and rethrown below.
						ReliableChannelHelper.HandleCommunicationError( ref nAttempt, e, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException e )
					{
						ReliableChannelHelper.HandleCommunicationError( ref nAttempt, e, SessionInstance );
					}
					catch ( Exception ex )
					{
						Logger.DoLog( "GridPackageMap(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				} // while
			} // lock
		}

		#endregion

		/// <summary>
		/// Builds a proxy from server data that belongs to an existing parent. The order is parent,
		/// then data, then cache registration.
		/// </summary>
		internal GridPackageMap( Contracts.Data.Business.Objects.GridPackageMap data, IObject parent, Session session )
			: base( session )
		{
			SetParent( parent, false, true ); //Necessary because of security check and association check in next method call

			LoadData( data );

			// This runs after LoadData, so the object is registered under its parent only once its
			// OID has been set.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the constructor above, but also records the association id.
		/// </summary>
		internal GridPackageMap(Contracts.Data.Business.Objects.GridPackageMap data, IObject parent, AssociationId aid, Session session)
			: base( session )
		{
			SetParent( parent, false, true ); //Necessary because of security check and association check in next method call

			LoadData( data );

			// The id is stored after loading. OnUpdatedAssociation later sends it to the server as
			// an int.
			_aid = aid;

			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Builds a proxy from a create notification instead of server data. LoadData is not called
		/// here, so the object type and IsLoaded are set explicitly.
		/// </summary>
		internal GridPackageMap( IObject parent, NotificationCreateSubObject notificationCreate, Session session )
			: base( session, notificationCreate )
		{
			SetParent( parent, false, true ); //Necessary because of security check and association check in next method call
			
			UpdateObjectType( ObjectType.GridPackageMap );

			// A create notification may carry an initial update. It is applied packet by packet
			// through ProcessUpdateNotification.
			if ( notificationCreate.NotificationUpdate != null )
			{
				ProcessUpdateNotification( notificationCreate.NotificationUpdate );
			}

			// Set directly because no LoadData ran. If the object is also a resource object, a
			// later LoadData will return early.
			IsLoaded = true;

			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Builds an empty proxy that has only a parent and an association id; no server data or
		/// notification is applied.
		/// </summary>
		internal GridPackageMap( IObject parent, AssociationId aid, Session session )
			: base( session )
		{
			SetParent( parent, false, true ); //Necessary because of security check and association check in next method call
			
			UpdateObjectType( ObjectType.GridPackageMap );

			_aid = aid;

			IsLoaded = true;

			AddToServerObjectSubObjectCache( parent );
		}

		#endregion

		#region Destructor

		#endregion

		#region Methods

		internal override void LoadDataFromBase( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data )
		{
			// This is a type-checked downcast. Data of any other type is ignored silently and the
			// object stays as it was.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageMap _data = data as Contracts.Data.Business.Objects.GridPackageMap;
			if ( _data != null )
			{
				LoadData( _data );
			}
		}

		/// <summary>
		/// Applies server data to this proxy. It sets the OID, fills the base class, registers the
		/// object in the session caches, runs the completion hook, and only then reports IsLoaded.
		/// </summary>
		internal void LoadData( Contracts.Data.Business.Objects.GridPackageMap data )
		{
			lock ( LockObject )
			{
				// This line reads data.OID_Long before any other check, so null data fails here,
				// inside the lock.
				Logger.DoLog("Loading GridPackageMap with OID: {0}", data.OID_Long);

				// A resource object is loaded only once. Further loads, including those from
				// Reload, return without changing it.
				if ( IsLoaded && IsResourceObject )
				{
					return;
				}

				// IsLoaded stays false if any later step throws, because it is set back to true
				// only at the end.
				IsLoaded = false;

				// A negative OID that has an entry in the session's MapOids is replaced in the
				// data object itself. For example, OID_Long -5 with MapOids[-5] = 1200 makes
				// SetOid receive 1200. A negative OID without an entry is kept unchanged.
				if ( data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey( data.OID_Long ) )
				{
					data.OID_Long = SessionInstance.MapOids[ data.OID_Long ];
				}

				// The OID must be set before base.LoadData and the cache calls, because both use
				// the resolved value.
				SetOid( data.OID_Long );

				base.LoadData( data );

				// Every loaded object is registered as newly created. Resource objects are
				// additionally entered in the static cache under the same OID.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated( OID_Long, this );

				if ( IsResourceObject )
				{
					SessionInstance.ObjectCache.AddStaticNonServer( OID_Long, this );
				}

				UpdateObjectType( ObjectType.GridPackageMap );

                // The hook sees the fully loaded object but runs before IsLoaded becomes true.
                OnLoadDataComplete( data );

				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches fresh data using the three ids and passes it to LoadData. Because of LoadData's
		/// early return, a resource object that is already loaded is not changed by Reload.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageMap.Reload()");
			}

			int nAttempt = 0;

			lock (LockObject)
			{
				while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						}
						else
						{
							// The server object is identified by the same OID_Long, ParentId_Long
							// and ServerObjectId triple that every other remote call here uses.
							var retval = GetChannel().Reload_Long( OID_Long, ParentId_Long, ServerObjectId );
							LoadData(retval);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("GridPackageMap.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // while
			} // lock
		}




		#region Attribute methods

		/// <summary>
		/// Each read is a remote round trip; nothing is cached. A null SessionInstance returns 0
		/// without any call, and so does exhausting the retries, so 0 can also mean the read
		/// failed.
		/// </summary>
		[Model(false)]
		public int ColumnCount
		{
			get
			{
				Int32 value = 0;

				int nAttempt = 0;

				if (SessionInstance != null)
				{
					// Unlike the map methods below, the properties check SessionInstance for null
					// before locking and looping.
					lock (LockObject)
					{
						while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								}
								else
								{
									value = GetChannel().get_ColumnCount_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridPackageMap:int ColumnCount: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						} // while
					} // lock
				}

				return value;
			}
		}

		/// <summary>
		/// Same remote read as ColumnCount, with the same fallback of 0 when there is no session or
		/// the retries run out.
		/// </summary>
		[Model(false)]
		public int RowCount
		{
			get
			{
				Int32 value = 0;

				int nAttempt = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								}
								else
								{
									value = GetChannel().get_RowCount_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridPackageMap:int RowCount: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						} // while
					} // lock
				}

				return value;
			}
		}

		/// <summary>
		/// The value is computed by the server. It is not derived here from RowCount and
		/// ColumnCount.
		/// </summary>
		[Model(false)]
		public int CountTotalSpots
		{
			get
			{
				Int32 value = 0;

				int nAttempt = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								}
								else
								{
									value = GetChannel().get_CountTotalSpots_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridPackageMap:int CountTotalSpots: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						} // while
					} // lock
				}

				return value;
			}
		}

		/// <summary>
		/// Read from the server on every access, with 0 as the fallback on missing session or
		/// exhausted retries.
		/// </summary>
		[Model(false)]
		public int CountTotalFilledSpots
		{
			get
			{
				Int32 value = 0;

				int nAttempt = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								}
								else
								{
									value = GetChannel().get_CountTotalFilledSpots_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridPackageMap:int CountTotalFilledSpots: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						} // while
					} // lock
				}

				return value;
			}
		}

		/// <summary>
		/// Returns null, not an empty list, when there is no session or no call succeeded, so
		/// callers must handle both null and empty.
		/// </summary>
		[Model(false)]
		public List<char> ListUsedPackageTypesDesignators
		{
			get
			{
				List<char> value = null;

				int nAttempt = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								}
								else
								{
									value = GetChannel().get_ListUsedPackageTypesDesignators_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridPackageMap:List<char> ListUsedPackageTypesDesignators: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						} // while
					} // lock
				}

				return value;
			}
		}

		/// <summary>
		/// Like the list above, this is null on a missing session or exhausted retries.
		/// </summary>
		[Model(false)]
		public string UsedPackages
		{
			get
			{
				String value = null;

				int nAttempt = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								}
								else
								{
									value = GetChannel().get_UsedPackages_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridPackageMap:string UsedPackages: Got exception!", Logger.LogLevel.Error, ex );
								throw;
							}
						} // while
					} // lock
				}

				return value;
			}
		}



		#endregion








				/// <summary>
				/// Unlike the properties, this method does not check SessionInstance for null. A
				/// null session throws in the loop condition, and the outer catch logs and rethrows
				/// it. Whether existing cells survive the resize is decided by the server from
				/// bPreserveContent.
				/// </summary>
				public void ResetMap(int lNewRowCount, int lNewColumnCount, Boolean bPreserveContent )
				{
					try
					{
						 
						// The local copies are passed to the server unchanged; no range check
						// happens here.
						Int32 lNewRowCount_arg = lNewRowCount;
						Int32 lNewColumnCount_arg = lNewColumnCount;
						Boolean bPreserveContent_arg = bPreserveContent;


						int nAttempt = 0;

						lock (LockObject)
						{
							while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// The retry loop here has no catch-all of its own.
									// Non-communication exceptions escape to the outer try, where
									// they are logged once and rethrown.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
									}
									else
									{
										GetChannel().ResetMap_Long(OID_Long, ParentId_Long, ServerObjectId, lNewRowCount_arg, lNewColumnCount_arg, bPreserveContent_arg );
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
								}
							} // while
						} // lock


					}
					catch (Exception ex)
					{
						// This logs every exception that leaves the method, including ones raised
						// inside the retry loop.
						Logger.DoLog("GridPackageMap.ResetMap(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}



				/// <summary>
				/// Reads one cell from the server. If no call succeeds before the retry limit, the
				/// result is '\0', which is also the value of the never-assigned
				/// NullReferenceDesignator.
				/// </summary>
				public char GetPackageTypeDesignator(int lRow, int lColumn)
				{
					try
					{
						 
						Int32 lRow_arg = lRow;
						Int32 lColumn_arg = lColumn;
						// This default is what the caller gets when the loop ends without a
						// successful call.
						Char returnValue = '\0';

						int nAttempt = 0;

						lock (LockObject)
						{
							while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
									}
									else
									{
										returnValue = GetChannel().GetPackageTypeDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, lRow_arg, lColumn_arg );
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
								}
							} // while
						} // lock


						return returnValue;
					}
					catch (Exception ex)
					{
						Logger.DoLog("GridPackageMap.GetPackageTypeDesignator(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}



				/// <summary>
				/// Writes one cell straight through to the server. The row, column and designator
				/// are forwarded as given and not checked locally.
				/// </summary>
				public void SetPackageTypeDesignator(int lRow, int lColumn, char cDesignator)
				{
					try
					{
						 
						Int32 lRow_arg = lRow;
						Int32 lColumn_arg = lColumn;
						Char cDesignator_arg = cDesignator;


						int nAttempt = 0;

						lock (LockObject)
						{
							while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
									}
									else
									{
										// The write is made only after the liveness check, so
										// during an outage it waits on the helper instead of
										// failing fast.
										GetChannel().SetPackageTypeDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, lRow_arg, lColumn_arg, cDesignator_arg );
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
								}
							} // while
						} // lock


					}
					catch (Exception ex)
					{
						Logger.DoLog("GridPackageMap.SetPackageTypeDesignator(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}



				/// <summary>
				/// Fills a block of cells on the server in one call. The four bounds and the
				/// designator are forwarded unchanged, and their order, such as lStartRow versus
				/// lEndRow, is not checked here.
				/// </summary>
				public void FillPackageTypeDesignator(int lStartRow, int lStartColumn, int lEndRow, int lEndColumn, char cDesignator)
				{
					try
					{
						 
						Int32 lStartRow_arg = lStartRow;
						Int32 lStartColumn_arg = lStartColumn;
						Int32 lEndRow_arg = lEndRow;
						Int32 lEndColumn_arg = lEndColumn;
						Char cDesignator_arg = cDesignator;


						int nAttempt = 0;

						lock (LockObject)
						{
							while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
									}
									else
									{
										GetChannel().FillPackageTypeDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, lStartRow_arg, lStartColumn_arg, lEndRow_arg, lEndColumn_arg, cDesignator_arg );
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
								}
							} // while
						} // lock


					}
					catch (Exception ex)
					{
						Logger.DoLog("GridPackageMap.FillPackageTypeDesignator(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}



				/// <summary>
				/// Replaces the whole map in one remote call. The jagged array is sent as passed;
				/// null rows or rows of different lengths are not checked here.
				/// </summary>
				public void SetMap(char[][] aNewMap)
				{
					try
					{
						 
						Char[][] aNewMap_arg = aNewMap;


						int nAttempt = 0;

						lock (LockObject)
						{
							while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
									}
									else
									{
										GetChannel().SetMap_Long(OID_Long, ParentId_Long, ServerObjectId, aNewMap_arg );
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
								}
							} // while
						} // lock


					}
					catch (Exception ex)
					{
						Logger.DoLog("GridPackageMap.SetMap(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}



				/// <summary>
				/// Fetches the whole map in one remote call and returns null if no call succeeds
				/// before the retry limit.
				/// </summary>
				public char[][] GetMap()
				{
					try
					{
						char[][] returnValue = null;

						int nAttempt = 0;

						lock (LockObject)
						{
							while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
									}
									else
									{
										returnValue = GetChannel().GetMap_Long(OID_Long, ParentId_Long, ServerObjectId );
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
								}
							} // while
						} // lock


						return returnValue;
					}
					catch (Exception ex)
					{
						Logger.DoLog("GridPackageMap.GetMap(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}







		#region Association methods

		/// <summary>
		/// Tells the server that the association changed, sending _aid cast to int through the same
		/// retry loop as the constructors.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageMap.OnUpdatedAssociation()");
			}

			int nAttempt = 0;

			lock (LockObject)
			{
				while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						}
						else
						{
							// The service is marked alive only after the server has accepted the
							// change.
							GetChannel().AssociationChanged_Int_Long( ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("GridPackageMap.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#endregion


		#region Proxy methods

		/// <summary>
		/// The channel is looked up by name and session on every call, so each remote operation
		/// uses whatever channel the SessionManager currently holds for this session.
		/// </summary>
		private IGridPackageMap GetChannel()
		{
			return SessionManager.GetChannel<IGridPackageMap>("IGridPackageMap", SessionInstance);
		}

		/// <summary>
		/// This exposes the raw channel so callers can talk to the server object directly.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Notifications methods

		internal override void ProcessCreateNotification( NotificationCreateSubObject notificationCreate )
		{
			OnCustomProcessCreateNotification( notificationCreate );
		}

		internal override bool ProcessDeleteSubObjectNotification( Int64 nDeleteSubObjectOid )
		{
			return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );            
		}

		/// <summary>
		/// Packets are handed to the hook one by one in their stored order. An update with no
		/// packets changes nothing.
		/// </summary>
		internal override void ProcessUpdateNotification( NotificationUpdate notificationUpdate )
		{
			foreach( NotificationUpdatePacket packet in notificationUpdate.Packets )
			{
				OnCustomProcessUpdateNotification( packet );
			}
		}

		#endregion

		#region Section: Base class methods

		/// <summary>
		/// Find an object.
		/// </summary>
		/// <param name="nOid">The oid of the sub-object to find.</param>
		/// <returns>The sub-object or null if it could not be found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObject( int nOid )
		{
			// Widening int to long is lossless, so this overload behaves exactly like the long
			// one.
			return FindObject( (Int64)nOid );
		}

		/// <summary>
		/// Find an object.
		/// </summary>
		/// <param name="nOid">The oid of the sub-object to find.</param>
		/// <returns>The sub-object or null if it could not be found.</returns>
		public override Architecture.Interfaces.IObject FindObject( Int64 nOid )
		{
			// The finally block logs the outcome even when the search throws. In that case obj is
			// still null, so a "did not find" line is written before the exception propagates.
			Architecture.Interfaces.IObject obj = null;

			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting GridPackageMap[{1}]:FindObject({0})", nOid, OID_Long );
			}

			try
			{
				// InternalFindObject returns this object on an OID match before it consults the
				// hook.
				obj = InternalFindObject( nOid );
			}
			catch ( Exception ex )
			{
				Logger.DoLog( "GridPackageMap.FindObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				if ( obj != null )
				{
					Logger.DoLog( "GridPackageMap[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long );
				}
				else
				{
					Logger.DoLog( "GridPackageMap[{1}].FindObject({0}) did not find Object", nOid, OID_Long );
				}
			}

			return obj;

		}

		/// <summary>
		/// Find an object. Will retrieve all the information on the Path to the desired object instead of just the information for the leaf level.
		/// </summary>
		/// <param name="nOid">The oid of the sub-object to find.</param>
		/// <returns>The sub-object or null if it could not be found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Find an object. Will retrieve all the information on the Path to the desired object instead of just the information for the leaf level.
		/// </summary>
		/// <param name="nOid">The oid of the sub-object to find.</param>
		/// <returns>The sub-object or null if it could not be found.</returns>
		public override Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
		{
			// Same logging pattern as FindObject, but the search goes through the deep variant.
			Architecture.Interfaces.IObject obj = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageMap[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				obj = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Logger.DoLog("GridPackageMap[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("GridPackageMap[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}

			return obj;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The argument is checked before the finally block below, which reads
			// dictServerObjects.Count, can ever run.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageMap[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				// The level passed here is incremented once inside InternalGetChildServerObjects
				// before the hook sees it.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count logged is the dictionary's total size, including entries the caller
				// added before this call.
				Logger.DoLog("GridPackageMap[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
		{
			// Only the public entry point checks for null. Calling InternalGetChildSubObjects
			// directly with null throws there, and that exception is logged and rethrown.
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
				Logger.DoLog("GridPackageMap.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Find a server object.
		/// </summary>
		/// <param name="nServerObjectId">The oid of the server object to find.</param>
		/// <returns>The object or null if it could not be found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((Int64)nServerObjectId);
		}

		/// <summary>
		/// Find a server object.
		/// </summary>
		/// <param name="nServerObjectId">The oid of the server object to find.</param>
		/// <returns>The object or null if it could not be found.</returns>
		public override Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
		{
			// Unlike FindObject, the server-object search does not compare this object's own OID;
			// it goes straight to the hook.
			Architecture.Interfaces.IObject obj = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageMap[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				obj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Logger.DoLog("GridPackageMap[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("GridPackageMap[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return obj;
		}

		/// <summary>
		/// Check wether a given oid is referenced somewhere in any hierarchy.
		/// May force the load of an object!
		/// </summary>
		/// <param name="nOid">The oid to check.</param>
		/// <returns>True, if it is found, false if not.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}

		/// <summary>
		/// Check wether a given oid is referenced somewhere in any hierarchy.
		/// May force the load of an object!
		/// </summary>
		/// <param name="nOid">The oid to check.</param>
		/// <returns>True, if it is found, false if not.</returns>
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
			// The result is logged in finally. If the check throws, the logged value is false.
			bool bIsReferenced = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageMap[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("GridPackageMap[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
			}

			return bIsReferenced;
		}

		#endregion

		#region Undo methods

		void IUndo.Undo( UndoOperation operation )
		{
			// Only the first property of the operation is processed. Any further entries in the
			// operation are left untouched.
			UndoProperty undoProperty = operation[ 0 ];
			
			PropertyId id = undoProperty.Id;

			Object value =  undoProperty.Value;
			
			// The hook may replace the value, and the result is written back into the same
			// UndoProperty.
			value = OnCustomUndo( id, value );

			undoProperty.Value = value;
		}

		#endregion

        #region Custom Methods
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			// Widens the id to long and forwards to the long overload.
			return this.InternalFindObject((Int64)nOid);
		}

		/// <summary>
		/// Call this to check if this proxy object, or any of its children has the given oid.
		/// </summary>
		/// <param name="nOid">The oid to check.</param>
		/// <returns>The proxy object with the given oid or null if not found.</returns>
		public override Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				Architecture.Interfaces.IObject Obj = null;

				// An exact OID match returns this object without calling the hook. For example,
				// with OID_Long 42 and nOid 42 the result is this; any other id goes to
				// OnInternalFindObject.
				if (OID_Long == nOid)
				{
					Obj = this;
				}
				else
				{
					Obj = OnInternalFindObject(nOid);
				}

				return Obj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Call this to check if this proxy object, or any of its children has the given oid.
		/// Will retrieve all the information on the Path to the desired object instead of just the information for the leaf level.
		/// </summary>
		/// <param name="nOid">The oid to check.</param>
		/// <returns>The proxy object with the given oid or null if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Call this to check if this proxy object, or any of its children has the given oid.
		/// Will retrieve all the information on the Path to the desired object instead of just the information for the leaf level.
		/// </summary>
		/// <param name="nOid">The oid to check.</param>
		/// <returns>The proxy object with the given oid or null if not found.</returns>
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				Architecture.Interfaces.IObject Obj = null;

				// The deep search also short-circuits on this object's own OID before the hook is
				// asked to look further.
				if( OID_Long == nOid )
				{
					Obj = this;
				}
				else
				{
					Obj = OnInternalFindObjectDeep( nOid );
				}

				return Obj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}

		/// <summary>
		/// This method is called to find an oid at server (non sub-object) level.
		/// </summary>
		/// <param name="nServerObjectId">The oid to find.</param>
		/// <returns>An object, if found, null if not.</returns>
		public override Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				// A server-object id is never matched against this object itself. Any result comes
				// only from the hook.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#region Get child server object

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// nHierarchyLevel is a value parameter, so only the hook sees the incremented
				// level. For example, GetChildServerObjects(..., 0, dict) reaches
				// OnInternalGetChildServerObjects with 1, and the caller's variable stays 0.
				nHierarchyLevel++;

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region Get child sub-objects

		public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before the hook runs, so it precedes whatever the hook
				// appends. A list that already holds this object gets it again.
				childObjects.Add(this);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		/// <summary>
		/// Call this to check if the given oid is referenced anywhere.
		/// </summary>
		/// <param name="nOid">The oid to look for.</param>
		/// <returns>True if found, false otherwise.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}

		/// <summary>
		/// Call this to check if the given oid is referenced anywhere.
		/// </summary>
		/// <param name="nOid">The oid to look for.</param>
		/// <returns>True if found, false otherwise.</returns>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				bool bFound = false;

				// A match on this object's own OID counts as referenced without asking the hook.
				if( OID_Long == nOid )
				{
					bFound = true;
				}
				else
				{
					bFound = OnInternalIsReferencedInHierarchy( nOid );
				}

				return bFound;
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridPackageMap.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        #endregion

		#endregion
    }
}
