/*
 * Keeps a client-side proxy for a feeder-division record held by a remote service. It mirrors the
 * record's Fixed flag and three optional parameter sub-objects, and sends every change to the
 * service through a channel obtained from SessionManager. Each remote call runs the same retry
 * loop: while the session is marked not alive and is not initializing, it forces an alive check;
 * communication and socket errors go to ReliableChannelHelper with the attempt counter; any other
 * exception is logged and rethrown. Setters call the service first, then record the old value with
 * RollbackManager, then change the field, which lets IUndo.Undo swap it back. LoadData and the
 * notification handlers refresh the same fields from server data, and the Find and GetChild
 * methods walk the three children before handing over to the On* hooks.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Marked serializable, so the deserialization callback below rebinds the session and caches
	/// after a round trip; every remote call of the class goes through the
	/// IProcessingFeederDivision channel.
	/// </summary>
	[Serializable()]
	///<summary>Represents a ProcessingFeederDivision.</summary>
	public sealed class ProcessingFeederDivision : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Child proxy for the dip-flux parameters, null when the server data has none; replaced by
		/// LoadData, the setter, create and delete notifications and Undo.
		/// </summary>
		private DipFluxDivision _fieldDipFluxDivisionParameters;
		/// <summary>
		/// Child proxy for the glue parameters, with the same null rule and the same writers as the
		/// dip-flux field.
		/// </summary>
		private GlueDivision _fieldGlueDivisionParameters;
		/// <summary>
		/// Child proxy behind RejectConveyorParameters; unlike the other two it cannot be passed to
		/// the initial-data constructors, only set later or loaded from server data.
		/// </summary>
		private RejectFeederDivision _fieldRejectConveyorParameters;
		/// <summary>
		/// Starts at true, matching DefaultValue(true) on Fixed, until LoadData or a setter
		/// overwrites it.
		/// </summary>
		private bool _fieldFixed = true;

		/// <summary>
		/// Uses the session the base picks when none is passed; the creation runs inside a
		/// TransactionScope that is committed once the retry loop is left without an exception.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessingFeederDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessingFeederDivision(bool? bFixed,ProxyBiz.DipFluxDivision objDipFluxDivisionParameters,ProxyBiz.GlueDivision objGlueDivisionParameters)
		{
			// Logged only in debug mode; the text is a literal, so it shows the argument
			// expressions as written, not their values.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProcessingFeederDivision(bFixed,objDipFluxDivisionParameters==null?0:objDipFluxDivisionParameters.OID,objGlueDivisionParameters==null?0:objGlueDivisionParameters.OID)");

			// if we create with initial data here we do not have to set the objecttype explicity... will be overwritten by LoadData anyway.
			using (var transaction = new TransactionScope(SessionInstance))
			{
				// attempts is passed by ref to the helper methods so they can advance it; the loop
				// ends when it reaches SessionInstance.MaxNumberOfRetryAttempts or when a call
				// succeeds and breaks.
				var attempts = 0;
				while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the session is marked dead outside initialization, no creation is
						// tried; ForceCheckAlive runs and the loop starts over, so progress
						// depends on that check and on the counter.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							continue;
						}

						// Only the OIDs of the passed children are sent, each wrapped in a new
						// contract object, not their full data; a null argument leaves that member
						// unset on the contract.
						var data  = new Contracts.Data.Business.Objects.ProcessingFeederDivision();

						// A null bFixed leaves data.Fixed untouched, so the contract's own default
						// is what gets sent.
						if (bFixed.HasValue) data.Fixed = bFixed.Value;
						if (objDipFluxDivisionParameters != null)
						{
							data.DipFluxDivisionParameters = new Contracts.Data.Business.Objects.DipFluxDivision()
							{
								OID = objDipFluxDivisionParameters.OID
							};
						}

						if (objGlueDivisionParameters != null)
						{
							data.GlueDivisionParameters = new Contracts.Data.Business.Objects.GlueDivision()
							{
								OID = objGlueDivisionParameters.OID
							};
						}

						// The server returns the created object's data and LoadData applies it,
						// which sets the OID and the object type; this is why the type is not set
						// before the call.
						LoadData(this.GetChannel().CreateWithInitialData(data));
						// A successful call marks the service alive again, so the next remote call
						// skips the forced check.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Communication failures are not rethrown here; the helper gets the
						// counter by ref and the loop tries again while attempts stays under the
						// limit.
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					} 
					catch (System.Net.Sockets.SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, sex, SessionInstance);
					} 
					catch (Exception ex)
					{
						// Any other exception leaves the loop at once, and the transaction is
						// disposed without reaching Commit.
						Logger.DoLog("ProcessingFeederDivision(bool? bFixed,ProxyBiz.DipFluxDivision objDipFluxDivisionParameters,ProxyBiz.GlueDivision objGlueDivisionParameters): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Reached only when the loop ends without an exception escaping it.
				transaction.Commit();
			}
		}

		/// <summary>
		/// Same creation path as the overload above, except that base(session) fixes
		/// SessionInstance to the given session before any remote call is made.
		/// </summary>
		public ProcessingFeederDivision(bool? bFixed,ProxyBiz.DipFluxDivision objDipFluxDivisionParameters,ProxyBiz.GlueDivision objGlueDivisionParameters,Session session) : base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProcessingFeederDivision(bFixed,objDipFluxDivisionParameters==null?0:objDipFluxDivisionParameters.OID,objGlueDivisionParameters==null?0:objGlueDivisionParameters.OID)");

			// if we create with initial data here we do not have to set the objecttype explicity... will be overwritten by LoadData anyway.
			using (var transaction = new TransactionScope(SessionInstance))
			{
				var attempts = 0;
				while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// The alive check comes before building the contract, so a dead session
						// costs no work beyond ForceCheckAlive.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							continue;
						}

						var data  = new Contracts.Data.Business.Objects.ProcessingFeederDivision();

						if (bFixed.HasValue) data.Fixed = bFixed.Value;
						if (objDipFluxDivisionParameters != null)
						{
							data.DipFluxDivisionParameters = new Contracts.Data.Business.Objects.DipFluxDivision()
							{
								OID = objDipFluxDivisionParameters.OID
							};
						}

						if (objGlueDivisionParameters != null)
						{
							data.GlueDivisionParameters = new Contracts.Data.Business.Objects.GlueDivision()
							{
								OID = objGlueDivisionParameters.OID
							};
						}

						// CreateWithInitialData both creates the record and returns its data, so
						// one round trip fills the proxy.
						LoadData(this.GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					} 
					catch (System.Net.Sockets.SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, sex, SessionInstance);
					} 
					catch (Exception ex)
					{
						Logger.DoLog("ProcessingFeederDivision(bool? bFixed,ProxyBiz.DipFluxDivision objDipFluxDivisionParameters,ProxyBiz.GlueDivision objGlueDivisionParameters, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Commit follows the loop, so the transaction covers all retries of this one
				// creation.
				transaction.Commit();
			}
		}

		/// <summary>Special OnDeserialization callback implementation that sets the SessionInstance property to <see cref="Session.InitializingSessionForDeserialization"/> during the deserialization process. This makes it possible that not attached objects do not reference a valid session and subsequent reference checkings does not fail.</summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Swaps in the placeholder session first; the cache registration below therefore runs
			// against that session.
			this.SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects are put into the static non-server cache, keyed by their
			// deserialized OID, and only when the session is not null.
			if (_session != null && this.IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			// Parents are restored last, after the session has been set.
			SetParentsAfterDeserialization();
		}
		/// <summary>
		/// Creates an empty record on the server via Create() with no TransactionScope around it,
		/// unlike the constructors that take initial data.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessingFeederDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProcessingFeederDivision()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProcessingFeederDivision()");

			// if we create with initial data here we do not have to set the objecttype explicity... will be overwritten by LoadData anyway.
			var attempts = 0;
			// Same retry loop as the other remote calls; the object stays unloaded if no attempt
			// succeeds.
			while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						continue;
					}

					// Create() returns the new object's data, and LoadData sets OID and fields
					// from it.
					LoadData(this.GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, sex, SessionInstance);
				} 
				catch (Exception ex)
				{
					Logger.DoLog("ProcessingFeederDivision(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}


		/// <summary>
		/// Session-bound form of the empty creation; SessionInstance comes from the argument, so
		/// the channel and caches used are that session's.
		/// </summary>
		public ProcessingFeederDivision(Session session) : base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProcessingFeederDivision()");

			// if we create with initial data here we do not have to set the objecttype explicity... will be overwritten by LoadData anyway.
			var attempts = 0;
			while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						continue;
					}

					// The empty creation returns server defaults, which LoadData copies, including
					// the Fixed value.
					LoadData(this.GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, sex, SessionInstance);
				} 
				catch (Exception ex)
				{
					Logger.DoLog("ProcessingFeederDivision(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Wraps server data received as part of a parent: the parent is set before loading, and
		/// the object joins the parent's sub-object cache only after LoadData has assigned its OID.
		/// </summary>
		internal ProcessingFeederDivision(Contracts.Data.Business.Objects.ProcessingFeederDivision data, IObject parent, Session session) : base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the constructor above but passes false as SetParent's second flag and stores the
		/// association id, which OnUpdatedAssociation later sends to the service.
		/// </summary>
		internal ProcessingFeederDivision(Contracts.Data.Business.Objects.ProcessingFeederDivision data, IObject parent, Types.AssociationId aid, Session session) : base(session)
		{
			SetParent(parent,false,true);
			LoadData(data);
			this._aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a create notification instead of contract data: the base receives the
		/// notification, the type is set explicitly because LoadData is not called, and any
		/// embedded update is applied before IsLoaded is set.
		/// </summary>
		internal ProcessingFeederDivision(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent,false,true);
			UpdateObjectType(ObjectType.ProcessingFeederDivision);

			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a loaded object tied to a parent and association id with no server data, so
		/// Fixed keeps its initializer true and all three children stay null.
		/// </summary>
		internal ProcessingFeederDivision(IObject parent, Types.AssociationId aid, Session session) : base(session)
		{
			SetParent(parent,false,true);
			UpdateObjectType(ObjectType.ProcessingFeederDivision);
			this._aid = aid;
			this.IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Entry point for loading through the base type; data of any other contract type makes the
		/// as-cast yield null and is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.ProcessingFeederDivision objectData = data as Contracts.Data.Business.Objects.ProcessingFeederDivision;
			if (objectData != null)
				LoadData(objectData);
		}

		/// <summary>
		/// Applies a server snapshot under LockObject, so two LoadData calls on the same object
		/// cannot interleave their field updates.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.ProcessingFeederDivision data)
		{
			lock (this.LockObject)
			{
				// A resource object that is already loaded keeps its state; later snapshots are
				// dropped here.
				if (this.IsLoaded && this.IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading ProcessingFeederDivision with OID: {0}", data.OID);
				// IsLoaded stays false while fields are being replaced and turns true only at the
				// end, so an exception midway leaves it false.
				IsLoaded = false;

				// Negative OIDs are looked up in SessionInstance.MapOids and replaced when a
				// mapping exists; for example, if the map holds -7 to 512, the object is keyed by
				// 512, while an unmapped -7 is kept as is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				SetOid(data.OID);
				base.LoadData(data);
			
				// Registered in the newly-created cache only after SetOid, so the cache key is the
				// final, possibly remapped, OID.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				// Fixed is copied as is; a resource object that returned early above keeps its old
				// value.
				_fieldFixed = data.Fixed;

				// Each child follows the same rule: if the current proxy has the incoming OID and
				// object type, it is reloaded in place, so the same instance stays in use;
				// otherwise a proxy is fetched or created for the association; null data clears
				// the field.
				if (data.DipFluxDivisionParameters != null)
				{
					if (this._fieldDipFluxDivisionParameters != null && this._fieldDipFluxDivisionParameters.OID == data.DipFluxDivisionParameters.OID && (int)this._fieldDipFluxDivisionParameters.ObjectType == data.DipFluxDivisionParameters.ObjectType_Int)
					{
						this._fieldDipFluxDivisionParameters.LoadData(data.DipFluxDivisionParameters);
					} 
					else 
					{
						this._fieldDipFluxDivisionParameters = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DipFluxDivision, DipFluxDivision>(SessionInstance, data.DipFluxDivisionParameters, this, AssociationId.ProcessingFeederDivision_m_spDipFluxDivisionParameters, false);
					}
				} 
				else 
				{
					this._fieldDipFluxDivisionParameters = null;
				}

				// Glue parameters use the same reuse-or-replace rule with their own association
				// id.
				if (data.GlueDivisionParameters != null)
				{
					if (this._fieldGlueDivisionParameters != null && this._fieldGlueDivisionParameters.OID == data.GlueDivisionParameters.OID && (int)this._fieldGlueDivisionParameters.ObjectType == data.GlueDivisionParameters.ObjectType_Int)
					{
						this._fieldGlueDivisionParameters.LoadData(data.GlueDivisionParameters);
					} 
					else 
					{
						this._fieldGlueDivisionParameters = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GlueDivision, GlueDivision>(SessionInstance, data.GlueDivisionParameters, this, AssociationId.ProcessingFeederDivision_m_spGlueDivisionParameters, false);
					}
				} 
				else 
				{
					this._fieldGlueDivisionParameters = null;
				}

				// Reject conveyor parameters use the same rule; the data member and the field
				// share the RejectConveyorParameters name while the type is RejectFeederDivision.
				if (data.RejectConveyorParameters != null)
				{
					if (this._fieldRejectConveyorParameters != null && this._fieldRejectConveyorParameters.OID == data.RejectConveyorParameters.OID && (int)this._fieldRejectConveyorParameters.ObjectType == data.RejectConveyorParameters.ObjectType_Int)
					{
						this._fieldRejectConveyorParameters.LoadData(data.RejectConveyorParameters);
					} 
					else 
					{
						this._fieldRejectConveyorParameters = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.RejectFeederDivision, RejectFeederDivision>(SessionInstance, data.RejectConveyorParameters, this, AssociationId.ProcessingFeederDivision_m_spRejectConveyorParameters, false);
					}
				} 
				else 
				{
					this._fieldRejectConveyorParameters = null;
				}

				// Resource objects also go into the static cache, the same one OnDeserialization
				// fills.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}

				// Set after base.LoadData, so this type is the one that remains, and
				// OnLoadDataComplete runs before IsLoaded turns true.
				this.UpdateObjectType(ObjectType.ProcessingFeederDivision);
				this.OnLoadDataComplete(data);
				this.IsLoaded = true;
			}

		}

		/// <summary>
		/// Fetches a fresh snapshot by OID, ParentId and ServerObjectId and applies it through
		/// LoadData; for a loaded resource object LoadData returns early, so Reload leaves it as it
		/// was.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProcessingFeederDivision.Reload()");
			var attempts = 0;
			while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						continue;
					}

					// Fetch and load sit in the same try block, so a communication error raised
					// while loading is also retried.
					var objectData = this.GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(objectData);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
				} 
				catch (System.Net.Sockets.SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, sex, SessionInstance);
				} 
				catch (Exception ex)
				{
					Logger.DoLog("ProcessingFeederDivision.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		[Documentation("Determine if the settings of the division can be changed by a run of a setup optimization.")]
		[DefaultValue(true)]
		[Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public bool Fixed
		{
			get { return _fieldFixed; }
			set
			{
				// Assigning the current value returns before any transaction, server call or
				// rollback entry.
				if (_fieldFixed.Equals(value))
					return;

				using (var transaction = new TransactionScope(SessionInstance))
				{
					var attempts = 0;
					while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive  && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

								// The server is updated first; if it throws, the rollback record
								// and the field stay untouched, and RollbackManager receives the
								// old value before the field changes.
								this.GetChannel().set_Fixed(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldFixed, PropertyId.ProcessingFeederDivision_Fixed, this);
								_fieldFixed = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProcessingFeederDivision:bool Fixed: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transaction.Commit();
				}
			}
		}

		[Documentation("Contains DipFlux specific parameters. Can be null.")]
		[Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Aggregate)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ProxyBiz.DipFluxDivision DipFluxDivisionParameters
		{
			get { return _fieldDipFluxDivisionParameters; }
			set
			{
				// Returns early only when the current child is non-null and equal to value; when
				// both are null the call still goes through and null is sent to the server.
				if (this._fieldDipFluxDivisionParameters != null && this._fieldDipFluxDivisionParameters.Equals(value))
					return;

				// Session membership of the new value is checked before any transaction or remote
				// work starts.
				ValidateObjectSessionInstances(value);

				using (var transaction = new TransactionScope(SessionInstance))
				{
					var attempts = 0;
					while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive  && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							// The old child is detached, removed from the sub-object cache and
							// left without a parent, only when a different instance replaces it;
							// assigning the same instance keeps it attached.
							if (this._fieldDipFluxDivisionParameters != null && !ReferenceEquals(this._fieldDipFluxDivisionParameters, value))
							{
								this._fieldDipFluxDivisionParameters.RemoveFromSubObjectCacheAndSetParentNull();
							}
							if (value != null)
							{
								// Only the new child's OID goes to the server; afterwards this
								// object becomes the child's parent and the child enters this
								// object's server-object sub-object cache.
								this.GetChannel().set_DipFluxDivisionParameters(OID, ParentId, ServerObjectId, value.OID);
								RollbackManager.Set(_fieldDipFluxDivisionParameters, PropertyId.ProcessingFeederDivision_DipFluxDivisionParameters, this);
								this._fieldDipFluxDivisionParameters = value;
								this._fieldDipFluxDivisionParameters.SetParent(this, false, true);
								this._fieldDipFluxDivisionParameters.AddToServerObjectSubObjectCache(this);
							}
							else
							{
								// Null is sent to clear the association, and the previous child is
								// recorded so Undo can restore it.
								this.GetChannel().set_DipFluxDivisionParameters(OID, ParentId, ServerObjectId, null);
								RollbackManager.Set(_fieldDipFluxDivisionParameters, PropertyId.ProcessingFeederDivision_DipFluxDivisionParameters, this);
								this._fieldDipFluxDivisionParameters = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProcessingFeederDivision:ProxyBiz.DipFluxDivision DipFluxDivisionParameters: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transaction.Commit();
				}
			}
		}

		[Documentation("Contains Glue specific parameters. Can be null.")]
		[Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Aggregate)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ProxyBiz.GlueDivision GlueDivisionParameters
		{
			get { return _fieldGlueDivisionParameters; }
			set
			{
				// Same equality shortcut as for the dip-flux parameters: two nulls still reach the
				// server.
				if (this._fieldGlueDivisionParameters != null && this._fieldGlueDivisionParameters.Equals(value))
					return;

				ValidateObjectSessionInstances(value);

				using (var transaction = new TransactionScope(SessionInstance))
				{
					var attempts = 0;
					while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive  && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							// Same detach rule: a replaced glue child loses its parent and cache
							// entry, the same instance does not.
							if (this._fieldGlueDivisionParameters != null && !ReferenceEquals(this._fieldGlueDivisionParameters, value))
							{
								this._fieldGlueDivisionParameters.RemoveFromSubObjectCacheAndSetParentNull();
							}
							if (value != null)
							{
								// Server first, then rollback record, then field, then parent and
								// cache, in the same order as the dip-flux setter.
								this.GetChannel().set_GlueDivisionParameters(OID, ParentId, ServerObjectId, value.OID);
								RollbackManager.Set(_fieldGlueDivisionParameters, PropertyId.ProcessingFeederDivision_GlueDivisionParameters, this);
								this._fieldGlueDivisionParameters = value;
								this._fieldGlueDivisionParameters.SetParent(this, false, true);
								this._fieldGlueDivisionParameters.AddToServerObjectSubObjectCache(this);
							}
							else
							{
								this.GetChannel().set_GlueDivisionParameters(OID, ParentId, ServerObjectId, null);
								RollbackManager.Set(_fieldGlueDivisionParameters, PropertyId.ProcessingFeederDivision_GlueDivisionParameters, this);
								this._fieldGlueDivisionParameters = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProcessingFeederDivision:ProxyBiz.GlueDivision GlueDivisionParameters: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transaction.Commit();
				}
			}
		}

		[Documentation("Parameters of a reject conveyor.")]
		[Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Aggregate)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ProxyBiz.RejectFeederDivision RejectConveyorParameters
		{
			get { return _fieldRejectConveyorParameters; }
			set
			{
				// Same equality shortcut, applied to the reject conveyor child.
				if (this._fieldRejectConveyorParameters != null && this._fieldRejectConveyorParameters.Equals(value))
					return;

				ValidateObjectSessionInstances(value);

				using (var transaction = new TransactionScope(SessionInstance))
				{
					var attempts = 0;
					while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive  && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							// A replaced reject conveyor child is detached only when it is a
							// different instance from value.
							if (this._fieldRejectConveyorParameters != null && !ReferenceEquals(this._fieldRejectConveyorParameters, value))
							{
								this._fieldRejectConveyorParameters.RemoveFromSubObjectCacheAndSetParentNull();
							}
							if (value != null)
							{
								// Only the OID is sent; the local proxy then takes over the child
								// as its parent.
								this.GetChannel().set_RejectConveyorParameters(OID, ParentId, ServerObjectId, value.OID);
								RollbackManager.Set(_fieldRejectConveyorParameters, PropertyId.ProcessingFeederDivision_RejectConveyorParameters, this);
								this._fieldRejectConveyorParameters = value;
								this._fieldRejectConveyorParameters.SetParent(this, false, true);
								this._fieldRejectConveyorParameters.AddToServerObjectSubObjectCache(this);
							}
							else
							{
								// Clearing sends null and keeps the old child for Undo.
								this.GetChannel().set_RejectConveyorParameters(OID, ParentId, ServerObjectId, null);
								RollbackManager.Set(_fieldRejectConveyorParameters, PropertyId.ProcessingFeederDivision_RejectConveyorParameters, this);
								this._fieldRejectConveyorParameters = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}

						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, sex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProcessingFeederDivision:ProxyBiz.RejectFeederDivision RejectConveyorParameters: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transaction.Commit();
				}
			}
		}

		[Model(false)]
		public ProxyBiz.ProcessingFeeder ParentProcessingFeeder
		{ 
			// Nothing is cached: each read asks the service for the parent feeder, and the result
			// stays null when the service returns none or the retries run out.
			get
			{
				ProxyBiz.ProcessingFeeder ao_ret = null;
				Contracts.Data.Business.Objects.ProcessingFeeder ret = null;
				var attempts = 0;
				while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							continue;
						}

						ret = GetChannel().get_ParentProcessingFeederNi(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, sex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ProcessingFeederDivision:ProxyBiz.ProcessingFeeder ParentProcessingFeeder: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				if (ret != null)
				{
					// The returned data becomes a proxy through ObjectInstanceHelper, fetched or
					// created with this object as context.
					ao_ret = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ProcessingFeeder, ProxyBiz.ProcessingFeeder>(SessionInstance, ret, this, true);
				}
				return ao_ret;
			}
		}

		/// <summary>
		/// Tells the service that this object's association changed, sending ServerObjectId,
		/// ParentId, ServerObjectId again and the stored _aid as an int.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProcessingFeederDivision.OnUpdatedAssociation()");

			var attempts = 0;
			while(attempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						continue;
					}
					// _aid is the value stored by the association-id constructors; the other
					// constructors leave it at whatever the base holds.
					GetChannel().AssociationChanged_Int(ServerObjectId,ParentId,ServerObjectId,(int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, sex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ProcessingFeederDivision.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// A channel is requested on each call by interface name and this object's session, so
		/// objects in different sessions use different connections.
		/// </summary>
		private IProcessingFeederDivision GetChannel()
		{
			return SessionManager.GetChannel<IProcessingFeederDivision>("IProcessingFeederDivision", SessionInstance);
		}

		/// <summary>
		/// Hands out the raw service channel, the same one every remote call here uses.
		/// </summary>
		object IProxy.GetProxy()
		{
			return this.GetChannel();
		}

		/// <summary>
		/// A create notification fills a child slot only when it is empty or holds OID 0; a child
		/// with a real OID is kept. Association ids this class does not know go to
		/// OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch ((Types.AssociationId)notificationCreate.AID_Int)
			{
				case Types.AssociationId.ProcessingFeederDivision_m_spDipFluxDivisionParameters:
					if (_fieldDipFluxDivisionParameters == null || _fieldDipFluxDivisionParameters.OID == 0)
					{
						_fieldDipFluxDivisionParameters = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<DipFluxDivision>(SessionInstance, notificationCreate, this);
					}
					break;
				case Types.AssociationId.ProcessingFeederDivision_m_spGlueDivisionParameters:
					if (_fieldGlueDivisionParameters == null || _fieldGlueDivisionParameters.OID == 0)
					{
						_fieldGlueDivisionParameters = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<GlueDivision>(SessionInstance, notificationCreate, this);
					}
					break;
				case Types.AssociationId.ProcessingFeederDivision_m_spRejectConveyorParameters:
					if (_fieldRejectConveyorParameters == null || _fieldRejectConveyorParameters.OID == 0)
					{
						_fieldRejectConveyorParameters = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<RejectFeederDivision>(SessionInstance, notificationCreate, this);
					}
					break;

				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Checks the three children in field order and handles only the first whose OID matches:
		/// it is removed from ServerParentNamed when that exists and the field is cleared. Returns
		/// true when handled, otherwise the custom hook's answer.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldDipFluxDivisionParameters != null)
			{
				if (_fieldDipFluxDivisionParameters.OID == nDeleteSubObjectOid)
				{
					if(ServerParentNamed!=null)
						ServerParentNamed.RemoveSubObject(_fieldDipFluxDivisionParameters);
					_fieldDipFluxDivisionParameters = null;
					return true;
				}
			}

			if (_fieldGlueDivisionParameters != null)
			{
				if (_fieldGlueDivisionParameters.OID == nDeleteSubObjectOid)
				{
					if(ServerParentNamed!=null)
						ServerParentNamed.RemoveSubObject(_fieldGlueDivisionParameters);
					_fieldGlueDivisionParameters = null;
					return true;
				}
			}

			if (_fieldRejectConveyorParameters != null)
			{
				if (_fieldRejectConveyorParameters.OID == nDeleteSubObjectOid)
				{
					if(ServerParentNamed!=null)
						ServerParentNamed.RemoveSubObject(_fieldRejectConveyorParameters);
					_fieldRejectConveyorParameters = null;
					return true;
				}
			}

			return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies each packet in order; for the four known properties SetVersionAndUpdate gets the
		/// field by ref, the packet version and the cast NewValue, and any other property id goes
		/// to OnCustomProcessUpdateNotification.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (var data in notificationUpdate.Packets)
			{
				var version = data.Version;
				switch ((Types.PropertyId)data.PropertyId_Int)
				{
					
					case Types.PropertyId.ProcessingFeederDivision_Fixed:
						this.SetVersionAndUpdate(Types.PropertyId.ProcessingFeederDivision_Fixed, version, ref _fieldFixed, (bool)data.NewValue);
						break;
					case Types.PropertyId.ProcessingFeederDivision_DipFluxDivisionParameters:
						this.SetVersionAndUpdate(Types.PropertyId.ProcessingFeederDivision_DipFluxDivisionParameters, version, ref _fieldDipFluxDivisionParameters, (DipFluxDivision)data.NewValue);
						break;
					case Types.PropertyId.ProcessingFeederDivision_GlueDivisionParameters:
						this.SetVersionAndUpdate(Types.PropertyId.ProcessingFeederDivision_GlueDivisionParameters, version, ref _fieldGlueDivisionParameters, (GlueDivision)data.NewValue);
						break;
					case Types.PropertyId.ProcessingFeederDivision_RejectConveyorParameters:
						this.SetVersionAndUpdate(Types.PropertyId.ProcessingFeederDivision_RejectConveyorParameters, version, ref _fieldRejectConveyorParameters, (RejectFeederDivision)data.NewValue);
						break;
					default:
						this.OnCustomProcessUpdateNotification(data);
						break;
				}
			}
		}
		
		/// <summary>
		/// Wraps InternalFindObject with logging; the finally block logs a hit or a miss even when
		/// the search throws, and the exception is logged and rethrown.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject ret = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProcessingFeederDivision[{1}]:FindObject({0})", nOid, OID);

			try
			{
				ret = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessingFeederDivision.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					Logger.DoLog("ProcessingFeederDivision[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ProcessingFeederDivision[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return ret;
		}

		/// <summary>
		/// Same logging wrapper around InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject ret = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProcessingFeederDivision[{1}]:FindObjectDeep({0})", nOid, OID);

			try
			{
				ret = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessingFeederDivision.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					Logger.DoLog("ProcessingFeederDivision[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ProcessingFeederDivision[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return ret;
		}


		/// <summary>
		/// A null dictionary is rejected before any logging; the closing log reports
		/// dictServerObjects.Count, the dictionary's full size, which includes entries it held
		/// before the call.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if(dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProcessingFeederDivision[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessingFeederDivision.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ProcessingFeederDivision[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
			
		}

		/// <summary>
		/// A null list is rejected up front; collection itself happens in
		/// InternalGetChildSubObjects.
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
				Logger.DoLog("ProcessingFeederDivision.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Same logging wrapper around InternalFindServerObject, keyed by server object id rather
		/// than OID.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject ret = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProcessingFeederDivision[{1}]:FindServerObject({0})", nServerObjectId, OID);

			try
			{
				ret = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessingFeederDivision.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					Logger.DoLog("ProcessingFeederDivision[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ProcessingFeederDivision[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return ret;
		}

		/// <summary>
		/// Logs the boolean result in the finally block whether or not the check threw.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool ret = false;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProcessingFeederDivision[{1}]:IsReferencedInHierarchy({0})", nOid, OID);

			try
			{
				ret = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessingFeederDivision.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ProcessingFeederDivision[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID);
			}
			return ret;
		}

		/// <summary>
		/// Only the first property of the operation is undone. The field is set back to the
		/// recorded value locally, with no server call; for child properties a replaced child is
		/// detached when a different instance returns, and a non-null restored child is reattached
		/// with this object as parent. Unknown ids go to OnCustomUndo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			var prop = operation[0];
			var propId = prop.Id;
			var origValue = prop.Value;

			switch (propId)
			{
					
				case PropertyId.ProcessingFeederDivision_Fixed:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldFixed.ToString() + "] Orig Value = [" + origValue + "].", "Undo");

					var oldValue = _fieldFixed;
					// The direct cast requires the recorded value to be a boxed bool, as the Fixed
					// setter recorded it.
					_fieldFixed = (bool)origValue;
					origValue = oldValue;
					break;
				}
				case PropertyId.ProcessingFeederDivision_DipFluxDivisionParameters:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldDipFluxDivisionParameters + "] Orig Value = [" + origValue + "].", "Undo");
					// Detach happens before the field is swapped, while the current child is still
					// reachable.
					if (this._fieldDipFluxDivisionParameters != null && !ReferenceEquals(this._fieldDipFluxDivisionParameters, (DipFluxDivision)origValue))
					{
						this._fieldDipFluxDivisionParameters.RemoveFromSubObjectCacheAndSetParentNull();
					}
					var oldValue = this._fieldDipFluxDivisionParameters;
					this._fieldDipFluxDivisionParameters = (DipFluxDivision)origValue;
					if (this._fieldDipFluxDivisionParameters != null)
					{
						// The restored child gets this object as parent again and re-enters its
						// cache, mirroring the setter.
						this._fieldDipFluxDivisionParameters.SetParent(this, false, true);
						this._fieldDipFluxDivisionParameters.AddToServerObjectSubObjectCache(this);
					}

					origValue = oldValue;
					break;
				}
				case PropertyId.ProcessingFeederDivision_GlueDivisionParameters:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldGlueDivisionParameters + "] Orig Value = [" + origValue + "].", "Undo");
					// Same swap as for dip-flux, applied to the glue child.
					if (this._fieldGlueDivisionParameters != null && !ReferenceEquals(this._fieldGlueDivisionParameters, (GlueDivision)origValue))
					{
						this._fieldGlueDivisionParameters.RemoveFromSubObjectCacheAndSetParentNull();
					}
					var oldValue = this._fieldGlueDivisionParameters;
					this._fieldGlueDivisionParameters = (GlueDivision)origValue;
					if (this._fieldGlueDivisionParameters != null)
					{
						this._fieldGlueDivisionParameters.SetParent(this, false, true);
						this._fieldGlueDivisionParameters.AddToServerObjectSubObjectCache(this);
					}

					origValue = oldValue;
					break;
				}
				case PropertyId.ProcessingFeederDivision_RejectConveyorParameters:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldRejectConveyorParameters + "] Orig Value = [" + origValue + "].", "Undo");
					// Same swap again for the reject conveyor child.
					if (this._fieldRejectConveyorParameters != null && !ReferenceEquals(this._fieldRejectConveyorParameters, (RejectFeederDivision)origValue))
					{
						this._fieldRejectConveyorParameters.RemoveFromSubObjectCacheAndSetParentNull();
					}
					var oldValue = this._fieldRejectConveyorParameters;
					this._fieldRejectConveyorParameters = (RejectFeederDivision)origValue;
					if (this._fieldRejectConveyorParameters != null)
					{
						this._fieldRejectConveyorParameters.SetParent(this, false, true);
						this._fieldRejectConveyorParameters.AddToServerObjectSubObjectCache(this);
					}

					origValue = oldValue;
					break;
				}
				default:
					// Properties not handled above are passed to OnCustomUndo with the recorded
					// value.
					origValue = this.OnCustomUndo(propId, origValue);
					break;
			}
		}

		/// <summary>
		/// Search order: this object, then each child in field order, first the child's own
		/// recursive search and then the child's OID, and finally OnInternalFindObject. For
		/// example, with this OID 10 and a dip-flux child OID 11, a search for 11 returns that
		/// child and never reaches the glue child.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				}

				IObject ret = null;
				if(_fieldDipFluxDivisionParameters != null)
				{
					ret = _fieldDipFluxDivisionParameters.InternalFindObject(nOid);
					if (ret != null)
						return ret;

					// Still matches a child whose own search does not report its OID.
					if (_fieldDipFluxDivisionParameters.OID == nOid)
					{
						return _fieldDipFluxDivisionParameters;
					}
				}
				if(_fieldGlueDivisionParameters != null)
				{
					ret = _fieldGlueDivisionParameters.InternalFindObject(nOid);
					if (ret != null)
						return ret;

					if (_fieldGlueDivisionParameters.OID == nOid)
					{
						return _fieldGlueDivisionParameters;
					}
				}
				if(_fieldRejectConveyorParameters != null)
				{
					ret = _fieldRejectConveyorParameters.InternalFindObject(nOid);
					if (ret != null)
						return ret;

					if (_fieldRejectConveyorParameters.OID == nOid)
					{
						return _fieldRejectConveyorParameters;
					}
				}
				ret = OnInternalFindObject(nOid);
				return ret;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessingFeederDivision.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Same order as InternalFindObject, but each child is searched with its Deep variant.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject ret = null;
				if (OID == nOid)
				{
					return this;
				}
				if(_fieldDipFluxDivisionParameters != null)
				{
					ret = _fieldDipFluxDivisionParameters.InternalFindObjectDeep(nOid);
					if (ret != null)
						return ret;

					if (_fieldDipFluxDivisionParameters.OID == nOid)
					{
						return _fieldDipFluxDivisionParameters;
					}
				}
				if(_fieldGlueDivisionParameters != null)
				{
					ret = _fieldGlueDivisionParameters.InternalFindObjectDeep(nOid);
					if (ret != null)
						return ret;

					if (_fieldGlueDivisionParameters.OID == nOid)
					{
						return _fieldGlueDivisionParameters;
					}
				}
				if(_fieldRejectConveyorParameters != null)
				{
					ret = _fieldRejectConveyorParameters.InternalFindObjectDeep(nOid);
					if (ret != null)
						return ret;

					if (_fieldRejectConveyorParameters.OID == nOid)
					{
						return _fieldRejectConveyorParameters;
					}
				}
				ret = OnInternalFindObjectDeep(nOid);
				return ret;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessingFeederDivision.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Unlike the other searches, this one does not compare this object's own ids; it asks each
		/// child in turn and then the hook.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject ret = null;
				if(_fieldDipFluxDivisionParameters != null)
				{
					ret = _fieldDipFluxDivisionParameters.InternalFindServerObject(nServerObjectId);
					if (ret != null)
						return ret;
				}
				if(_fieldGlueDivisionParameters != null)
				{
					ret = _fieldGlueDivisionParameters.InternalFindServerObject(nServerObjectId);
					if (ret != null)
						return ret;
				}
				if(_fieldRejectConveyorParameters != null)
				{
					ret = _fieldRejectConveyorParameters.InternalFindServerObject(nServerObjectId);
					if (ret != null)
						return ret;
				}
				ret = OnInternalFindServerObject(nServerObjectId);
				return ret;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessingFeederDivision.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before recursing, so all three children and the hook
				// see the same value; called with 0, they receive 1.
				nHierarchyLevel++;

				// Children that are resource objects are skipped along with everything beneath
				// them.
				if(_fieldDipFluxDivisionParameters != null && !_fieldDipFluxDivisionParameters.IsResourceObject)
				{
					_fieldDipFluxDivisionParameters.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(_fieldGlueDivisionParameters != null && !_fieldGlueDivisionParameters.IsResourceObject)
				{
					_fieldGlueDivisionParameters.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(_fieldRejectConveyorParameters != null && !_fieldRejectConveyorParameters.IsResourceObject)
				{
					_fieldRejectConveyorParameters.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessingFeederDivision.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Adds itself before its children, so the list comes out in pre-order.
				childObjects.Add(this);


				// Children that are resource or named objects are left out together with their
				// subtrees.
				if(_fieldDipFluxDivisionParameters != null && !_fieldDipFluxDivisionParameters.IsResourceObject 
					&& !_fieldDipFluxDivisionParameters.IsNamedObject)
				{
					_fieldDipFluxDivisionParameters.InternalGetChildSubObjects(childObjects);
				}
				if(_fieldGlueDivisionParameters != null && !_fieldGlueDivisionParameters.IsResourceObject 
					&& !_fieldGlueDivisionParameters.IsNamedObject)
				{
					_fieldGlueDivisionParameters.InternalGetChildSubObjects(childObjects);
				}
				if(_fieldRejectConveyorParameters != null && !_fieldRejectConveyorParameters.IsResourceObject 
					&& !_fieldRejectConveyorParameters.IsNamedObject)
				{
					_fieldRejectConveyorParameters.InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessingFeederDivision.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// True when nOid is this object's, a child's, or anywhere below a child; otherwise
		/// OnInternalIsReferencedInHierarchy decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}
				if(_fieldDipFluxDivisionParameters != null)
				{
					if (_fieldDipFluxDivisionParameters.InternalIsReferencedInHierarchy(nOid))
					return true;

					if (_fieldDipFluxDivisionParameters.OID == nOid)
					{
						return true;
					}
				}
				if(_fieldGlueDivisionParameters != null)
				{
					if (_fieldGlueDivisionParameters.InternalIsReferencedInHierarchy(nOid))
					return true;

					if (_fieldGlueDivisionParameters.OID == nOid)
					{
						return true;
					}
				}
				if(_fieldRejectConveyorParameters != null)
				{
					if (_fieldRejectConveyorParameters.InternalIsReferencedInHierarchy(nOid))
					return true;

					if (_fieldRejectConveyorParameters.OID == nOid)
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProcessingFeederDivision.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

	}
}
