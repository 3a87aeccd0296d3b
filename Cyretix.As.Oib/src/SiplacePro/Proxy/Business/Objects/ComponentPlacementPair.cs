/*
 * Acts as the client-side proxy for a pair of component placements and their pair type, kept in
 * step with a remote service through a channel taken from the session. Construction and Reload
 * fetch a data contract over that channel and pass it to LoadData. LoadData stores the pair type
 * and the two placement OIDs in Couplers and clears the resolved placement objects. The Placement
 * getters then resolve those OIDs lazily, first from the session object cache and then from the
 * service. Setters push changes to the service inside a TransactionScope and record the prior
 * value with RollbackManager, which IUndo.Undo later swaps back, while server notifications update
 * the same fields through ProcessUpdateNotification.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Messaging;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;    
    
	[Serializable()]
	public sealed partial class ComponentPlacementPair : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Runs after the object is deserialized. The session is set first because the cache
		/// registration and the parent restoration both work against it. A resource object is put
		/// back into the static non-server cache under its OID.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}
		/// <summary>
		/// Resolved placement objects; null means either not resolved yet or no reference, and the
		/// getters fill them from the Couplers below.
		/// </summary>
		private ComponentPlacement _fieldPlacement1;
		private ComponentPlacement _fieldPlacement2;
		/// <summary>
		/// The Couplers keep the referenced placements' OIDs apart from the resolved objects, so
		/// LoadData and notifications can record a reference without fetching the placement. The
		/// readonly instances are changed in place through SetOID.
		/// </summary>
		private readonly ProxyArch.Coupler _fieldPlacement1Id = new ProxyArch.Coupler();
		private readonly ProxyArch.Coupler _fieldPlacement2Id = new ProxyArch.Coupler();
		/// <summary>
		/// Starts at the same value named in the DefaultValue attribute on PairType; LoadData and
		/// notifications overwrite it.
		/// </summary>
		private ComponentPlacementPairType _fieldPairType = ComponentPlacementPairType.PrecedenceDirectionToBeDecidedAtStation;
		
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentPlacementPair(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentPlacementPair()
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentPlacementPair()"); }

			// Counts tries for the retry loop below; the helpers receive it by ref, so they decide
			// how far it advances.
			int nAttempt = 0;

			lock (LockObject)
			{
				// Every remote operation in this class uses this pattern: hold LockObject, try the
				// call while attempts remain, and on communication or socket errors let the helper
				// count the failure before looping again. Any other exception is logged and
				// rethrown.
				while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the service is flagged down and the session is not initializing, no
						// call is made; ForceCheckAlive probes the service instead, and that probe
						// counts against the attempt limit.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						}
						else
						{		
							// Asks the service to create a new pair and loads the returned
							// contract into this instance; success flips the liveness flag back
							// on.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
						catch (System.ServiceModel.CommunicationException ex)
						{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex)
						{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance); }
					catch (Exception ex) 
					{ Logger.DoLog("ComponentPlacementPair(): Got exception!", Logger.LogLevel.Error, ex); throw; }
				}
			}
		}
		
		public ComponentPlacementPair(ProxyArch.Session session) : base(session)
		{
			// Same create-and-load flow as the parameterless constructor, but on the session
			// passed in, which the base constructor stores.
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentPlacementPair()"); }

			int nAttempt = 0;

			lock (LockObject)
			{
				while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						}
						else
						{		
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
						catch (System.ServiceModel.CommunicationException ex)
						{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex)
						{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance); }
					catch (Exception ex) 
					{ Logger.DoLog("ComponentPlacementPair(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); throw; }
				}
			}
		}

		internal ComponentPlacementPair(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacementPair data, IObject parent, ProxyArch.Session session) 
			: base(session)
		{			
			// Wraps a contract that the service has already delivered, so no remote call is made.
			// Unlike the other constructors here, this one passes true as the first SetParent
			// flag. Cache registration comes last, after LoadData has set the OID.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		internal ComponentPlacementPair(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacementPair data, IObject parent, AssociationId aid, ProxyArch.Session session)
			: base(session)
		{
			// Same as the previous constructor, but it also records the association id that
			// OnUpdatedAssociation later sends to the service.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		internal ComponentPlacementPair(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
			: base(session, notificationCreate)
		{
			// Built from a create notification rather than a contract. The base constructor
			// receives the notification, and any nested update packets are applied through
			// ProcessUpdateNotification before the object is marked loaded.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.ComponentPlacementPair);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

        // call this when creating local object for association NI-outgoing
        internal ComponentPlacementPair(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            // Creates an empty local object with no contract: both placements stay unresolved and
            // the pair type keeps its default until the object is set or notified. It is still
            // marked loaded and registered with its parent.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ComponentPlacementPair);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Contracts of any other type are ignored without error, leaving the current state
			// untouched.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacementPair specializedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacementPair;

			if (specializedData != null)
			{
				LoadData(specializedData);
			}
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacementPair data)
		{
			// Everything below runs under LockObject, so a concurrent getter or setter never sees
			// half-loaded fields.
			lock (LockObject)
			{
				// A resource object that is already loaded keeps its state. As a result, Reload
				// does not refresh such objects either.
				if (IsLoaded && (IsResourceObject))
				{
					return;
				}
				
				Logger.DoLog("Loading ComponentPlacementPair with OID: {0}", data.OID_Long);

				// IsLoaded stays false for the whole load and is set true only at the end. If a
				// step throws, the object remains marked unloaded.
				IsLoaded = false;

				// check if it is a new object and if so map oids.
				if (data.OID_Long < 0)
				{
					// Example: a new object arriving with OID -5 while MapOids holds -5 → 1234 is
					// stored as 1234. A negative OID with no mapping is kept as it is.
					if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
						{ data.OID_Long = SessionInstance.MapOids[data.OID_Long]; }
				}
				// The OID is set before base.LoadData and the cache calls, because they key on
				// OID_Long.
				SetOid(data.OID_Long);

				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// The int is cast directly to the enum, so a number outside the defined members is
				// stored unchanged.
				_fieldPairType = (ComponentPlacementPairType)data.PairType_Int;
				// Only the OIDs are taken from the contract. The resolved objects are cleared so
				// that the next getter call resolves them again against the new OIDs instead of
				// returning stale placements.
				_fieldPlacement1Id.SetOID(data.Placement1_Long, SessionInstance);
				_fieldPlacement1 = null;
				_fieldPlacement2Id.SetOID(data.Placement2_Long, SessionInstance);
				_fieldPlacement2 = null;

				// Resource objects are also kept in the static non-server cache, which is the same
				// registration OnDeserialization repeats.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ObjectType.ComponentPlacementPair);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		
		/// <summary> Reloads this ComponentPlacementPair from the server and merges updates as appropriate. </summary>
        public override void Reload()
        {
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentPlacementPair.Reload()"); }

			int nAttempt = 0;

			lock (LockObject)
			{
				while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						}
						else
						{		
							// Fetches a fresh contract for this OID within its parent and server
							// object, then replaces the local fields through LoadData.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacementPair lobData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(lobData);

							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
						catch (System.ServiceModel.CommunicationException ex)
						{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex)
						{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance); }
					catch (Exception ex) 
					{ Logger.DoLog("ComponentPlacementPair.Reload(): Got exception!", Logger.LogLevel.Error, ex); throw; }
				}
			}
        }
		
		#region Properties

		/// <summary> Placement one of the pair</summary>
		[Model(true)]
		[Documentation("Placement one of the pair")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
		[TypeConverter(typeof(ExpandableObjectConverter))]		
		public ComponentPlacement Placement1 
		{
			// Resolves lazily in three steps: return the resolved object if there is one;
			// otherwise look it up in the session cache by the Coupler's OID; if the Coupler is
			// empty or the lookup misses, ask the service.
			get
			{
				int nAttempt = 0;

				lock (LockObject)
				{
					while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							}
							else
							{		
								// Once the placement is resolved, later reads cost no cache lookup
								// and no remote call.
								if (_fieldPlacement1 != null) return _fieldPlacement1;

								if (_fieldPlacement1Id.IsLoaded)
								{
									_fieldPlacement1 = SessionInstance.ObjectCache.GetSubObject<ComponentPlacement>(_fieldPlacement1Id.OID, false);									
								}

								// Covers both a Coupler that was never set and an OID the session
								// cache does not know.
								if ((_fieldPlacement1Id.IsEmpty) || (_fieldPlacement1 == null))
								{
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement _relevantData = GetChannel().get_Placement1Ni_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									
									// On a null reply the field stays null and the Coupler is
									// unchanged, so the next read asks the service again.
									if (_relevantData != null)
									{
										_fieldPlacement1Id.SetOID(_relevantData.OID_Long, SessionInstance);
										// The Coupler is updated from the reply first. The helper
										// then returns an existing instance or creates one with
										// this object as parent and ServerParentNamed as its named
										// server parent.
										_fieldPlacement1 = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement, ComponentPlacement>(SessionInstance, _relevantData, this, ServerParentNamed);
									}
								}

								return _fieldPlacement1;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex)
						{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance); }
						catch (Exception ex) 
						{ Logger.DoLog("ComponentPlacementPair:ProxyBiz.ComponentPlacement Placement1: Got exception!", Logger.LogLevel.Error, ex); throw; }
					}
				}
				// Reached only after the retry loop ends without returning; the caller gets
				// whatever was cached, which may be null.
				return _fieldPlacement1;
			}
			set
			{
				// Skips all work when the value is already the resolved one, or when clearing a
				// reference that the Coupler never held. Example: with nothing loaded, assigning
				// null returns here at once. Assigning the same placement while it is still
				// unresolved does reach the service.
				if (((_fieldPlacement1 != null) && _fieldPlacement1.Equals(value)) || ((!_fieldPlacement1Id.IsLoaded) && (value == null)) ) return;

				// Runs before any remote call, so the check happens before the server or local
				// state is touched.
				ValidateObjectSessionInstances(value);
				
				// The server change and the rollback record share this scope. Commit is called
				// after the loop whether the loop ended by break or by running out of attempts.
				using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
				{					
					int nAttempt = 0;

					lock (LockObject)
					{
						while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								} 
								else
								{	
									if (value != null)
									{
										// new object hack
										if ((OID_Long < 0) && (ServerObjectId == 0))
											GetChannel().set_Placement1Ref_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
										else
											GetChannel().set_Placement1Ref_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										
										// The Coupler takes the new OID only after the service
										// call returns, so a failed call leaves the local
										// reference unchanged.
										_fieldPlacement1Id.SetOID(value.OID_Long, SessionInstance);

										// Records the previous resolved object before it is
										// overwritten. This is the value Undo restores, and it is
										// null if the old placement was never resolved.
										RollbackManager.Set(_fieldPlacement1, PropertyId.ComponentPlacementPair_Placement1, this);
										_fieldPlacement1 = value;
									}
									else
									{
										// Clearing goes through a different service call from
										// setting and sets the Coupler to OID 0.
										GetChannel().set_Placement1_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										_fieldPlacement1Id.SetOID(0, SessionInstance);

										RollbackManager.Set(_fieldPlacement1, PropertyId.ComponentPlacementPair_Placement1, this);
										// The old placement is detached from the named server
										// parent while the field still points to it. Clearing the
										// field first would leave nothing to remove.
										if (ServerParentNamed != null)
										{
											ServerParentNamed.RemoveSubObject(_fieldPlacement1);
										}
										_fieldPlacement1 = null;
									}

									SessionInstance.IsServiceAlive = true;
									// Break instead of return, so the Commit after the loop still
									// runs.
									break;
								}
							}
								catch (System.ServiceModel.CommunicationException ex)
								{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance); }
								catch (System.Net.Sockets.SocketException sex)
								{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance); }
							catch (Exception ex)
							{ Logger.DoLog("ComponentPlacementPair:ProxyBiz.ComponentPlacement Placement1: Got exception!", Logger.LogLevel.Error, ex); throw; }
						}
					}
					// Commits the scope opened above. Disposing an uncommitted scope is left to
					// TransactionScope.
					ts.Commit();
				}
			}
		}
		
		/// <summary> Placement two of the pair.</summary>
		[Model(true)]
		[Documentation("Placement two of the pair.")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
		[TypeConverter(typeof(ExpandableObjectConverter))]		
		public ComponentPlacement Placement2 
		{
			// Mirrors the Placement1 getter step for step, using the second Coupler and the
			// get_Placement2Ni_Long service call.
			get
			{
				int nAttempt = 0;

				lock (LockObject)
				{
					while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							}
							else
							{		
								if (_fieldPlacement2 != null) return _fieldPlacement2;

								if (_fieldPlacement2Id.IsLoaded)
								{
									_fieldPlacement2 = SessionInstance.ObjectCache.GetSubObject<ComponentPlacement>(_fieldPlacement2Id.OID, false);									
								}

								if ((_fieldPlacement2Id.IsEmpty) || (_fieldPlacement2 == null))
								{
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement _relevantData = GetChannel().get_Placement2Ni_Long(OID_Long, ParentId_Long, ServerObjectId);
									// The service answered, so the liveness flag is restored even
									// if the reply is null.
									SessionInstance.IsServiceAlive = true;
									
									if (_relevantData != null)
									{
										_fieldPlacement2Id.SetOID(_relevantData.OID_Long, SessionInstance);
										_fieldPlacement2 = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement, ComponentPlacement>(SessionInstance, _relevantData, this, ServerParentNamed);
									}
								}

								return _fieldPlacement2;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex)
						{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance); }
						catch (Exception ex) 
						{ Logger.DoLog("ComponentPlacementPair:ProxyBiz.ComponentPlacement Placement2: Got exception!", Logger.LogLevel.Error, ex); throw; }
					}
				}
				// Reached only after the retry attempts run out; returns the cached value,
				// possibly null.
				return _fieldPlacement2;
			}
			set
			{
				// Mirrors the Placement1 setter: the same early-return rule, session validation,
				// transaction scope and rollback recording, applied to the second placement.
				if (((_fieldPlacement2 != null) && _fieldPlacement2.Equals(value)) || ((!_fieldPlacement2Id.IsLoaded) && (value == null)) ) return;

				ValidateObjectSessionInstances(value);
				
				using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
				{					
					int nAttempt = 0;

					lock (LockObject)
					{
						while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								} 
								else
								{	
									if (value != null)
									{
										// new object hack
										if ((OID_Long < 0) && (ServerObjectId == 0))
											GetChannel().set_Placement2Ref_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
										else
											GetChannel().set_Placement2Ref_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										
										// Updated only after the service accepted the change.
										_fieldPlacement2Id.SetOID(value.OID_Long, SessionInstance);

										// Saves the old resolved placement for Undo before the
										// field changes.
										RollbackManager.Set(_fieldPlacement2, PropertyId.ComponentPlacementPair_Placement2, this);
										_fieldPlacement2 = value;
									}
									else
									{
										GetChannel().set_Placement2_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										_fieldPlacement2Id.SetOID(0, SessionInstance);

										RollbackManager.Set(_fieldPlacement2, PropertyId.ComponentPlacementPair_Placement2, this);
										// Removes the old second placement from the named server
										// parent before the field is nulled.
										if (ServerParentNamed != null)
										{
											ServerParentNamed.RemoveSubObject(_fieldPlacement2);
										}
										_fieldPlacement2 = null;
									}

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
								catch (System.ServiceModel.CommunicationException ex)
								{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance); }
								catch (System.Net.Sockets.SocketException sex)
								{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance); }
							catch (Exception ex)
							{ Logger.DoLog("ComponentPlacementPair:ProxyBiz.ComponentPlacement Placement2: Got exception!", Logger.LogLevel.Error, ex); throw; }
						}
					}
					ts.Commit();
				}
			}
		}
		
		/// <summary> Determines the type of relation the pair of placements has.</summary>
		[Model(true)]
		[Documentation("Determines the type of relation the pair of placements has.")]
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPlacementPairType.PrecedenceDirectionToBeDecidedAtStation)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public ComponentPlacementPairType PairType 
		{
			get
			{
				// Returns the local copy with no remote call. It changes only through LoadData,
				// the setter, notifications and Undo.
				return _fieldPairType;
			}
			set
			{
				// Assigning the current value makes no service call and records no rollback entry.
				if (_fieldPairType.Equals(value)) return;
				
				using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
				{					
					int nAttempt = 0;

					lock (LockObject)
					{
						while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								} 
								else
								{	
									// The enum travels as its int value, which is the same form
									// LoadData reads back from PairType_Int.
									GetChannel().set_PairType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

									// The old value is recorded before the assignment so Undo can
									// swap it back.
									RollbackManager.Set(_fieldPairType, PropertyId.ComponentPlacementPair_PairType, this);
									_fieldPairType = value;

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
								catch (System.ServiceModel.CommunicationException ex)
								{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance); }
								catch (System.Net.Sockets.SocketException sex)
								{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance); }
							catch (Exception ex)
							{ Logger.DoLog("ComponentPlacementPair:ProxyBizTypes.ComponentPlacementPairType PairType: Got exception!", Logger.LogLevel.Error, ex); throw; }
						}
					}
					// Commits after the loop, as in the reference setters.
					ts.Commit();
				}
			}
		}

			

		#endregion
		
        /// <summary>
        /// Tells the service that the association identified by _aid changed, using the shared
        /// retry pattern; no local field changes.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentPlacementPair.OnUpdatedAssociation()"); }

			int nAttempt = 0;

			lock (LockObject)
			{
				while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						}
						else
						{		
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
						catch (System.ServiceModel.CommunicationException ex)
						{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException sex)
						{ ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sex, SessionInstance); }
					catch (Exception ex) 
					{ Logger.DoLog("ComponentPlacementPair.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex); throw; }
				}
			}
        }

		private IComponentPlacementPair GetChannel()
		{
			// Looks up the channel by interface name for this object's session on each call, so
			// every remote operation goes through the session's current channel.
			return ProxyArch.SessionManager.GetChannel<IComponentPlacementPair>("IComponentPlacementPair", SessionInstance);
		}

		object IProxy.GetProxy()
		{
            // Exposes the same channel that the class itself uses for its calls.
            return GetChannel();
        }

	  #region NON-SERVER OBJECT IMPLEMENTATION
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// This switch has no cases, so every create notification is handed to the custom hook.
			switch (notificationCreate.AID_Int)
			{
				default:
					break;
			}
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// No sub-object deletions are handled here; the result comes entirely from the custom
			// hook.
			switch (nDeleteSubObjectOid)
			{
				default:
					break;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Applies each packet in order. For every known property the packet's version is
			// passed along with the new value, so later packets overwrite earlier ones.
			foreach(Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{                
				int nTmp = packet.Version;
				switch (packet.PropertyId_Int)
				{
					case (int)PropertyId.ComponentPlacementPair_Placement1:
						// Reference properties carry the new OID as NewValue, cast to long. The
						// helper receives both the resolved field by ref and the matching Coupler.
						SetVersionAndUpdateReference(PropertyId.ComponentPlacementPair_Placement1, nTmp, ref _fieldPlacement1, _fieldPlacement1Id, (long)packet.NewValue);
						break;
					case (int)PropertyId.ComponentPlacementPair_Placement2:
						SetVersionAndUpdateReference(PropertyId.ComponentPlacementPair_Placement2, nTmp, ref _fieldPlacement2, _fieldPlacement2Id, (long)packet.NewValue);
						break;
					case (int)PropertyId.ComponentPlacementPair_PairType:
						// The pair type arrives as NewValue and is cast to the enum before the
						// helper updates the field.
						SetVersionAndUpdate(PropertyId.ComponentPlacementPair_PairType, nTmp, ref _fieldPairType, (ComponentPlacementPairType)packet.NewValue);
						break;
					default:
						// Property ids not owned by this class go to the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}                
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
            // The int overload widens the OID to long and forwards it; the same pattern applies to
            // each obsolete int overload below.
            return FindObject((long)nOid);
        }

		public override IObject FindObject(long nOid)
		{
			IObject objFind = null;			
			
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentPlacementPair[{1}]:FindObject({0})", nOid, OID_Long); }

			try
			{				
				// Logs the outcome in the finally block, including a miss; an exception is logged
				// and rethrown before the finally runs.
				objFind = InternalFindObject(nOid);
			}
			catch (Exception ex) 
			{ Logger.DoLog("ComponentPlacementPair.FindObject(): Got exception!", Logger.LogLevel.Error, ex); throw; }
			finally
			{
				if (objFind != null)
				{
					Logger.DoLog("ComponentPlacementPair[{2}].FindObject({0}) found object type: {1}", nOid, objFind.GetType().Name, OID_Long);
				}
				else 
				{
					Logger.DoLog("ComponentPlacementPair[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return objFind;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
            return FindObjectDeep((long)nOid);
		}

		public override IObject FindObjectDeep(long nOid)
		{
			IObject objFind = null;

			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentPlacementPair[{1}]:FindObjectDeep({0})", nOid, OID_Long); }

			try
			{				
				// Same wrapper as FindObject, around the deep search.
				objFind = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex) 
			{ Logger.DoLog("ComponentPlacementPair.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); throw; }
			finally
			{
				if (objFind != null)
				{
					Logger.DoLog("ComponentPlacementPair[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFind.GetType().Name, OID_Long);
				}
				else 
				{
					Logger.DoLog("ComponentPlacementPair[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}

			return objFind;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary is rejected before logging and before any search begins.
			if (dictServerObjects == null) { throw new ArgumentNullException("dictServerObjects"); }

			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentPlacementPair[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long); }

			try
			{					
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex) 
			{ Logger.DoLog("ComponentPlacementPair.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); throw; }
			finally
			{
				// The logged count is the dictionary's total size, which includes entries that
				// were already present before this call.
				Logger.DoLog("ComponentPlacementPair[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// The list is required because the internal walk adds to it instead of returning a new
			// one.
			if (childObjects == null) { throw new ArgumentNullException("childObjects"); }

			try
			{					
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex) 
			{ Logger.DoLog("ComponentPlacementPair.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); throw; }
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
            return FindServerObject((long)nServerObjectId);
		}

		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject objFind = null;

			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentPlacementPair[{1}]:FindServerObject({0})", nServerObjectId, OID_Long); }

			try
			{				
				// Same wrapper as FindObject, around InternalFindServerObject.
				objFind = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex) 
			{ Logger.DoLog("ComponentPlacementPair.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex); throw; }
			finally
			{
				if (objFind != null)
				{
					Logger.DoLog("ComponentPlacementPair[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFind.GetType().Name, OID_Long);
				}
				else 
				{
					Logger.DoLog("ComponentPlacementPair[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return objFind;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
            return IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bFound = false;

			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentPlacementPair[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long); }

			try
			{	
				// Same wrapper, but it logs the boolean result instead of a found object.
				bFound = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex) 
			{ Logger.DoLog("ComponentPlacementPair.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); throw; }
			finally
			{
				Logger.DoLog("ComponentPlacementPair[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound.ToString(), OID_Long);
			}

			return bFound;
		}
		#endregion

		#region COMPONENTPLACEMENTPAIR IMPLEMENTATION		
		void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first entry of the undo operation is read. It names the property and holds
			// the value to restore.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoItem = operation[0];
			PropertyId propertyId = undoItem.Id;
			object _value = undoItem.Value;	
			switch (propertyId)
			{
				case PropertyId.ComponentPlacementPair_Placement1:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldPlacement1 != null ? _fieldPlacement1.ToString() : null) + "] Orig Value = [" + (_value != null ? _value.ToString() : null) + "].", "Undo");
					// The current placement is detached only if it is a different instance from
					// the one being restored; the object casts force a reference comparison.
					if ((_fieldPlacement1 != null) && ((object)_fieldPlacement1 != ((ComponentPlacement)_value)))
					{
						_fieldPlacement1.RemoveFromSubObjectCacheAndSetParentNull();
					}
					// Swaps the values: the restored placement becomes current and is reattached
					// to this parent and the sub-object cache, while the displaced one is kept in
					// _value.
					ComponentPlacement oldPlacement1 = _fieldPlacement1;
					_fieldPlacement1 = (ComponentPlacement)_value;
					if (_fieldPlacement1 != null)
					{
						_fieldPlacement1.SetParent(this, false, true);
						_fieldPlacement1.AddToServerObjectSubObjectCache(this);
					}
					_value = oldPlacement1;
					break;
				case PropertyId.ComponentPlacementPair_Placement2:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldPlacement2 != null ? _fieldPlacement2.ToString() : null) + "] Orig Value = [" + (_value != null ? _value.ToString() : null) + "].", "Undo");
					// Same detach-and-swap as the first placement, applied to the second.
					if ((_fieldPlacement2 != null) && ((object)_fieldPlacement2 != ((ComponentPlacement)_value)))
					{
						_fieldPlacement2.RemoveFromSubObjectCacheAndSetParentNull();
					}
					ComponentPlacement oldPlacement2 = _fieldPlacement2;
					_fieldPlacement2 = (ComponentPlacement)_value;
					if (_fieldPlacement2 != null)
					{
						_fieldPlacement2.SetParent(this, false, true);
						_fieldPlacement2.AddToServerObjectSubObjectCache(this);
					}
					_value = oldPlacement2;
					break;
				case PropertyId.ComponentPlacementPair_PairType:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPairType.ToString() + "] Orig Value = [" + (_value != null ? _value.ToString() : null) + "].", "Undo");
					object oldPairType = _fieldPairType;
					// The pair type is swapped directly. It needs no cache or parent handling.
					_fieldPairType = (ComponentPlacementPairType)_value;
					_value = oldPairType;
					break;
				default:
					// Unknown property ids go to the custom undo hook.
					_value = OnCustomUndo(propertyId, _value);
					break;
			}
			
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
            return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Searches in a fixed order: this object, the first placement and its subtree, the second
		/// placement and its subtree, and finally the custom hook. It reads the fields, not the
		/// properties, so unresolved placements are not searched and nothing is loaded.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}

				IObject objSubFind = null;


				// A direct OID match returns the placement itself before any recursion into it.
				if (_fieldPlacement1 != null)
				{
					if (_fieldPlacement1.OID_Long == nOid)
					{
						return _fieldPlacement1;
					}
					else
					{
						objSubFind = ((InternalIObject)_fieldPlacement1).InternalFindObject(nOid);
						if (objSubFind != null)
						{
							return objSubFind;
						}
					}
				}

				if (_fieldPlacement2 != null)
				{
					if (_fieldPlacement2.OID_Long == nOid)
					{
						return _fieldPlacement2;
					}
					else
					{
						objSubFind = ((InternalIObject)_fieldPlacement2).InternalFindObject(nOid);
						if (objSubFind != null)
						{
							return objSubFind;
						}
					}
				}

				objSubFind = OnInternalFindObject(nOid);
				return objSubFind;
			}
			catch (Exception ex) 
			{ Logger.DoLog("ComponentPlacementPair.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex); throw; }
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
            return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same order and same resolved-fields-only rule as InternalFindObject, except that each
		/// placement is searched with its own deep variant.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject objSubFind = null;

				if (OID_Long == nOid)
				{
					return this;
				}

				if (_fieldPlacement1 != null)
				{
					if (_fieldPlacement1.OID_Long == nOid)
					{
						return _fieldPlacement1;
					}
					else
					{
						objSubFind = ((InternalIObject)_fieldPlacement1).InternalFindObjectDeep(nOid);
						if (objSubFind != null)
						{
							return objSubFind;
						}
					}
				}

				if (_fieldPlacement2 != null)
				{
					if (_fieldPlacement2.OID_Long == nOid)
					{
						return _fieldPlacement2;
					}
					else
					{
						objSubFind = ((InternalIObject)_fieldPlacement2).InternalFindObjectDeep(nOid);
						if (objSubFind != null)
						{
							return objSubFind;
						}
					}
				}

				objSubFind = OnInternalFindObjectDeep(nOid);
				return objSubFind;
			}
			catch (Exception ex) 
			{ Logger.DoLog("ComponentPlacementPair.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); throw; }
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
            return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// This object's own id is never compared; only the resolved placements and then the custom
		/// hook are asked, with the first non-null answer winning.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject objFind = null;

				if (_fieldPlacement1 != null)
				{
					objFind = ((InternalIObject)_fieldPlacement1).InternalFindServerObject(nServerObjectId);
					if (objFind != null)
					{
						return objFind;
					}
				}

				if (_fieldPlacement2 != null)
				{
					objFind = ((InternalIObject)_fieldPlacement2).InternalFindServerObject(nServerObjectId);
					if (objFind != null)
					{
						return objFind;
					}
				}

				objFind = OnInternalFindServerObject(nServerObjectId);
				return objFind;
			}
			catch (Exception ex) 
			{ Logger.DoLog("ComponentPlacementPair.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex); throw; }
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are visited one level deeper. Example: called with level 2, both
				// placements and the hook receive 3.
				nHierarchyLevel++;

				// Resource placements are skipped, so their server objects are not collected
				// through this pair.
				if (_fieldPlacement1 != null && !_fieldPlacement1.IsResourceObject)
				{
					((InternalIObject)_fieldPlacement1).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				
				if (_fieldPlacement2 != null && !_fieldPlacement2.IsResourceObject)
				{
					((InternalIObject)_fieldPlacement2).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex) 
			{ Logger.DoLog("ComponentPlacementPair.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); throw; }
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{		
				// This object is added before its children, so a parent always precedes its
				// sub-objects in the list.
				childObjects.Add(this);
				// Only owned placements are descended into; resource and named placements are left
				// out.
				if (_fieldPlacement1 != null && !_fieldPlacement1.IsResourceObject && !_fieldPlacement1.IsNamedObject)
				{
					((InternalIObject)_fieldPlacement1).InternalGetChildSubObjects(childObjects);
				}
				
				if (_fieldPlacement2 != null && !_fieldPlacement2.IsResourceObject && !_fieldPlacement2.IsNamedObject)
				{
					((InternalIObject)_fieldPlacement2).InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex) 
			{ Logger.DoLog("ComponentPlacementPair.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); throw; }
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
            return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true for this object's own OID, for a resolved placement's OID, or for any match
		/// in a placement's subtree; if none matches, the custom hook decides. Unresolved
		/// placements are not checked.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid) 
				{
					return true;
				}

				if (_fieldPlacement1 != null)
				{
					if (_fieldPlacement1.OID_Long == nOid) 
					{
						return true;
					}
					else if (((InternalIObject)_fieldPlacement1).InternalIsReferencedInHierarchy(nOid)) 
					{
						return true;
					}
				}

				if (_fieldPlacement2 != null)
				{
					if (_fieldPlacement2.OID_Long == nOid) 
					{
						return true;
					}
					else if (((InternalIObject)_fieldPlacement2).InternalIsReferencedInHierarchy(nOid)) 
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex) 
			{ Logger.DoLog("ComponentPlacementPair.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); throw; }
		}
		#endregion
    }
}
