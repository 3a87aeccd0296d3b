/*
 * Wraps one rectangular-lead inspection record held on a remote service. The record is created,
 * read and changed only through a typed channel from SessionManager, and a local copy of its
 * values is kept in private fields. Every remote call runs in the same retry loop, which shares a
 * retry counter with ReliableChannelHelper and first forces a liveness check when the session is
 * marked not alive. LoadData is the one path that fills the fields from server data and registers
 * the object in the session's object cache. Notifications and undo operations write the fields
 * directly, without calling the server.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Behaviors;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventArguments;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ObjectCache;
using Cyretix.As.Oib.SiplacePro.Proxy.Collections;
using Cyretix.As.Oib.Common.Proxy.Logging;

using SD = System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>Defines inspection values for rectangular leads.</summary>
	[Serializable]
	public sealed class LeadRectangle : NonServerObjectBase, IDeserializationCallback , IProxy , IUndo
	{ 
		#region Public Enums Section

		#endregion

		#region Protected and Private Variable Section 

		#region Top-Level Member Variable Section 

		/// <summary>
		/// Has no initializer, so it starts as the default Color value; the Color setter compares
		/// against it with Equals before deciding whether to call the server.
		/// </summary>
		private SD.Color _fieldColor;		
		/// <summary>
		/// The initial values here match the DefaultValue attributes on the properties. Every
		/// public constructor replaces them through LoadData. The notification and association
		/// constructors do not call LoadData, so those objects keep these values until an update
		/// notification arrives.
		/// </summary>
		private bool _fieldFeatureIsBright = true;		
		private double _fieldSizeX = 2.0;		
		private double _fieldSizeY = 0.15;		
		private double _fieldSizeTolX = 0.2;		
		private double _fieldSizeTolY = 0.05;
		#endregion

		#region Inheritance Member Variable Section 

		#endregion

		#endregion

		#region Public Constructor and IDeserializationCallback Section

/// <param name="bFeatureIsBright">Specifies if lead is brighter than background (contrast)</param>
/// <param name="dSizeX">Length of the lead</param>
/// <param name="dSizeY">Width of the lead.</param>
/// <param name="dSizeTolX">Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.</param>
/// <param name="dSizeTolY">Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.</param>
/// <param name="objColor">Color of the lead.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadRectangle ( 
			Nullable<Boolean> bFeatureIsBright, 
			Nullable<Double> dSizeX, 
			Nullable<Double> dSizeY, 
			Nullable<Double> dSizeTolX, 
			Nullable<Double> dSizeTolY, 
			Nullable<SD.Color> objColor)
			{
				// The message is built only when debug logging is on, so the normal path does no
				// logging work.
				if (Logger.IsDebugEnabled)
				{ Logger.DoLog("Starting LeadRectangle(bFeatureIsBright,dSizeX,dSizeY,dSizeTolX,dSizeTolY,objColor)"); }

				// The scope spans the whole retry loop. Commit is reached only if the loop ends
				// without rethrowing; otherwise the using block disposes the scope without
				// committing.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{

					// Both helpers receive this counter by reference, so they can change it. The
					// loop therefore ends either when a call succeeds and breaks, or when the
					// counter reaches MaxNumberOfRetryAttempts.
					int nRetryAttempt = 0;

					while (nRetryAttempt  < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Force CheckAlive() logic if service isn't alive
							if (!SessionInstance.IsServiceAlive && 
								!SessionInstance.IsInitializing)
							{
								// After the forced check, continue goes back to the loop condition
								// without trying the create. The check re-runs on each pass until
								// the session is marked alive or the counter reaches the limit.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								continue;
							}

							// A fresh data object carries the initial values to the server. The
							// local fields are not touched until the server's answer is loaded.
							Contracts.Data.Business.Objects.LeadRectangle data = new Contracts.Data.Business.Objects.LeadRectangle();
				// Only arguments that have a value are copied, and a null leaves the data object's
				// own initial value in place. For example, passing 3.0 for dSizeX and null for the
				// rest sends a record where only SizeX was set here.
				if (bFeatureIsBright.HasValue)
				{
					data.FeatureIsBright = bFeatureIsBright.Value;
				}
				if (dSizeX.HasValue)
				{
					data.SizeX = dSizeX.Value;
				}
				if (dSizeY.HasValue)
				{
					data.SizeY = dSizeY.Value;
				}
				if (dSizeTolX.HasValue)
				{
					data.SizeTolX = dSizeTolX.Value;
				}
				if (dSizeTolY.HasValue)
				{
					data.SizeTolY = dSizeTolY.Value;
				}
				if (objColor.HasValue)
				{
					data.Color = objColor.Value;
				}
							// The server returns the created record, and LoadData copies its OID
							// and values into this instance and adds it to the object cache. The
							// copy therefore holds what the server stored, not only what was
							// passed in.
							LoadData(GetChannel().CreateWithInitialData(data));
							// A successful round trip marks the session alive, so later calls skip
							// the forced check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException cex)
						{
							// Communication and socket failures are not rethrown here. The helper
							// decides, through the shared counter, whether the loop tries again.
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception is logged and rethrown. This leaves the loop and
							// skips scope.Commit.
							Logger.DoLog("LeadRectangle(bool? bFeatureIsBright,double? dSizeX,double? dSizeY,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, ex);
			        		throw;
						}
					}
					scope.Commit();
				}
			}

/// <param name="bFeatureIsBright">Specifies if lead is brighter than background (contrast)</param>
/// <param name="dSizeX">Length of the lead</param>
/// <param name="dSizeY">Width of the lead.</param>
/// <param name="dSizeTolX">Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.</param>
/// <param name="dSizeTolY">Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.</param>
/// <param name="objColor">Color of the lead.</param>
/// <param name="session">The specific ProxyArch Session or null for the defaultSession. This parameter will be used by the constructor as well as all other operations performed on this object instance.</param>
		public LeadRectangle ( 
			Nullable<Boolean> bFeatureIsBright, 
			Nullable<Double> dSizeX, 
			Nullable<Double> dSizeY, 
			Nullable<Double> dSizeTolX, 
			Nullable<Double> dSizeTolY, 
			Nullable<SD.Color> objColor, 
			Session session) : base(session) 
			{
				// Uses the same creation flow as the obsolete overload above, except that the
				// given session is passed to the base constructor, and SessionInstance is used for
				// the retry limit, the liveness flags and the channel.
				if (Logger.IsDebugEnabled)
				{ Logger.DoLog("Starting LeadRectangle(bFeatureIsBright,dSizeX,dSizeY,dSizeTolX,dSizeTolY,objColor)"); }

				// The scope is committed only when the loop ends without an exception escaping.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{

					int nRetryAttempt = 0;

					while (nRetryAttempt  < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Force CheckAlive() logic if service isn't alive
							if (!SessionInstance.IsServiceAlive && 
								!SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								continue;
							}

							// As in the other overload, only arguments that have a value override
							// the data object's initial values.
							Contracts.Data.Business.Objects.LeadRectangle data = new Contracts.Data.Business.Objects.LeadRectangle();
				if (bFeatureIsBright.HasValue)
				{
					data.FeatureIsBright = bFeatureIsBright.Value;
				}
				if (dSizeX.HasValue)
				{
					data.SizeX = dSizeX.Value;
				}
				if (dSizeY.HasValue)
				{
					data.SizeY = dSizeY.Value;
				}
				if (dSizeTolX.HasValue)
				{
					data.SizeTolX = dSizeTolX.Value;
				}
				if (dSizeTolY.HasValue)
				{
					data.SizeTolY = dSizeTolY.Value;
				}
				if (objColor.HasValue)
				{
					data.Color = objColor.Value;
				}
							// The created record is loaded through LoadData, so the OID, cache
							// registration and field values all come from the server's answer.
							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LeadRectangle(bool? bFeatureIsBright,double? dSizeX,double? dSizeY,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
			        		throw;
						}
					}
					scope.Commit();
				}
			}

		/// <summary>
		/// Binds the deserialized object to the session set aside for deserialization. It re-adds
		/// the object to the static non-server cache only when a session is set and the object is a
		/// resource object, and then restores parent links. The parent step runs last, after the
		/// session is in place.
		/// </summary>
		void IDeserializationCallback.OnDeserialization( object sender ) { SetSessionInstance( Session.InitializingSessionForDeserialization ); if ( _session != null && IsResourceObject ) _session.ObjectCache.AddStaticNonServer( OID, this ); SetParentsAfterDeserialization(); }	

		/// <summary>A standard constructor that creates a new instance of the LeadRectangle object class.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadRectangle()

		{
			// Unlike the overloads that take initial values, this one does not open a
			// TransactionScope. The server's plain Create supplies all the values.
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting LeadRectangle()"); }

			int nRetryAttempt = 0;

			while (nRetryAttempt  < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Force CheckAlive() logic if service isn't alive
					if (!SessionInstance.IsServiceAlive && 
						!SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						continue;
					}

					// The server builds a record with its own values, and LoadData makes those the
					// local state.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("LeadRectangle(): Got exception!", Logger.LogLevel.Error, ex);
			        throw;
				}
			}
		}

		/// <summary>An alternate constructor that create a new instance of the LeadRectangle object class.</summary>
		/// <param name="session">The specific ProxyArch Session or null for the defaultSession. This parameter will be used by the constructor as well as all other operations performed on this object instance.</param>
		public LeadRectangle(Session session) : base(session)

		{
			// The same flow as the parameterless constructor, bound to the given session through
			// the base constructor.
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting LeadRectangle()"); }

			int nRetryAttempt = 0;

			while (nRetryAttempt  < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Force CheckAlive() logic if service isn't alive
					if (!SessionInstance.IsServiceAlive && 
						!SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						continue;
					}

					// Loads whatever record the server creates, without any initial values from
					// the caller.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("LeadRectangle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
			        throw;
				}
			}
		}

		#endregion

		#region Internal Constructor Section

		/// <summary>
		/// Wraps data already fetched as part of a parent. No server call is made here. The object
		/// is linked to its parent, loaded, and then registered in the parent's sub-object cache.
		/// </summary>
		internal LeadRectangle(Contracts.Data.Business.Objects.LeadRectangle data, IObject parent, Session session) : base (session)
		{
			// This is the only constructor here that passes true as the second SetParent flag; the
			// other internal constructors pass false.
			SetParent(parent, true, true);
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);

		}

		/// <summary>
		/// Like the previous constructor, but the object is reached through an association. The
		/// association id is stored after loading, and OnUpdatedAssociation later sends it to the
		/// server.
		/// </summary>
		internal LeadRectangle(Contracts.Data.Business.Objects.LeadRectangle data, IObject parent, AssociationId aid, Session session) : base (session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);

		}

		/// <summary>
		/// Builds the object from a create notification instead of from data. The object type is
		/// set explicitly because LoadData, which normally sets it, is not called.
		/// </summary>
		internal LeadRectangle(IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base (session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LeadRectangle);

			// A create notification may carry an update with the first values. Without one, the
			// fields keep their initializer defaults.
			if(notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Marked loaded even though LoadData was never run, so a later LoadData on a resource
			// object returns at once.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);

		}

		/// <summary>
		/// Creates an empty associated object with the initializer defaults and the given
		/// association id, with no server call and no data.
		/// </summary>
		internal LeadRectangle(IObject parent, AssociationId aid, Session session) : base (session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LeadRectangle);
			_aid = aid;

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);

		}

		#endregion

		#region Public Properties Section

		#region Class Property Declarations

		/// <summary>Specifies if lead is brighter than background (contrast)</summary>
		[ Documentation("Specifies if lead is brighter than background (contrast)")]
		[ Model(true) ]
		[ PropertyStereoType(PropertyType.Primitive) ]
		[global::System.ComponentModel.DefaultValue(true)]
		public Boolean FeatureIsBright
		{
			// Getters return the local copy only and never contact the server, so they can lag
			// behind the server until a notification or Reload updates the field.
			[DebuggerStepThrough()]
			get
			{
				return _fieldFeatureIsBright;
			}

			set
			{ 
				// Setting the current value again returns without a server call or a rollback
				// entry.
				if (_fieldFeatureIsBright.Equals(value)) return;

				// Each setter runs its own transaction scope around the retry loop, which is
				// committed after the loop exits without an exception.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{

					int nRetryAttempt = 0;

					while (nRetryAttempt  < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Force CheckAlive() logic if service isn't alive
							if (!SessionInstance.IsServiceAlive && 
								!SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								continue;
							}

							// The server is called first. If it throws, the rollback entry and the
							// field update below are skipped, so the local value stays unchanged.
							GetChannel().set_FeatureIsBright(OID, ParentId, ServerObjectId, (Boolean)value);
							// The old value is recorded before the field is overwritten, so a
							// rollback can restore it through IUndo.Undo.
							RollbackManager.Set(_fieldFeatureIsBright, PropertyId.LeadRectangle_FeatureIsBright, this);
							// The field changes only after the server accepted the value and the
							// old value was recorded.
							_fieldFeatureIsBright = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LeadRectangle:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
			        		throw;
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>Length of the lead</summary>
		[ RangeValue(0, 1000) ]
		[ Documentation("Length of the lead")]
		[ Model(true) ]
		[ PropertyStereoType(PropertyType.Primitive) ]
		[global::System.ComponentModel.DefaultValue(2)]
		public Double SizeX
		{
			[DebuggerStepThrough()]
			get
			{
				return _fieldSizeX;
			}

			set
			{ 
				// The RangeValue attribute is not checked in this setter; the value is sent to the
				// server as it is. Double.Equals treats two NaN values as equal, so setting NaN
				// over NaN also returns early.
				if (_fieldSizeX.Equals(value)) return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{

					int nRetryAttempt = 0;

					while (nRetryAttempt  < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Force CheckAlive() logic if service isn't alive
							if (!SessionInstance.IsServiceAlive && 
								!SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								continue;
							}

							// The object is addressed by OID, ParentId and ServerObjectId
							// together, the same triple Reload uses.
							GetChannel().set_SizeX(OID, ParentId, ServerObjectId, (Double)value);
							// Records the previous SizeX under its property id, so the rollback
							// path can put it back.
							RollbackManager.Set(_fieldSizeX, PropertyId.LeadRectangle_SizeX, this);
							_fieldSizeX = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LeadRectangle:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
			        		throw;
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>Width of the lead.</summary>
		[ RangeValue(0, 1000) ]
		[ Documentation("Width of the lead.")]
		[ Model(true) ]
		[ PropertyStereoType(PropertyType.Primitive) ]
		[global::System.ComponentModel.DefaultValue(0.15)]
		public Double SizeY
		{
			[DebuggerStepThrough()]
			get
			{
				return _fieldSizeY;
			}

			set
			{ 
				if (_fieldSizeY.Equals(value)) return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{

					int nRetryAttempt = 0;

					while (nRetryAttempt  < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Force CheckAlive() logic if service isn't alive
							if (!SessionInstance.IsServiceAlive && 
								!SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								continue;
							}

							// The same order as the other setters: server call first, then the
							// rollback record, then the local field.
							GetChannel().set_SizeY(OID, ParentId, ServerObjectId, (Double)value);
							RollbackManager.Set(_fieldSizeY, PropertyId.LeadRectangle_SizeY, this);
							_fieldSizeY = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LeadRectangle:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
			        		throw;
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.</summary>
		[ RangeValue(0, 100) ]
		[ Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[ Model(true) ]
		[ PropertyStereoType(PropertyType.Primitive) ]
		[global::System.ComponentModel.DefaultValue(0.2)]
		public Double SizeTolX
		{
			[DebuggerStepThrough()]
			get
			{
				return _fieldSizeTolX;
			}

			set
			{ 
				if (_fieldSizeTolX.Equals(value)) return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{

					int nRetryAttempt = 0;

					while (nRetryAttempt  < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Force CheckAlive() logic if service isn't alive
							if (!SessionInstance.IsServiceAlive && 
								!SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								continue;
							}

							// The server call comes before any local change, so a failed call
							// leaves SizeTolX and the rollback log untouched.
							GetChannel().set_SizeTolX(OID, ParentId, ServerObjectId, (Double)value);
							RollbackManager.Set(_fieldSizeTolX, PropertyId.LeadRectangle_SizeTolX, this);
							_fieldSizeTolX = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LeadRectangle:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
			        		throw;
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.</summary>
		[ RangeValue(0, 100) ]
		[ Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[ Model(true) ]
		[ PropertyStereoType(PropertyType.Primitive) ]
		[global::System.ComponentModel.DefaultValue(0.05)]
		public Double SizeTolY
		{
			[DebuggerStepThrough()]
			get
			{
				return _fieldSizeTolY;
			}

			set
			{ 
				if (_fieldSizeTolY.Equals(value)) return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{

					int nRetryAttempt = 0;

					while (nRetryAttempt  < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Force CheckAlive() logic if service isn't alive
							if (!SessionInstance.IsServiceAlive && 
								!SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								continue;
							}

							// The rollback entry and the field update run only after this call
							// returns without throwing.
							GetChannel().set_SizeTolY(OID, ParentId, ServerObjectId, (Double)value);
							RollbackManager.Set(_fieldSizeTolY, PropertyId.LeadRectangle_SizeTolY, this);
							_fieldSizeTolY = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LeadRectangle:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
			        		throw;
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>Color of the lead.</summary>
		[ Documentation("Color of the lead.")]
		[ Model(true) ]
		[ PropertyStereoType(PropertyType.Primitive) ]
		[global::System.ComponentModel.DefaultValue(null)]
		public SD.Color Color
		{
			[DebuggerStepThrough()]
			get
			{
				return _fieldColor;
			}

			set
			{ 
				// Color.Equals compares the stored name state as well as the channels, so two
				// colors with the same ARGB but a different origin count as different and trigger
				// a server call.
				if (_fieldColor.Equals(value)) return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{

					int nRetryAttempt = 0;

					while (nRetryAttempt  < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Force CheckAlive() logic if service isn't alive
							if (!SessionInstance.IsServiceAlive && 
								!SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								continue;
							}

							// The server receives the new color before the rollback record and the
							// field update.
							GetChannel().set_Color(OID, ParentId, ServerObjectId, (SD.Color)value);
							RollbackManager.Set(_fieldColor, PropertyId.LeadRectangle_Color, this);
							_fieldColor = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LeadRectangle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
			        		throw;
						}
					}
					scope.Commit();
				}
			}
		}

		#endregion

		#endregion

		#region Protected Methods Section

		/// <summary>
		/// Runs when the association changes, and reports the stored association id to the server
		/// as an int. It uses the same retry loop as the property setters but without a transaction
		/// scope, and it changes no local state.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting LeadRectangle.OnUpdatedAssociation()"); }

			int nRetryAttempt = 0;

			while (nRetryAttempt  < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Force CheckAlive() logic if service isn't alive
					if (!SessionInstance.IsServiceAlive && 
						!SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						continue;
					}

					// Sends ServerObjectId as both the first and the third argument, together with
					// ParentId and the association id.
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("LeadRectangle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
			        throw;
				}
			}
	
		}
		#endregion

		#region Private Methods Section

/// <summary>
/// Each call asks SessionManager for the channel keyed by the name ILeadRectangle for this object's
/// session, so each retry iteration uses whatever channel the session currently gives out.
/// </summary>
private Contracts.Service.Business.Objects.ILeadRectangle GetChannel() 
{ 
  return SessionManager.GetChannel<Contracts.Service.Business.Objects.ILeadRectangle>("ILeadRectangle", SessionInstance); 
}

/// <summary>
/// Exposes the same channel through the IProxy interface.
/// </summary>
object IProxy.GetProxy() { return GetChannel(); }

		#endregion

		#region Internal/Private Methods Section

		/// <summary>
		/// Loads from a base-typed data object only when it is really a LeadRectangle record; any
		/// other type, or null, is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.LeadRectangle objectBase = data as Contracts.Data.Business.Objects.LeadRectangle;
			if (objectBase != null)
			{
				LoadData (objectBase);
			}
		}

		internal void LoadData(Contracts.Data.Business.Objects.LeadRectangle data)
		{
			// The lock keeps concurrent loads, such as one from Reload and one from a creation
			// path, from interleaving their field writes.
			lock (LockObject)
			{
				// A resource object that is already loaded is never reloaded; its fields are left
				// as they are.
				if (IsLoaded && IsResourceObject) return; 

				Logger.DoLog("Loading LeadRectangle with OID: {0}", data.OID);

				// The object is marked not loaded while the fields are being replaced, and marked
				// loaded again only at the end.
				IsLoaded = false; 
				// A negative OID is a temporary client-side id. If the session has already mapped
				// it to a server id, the mapped id is used; for example, a record with OID -5 and
				// a map entry -5 to 1234 is loaded as OID 1234. An unmapped negative id is kept.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The OID is set before base loading and cache registration, so the cache is keyed
				// by the final, mapped id.
				SetOid(data.OID);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				// Every property field is overwritten from the data, including Color, so the local
				// copy fully matches the record.
				_fieldFeatureIsBright = data.FeatureIsBright;
				_fieldSizeX = data.SizeX;
				_fieldSizeY = data.SizeY;
				_fieldSizeTolX = data.SizeTolX;
				_fieldSizeTolY = data.SizeTolY;
				_fieldColor = data.Color;
		        // Resource objects are also added to the static non-server cache, the same cache
		        // OnDeserialization re-adds them to.
		        if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(ObjectType.LeadRectangle);
				// The completion hook runs after the fields and the object type are set, so it
				// sees the fully loaded state.
				OnLoadDataComplete (data);
				IsLoaded = true;
			}
		}

		/// <summary>Reload all of this object's data from the server.</summary>
		public override void Reload()
		{
			// Fetches the current record from the server and runs it through LoadData. For a
			// resource object that is already loaded, LoadData returns at once, so the fetched
			// values are not applied.
			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting LeadRectangle.Reload()"); }

			int nRetryAttempt = 0;

			while (nRetryAttempt  < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Force CheckAlive() logic if service isn't alive
					if (!SessionInstance.IsServiceAlive && 
						!SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						continue;
					}

				// The fetch, the load and the liveness flag sit in one try block, so a failure in
				// LoadData goes through the same catch clauses as a communication failure.
				Contracts.Data.Business.Objects.LeadRectangle data = GetChannel().Reload(OID, ParentId, ServerObjectId); LoadData(data);SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("LeadRectangle.Reload(): Got exception!", Logger.LogLevel.Error, ex);
			        throw;
				}
			}
		}

		internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
{int aidInt = notificationCreate.AID_Int;

AssociationId aid = (AssociationId)aidInt;

// Passes handling of the create notification to the custom hook.
OnCustomProcessCreateNotification(notificationCreate);}
		/// <summary>
		/// Delegates entirely to the custom hook; its result says whether the deleted sub-object
		/// was handled.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification (int nDeleteSubObjectOid)
{return OnCustomProcessDeleteSubObjectNotification (nDeleteSubObjectOid);}
		/// <summary>
		/// Applies each packet in the update to the matching field. No server call is made and no
		/// rollback entry is written. The packet's version is passed to SetVersionAndUpdate
		/// together with the field by reference.
		/// </summary>
		internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
{foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
{int iOriginalPropertyVersion = notificationUpdatePacket.Version;
// The packet's integer property id is cast to PropertyId and selects which field the new value
// goes to.
PropertyId propertyId = (PropertyId)notificationUpdatePacket.PropertyId_Int;

switch (propertyId)
{
case PropertyId.LeadRectangle_FeatureIsBright:
// NewValue is cast to the field's type. A packet whose value does not match the property's type
// throws InvalidCastException here.
this.SetVersionAndUpdate<Boolean>(PropertyId.LeadRectangle_FeatureIsBright, iOriginalPropertyVersion, ref _fieldFeatureIsBright, (Boolean)notificationUpdatePacket.NewValue);break;

case PropertyId.LeadRectangle_SizeX:
this.SetVersionAndUpdate<Double>(PropertyId.LeadRectangle_SizeX, iOriginalPropertyVersion, ref _fieldSizeX, (Double)notificationUpdatePacket.NewValue);break;

case PropertyId.LeadRectangle_SizeY:
this.SetVersionAndUpdate<Double>(PropertyId.LeadRectangle_SizeY, iOriginalPropertyVersion, ref _fieldSizeY, (Double)notificationUpdatePacket.NewValue);break;

case PropertyId.LeadRectangle_SizeTolX:
this.SetVersionAndUpdate<Double>(PropertyId.LeadRectangle_SizeTolX, iOriginalPropertyVersion, ref _fieldSizeTolX, (Double)notificationUpdatePacket.NewValue);break;

case PropertyId.LeadRectangle_SizeTolY:
this.SetVersionAndUpdate<Double>(PropertyId.LeadRectangle_SizeTolY, iOriginalPropertyVersion, ref _fieldSizeTolY, (Double)notificationUpdatePacket.NewValue);break;

case PropertyId.LeadRectangle_Color:
// Color takes ColorValue rather than NewValue, and it is assigned directly without
// SetVersionAndUpdate, so no version is passed for this property.
_fieldColor = (SD.Color)notificationUpdatePacket.ColorValue; break;


				default:
					// Ids that are not LeadRectangle properties go to the custom hook rather than
					// being dropped.
					OnCustomProcessUpdateNotification(notificationUpdatePacket);
					break;
			}
		}}
		/// <summary>
		/// A logging wrapper around InternalFindObject. The finally block logs in every case; when
		/// the search throws, objReturn is still null, so "did not find" is logged before the
		/// exception leaves.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject objReturn = null;

			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting LeadRectangle[{1}]:FindObject({0})", nOid, OID); }
		
			try
			{
				objReturn = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}

			finally
			{
				if (objReturn != null)
				{
					Logger.DoLog("LeadRectangle[{2}].FindObject({0}) found object type: {1}", nOid, objReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LeadRectangle[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return objReturn;
		}

		/// <summary>
		/// A logging wrapper around InternalFindObjectDeep, with the same finally logging as
		/// FindObject.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject objectReturn = null;

			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting LeadRectangle[{1}]:FindObjectDeep({0})", nOid, OID); }
		
			try
			{
				objectReturn = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}

			finally
			{
				if (objectReturn != null)
				{
					Logger.DoLog("LeadRectangle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LeadRectangle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return objectReturn;
		}

		/// <summary>
		/// Checks the dictionary for null before logging, so the finally block can always read its
		/// Count. The count logged is the dictionary's size after the call, including any entries
		/// it held before.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, 
			Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if(dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting LeadRectangle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID); }
		
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}

			finally
			{
				Logger.DoLog("LeadRectangle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Checks for null and delegates; the list receives this object first, followed by whatever
		/// the custom hook adds.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if(childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// A logging wrapper around InternalFindServerObject, which consults only the custom hook
		/// and never matches this object itself.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject objReturn = null;

			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting LeadRectangle[{1}]:FindServerObject({0})", nServerObjectId, OID); }
		
			try
			{
				objReturn = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}

			finally
			{
				if (objReturn != null)
				{
					Logger.DoLog("LeadRectangle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LeadRectangle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return objReturn;
		}

		/// <summary>
		/// A logging wrapper around InternalIsReferencedInHierarchy. When the check throws, the
		/// finally block logs false before the exception leaves.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bRetVal = false;

			if (Logger.IsDebugEnabled)
			{ Logger.DoLog("Starting LeadRectangle[{1}]:IsReferencedInHierarchy({0})", nOid, OID); }
		
			try
			{
				bRetVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}

			finally
			{
				Logger.DoLog("LeadRectangle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, OID);
			}
			return bRetVal;
		}

		/// <summary>
		/// Reverses a property change recorded by a setter. Only the first entry of the operation
		/// is read. The stored value is written straight into the matching field, without calling
		/// the server; for example, if SizeX is 2.5 and the entry holds 2.0, SizeX becomes 2.0.
		/// Unknown ids go to OnCustomUndo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{	UndoProperty undoProp = operation[0];
			PropertyId propId = undoProp.Id; 
			object oVal = undoProp.Value;

			switch (propId)
			{
					case PropertyId.LeadRectangle_FeatureIsBright:
					// The log shows the current value and then the stored value it will be
					// replaced by.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + oVal + "].", "Undo");
					object oValTempLeadRectangle_FeatureIsBright = _fieldFeatureIsBright;
					// The cast must match the property's type; a stored value of another type
					// throws InvalidCastException.
					_fieldFeatureIsBright = (Boolean)oVal;
					oVal = oValTempLeadRectangle_FeatureIsBright;
					break;
					case PropertyId.LeadRectangle_SizeX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + oVal + "].", "Undo");
					object oValTempLeadRectangle_SizeX = _fieldSizeX;
					_fieldSizeX = (Double)oVal;
					oVal = oValTempLeadRectangle_SizeX;
					break;
					case PropertyId.LeadRectangle_SizeY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + oVal + "].", "Undo");
					object oValTempLeadRectangle_SizeY = _fieldSizeY;
					_fieldSizeY = (Double)oVal;
					oVal = oValTempLeadRectangle_SizeY;
					break;
					case PropertyId.LeadRectangle_SizeTolX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + oVal + "].", "Undo");
					object oValTempLeadRectangle_SizeTolX = _fieldSizeTolX;
					_fieldSizeTolX = (Double)oVal;
					oVal = oValTempLeadRectangle_SizeTolX;
					break;
					case PropertyId.LeadRectangle_SizeTolY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + oVal + "].", "Undo");
					object oValTempLeadRectangle_SizeTolY = _fieldSizeTolY;
					_fieldSizeTolY = (Double)oVal;
					oVal = oValTempLeadRectangle_SizeTolY;
					break;
					case PropertyId.LeadRectangle_Color:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldColor + "] Orig Value = [" + oVal + "].", "Undo");
					object oValTempLeadRectangle_Color = _fieldColor;
					_fieldColor = (SD.Color)oVal;
					oVal = oValTempLeadRectangle_Color;
					break;
		
				default:
					// The custom hook handles property ids that this class does not define.
					oVal = OnCustomUndo (propId, oVal);
					break;
			} //end of switch expression
		}

		/// <summary>
		/// Returns this object when the id is its own OID; otherwise only the custom hook is asked,
		/// and its result, possibly null, is returned.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// If it is us
				if (OID == nOid) return this;

				IObject objReturn = null;

				objReturn = OnInternalFindObject(nOid);

				return objReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// The same self-match as InternalFindObject, but it falls back to the deep-search hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject objReturn = null;

				// If it is us
				if (OID == nOid) return this;

				objReturn = OnInternalFindObjectDeep(nOid);

				return objReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// There is no self-check by id here; the result comes only from the custom hook.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject objReturn = null;

				objReturn = OnInternalFindServerObject(nServerObjectId);

				return objReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, 
			Dictionary<ServerObjectBase, int> dictServerObjects)
		{

			try
			{
				// The level is a by-value parameter, so the increment only affects what the hook
				// sees; for example, a call with 0 passes 1 to the hook and leaves the caller's
				// value unchanged.
				nHierarchyLevel++;

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{

			try
			{
				// This object is added before its descendants, so a caller's list holds the parent
				// ahead of its children.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// True when the id is this object's own OID; otherwise the answer comes from the custom
		/// hook.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// If it is us
				if (OID == nOid) return true;

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadRectangle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
