/*
 * Mirrors one remote record of fifteen numeric, boolean and color parameters as a proxy that keeps
 * each value in a private field. Constructors either have the service create the record through
 * the session's channel and pass the reply to LoadData, or build the proxy from data or
 * notifications already in hand. Each setter writes to the service first, then records the old
 * value with RollbackManager, and only then updates its field. All of this runs under LockObject,
 * inside a TransactionScope and a bounded retry loop. Service notifications and IUndo.Undo change
 * the fields directly with no server call, and the find methods test this object's own OID before
 * deferring to base-class hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Linq;
//=================================
//  AU GENERATED: DO NOT MODIFY
//=================================
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary nameRef="DocuClass_FidShapeCross" />
	[Serializable]
	public sealed class FidShapeCross : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// Each initial value matches its property's DefaultValue attribute (for example
		/// FeatureIsBright true, Width 0.3, Length 1.6). An initial value stays only where no data
		/// is loaded, as in the association-only constructor or for properties a create
		/// notification does not carry, because LoadData overwrites all fifteen fields with what
		/// the service sends.
		/// </summary>
		private System.Boolean _fieldFeatureIsBright = true;
		private System.Double _fieldWidth = 0.3;
		private System.Double _fieldLength = 1.6;
		private System.Double _fieldSizeTolX = 0.2;
		private System.Double _fieldSizeTolY = 0.05;
		private System.Boolean _fieldOpen;
		private System.Double _fieldThickness = 0.1;
		private System.Double _fieldThicknessTol = 0.01;
		/// <summary>
		/// Has no initializer, so it starts as default(System.Drawing.Color), the same value as
		/// Color.Empty. It is also the only field that notifications set without passing a version.
		/// </summary>
		private System.Drawing.Color _fieldColor;
		/// <summary>
		/// OffsetX and OffsetY start at 0, and they are the only properties here whose declared
		/// range goes below zero (-100 to 100).
		/// </summary>
		private System.Double _fieldOffsetX;
		private System.Double _fieldOffsetY;
		private System.Double _fieldStrokeWidth = 0.5;
		private System.Double _fieldStrokeWidthTol = 0.05;
		private System.Double _fieldExtension;
		private System.Double _fieldExtensionTol = 0.05;

		#endregion Fields

		#region Constructors

		///<summary nameRef="DocuConstructor_FidShapeCross1" />
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeCross(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FidShapeCross( System.Boolean? bFeatureIsBright, 
		                      System.Double? dWidth, 
		                      System.Double? dLength, 
		                      System.Double? dSizeTolX, 
		                      System.Double? dSizeTolY, 
		                      System.Boolean? bOpen, 
		                      System.Double? dThickness, 
		                      System.Double? dThicknessTol, 
		                      System.Drawing.Color? objColor, 
		                      System.Double? dOffsetX, 
		                      System.Double? dOffsetY, 
		                      System.Double? dStrokeWidth, 
		                      System.Double? dStrokeWidthTol, 
		                      System.Double? dExtension, 
		                      System.Double? dExtensionTol )
			: base()
		{
			// Creates a new record on the service seeded with only the supplied values, then loads
			// the reply into this proxy. This overload takes no session and chains to the
			// parameterless base constructor. A null argument is simply left off the request.
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dStrokeWidth,dStrokeWidthTol,dExtension,dExtensionTol)");
			}

			// Opened before the lock and the retry loop, so every attempt runs inside one scope.
			// Commit is reached only if the loop ends without an exception escaping; otherwise the
			// using block disposes the scope without committing it.
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				int nNumberOfRetryAttempts = 0;

				lock(LockObject)
				{
					lock( LockObject )
					{
						// The counter starts at 0 and is passed by reference to the
						// ReliableChannelHelper calls, which may advance it. The loop ends on the
						// break after a successful call, or once the counter reaches
						// SessionInstance.MaxNumberOfRetryAttempts.
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the session already knows the service is down and is not
								// still initializing, no request is sent. ForceCheckAlive gets the
								// counter instead, and continue re-tests the loop condition.
								// During initialization the request goes out even if the alive
								// flag is false.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
									continue;
								}

								
									{
							// The request object is built fresh inside the try on every attempt,
							// so a retry rebuilds it from the same nullable arguments.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross newData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross();
							// Only arguments that carry a value are copied; a null leaves the
							// request object's own value for that property. For example, passing
							// dWidth = 2.0 and every other argument as null sends a request where
							// this constructor has set Width to 2.0 and nothing else.
							if(bFeatureIsBright.HasValue)
							{
								newData.FeatureIsBright = bFeatureIsBright.Value;
						}
						if(dWidth.HasValue)
							{
								newData.Width = dWidth.Value;
						}
						if(dLength.HasValue)
							{
								newData.Length = dLength.Value;
						}
						if(dSizeTolX.HasValue)
							{
								newData.SizeTolX = dSizeTolX.Value;
						}
						if(dSizeTolY.HasValue)
							{
								newData.SizeTolY = dSizeTolY.Value;
						}
						if(bOpen.HasValue)
							{
								newData.Open = bOpen.Value;
						}
						if(dThickness.HasValue)
							{
								newData.Thickness = dThickness.Value;
						}
						if(dThicknessTol.HasValue)
							{
								newData.ThicknessTol = dThicknessTol.Value;
						}
						if(objColor.HasValue)
							{
								// The nullable Color is unwrapped the same way as the numeric
								// values, so a caller can omit the color entirely.
								newData.Color = objColor.Value;
						}
						if(dOffsetX.HasValue)
							{
								newData.OffsetX = dOffsetX.Value;
						}
						if(dOffsetY.HasValue)
							{
								newData.OffsetY = dOffsetY.Value;
						}
						if(dStrokeWidth.HasValue)
							{
								newData.StrokeWidth = dStrokeWidth.Value;
						}
						if(dStrokeWidthTol.HasValue)
							{
								newData.StrokeWidthTol = dStrokeWidthTol.Value;
						}
						if(dExtension.HasValue)
							{
								newData.Extension = dExtension.Value;
						}
						if(dExtensionTol.HasValue)
							{
								newData.ExtensionTol = dExtensionTol.Value;
						}
									// The service creates the record and returns its data.
									// LoadData then assigns the OID, registers the proxy in the
									// session's object cache and overwrites every field, so the
									// proxy reflects what the service stored rather than the field
									// initializers.
									LoadData(GetChannel().CreateWithInitialData(newData));
									}

								// Reaching this line means the call succeeded, so the session is
								// marked alive for later operations before the loop is left.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								// Communication and socket failures are the only errors that get
								// another attempt. The helper receives the counter and the
								// session, and the loop condition then decides whether to try
								// again.
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								// Any other exception is logged with the constructor's signature
								// and rethrown unchanged. This ends construction with no further
								// attempts and skips the Commit below.
								Logger.DoLog("FidShapeCross(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dStrokeWidth,double? dStrokeWidthTol,double? dExtension,double? dExtensionTol): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}

				ts.Commit();
			}
		}

		///<summary nameRef="DocuConstructor_FidShapeCross2" />
		public FidShapeCross( System.Boolean? bFeatureIsBright, 
		                      System.Double? dWidth, 
		                      System.Double? dLength, 
		                      System.Double? dSizeTolX, 
		                      System.Double? dSizeTolY, 
		                      System.Boolean? bOpen, 
		                      System.Double? dThickness, 
		                      System.Double? dThicknessTol, 
		                      System.Drawing.Color? objColor, 
		                      System.Double? dOffsetX, 
		                      System.Double? dOffsetY, 
		                      System.Double? dStrokeWidth, 
		                      System.Double? dStrokeWidthTol, 
		                      System.Double? dExtension, 
		                      System.Double? dExtensionTol, 
		                      Session session )
			: base( session )
		{
			// Follows the same creation path as the constructor above, but is bound to the given
			// session through base(session) and uses a single lock around the retry loop.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dStrokeWidth,dStrokeWidthTol,dExtension,dExtensionTol)");
			}

			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				int nNumberOfRetryAttempts = 0;

				lock (LockObject)
				{
					while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
								continue;
							}

							
								{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross newData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross();
							if(bFeatureIsBright.HasValue)
							{
								newData.FeatureIsBright = bFeatureIsBright.Value;
						}
						if(dWidth.HasValue)
							{
								newData.Width = dWidth.Value;
						}
						if(dLength.HasValue)
							{
								newData.Length = dLength.Value;
						}
						if(dSizeTolX.HasValue)
							{
								newData.SizeTolX = dSizeTolX.Value;
						}
						if(dSizeTolY.HasValue)
							{
								newData.SizeTolY = dSizeTolY.Value;
						}
						if(bOpen.HasValue)
							{
								newData.Open = bOpen.Value;
						}
						if(dThickness.HasValue)
							{
								newData.Thickness = dThickness.Value;
						}
						if(dThicknessTol.HasValue)
							{
								newData.ThicknessTol = dThicknessTol.Value;
						}
						if(objColor.HasValue)
							{
								newData.Color = objColor.Value;
						}
						if(dOffsetX.HasValue)
							{
								newData.OffsetX = dOffsetX.Value;
						}
						if(dOffsetY.HasValue)
							{
								newData.OffsetY = dOffsetY.Value;
						}
						if(dStrokeWidth.HasValue)
							{
								newData.StrokeWidth = dStrokeWidth.Value;
						}
						if(dStrokeWidthTol.HasValue)
							{
								newData.StrokeWidthTol = dStrokeWidthTol.Value;
						}
						if(dExtension.HasValue)
							{
								newData.Extension = dExtension.Value;
						}
						if(dExtensionTol.HasValue)
							{
								newData.ExtensionTol = dExtensionTol.Value;
						}
								// The reply comes from the service bound to the session passed in,
								// so the object cache and OID mapping used by LoadData are that
								// session's.
								LoadData(GetChannel().CreateWithInitialData(newData));
								}

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("FidShapeCross(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dStrokeWidth,double? dStrokeWidthTol,double? dExtension,double? dExtensionTol, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				ts.Commit();
			}
		}

		/// <summary>
		/// Runs after the object graph has been deserialized. It binds the proxy to
		/// Session.InitializingSessionForDeserialization, re-registers resource objects in the
		/// static cache under their OID, and then lets the base class restore parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// The null check covers the case where no deserialization session is set. Objects that
			// are not resource objects are not re-added to any cache here.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			SetParentsAfterDeserialization();
		}

		///<summary nameRef="DocuConstructor_FidShapeCross3" />
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeCross(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FidShapeCross()
		{
			// Creates an empty record on the service with Create and loads it. Unlike the
			// overloads that take initial values, this one wraps the call in no TransactionScope.
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross()");
			}

			int nNumberOfRetryAttempts = 0;

			lock(LockObject)
			{
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
							continue;
						}

						// Create takes no arguments, so every value comes from the service's reply
						// through LoadData.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch( System.ServiceModel.CommunicationException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
					}
					catch( System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("FidShapeCross(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		///<summary nameRef="DocuConstructor_FidShapeCross4" />
		public FidShapeCross( Session session )
			: base( session )
		{
			// Session-bound counterpart of the parameterless constructor. Its debug message is the
			// same text, so log lines do not tell the two apart.
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross()");
			}

			int nNumberOfRetryAttempts = 0;

			lock(LockObject)
			{
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
							continue;
						}

						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch( System.ServiceModel.CommunicationException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
					}
					catch( System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("FidShapeCross(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		///<summary nameRef="DocuConstructor_FidShapeCross5" />
		internal FidShapeCross(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data, IObject parent, Session session)
			: base( session )
		{
			// Wraps data already fetched for a parent, with no service call and no retry. The
			// parent is attached first, then the data is loaded, and only the fully loaded proxy
			// is added to the parent's sub-object cache.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		///<summary nameRef="DocuConstructor_FidShapeCross6" />
		internal FidShapeCross(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data, IObject parent, AssociationId aid, Session session)
			: base( session )
		{
			// Same as the constructor above except that SetParent gets false as its second
			// argument and the association id is kept in _aid, which OnUpdatedAssociation later
			// sends to the service.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		///<summary nameRef="DocuConstructor_FidShapeCross7" />
		internal FidShapeCross(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
			: base( session, notificationCreate )
		{
			// Builds the proxy from a create notification, which the base constructor also
			// receives. The object type is set explicitly because no LoadData runs, and any update
			// carried inside the notification is applied packet by packet.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.FidShapeCross);

			// NotificationUpdate may be null. In that case every field keeps its initializer; for
			// example, Length stays 1.6 and Open stays false.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The proxy is marked loaded whether or not an update was applied. A later LoadData on
			// a resource object therefore returns early.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		///<summary nameRef="DocuConstructor_FidShapeCross8" />
		internal FidShapeCross(IObject parent, AssociationId aid, Session session)
			: base( session )
		{
			// Creates a proxy bound to an association with no data at all. All fifteen fields keep
			// their initializers, yet IsLoaded is still set to true.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.FidShapeCross);

			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion
		/// <summary>
		/// Entry point for generic base-class data. The as-cast turns data of any other type, or
		/// null, into a silent no-op rather than an exception.
		/// </summary>
		internal override void LoadDataFromBase( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data )
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross castData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross;

			if( castData != null )
			{
				LoadData( castData );
			}
		}

		/// <summary>
		/// Copies a data record into this proxy under LockObject. Otherwise IsLoaded is cleared, a
		/// negative OID is translated through SessionInstance.MapOids when a mapping exists, the
		/// OID is set, the base loads its part, the proxy is cached and the fields are copied.
		/// Resource objects are also cached statically, and IsLoaded is set again at the end. If
		/// any step throws, IsLoaded stays false.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data)
		{
			lock( LockObject )
			{ 
				// Resource objects that are already loaded skip everything below, so they are
				// filled once per proxy. This early return also drops the data fetched by Reload
				// for such objects.
				if( IsLoaded && IsResourceObject )
				{
					return;
				}

				Logger.DoLog("Loading FidShapeCross with OID: {0}", data.OID_Long);

				//Remember if the object was loaded already so that resource objects will be ignored if entity is already loaded!
				IsLoaded = false;

				//Handle export/import with newly generated OIDS
				if( data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) )
				{
					// The mapping rewrites the OID on the incoming data object itself, not only on
					// the proxy. For instance, with MapOids mapping -7 to 1200, data arriving with
					// OID -7 is stored as 1200, and SetOid below sees 1200. A negative OID with no
					// entry is kept as it is.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);
				base.LoadData(data);
				// Registration happens before the fields are copied, so the cache holds the proxy
				// while its values are still being filled in under the lock.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
				// All fifteen values are copied unconditionally, replacing both the initializers
				// and any earlier values. No rollback entry is recorded for these changes.
				_fieldFeatureIsBright = data.FeatureIsBright;
				_fieldWidth = data.Width;
				_fieldLength = data.Length;
				_fieldSizeTolX = data.SizeTolX;
				_fieldSizeTolY = data.SizeTolY;
				_fieldOpen = data.Open;
				_fieldThickness = data.Thickness;
				_fieldThicknessTol = data.ThicknessTol;
				_fieldColor = data.Color;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldStrokeWidth = data.StrokeWidth;
				_fieldStrokeWidthTol = data.StrokeWidthTol;
				_fieldExtension = data.Extension;
				_fieldExtensionTol = data.ExtensionTol;

				// Resource objects also go into the static cache, in addition to the newly-created
				// registration above. This is the entry that OnDeserialization restores.
				if( IsResourceObject )
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}

				UpdateObjectType( ObjectType.FidShapeCross );
				// Runs after every field holds the new values and before IsLoaded is set back to
				// true.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		} /* LoadData */


		///<summary nameRef="DocuMethod_Reload" />
		public override void Reload()
		{
			// Fetches the current record from the service by OID, parent id and server object id
			// and passes it to LoadData. It uses the same bounded retry as the setters, but with
			// no TransactionScope and no rollback record.
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross.Reload()");
			}

			int nNumberOfRetryAttempts = 0;

			lock(LockObject)
			{
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
							continue;
						}

						// The reply is typed to this class's data contract, so LoadData can take
						// it directly without the cast used in LoadDataFromBase.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch( System.ServiceModel.CommunicationException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
					}
					catch( System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("FidShapeCross.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#region Properties
		/// <summary nameRef="DocuProperty_FeatureIsBright" />
		[DefaultValue(true)]
		[Documentation("Specifies if lead is brighter than background (contrast)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Boolean FeatureIsBright
		{
			// The getter reads only the cached field and never contacts the service; it changes
			// only through setters, LoadData, notifications and Undo.
			get { return _fieldFeatureIsBright; }
			set
			{
				// Equal values return before any transaction, lock or service call. For this bool,
				// assigning true while the field already holds true does nothing.
				if(_fieldFeatureIsBright.Equals(value))
				{
					return;
				}

				// One scope per assignment, so each property change commits on its own.
				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								// The service is updated before anything local changes. If this
								// call throws, neither the rollback record nor the field is
								// touched, so the cache still matches the last value the service
								// accepted.
								GetChannel().set_FeatureIsBright_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								// The old value can be passed here because the field has not been
								// overwritten yet. IUndo.Undo later puts it back under the same
								// PropertyId.
								RollbackManager.Set(_fieldFeatureIsBright, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_FeatureIsBright, this);
								// Updated last, and only after both the service call and the
								// rollback record succeeded.
								_fieldFeatureIsBright = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_Width" />
		[RangeValue(0, 300)]
		[DefaultValue(0.3)]
		[Documentation("Width")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double Width
		{
			get { return _fieldWidth; }
			set
			{
				// Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so neither
				// repeat assignment reaches the service. Example: with the field at its initial
				// 0.3, setting 0.3 returns here. Setting 0.5 sends 0.5, records 0.3 for rollback
				// and stores 0.5.
				if(_fieldWidth.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								// The value is sent exactly as given. The RangeValue attribute (0
								// to 300) is metadata that this setter does not read.
								GetChannel().set_Width_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Width, this);
								_fieldWidth = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:double Width: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_Length" />
		[RangeValue(0, 300)]
		[DefaultValue(1.6)]
		[Documentation("Length")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double Length
		{
			get { return _fieldLength; }
			set
			{
				// Uses the same write-through order as Width. The field starts at 1.6, so
				// assigning 1.6 to a proxy whose data was never loaded makes no service call.
				if(_fieldLength.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								GetChannel().set_Length_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Length, this);
								_fieldLength = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:double Length: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_SizeTolX" />
		[RangeValue(0, 100)]
		[DefaultValue(0.2)]
		[Documentation("SizeTolX")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double SizeTolX
		{
			get { return _fieldSizeTolX; }
			set
			{
				// Starts at 0.2 with a declared range of 0 to 100. As in every setter here,
				// exceptions other than communication or socket errors are logged and rethrown on
				// the first attempt.
				if(_fieldSizeTolX.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								GetChannel().set_SizeTolX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldSizeTolX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_SizeTolX, this);
								_fieldSizeTolX = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_SizeTolY" />
		[RangeValue(0, 100)]
		[DefaultValue(0.05)]
		[Documentation("SizeTolY")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double SizeTolY
		{
			get { return _fieldSizeTolY; }
			set
			{
				// Starts at 0.05. Because the comparison is exact, a value such as 0.05000000001
				// counts as a change and goes to the service.
				if(_fieldSizeTolY.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								GetChannel().set_SizeTolY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldSizeTolY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_SizeTolY, this);
								_fieldSizeTolY = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_Open" />
		[DefaultValue(false)]
		[Documentation("Open or closed")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Boolean Open
		{
			get { return _fieldOpen; }
			set
			{
				// Boolean flag starting at false. Like FeatureIsBright, only a real flip reaches
				// the service.
				if(_fieldOpen.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								GetChannel().set_Open_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldOpen, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Open, this);
								_fieldOpen = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:bool Open: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_Thickness" />
		[RangeValue(0, 100)]
		[DefaultValue(0.1)]
		[Documentation("Thickness of the feature if open")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double Thickness
		{
			get { return _fieldThickness; }
			set
			{
				// Starts at 0.1 with a declared range of 0 to 100. Its tolerance is the separate
				// ThicknessTol property, which has its own rollback id.
				if(_fieldThickness.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								GetChannel().set_Thickness_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldThickness, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Thickness, this);
								_fieldThickness = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:double Thickness: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_ThicknessTol" />
		[RangeValue(0, 100)]
		[DefaultValue(0.01)]
		[Documentation("Thickness tolerance")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double ThicknessTol
		{
			get { return _fieldThicknessTol; }
			set
			{
				// Starts at 0.01, the smallest non-zero initial value among the fields.
				if(_fieldThicknessTol.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								GetChannel().set_ThicknessTol_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldThicknessTol, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_ThicknessTol, this);
								_fieldThicknessTol = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:double ThicknessTol: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_Color" />
		[Documentation("Changes an object's color")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			get { return _fieldColor; }
			set
			{
				// Color.Equals compares the ARGB value and also the name and known-color state.
				// Color.Red and Color.FromArgb(255, 255, 0, 0) are therefore not equal, and
				// switching between them still makes a service call.
				if(_fieldColor.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								// The Color struct is passed to the channel as is. Its previous
								// value goes to RollbackManager, and Undo later casts it back to
								// System.Drawing.Color.
								GetChannel().set_Color_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Color, this);
								_fieldColor = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_OffsetX" />
		[RangeValue(-100, 100)]
		[DefaultValue(0)]
		[Documentation("OffsetX")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double OffsetX
		{
			get { return _fieldOffsetX; }
			set
			{
				// The field starts at 0, and negative offsets down to -100 are within the declared
				// range.
				if(_fieldOffsetX.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								GetChannel().set_OffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_OffsetX, this);
								_fieldOffsetX = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_OffsetY" />
		[RangeValue(-100, 100)]
		[DefaultValue(0)]
		[Documentation("OffsetY")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double OffsetY
		{
			get { return _fieldOffsetY; }
			set
			{
				// Mirrors OffsetX but uses its own PropertyId, so rollback entries for the two
				// axes stay separate.
				if(_fieldOffsetY.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								GetChannel().set_OffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_OffsetY, this);
								_fieldOffsetY = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_StrokeWidth" />
		[RangeValue(0, 100)]
		[DefaultValue(0.5)]
		[Documentation("StrokeWidth")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double StrokeWidth
		{
			get { return _fieldStrokeWidth; }
			set
			{
				// Starts at 0.5. Its tolerance lives in StrokeWidthTol, which is written and
				// undone independently.
				if(_fieldStrokeWidth.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								GetChannel().set_StrokeWidth_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldStrokeWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_StrokeWidth, this);
								_fieldStrokeWidth = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:double StrokeWidth: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_StrokeWidthTol" />
		[RangeValue(0, 100)]
		[DefaultValue(0.05)]
		[Documentation("StrokeWidthTol")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double StrokeWidthTol
		{
			get { return _fieldStrokeWidthTol; }
			set
			{
				// Starts at 0.05, like SizeTolY and ExtensionTol.
				if(_fieldStrokeWidthTol.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								GetChannel().set_StrokeWidthTol_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldStrokeWidthTol, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_StrokeWidthTol, this);
								_fieldStrokeWidthTol = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:double StrokeWidthTol: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_Extension" />
		[RangeValue(0, 100)]
		[DefaultValue(0)]
		[Documentation("Extension (if 0.0, a single cross is defined, if ) 0.0, a double cross is defined)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double Extension
		{
			get { return _fieldExtension; }
			set
			{
				// Starts at 0; its documentation attribute describes 0 and values above 0 as
				// selecting different forms. Changing it is one service call, like any other
				// property, and this setter touches no other field.
				if(_fieldExtension.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								GetChannel().set_Extension_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldExtension, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Extension, this);
								_fieldExtension = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:double Extension: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		/// <summary nameRef="DocuProperty_ExtensionTol" />
		[RangeValue(0, 100)]
		[DefaultValue(0.05)]
		[Documentation("ExtensionTol")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Double ExtensionTol
		{
			get { return _fieldExtensionTol; }
			set
			{
				// The last of the fifteen write-through properties. Its start value of 0.05
				// matches its DefaultValue attribute.
				if(_fieldExtensionTol.Equals(value))
				{
					return;
				}

				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
									continue;
								}

								GetChannel().set_ExtensionTol_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldExtensionTol, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_ExtensionTol, this);
								_fieldExtensionTol = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch( System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("FidShapeCross:double ExtensionTol: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					ts.Commit();
				}
			}
		}

		#endregion Properties

		#region Methods


		/// <summary nameRef="DocuMethod_OnUpdatedAssociation" />
		protected override void OnUpdatedAssociation()
		{
			// Tells the service that the association stored in _aid changed. It sends the
			// identifying ids together with _aid cast to int, using the same retry loop but no
			// transaction and no rollback record.
			if( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting FidShapeCross.OnUpdatedAssociation()" );
			}

			int nNumberOfRetryAttempts = 0;

			lock(LockObject)
			{
				while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); 
							continue;
						}

						GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch( System.ServiceModel.CommunicationException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
					}
					catch( System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("FidShapeCross.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		} /* OnUpdatedAssociation */

		/// <summary>
		/// Looks up the channel for the "IFidShapeCross" contract and this proxy's session on every
		/// call. Each retry iteration therefore asks SessionManager again instead of holding a
		/// channel from a failed attempt.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeCross GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeCross>("IFidShapeCross", SessionInstance);
		}

		/// <summary>
		/// Exposes the same session-bound channel through IProxy, resolved afresh each time.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId) notificationCreate.AID_Int;

			// All handling of the create notification is left to
			// OnCustomProcessCreateNotification.
			OnCustomProcessCreateNotification(notificationCreate);
		} /* ProcessCreateNotification */

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Returns the hook's result unchanged; none of this class's own fields hold
			// sub-objects.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		} /* ProcessDeleteSubObjectNotification */

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Applies each packet in order. Because these changes come from the service, no
			// service call is made and no rollback record is written.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// The packet's version is passed to SetVersionAndUpdate, which decides whether the
				// value is applied to the field given by ref.
				int nVersion = packet.Version;

				// The int id is cast to PropertyId. Any id not listed below goes to the custom
				// hook.
				switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_FeatureIsBright:
						// The unboxing casts require NewValue to hold exactly that type. For
						// example, a boxed int in a Double packet throws InvalidCastException, and
						// the remaining packets are not processed.
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_FeatureIsBright, nVersion, ref _fieldFeatureIsBright, (Boolean)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Width:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Width, nVersion, ref _fieldWidth, (Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Length:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Length, nVersion, ref _fieldLength, (Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_SizeTolX:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_SizeTolX, nVersion, ref _fieldSizeTolX, (Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_SizeTolY:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_SizeTolY, nVersion, ref _fieldSizeTolY, (Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Open:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Open, nVersion, ref _fieldOpen, (Boolean)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Thickness:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Thickness, nVersion, ref _fieldThickness, (Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_ThicknessTol:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_ThicknessTol, nVersion, ref _fieldThicknessTol, (Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Color:
						// Color is taken straight from ColorValue with no version argument, so
						// packet.Version plays no part for this property.
						_fieldColor = (System.Drawing.Color) packet.ColorValue;
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_OffsetX:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_OffsetX, nVersion, ref _fieldOffsetX, (Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_OffsetY:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_OffsetY, nVersion, ref _fieldOffsetY, (Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_StrokeWidth:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_StrokeWidth, nVersion, ref _fieldStrokeWidth, (Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_StrokeWidthTol:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_StrokeWidthTol, nVersion, ref _fieldStrokeWidthTol, (Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Extension:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Extension, nVersion, ref _fieldExtension, (Double)packet.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_ExtensionTol:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_ExtensionTol, nVersion, ref _fieldExtensionTol, (Double)packet.NewValue);
						break;

					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		} /* ProcessUpdateNotification */

		#region Find-methods

		/// <summary nameRef="DocuMethodDeprecated_FindObject" />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(Int32 nOid)
		{
			// Widens the int OID to long and calls the long overload. Every Int32 overload in this
			// class does the same, so the behavior lives only in the Int64 versions.
			return FindObject((long) nOid);
		} /* FindObject */

		/// <summary nameRef="DocuMethod_FindObject" />
		public override IObject FindObject(Int64 nOid)
		{
			// Declared outside the try so the finally block can log whether anything was found.
			IObject objFound = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try 
			{

				// Returns this proxy on an exact OID match, otherwise whatever the base hook
				// finds.
				objFound = InternalFindObject(nOid);
				return objFound;
		
			} catch(Exception ex) {
				Logger.DoLog("FidShapeCross.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				// Runs even when the search throws. objFound is then still null, so the log
				// reports nothing found before the exception propagates.
				if (objFound != null)
				{
					Logger.DoLog("FidShapeCross[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);		
				}
				else
				{
					Logger.DoLog("FidShapeCross[{1}].FindObject({0}) did not find Object", nOid, OID_Long);		
				}
			} 
		} /* public */

		/// <summary nameRef="DocuMethodDeprecated_FindObjectDeep" />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((long) nOid);
		} /* FindObjectDeep */

		/// <summary nameRef="DocuMethod_FindObjectDeep" />
		public override IObject FindObjectDeep(Int64 nOid)
		{
			// Same shape as FindObject, but defers to InternalFindObjectDeep and its deep hook.
			IObject objFound = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try 
			{

				objFound = InternalFindObjectDeep(nOid);
				return objFound;
		
			} catch(Exception ex) {
				Logger.DoLog("FidShapeCross.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				if (objFound != null)
				{
					Logger.DoLog("FidShapeCross[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);		
				}
				else
				{
					Logger.DoLog("FidShapeCross[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);		
				}
			} 
		} /* public */

		/// <summary nameRef="DocuMethod_GetChildServerObjects" />
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before logging because the finally block reads dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new System.ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try 
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch(Exception ex) {
				Logger.DoLog("FidShapeCross.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				// The count covers every entry in the dictionary, including any the caller added
				// before this call.
				Logger.DoLog("FidShapeCross[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		} /* public */

		/// <summary nameRef="DocuMethod_GetChildSubObjects" />
		public override void GetChildSubObjects( List<IObject> childObjects )
		{
			// Null is rejected here because InternalGetChildSubObjects adds to the list without
			// checking it.
			if (childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}

			try 
			{
				InternalGetChildSubObjects(childObjects);
			} catch(Exception ex) {
				Logger.DoLog("FidShapeCross.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} /* GetChildSubObjects */

		/// <summary nameRef="DocuMethodDeprecated_FindServerObject" />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((long) nServerObjectId);
		} /* FindServerObject */

		/// <summary nameRef="DocuMethod_FindServerObject" />
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			// Unlike FindObject, this path makes no self check; InternalFindServerObject defers
			// straight to the hook.
			IObject objFound = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try 
			{

				objFound = InternalFindServerObject(nServerObjectId);
				return objFound;
		
			} catch(Exception ex) {
				Logger.DoLog("FidShapeCross.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				if (objFound != null)
				{
					Logger.DoLog("FidShapeCross[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);		
				}
				else
				{
					Logger.DoLog("FidShapeCross[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);		
				}
			} 
		} /* public */

		/// <summary nameRef="DocuMethodDeprecated_IsReferencedInHierarchy" />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((long) nOid);
		} /* IsReferencedInHierarchy */

		/// <summary nameRef="DocuMethod_IsReferencedInHierarchy" />
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
			// Starts false so the finally block logs false when the search throws.
			bool bFound = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeCross[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try 
			{

				bFound = InternalIsReferencedInHierarchy(nOid);
				return bFound;
		
			} catch(Exception ex) {
				Logger.DoLog("FidShapeCross.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				// Logged at the default level on every call, in addition to the debug-only start
				// message.
				Logger.DoLog("FidShapeCross[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);		
			} 
		} /* public */


		#endregion Find-methods


		#region Undo methods

		/// <summary nameRef="DocuMethod_Undo" />
		void IUndo.Undo(UndoOperation operation)
		{
			// Reverts one property from a rollback record. Only the first entry of the operation
			// is read; its PropertyId selects the field, and the stored old value is cast back
			// into it. The service is not contacted here.
			UndoProperty item = operation[0];

			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId nPropertyId = item.Id;
			object objValue = item.Value;

			switch ( nPropertyId )
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_FeatureIsBright:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldFeatureIsBright;
					// The cast needs objValue to hold a Boolean; the FeatureIsBright setter passes
					// a bool to RollbackManager.Set.
					_fieldFeatureIsBright = (Boolean)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Width:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldWidth + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldWidth;
					// Example: after Width was set from 0.3 to 0.5, the record holds 0.3, and this
					// line puts the field back to 0.3 while the log shows 0.5 as the value
					// replaced.
					_fieldWidth = (Double)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Length:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldLength + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldLength;
					_fieldLength = (Double)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_SizeTolX:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldSizeTolX;
					_fieldSizeTolX = (Double)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_SizeTolY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldSizeTolY;
					_fieldSizeTolY = (Double)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Open:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOpen + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldOpen;
					_fieldOpen = (Boolean)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Thickness:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldThickness + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldThickness;
					_fieldThickness = (Double)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_ThicknessTol:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldThicknessTol + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldThicknessTol;
					_fieldThicknessTol = (Double)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Color:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldColor;
					// The boxed value recorded by the Color setter is cast back to
					// System.Drawing.Color. Any other type in the record throws
					// InvalidCastException here.
					_fieldColor = (System.Drawing.Color)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_OffsetX:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldOffsetX;
					_fieldOffsetX = (Double)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_OffsetY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldOffsetY;
					_fieldOffsetY = (Double)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_StrokeWidth:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldStrokeWidth + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldStrokeWidth;
					_fieldStrokeWidth = (Double)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_StrokeWidthTol:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldStrokeWidthTol + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldStrokeWidthTol;
					_fieldStrokeWidthTol = (Double)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_Extension:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldExtension + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldExtension;
					_fieldExtension = (Double)objValue;
					objValue = objTemp;

					break;
				}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeCross_ExtensionTol:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldExtensionTol + "] Orig Value = [" + objValue + "].", "Undo");

					object objTemp = _fieldExtensionTol;
					_fieldExtensionTol = (Double)objValue;
					objValue = objTemp;

					break;
				}

				default:
				{
					// Ids not listed above go to OnCustomUndo, which receives the recorded value.
					objValue = OnCustomUndo(nPropertyId, objValue);
					break;
				}
			}

			return;
		} /* Undo */

		#endregion Undo methods

		#region Internal Find methods

		/// <summary nameRef="DocuMethod_InternalFindObject" />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((long) nOid);
		} /* InternalFindObject */

		/// <summary nameRef="DocuMethod_InternalFindObject" />
		public override IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				// A proxy matches its own OID first, so a search for this object's OID never
				// reaches the hook.
				if (this.OID_Long == nOid) 
				{
					return this;
				}

				// Otherwise the base hook decides; a null result means nothing was found.
				return OnInternalFindObject(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("FidShapeCross.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} /* InternalFindObject */

		/// <summary nameRef="DocuMethod_InternalFindObjectDeep" />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		} /* InternalFindObjectDeep */

		/// <summary nameRef="DocuMethod_InternalFindObjectDeep" />
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				// The same self check as InternalFindObject, made before the deep hook.
				if (this.OID_Long == nOid) 
				{
					return this;
				}

				return OnInternalFindObjectDeep(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("FidShapeCross.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} /* InternalFindObjectDeep */

		/// <summary nameRef="DocuMethod_InternalFindServerObject" />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		} /* InternalFindServerObject */

		/// <summary nameRef="DocuMethod_InternalFindServerObject" />
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				// No self check, so this proxy can be matched by server object id only through the
				// hook.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch(Exception ex)
			{
				Logger.DoLog("FidShapeCross.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} /* InternalFindServerObject */

		/// <summary nameRef="DocuMethod_InternalGetChildServerObjects" />
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// The level is a by-value parameter, so the increment is local. A call at level 0
				// passes 1 to the hook and leaves the caller's value at 0.
				nHierarchyLevel++;

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("FidShapeCross.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} /* InternalGetChildServerObjects */

		/// <summary nameRef="DocuMethod_InternalGetChildSubObjects" />
		public override void InternalGetChildSubObjects( List<IObject> childObjects )
		{
			try
			{
				// Added before the hook runs, so the list holds this proxy ahead of anything the
				// hook adds. The list does not stop duplicates if it is passed in twice.
				childObjects.Add( this );
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("FidShapeCross.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} /* InternalGetChildSubObjects */

		/// <summary nameRef="DocuMethod_InternalIsReferencedInHierarchy" />
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		} /* InternalIsReferencedInHierarchy */

		/// <summary nameRef="DocuMethod_InternalIsReferencedInHierarchy" />
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			bool bFound = false;

			try
			{
				// Returns true at once on a self match, so an object counts as referenced in its
				// own hierarchy.
				if (this.OID_Long == nOid) 
				{
					bFound = true;
					return true;
				}

				// Otherwise the base hook's answer is returned as is.
				bFound = OnInternalIsReferencedInHierarchy(nOid);

				return bFound;
			}
			catch(Exception ex)
			{
				Logger.DoLog("FidShapeCross.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} /* InternalIsReferencedInHierarchy */

		#endregion Internal Find methods

		#endregion Methods
	} /* FidShapeCross */
} /* Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects */
