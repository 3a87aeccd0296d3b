	/*
	 * Mirrors one processing feeder held by a remote service: scalar fields, a dictionary of
	 * divisions and a type reference are cached locally, while every write and most business
	 * operations go to the service through a channel looked up for each call. Almost every remote
	 * call uses the same sequence: open a session TransactionScope, take LockObject, retry up to
	 * MaxNumberOfRetryAttempts, then commit. Communication and socket failures are handed to
	 * ReliableChannelHelper and retried. After a successful property write, the old value goes to
	 * RollbackManager and the cache is updated; IUndo.Undo later swaps that value back. The cache
	 * is filled by LoadData, which runs from the constructors, Reload and
	 * ProcessingDivisionByIndex, and is patched by update notifications. The find and hierarchy
	 * methods walk this object, its divisions dictionary and its type reference.
	 */
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	
	namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
	{
		using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
		using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
		using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
		using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
		using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
		using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
		using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
		using Cyretix.As.Oib.SiplacePro.Proxy.Types;
		using System.ComponentModel;
		using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
		using System.Net.Sockets;
		using System.ServiceModel;
	
		using Cyretix.As.Oib.Common.Proxy.Logging;
	
		///<summary>
		///Processing feeder data object
		///<para>Version:3.00</para>
		///</summary>
		[Serializable]
		public sealed class ProcessingFeeder : NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder, IObject, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo 
		{
			/// <summary>
			/// Cached copy of the server value. It is changed only by the setter after a successful
			/// remote call, by LoadData, by update notifications and by Undo.
			/// </summary>
			private int _fieldStartTrack = 0;
	
			///<summary>
			///Where first track feeder will begin at (0 for empty).
			///</summary>
			[Documentation("Where first track feeder will begin at (0 for empty).")]
			[DefaultValue(0)]
			[PropertyStereoType(PropertyType.Primitive)]
			[Model(true)]
			public int StartTrack
			{
				// Returns the cached value without a service call, so it can lag the server until
				// LoadData, Reload or an update notification refreshes it.
				get 
				{ 
					return _fieldStartTrack; 
				}
				set
				{
					// An unchanged value returns before any transaction, lock or remote call, so
					// no rollback entry is recorded for a no-op assignment.
					if (_fieldStartTrack.Equals(value)) 
					{ 
						return; 
					}
					
					// The scope is opened before the lock and committed only after the retry loop
					// ends. An exception rethrown inside the loop leaves the using block without
					// reaching Commit.
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						// Counts attempts for this one assignment. It is passed by ref to
						// ForceCheckAlive and HandleCommunicationError, the only calls in the loop
						// that can move it, so the loop ends by break after success or when those
						// helpers bring it up to MaxNumberOfRetryAttempts.
						int serviceCallCounter = 0;
						// LockObject serialises this proxy's remote calls and cache writes with
						// the other members that lock it, such as LoadData and Reload. Monitor
						// locks are re-entrant, so a nested lock taken by the same thread does not
						// block.
						lock(LockObject)
						{
							// The limit is read from the session on every pass, so it bounds the
							// number of attempts for this call only.
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// When the session has marked the service dead and is not
									// initialising, no remote call is tried. ForceCheckAlive gets
									// a chance to re-probe and adjust the counter, and continue
									// re-tests both the loop bound and this condition.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
	
									// The server is updated first. If this call throws, neither
									// the rollback log nor the cached field changes, so both only
									// ever hold values the server accepted.
									GetChannel().set_StartTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The old value is captured here because the field is assigned
									// only on the next line; swapping these two lines would record
									// the new value and make Undo a no-op.
									RollbackManager.Set(_fieldStartTrack, PropertyId.ProcessingFeeder_StartTrack, this);
									_fieldStartTrack = value;
									
									// Marks the service alive after a successful call, so later
									// calls skip the ForceCheckAlive branch.
									SessionInstance.IsServiceAlive = true;
									break;
								} 
								catch (CommunicationException commEx) 
								{
									// Communication failures are treated as retryable: the helper
									// receives the counter by ref, and the loop tries again while
									// the counter is under the limit.
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									// Socket failures get the same retry handling as communication
									// failures.
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
								catch(Exception ex)
								{
									// Any other exception is logged and rethrown at once, ending
									// the loop with the remote value unknown and Commit skipped.
									Logger.DoLog("ProcessingFeeder:int StartTrack: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Reached after a break, and also when the loop stops because the counter
						// reached the limit without an exception escaping.
						transactionScope.Commit();
					}
				}
			}
	
			private DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision> _fieldProcessingDivisions;
	
			///<summary>
			///The divisions of the processing feeder.
			///</summary>
			[TypeConverter(typeof(ExpandableObjectConverter))]
			[CollectionType("FixedProcessingFeederDivision", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederDivisionCollection_Token1)]
			[CollectionType("ProcessingFeederDivision", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederDivisionCollection_Token2)]
			[Documentation("The divisions of the processing feeder.")]
			[PropertyStereoType(PropertyType.Collection)]
			[Model(true)]
			public DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision> ProcessingDivisions
			{
				get
				{
					return _fieldProcessingDivisions;
				}
			}
	
			/// <summary>
			/// Cached flag. Its false initialiser matches the DefaultValue attribute and holds
			/// until the first LoadData.
			/// </summary>
			private bool _fieldFixed = false;
	
			///<summary>
			///If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.
			///</summary>
			[Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
			[DefaultValue(false)]
			[PropertyStereoType(PropertyType.Primitive)]
			[Model(true)]
			public bool Fixed
			{
				get 
				{ 
					// Returns the cached flag without a service call.
					return _fieldFixed; 
				}
				set
				{
					// Equal values return early, so no transaction or rollback entry is created.
					if (_fieldFixed.Equals(value)) 
					{ 
						return; 
					}
					
					// Same transaction, lock and retry sequence as StartTrack; only the channel
					// call, the PropertyId and the log text differ.
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int serviceCallCounter = 0;
						lock(LockObject)
						{
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
	
									// Changes only this feeder's flag. SetAllFixed and
									// SetAllUnFixed are separate service operations that leave
									// _fieldFixed untouched until a reload or notification
									// arrives.
									GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The previous flag goes to the rollback log so IUndo.Undo can
									// restore it.
									RollbackManager.Set(_fieldFixed, PropertyId.ProcessingFeeder_Fixed, this);
									_fieldFixed = value;
									
									SessionInstance.IsServiceAlive = true;
									break;
								} 
								catch (CommunicationException commEx) 
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ProcessingFeeder:bool Fixed: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
	
			/// <summary>
			/// Cached X offset in millimetres, as the documentation states, starting at 0 until
			/// loaded.
			/// </summary>
			private double _fieldOffsetX = 0;
	
			///<summary>
			///Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
			///</summary>
			[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
			[DefaultValue(0)]
			[PropertyStereoType(PropertyType.Primitive)]
			[Model(true)]
			public double OffsetX
			{
				get 
				{ 
					// Returns the cached value; GetOffset is the member that asks the service for
					// all three offsets.
					return _fieldOffsetX; 
				}
				set
				{
					// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so
					// assigning NaN over NaN, or -0.0 over 0.0, returns without a remote call.
					if (_fieldOffsetX.Equals(value)) 
					{ 
						return; 
					}
					
					// Same transaction and retry sequence as StartTrack.
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int serviceCallCounter = 0;
						lock(LockObject)
						{
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
	
									// Sends only the X axis. SetOffset sends all three axes in one
									// call but does not update these cached fields.
									GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// Records the previous X so Undo can swap it back.
									RollbackManager.Set(_fieldOffsetX, PropertyId.ProcessingFeeder_OffsetX, this);
									_fieldOffsetX = value;
									
									SessionInstance.IsServiceAlive = true;
									break;
								} 
								catch (CommunicationException commEx) 
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ProcessingFeeder:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
	
			/// <summary>
			/// Cached Y offset in millimetres, perpendicular to board travel according to the
			/// documentation.
			/// </summary>
			private double _fieldOffsetY = 0;
	
			///<summary>
			///Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
			///</summary>
			[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
			[DefaultValue(0)]
			[PropertyStereoType(PropertyType.Primitive)]
			[Model(true)]
			public double OffsetY
			{
				get 
				{ 
					return _fieldOffsetY; 
				}
				set
				{
					// Equal values, compared with double.Equals, skip the remote call.
					if (_fieldOffsetY.Equals(value)) 
					{ 
						return; 
					}
					
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int serviceCallCounter = 0;
						lock(LockObject)
						{
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
	
									// Single-axis write, with the same order as OffsetX: server
									// first, then the rollback entry, then the cache.
									GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetY, PropertyId.ProcessingFeeder_OffsetY, this);
									_fieldOffsetY = value;
									
									SessionInstance.IsServiceAlive = true;
									break;
								} 
								catch (CommunicationException commEx) 
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ProcessingFeeder:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
	
			/// <summary>
			/// Cached Z offset. Its unit is not stated in the documentation, unlike X and Y.
			/// </summary>
			private double _fieldOffsetZ = 0;
	
			///<summary>
			///Offset Z vector relative to the parent object.
			///</summary>
			[Documentation("Offset Z vector relative to the parent object.")]
			[DefaultValue(0)]
			[PropertyStereoType(PropertyType.Primitive)]
			[Model(true)]
			public double OffsetZ
			{
				get 
				{ 
					return _fieldOffsetZ; 
				}
				set
				{
					// Equal values, compared with double.Equals, skip the remote call.
					if (_fieldOffsetZ.Equals(value)) 
					{ 
						return; 
					}
					
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int serviceCallCounter = 0;
						lock(LockObject)
						{
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
	
									// Single-axis write, with the same order as the other offsets.
									GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetZ, PropertyId.ProcessingFeeder_OffsetZ, this);
									_fieldOffsetZ = value;
									
									SessionInstance.IsServiceAlive = true;
									break;
								} 
								catch (CommunicationException commEx) 
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ProcessingFeeder:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
	
			/// <summary>
			/// Read-only from outside. Only LoadData and ProcessUpdateNotification change it, so
			/// until the first load it holds FeederSpecies.Processing.
			/// </summary>
			private FeederSpecies _fieldSpecies = FeederSpecies.Processing;
	
			///<summary>
			///Read-only.  Categorization of feeder types that subdivides SubClass.
			///</summary>
			[Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
			[DefaultValue(FeederSpecies.Processing)]
			[PropertyStereoType(PropertyType.Primitive)]
			[Model(true)]
			public FeederSpecies Species
			{
				get 
				{ 
					return _fieldSpecies; 
				}
			}
	
			/// <summary>
			/// Not cached: every read asks the service. The call runs under the lock with retries,
			/// but without a TransactionScope, since nothing is written.
			/// </summary>
			[Model(false)]
			public Table TableOwner
			{
			    get
			    {
			        var retValue = (Table)null;
					Contracts.Data.Business.Objects.Table returnData = null;
					int serviceCallCounter = 0;
					// With no session the whole loop is skipped and the property returns null
					// instead of throwing.
					if (SessionInstance != null)
					{
						lock(LockObject)
						{
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
	
									// Returns the owning table as contract data, or null when the
									// service reports none.
									returnData = GetChannel().get_TableOwnerNi_Long(OID_Long, ParentId_Long, ServerObjectId);
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ProcessingFeeder:ProxyBiz.Table TableOwner: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
	
						}
					}
	
					// A null result stays null. Otherwise ObjectInstanceHelper resolves the
					// contract data into a Table proxy bound to this session.
					if (returnData != null)
					{
						retValue = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Table, Table>(SessionInstance, returnData);
					}
	
					return retValue;
			    }
			}
	
			/// <summary>
			/// Resolved type proxy. It is null until the getter or InternalFindObjectDeep resolves
			/// it from the coupler, and LoadData resets it to null.
			/// </summary>
			private ProcessingFeederType _fieldType = null;
			/// <summary>
			/// Holds the referenced type's OID and its loaded state. LoadData, the Type setter,
			/// notifications and Undo keep it in step with _fieldType.
			/// </summary>
			private readonly Coupler _fieldTypeId = new Coupler();
	
			///<summary>
			///Reference to the type of the processing feeder.
			///</summary>
			[TypeConverter(typeof(ExpandableObjectConverter))]
			[Documentation("Reference to the type of the processing feeder.")]
			[PropertyStereoType(PropertyType.Reference)]
			[Model(true)]
			public ProcessingFeederType Type
			{
				get 
				{
					try
					{
						// Lazy resolution. For example, after LoadData stores an OID in the
						// coupler, the first read resolves and caches the proxy, and later reads
						// return that instance until the next LoadData clears it.
						if (_fieldType == null && _fieldTypeId.IsLoaded)
						{
							_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessingFeederType> (SessionInstance, _fieldTypeId);
						}
						return _fieldType;
					}
					catch(Exception ex)
					{ 
						// Resolution failures are logged and rethrown to the caller of the getter.
						Logger.DoLog("ProcessingFeeder:ProxyBiz.ProcessingFeederType Type: Got exception!", Logger.LogLevel.Error, ex); throw; 
					}
				}
				set 
				{ 
					// Skips work when the resolved type already equals value, or when no type is
					// referenced and value is null. If the coupler holds an OID that has not been
					// resolved yet, _fieldType is null and even an equal value still goes to the
					// server.
					if ((_fieldType != null && _fieldType.Equals(value)) ||
						(!_fieldTypeId.IsLoaded && value == null)) 
					{ 
						return; 
					}
					// Checks the new value against this object's session before any transaction is
					// opened or remote call is made.
					ValidateObjectSessionInstances(value);
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int serviceCallCounter = 0;
						lock(LockObject)
						{
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
	
									// Setting and clearing use two different channel operations:
									// set_TypeRef_Long takes the new OID, and set_Type_Long takes
									// a null long?.
									if(value != null)
									{
										GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										// The coupler is updated before RollbackManager.Set, but
										// the rollback log still receives the previous proxy,
										// because _fieldType is assigned only afterwards.
										_fieldTypeId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(_fieldType, PropertyId.ProcessingFeeder_Type, this);
										_fieldType = value;
									}
									else
									{
										GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, default(long?));
										// OID 0 is what this class writes into the coupler
										// whenever the reference is cleared, here and in Undo.
										_fieldTypeId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldType, PropertyId.ProcessingFeeder_Type, this);
										_fieldType = null;
									}
									
									// Marks the service alive after whichever branch ran.
									SessionInstance.IsServiceAlive = true;
									break;
								} 
								catch (CommunicationException commEx) 
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("ProcessingFeeder:ProxyBiz.ProcessingFeederType Type: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}

			/// <summary>
			/// Post-operation hook for SetOffset. Like the hooks below, it ignores its arguments
			/// and calls BusinessRuleReload, and it runs after the transaction has committed and
			/// outside LockObject.
			/// </summary>
			void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
			{
				BusinessRuleReload();
			}
	
			/// <summary>
			/// Hook that runs after SetAllFixed commits.
			/// </summary>
			void OnSetAllFixedBusinessRuleCheck()
			{
				BusinessRuleReload();
			}
	
			/// <summary>
			/// Hook that runs after PutFeederType commits. The feeder type argument is not used.
			/// </summary>
			void OnPutFeederTypeBusinessRuleCheck(Interfaces.IFeederType feederType)
			{
				BusinessRuleReload();
			}
	
			/// <summary>
			/// Hook that runs after SetAllUnFixed commits.
			/// </summary>
			void OnSetAllUnFixedBusinessRuleCheck()
			{
				BusinessRuleReload();
			}
	
			/// <summary>
			/// Hook that runs after CopyComponents commits. The feeder argument is not used.
			/// </summary>
			void OnCopyComponentsBusinessRuleCheck(Interfaces.IFeeder feeder)
			{
				BusinessRuleReload();
			}
	
			/// <summary>
			/// Calls BusinessRuleReload and hands back the division unchanged, including null, so
			/// ProcessingDivisionByIndex returns what the service call produced.
			/// </summary>
			ProcessingFeederDivision OnProcessingDivisionByIndexBusinessRuleCheck(ProcessingFeederDivision processingFeederDivision, int nDivision)
			{
				BusinessRuleReload();
				return processingFeederDivision;
			}
	
			/// <summary>
			/// Hook that runs after CopyFeederDivisions commits.
			/// </summary>
			void OnCopyFeederDivisionsBusinessRuleCheck(ProcessingFeeder processingFeeder)
			{
				BusinessRuleReload();
			}

			#region Public business methods

         /// <summary>
         /// Interface-typed alias. The getter goes through Type and may resolve the reference
         /// lazily. The setter goes through PutFeederType, which talks only to the service and does
         /// not touch _fieldType, the coupler or the rollback log.
         /// </summary>
         public Interfaces.IFeederType IFeederType
         {
             get
             {
                 // Delegates to GetFeederType, which returns the lazily resolved Type.
                 return GetFeederType();
             }
             set
             {
                 // Unlike the Type setter, this path records no rollback entry.
                 PutFeederType(value);
             }
         }

			public Interfaces.IFeederType GetFeederType()
			{
				// Returns the Type property, so the first call after a load can resolve the
				// reference through the coupler.
				return Type;
			}

			public void GetOffset(
				out double pdX,
				out double pdY,
				out double pdZ)
			{
				// The outer catch logs and rethrows anything that escapes, including exceptions
				// from the service call, which the inner loop does not catch by general type.
				try
				{
	
					// The locals start at 0. If the loop stops at the retry limit without success
					// or exception, the caller receives 0, 0, 0 instead of an error.
					double localPdX = 0;
					double localPdY = 0;
					double localPdZ = 0;
	
					pdX = 0;
					pdY = 0;
					pdZ = 0;
					int serviceCallCounter = 0;
					// Reads the offsets from the service rather than from the cached fields,
					// without a TransactionScope because nothing is written.
					lock(LockObject)
					{
						while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
									continue; // Loop around. Force a re-check.
								}
								// Fills the three locals through out parameters in one round trip.
								GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out localPdX, out localPdY, out localPdZ);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException commEx) 
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
							}
							catch (SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
							}
						}
					}
					// The results are copied to the out parameters after the lock is released.
					pdX = localPdX;
					pdY = localPdY;
					pdZ = localPdZ;
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.GetOffset(): Got exception!", Logger.LogLevel.Error, ex); throw; 
				}
			}
	
			public void SetOffset(
				double dX,
				double dY,
				double dZ)
			{
				// One call sets all three axes. The cached OffsetX, OffsetY and OffsetZ and the
				// rollback log are not touched here.
				try
				{
	
					// The casts are identity conversions, so the values are passed on unchanged.
					double  localDX = (double)dX;
					double  localDY = (double)dY;
					double  localDZ = (double)dZ;
	
					// Same transaction and retry sequence as the property setters.
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int serviceCallCounter = 0;
						lock(LockObject)
						{
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
									// The service receives all three values together, instead of
									// three single-axis calls.
									GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, localDX, localDY, localDZ);
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException commEx) 
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
							}
						}
						transactionScope.Commit();
					}
	
	
				
					// Runs only when no exception escaped, after the commit and outside the lock.
					OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.SetOffset(): Got exception!", Logger.LogLevel.Error, ex); throw; 
				}
			}
	
			/// <summary>
			/// Service-side operation identified only by this feeder's ids. No local field changes
			/// here; any refresh comes from the hook.
			/// </summary>
			public void SetAllFixed()
			{
				try
				{
					// Opens the session transaction for the SetAllFixed call.
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int serviceCallCounter = 0;
						lock(LockObject)
						{
							while(serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
									// Uses the same retry handling as the setters, but has no
									// catch for general exceptions; those reach the outer catch.
									GetChannel().SetAllFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException commEx) 
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
							}
						}
						transactionScope.Commit();
					}
	
	
				
					// The hook runs only after a successful commit.
					OnSetAllFixedBusinessRuleCheck();
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.SetAllFixed(): Got exception!", Logger.LogLevel.Error, ex); throw; 
				}
			}
	
			/// <summary>
			/// The OID is extracted before the transaction opens. A null argument throws
			/// NullReferenceException and an argument that is not an ObjectBase throws
			/// InvalidCastException; both are logged by the outer catch and rethrown before any
			/// remote call.
			/// </summary>
			public void PutFeederType(Interfaces.IFeederType pFeederType)
			{
				try
				{
					long localPFeederType = ((ObjectBase)pFeederType).OID_Long;
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int serviceCallCounter = 0;
						lock(LockObject)
						{
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
									// Sends only the type's OID. The cached Type reference is not
									// updated by this method.
									GetChannel().PutFeederType_Long(OID_Long, ParentId_Long, ServerObjectId, localPFeederType);
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException commEx) 
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
							}
						}
						transactionScope.Commit();
					}
	
	
				
					// The hook runs only after a successful commit.
					OnPutFeederTypeBusinessRuleCheck(pFeederType);
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.PutFeederType(): Got exception!", Logger.LogLevel.Error, ex); throw; 
				}
			}
	
			/// <summary>
			/// Counterpart of SetAllFixed, with the same structure. It leaves _fieldFixed unchanged
			/// locally.
			/// </summary>
			public void SetAllUnFixed()
			{
				try
				{
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int serviceCallCounter = 0;
						lock(LockObject)
						{
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
									// Service operation identified only by this feeder's ids.
									GetChannel().SetAllUnFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException commEx) 
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
							}
						}
						transactionScope.Commit();
					}
	
	
				
					// The hook runs only after a successful commit.
					OnSetAllUnFixedBusinessRuleCheck();
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.SetAllUnFixed(): Got exception!", Logger.LogLevel.Error, ex); throw; 
				}
			}
	
			/// <summary>
			/// Sends this feeder's identifiers together with sourceFeeder's OID.
			/// </summary>
			public void CopyComponents(Interfaces.IFeeder sourceFeeder)
			{
				try
				{
					// As in PutFeederType, this cast throws on null or on a type that is not an
					// ObjectBase, before any transaction is opened.
					long localSourceFeeder = ((ObjectBase)sourceFeeder).OID_Long;
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int serviceCallCounter = 0;
						lock(LockObject)
						{
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
									GetChannel().CopyComponents_Long(OID_Long, ParentId_Long, ServerObjectId, localSourceFeeder);
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException commEx) 
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
							}
						}
						transactionScope.Commit();
					}
	
	
				
					// The hook runs only after a successful commit.
					OnCopyComponentsBusinessRuleCheck(sourceFeeder);
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.CopyComponents(): Got exception!", Logger.LogLevel.Error, ex); throw; 
				}
			}
	
			/// <summary>
			/// Asks the service for the division at nDivision, refreshes this object from the
			/// server, then wraps the returned data as a proxy whose parent is this feeder.
			/// </summary>
			public ProcessingFeederDivision ProcessingDivisionByIndex(int nDivision)
			{
				try
				{
	
					int localNDivision = nDivision;
					var retValue = (ProcessingFeederDivision)null;
					Contracts.Data.Business.Objects.ProcessingFeederDivision returnData = null;
					// Runs inside a transaction, so the lookup is committed together with the
					// reload that follows.
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int serviceCallCounter = 0;
						lock(LockObject)
						{
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
									// Returns contract data, or null when the service finds no
									// division at that index.
									returnData = GetChannel().ProcessingDivisionByIndex_Long(OID_Long, ParentId_Long, ServerObjectId, localNDivision);
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException commEx) 
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
							}
	
							// Runs inside the same lock, which is re-entrant. It runs whether or
							// not the lookup succeeded and has its own retry loop, and it
							// refreshes fields and divisions before the returned division is
							// wrapped.
							Reload();
							if (returnData != null)
							{
								// Only non-null data is wrapped; a null result leaves retValue
								// null.
								retValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ProcessingFeederDivision,ProcessingFeederDivision> (SessionInstance, returnData, this, true);
							}
						}
						transactionScope.Commit();
					}
					
					// The hook may replace the result; here it returns it unchanged.
					retValue = OnProcessingDivisionByIndexBusinessRuleCheck(retValue, nDivision);
	
					return retValue;
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.ProcessingDivisionByIndex(): Got exception!", Logger.LogLevel.Error, ex); throw; 
				}
			}
	
			/// <summary>
			/// Copies divisions on the service side, with this feeder as the object acted on.
			/// </summary>
			public void CopyFeederDivisions(ProcessingFeeder processingFeederSource)
			{
				try
				{
					// A null source becomes a null long? that is sent to the service, instead of
					// failing locally as CopyComponents and PutFeederType do.
					var nullableProcessingFeederSource = processingFeederSource != null ? (long?)processingFeederSource.OID_Long : null;
					using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int serviceCallCounter = 0;
						lock(LockObject)
						{
							while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
										continue; // Loop around. Force a re-check.
									}
									// Passes the nullable OID straight through to the service.
									GetChannel().CopyFeederDivisions_Long(OID_Long, ParentId_Long, ServerObjectId, nullableProcessingFeederSource);
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException commEx) 
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
								}
								catch (SocketException socketEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
								}
							}
						}
						transactionScope.Commit();
					}
	
	
				
					// The hook runs only after a successful commit.
					OnCopyFeederDivisionsBusinessRuleCheck(processingFeederSource);
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.CopyFeederDivisions(): Got exception!", Logger.LogLevel.Error, ex); throw; 
				}
			}

			#endregion
			#region Proxy Object specific methods

			/// <summary>
			/// Chains to the obsolete sessionless six-argument constructor with no type, so
			/// whatever SessionInstance the base class supplies is used.
			/// </summary>
			[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ, ProxyArch.Session session) if you are connecting to more than one adapter.")]
			public ProcessingFeeder(
				int? nStartTrack,
				bool? bFixed,
				double? dOffsetX,
				double? dOffsetY,
				double? dOffsetZ) : this (nStartTrack, bFixed, dOffsetX, dOffsetY, dOffsetZ, (ProcessingFeederType)null)
			{
			}

			/// <summary>
			/// Chains to the seven-argument constructor with a null type and the given session.
			/// </summary>
			public ProcessingFeeder(
				int? nStartTrack,
				bool? bFixed,
				double? dOffsetX,
				double? dOffsetY,
				double? dOffsetZ,
				Session session) : this (nStartTrack, bFixed, dOffsetX, dOffsetY, dOffsetZ, null, session)
			{
			}
	

			/// <summary>
			/// NonResource Object Constructor. Takes a session paramater.
			/// </summary>
			public ProcessingFeeder(
	
				int? nStartTrack,
				bool? bFixed,
				double? dOffsetX,
				double? dOffsetY,
				double? dOffsetZ,
				ProcessingFeederType objType,
				Session session) : base (session)
			{
				// The debug message is a literal string; the argument values are not formatted
				// into it.
				if(Logger.IsDebugEnabled)   Logger.DoLog("Starting ProcessingFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
	
				// Creation on the server runs inside a session transaction, like the other writes.
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
	
					int serviceCallCounter = 0;
					lock(LockObject)
					{
						while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
									continue; // Loop around. Force a re-check.
								}
	
								// Built inside the loop, so each retry sends a fresh contract
								// object. Only arguments with values are copied; for example,
								// nStartTrack 3 with the other arguments null sets only
								// StartTrack, and the other properties keep the contract object's
								// own initial values.
								Contracts.Data.Business.Objects.ProcessingFeeder tempData = new Contracts.Data.Business.Objects.ProcessingFeeder();
								if (nStartTrack.HasValue)
									tempData.StartTrack = nStartTrack.Value;
								if (bFixed.HasValue)
									tempData.Fixed = bFixed.Value;
								if (dOffsetX.HasValue)
									tempData.OffsetX = dOffsetX.Value;
								if (dOffsetY.HasValue)
									tempData.OffsetY = dOffsetY.Value;
								if (dOffsetZ.HasValue)
									tempData.OffsetZ = dOffsetZ.Value;
								// The type is passed only by OID; no TypeRef call is made.
								if (objType != null)
									tempData.Type_Long = objType.OID_Long;
								
								
								// The data returned by the service is loaded through LoadData,
								// which assigns the OID, the cached fields, the divisions and the
								// type coupler.
								LoadData(GetChannel().CreateWithInitialData(tempData));
	
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException commEx) 
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
							}
							catch (SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
							}
							catch(Exception ex)
							{ 
								// Non-communication errors during creation are logged and
								// rethrown, leaving this instance unloaded.
								Logger.DoLog("ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.ProcessingFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); 
								throw; 
							}
						}
	
					}
					transactionScope.Commit();
	
				}
			}

			[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.ProcessingFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
			public ProcessingFeeder(
				int? nStartTrack,
				bool? bFixed,
				double? dOffsetX,
				double? dOffsetY,
				double? dOffsetZ,
				ProcessingFeederType objType)
			{
				// Same body as the seven-argument constructor, but it relies on the session set up
				// by the base parameterless constructor.
				if(Logger.IsDebugEnabled)   Logger.DoLog("Starting ProcessingFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
	
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
	
					int serviceCallCounter = 0;
					lock(LockObject)
					{
						while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
									continue; // Loop around. Force a re-check.
								}
	
								// Only the arguments that have values are copied into the contract
								// object sent to the service.
								Contracts.Data.Business.Objects.ProcessingFeeder tempData = new Contracts.Data.Business.Objects.ProcessingFeeder();
								if (nStartTrack.HasValue)
									tempData.StartTrack = nStartTrack.Value;
								if (bFixed.HasValue)
									tempData.Fixed = bFixed.Value;
								if (dOffsetX.HasValue)
									tempData.OffsetX = dOffsetX.Value;
								if (dOffsetY.HasValue)
									tempData.OffsetY = dOffsetY.Value;
								if (dOffsetZ.HasValue)
									tempData.OffsetZ = dOffsetZ.Value;
								if (objType != null)
									tempData.Type_Long = objType.OID_Long;
								
								
								// Loads the server's response into this instance.
								LoadData(GetChannel().CreateWithInitialData(tempData));
	
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException commEx) 
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
							}
							catch (SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
							}
							catch(Exception ex)
							{ 
								Logger.DoLog("ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.ProcessingFeederType objType): Got exception!", Logger.LogLevel.Error, ex); 
								throw; 
							}
						}
	
					}
					transactionScope.Commit();
	
				}
			}


			void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
			{
				
				// Rebinds the deserialised object to the session designated for deserialisation
				// before any cache registration.
				SetSessionInstance(Session.InitializingSessionForDeserialization);
				// Only resource objects are registered, as static non-server objects under their
				// OID.
				if (_session != null && IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				
				// Parent links are restored last, after the session and the cache entry are in
				// place.
				SetParentsAfterDeserialization();
			}	
			/// <summary>
			/// NonResource Object Default Constructor. Takes no paramaters.
			/// </summary>
			[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessingFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
			public ProcessingFeeder()
			{
				// Creates a server object with no initial data and loads whatever the service
				// returns.
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int serviceCallCounter = 0;
					lock(LockObject)
					{
						while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
	
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
									continue; // Loop around. Force a re-check.
								}
	
								// Create takes no arguments, so every property starts from the
								// server's response.
								LoadData(GetChannel().Create());
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException commEx) 
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
							}
							catch (SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
							}
							catch(Exception ex)
							{ 
								Logger.DoLog("ProcessingFeeder(): Got exception!", Logger.LogLevel.Error, ex); 
								throw; 
							}
						}
						transactionScope.Commit();
					}
				}
				
			}
	
	
	
	
			/// <summary>
			/// Used for overloading for backwards compatibility.
			/// </summary>
			public ProcessingFeeder(ProcessingFeederType initObj)
			{
				// The transaction, the retry bound and the liveness checks all use initObj's
				// session. A null initObj throws NullReferenceException here, before any call.
				using(TransactionScope transactionScope = new TransactionScope(initObj.SessionInstance))
				{
					int serviceCallCounter = 0;
					lock(LockObject)
					{
						while (serviceCallCounter < initObj.SessionInstance.MaxNumberOfRetryAttempts)
						{
	
							try
							{
								if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref serviceCallCounter);
									continue; // Loop around. Force a re-check.
								}
	
								// Creates the feeder from initObj's OID and loads the response.
								LoadData(GetChannel().Create_Long(initObj.OID_Long));
								
								initObj.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException commEx) 
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, initObj.SessionInstance);
							}
							catch (SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, initObj.SessionInstance);
							}
							catch(Exception ex)
							{ 
								Logger.DoLog("ProcessingFeeder(ProxyBiz.ProcessingFeederType initObj): Got exception!", Logger.LogLevel.Error, ex); 
								throw; 
							}
						}
						transactionScope.Commit();
					}
				}
			}



			/// <summary>
			/// NonResource Object Default Constructor.  Takes a Session parameter.
			/// </summary>
			public ProcessingFeeder(
				Session session) : base (session)
			{
				// Same creation as the parameterless constructor, but bound to the given session.
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int serviceCallCounter = 0;
					lock(LockObject)
					{
						while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
	
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
									continue; // Loop around. Force a re-check.
								}
	
								// Loads the server's response into this instance.
								LoadData(GetChannel().Create());
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException commEx) 
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
							}
							catch (SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
							}
							catch(Exception ex)
							{ 
								Logger.DoLog("ProcessingFeeder(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); 
								throw; 
							}
						}
						transactionScope.Commit();
					}
				}
			}



			/// <summary>
			/// Used for overloading for backwards compatibility.
			/// </summary>
			public ProcessingFeeder(ProcessingFeederType initObj,Session session) : base(session)
			{
				// Uses this object's session for everything; initObj supplies only its OID.
				using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int serviceCallCounter = 0;
					lock(LockObject)
					{
						while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
	
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
									continue; // Loop around. Force a re-check.
								}
	
								// Creates from the type's OID and loads the response.
								LoadData(GetChannel().Create_Long(initObj.OID_Long));
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException commEx) 
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
							}
							catch (SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
							}
							catch(Exception ex)
							{ 
								Logger.DoLog("ProcessingFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); 
								throw; 
							}
						}
						transactionScope.Commit();
					}
				}
			}

			/// <summary>
			/// Wraps data the caller already holds, without a service call. The parent is set
			/// before LoadData, so loading and cache registration see it.
			/// </summary>
			internal ProcessingFeeder(Contracts.Data.Business.Objects.ProcessingFeeder data, Architecture.Interfaces.IObject parent, Session session) : base(session)
			{
				SetParent(parent, false, true);
				
				// Loads the supplied data, then registers this object in its parent's sub-object
				// cache.
				LoadData(data);
				AddToServerObjectSubObjectCache(parent);
				
			
	
			}

			/// <summary>
			/// Same as the previous constructor, but also records the association id after loading.
			/// </summary>
			internal ProcessingFeeder(Contracts.Data.Business.Objects.ProcessingFeeder data, Architecture.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Session session) : base(session)
			{
				SetParent(parent, false, true);
				
				LoadData(data);
				// _aid is what OnUpdatedAssociation later reports to the service.
				this._aid = aid;
				AddToServerObjectSubObjectCache(parent);
	
			}


			/// <summary>
			/// Builds the object from a create notification. The base constructor consumes the
			/// notification; here the parent is set, any bundled property updates are applied, and
			/// an empty divisions dictionary wired to the change handlers is created.
			/// </summary>
			internal ProcessingFeeder(Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(
				session,
				notificationCreate
				)
			{
				
				SetParent(parent, false, true);
				

				UpdateObjectType(Proxy.Types.ObjectType.ProcessingFeeder);
				// Update packets are applied before the divisions dictionary exists; the packet
				// switch touches only scalar fields and the type reference, apart from the custom
				// default case.
				if (notificationCreate.NotificationUpdate != null)
				{
					ProcessUpdateNotification(notificationCreate.NotificationUpdate);
				}

				// A single-entry key-part list is passed to the dictionary.
				List<bool> keyPart = new List<bool>(); keyPart.Add(true);
				_fieldProcessingDivisions = new DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>(
					SessionInstance,
					this,
		            Proxy.Types.AssociationId.ProcessingFeeder_m_spProcessingDivisions,
					false,
					keyPart);
				((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).DictionaryAdding += OnProcessingDivisionsAdding;
				((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).DictionaryRemoving += OnProcessingDivisionsRemoving;
				((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).DictionaryClearing += OnProcessingDivisionsClearing;
				
				// Set explicitly because LoadData is not called on this path.
				IsLoaded = true;
				AddToServerObjectSubObjectCache(parent);
			}

			/// <summary>
			/// Creates an empty, unpersisted-looking proxy with no server data: fields keep their
			/// initialisers, and only the dictionary and the association id are set up.
			/// </summary>
			internal ProcessingFeeder(Architecture.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Session session) : base(session)
			{
				SetParent(parent, false, true);
				
				UpdateObjectType(Proxy.Types.ObjectType.ProcessingFeeder);
				
				List<bool> keyPart = new List<bool>(); keyPart.Add(true);
				_fieldProcessingDivisions = new DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>(
					SessionInstance,
					this,
		            Proxy.Types.AssociationId.ProcessingFeeder_m_spProcessingDivisions,
					false,
					keyPart);
				((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).DictionaryAdding += OnProcessingDivisionsAdding;
				((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).DictionaryRemoving += OnProcessingDivisionsRemoving;
				((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).DictionaryClearing += OnProcessingDivisionsClearing;
				this._aid = aid;
				
				// Marks the object as loaded even though no data was fetched.
				IsLoaded = true;
				AddToServerObjectSubObjectCache(parent);
			}

			/// <summary>
			/// Reloads class from server.
			/// </summary>
			public override void Reload()
			{
				// No transaction here: the fetch only reads, and the result goes through LoadData
				// under the same lock.
				int serviceCallCounter = 0;
				lock(LockObject)
				{
					while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
	
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
								continue; // Loop around. Force a re-check.
							}
	
							// For a resource object that is already loaded, LoadData returns
							// early, so Reload leaves it unchanged.
							Contracts.Data.Business.Objects.ProcessingFeeder returnData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							
							LoadData(returnData);
							
							
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException commEx) 
						{
							ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
						}
						catch(Exception ex)
						{ 
							Logger.DoLog("ProcessingFeeder.Reload(): Got exception!", Logger.LogLevel.Error, ex); 
							throw; 
						}
					}
				}
			}
	
			internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
			{
				// Data of any other type, or null, is ignored without error.
				var joData = data as Contracts.Data.Business.Objects.ProcessingFeeder;
				if (joData != null)
				{
					LoadData (joData);
				}
			}
	

	
			internal void LoadData(Contracts.Data.Business.Objects.ProcessingFeeder data)
			{
	
				// Holds LockObject for the whole load, so readers that lock it see either the old
				// state or the complete new one.
				lock (LockObject)
				{
	
					// A null data argument throws NullReferenceException here.
					Logger.DoLog("Loading ProcessingFeeder with OID: {0}", data.OID_Long);
					
					// Resource objects are loaded once; later loads, including Reload, are
					// ignored.
					if (IsLoaded && IsResourceObject){
						return;
					}
					
					// Stays false if an exception interrupts the load, and is set back to true
					// only at the end.
					IsLoaded = false;
	
					// Negative OIDs are looked up in the session's map and replaced when mapped.
					// For example, -7 mapped to 1234 makes both data.OID_Long and this object's
					// OID 1234; unmapped negatives are kept.
					if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					{
						data.OID_Long = SessionInstance.MapOids[data.OID_Long];
					}
	
					// The OID is assigned before base.LoadData and the cache registration, which
					// both key on it.
					SetOid(data.OID_Long);
					
					base.LoadData(data);
					
					// Registers this instance in the session cache under its final OID.
					SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
					
					// Scalar fields are overwritten directly, with no equality check and no
					// rollback entry, so loading never appears in the undo log.
					_fieldStartTrack = data.StartTrack;
					_fieldFixed = data.Fixed;
					_fieldOffsetX = data.OffsetX;
					_fieldOffsetY = data.OffsetY;
					_fieldOffsetZ = data.OffsetZ;
					// Any integer is cast, including one that matches no FeederSpecies member.
					_fieldSpecies = (FeederSpecies)data.Species_Int;
					
	
					// The first load builds the dictionary; later loads merge into the existing
					// one.
					if (_fieldProcessingDivisions == null)
					{
						List<bool> keyPart = new List<bool>(); keyPart.Add(true);
						// Resource objects get a dictionary without an association id and without
						// the change handlers, so the handlers are never invoked for them.
						if (IsResourceObject){
							_fieldProcessingDivisions = new DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>(
								SessionInstance,
								this,
								false,
								keyPart);
						}else{
							_fieldProcessingDivisions = new DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>(
								SessionInstance,
								this,
					            Proxy.Types.AssociationId.ProcessingFeeder_m_spProcessingDivisions,
								false,
								keyPart);
							((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).DictionaryAdding += OnProcessingDivisionsAdding;
							((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).DictionaryRemoving += OnProcessingDivisionsRemoving;
							((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).DictionaryClearing += OnProcessingDivisionsClearing;
						}
		
						// A null incoming collection on the first load leaves the new dictionary
						// empty.
						if (data.ProcessingDivisions != null)
						{
							foreach (KeyValuePair<Contracts.Data.Business.Objects.FixedProcessingFeederDivision, Contracts.Data.Business.Objects.ProcessingFeederDivision> kvp in data.ProcessingDivisions)
							{
								Contracts.Data.Business.Objects.FixedProcessingFeederDivision kvpKey = kvp.Key;
								// Keys are resolved as static non-server proxies owned by the
								// dictionary.
								var kvpKeyValue = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.FixedProcessingFeederDivision, FixedProcessingFeederDivision>(SessionInstance, kvpKey, _fieldProcessingDivisions);
	
								Contracts.Data.Business.Objects.ProcessingFeederDivision kvpData = kvp.Value;
								var kvpDataValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ProcessingFeederDivision,ProcessingFeederDivision> (SessionInstance, kvpData, _fieldProcessingDivisions, Proxy.Types.AssociationId.ProcessingFeeder_m_spProcessingDivisions, false);
	
								// Entries whose key resolves to null are skipped, and their value
								// is dropped.
								if (kvpKeyValue != null)
								{
									((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).AddInternal(kvpKeyValue, kvpDataValue);
								}
	
	
							}
						}
					}else{
					

						// Merge on later loads. A null incoming collection clears the dictionary
						// through ClearInternal.
						if (data.ProcessingDivisions != null)
						{
							// Stale keys are computed before the loop, from the current contents
							// and the incoming data, so the additions below cannot change that
							// list.
							var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved(ref _fieldProcessingDivisions, data.ProcessingDivisions);

							foreach (KeyValuePair<Contracts.Data.Business.Objects.FixedProcessingFeederDivision, Contracts.Data.Business.Objects.ProcessingFeederDivision> kvp in data.ProcessingDivisions)
							{
								Contracts.Data.Business.Objects.FixedProcessingFeederDivision kvpKey = kvp.Key;
								var kvpKeyValue = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.FixedProcessingFeederDivision, FixedProcessingFeederDivision>(SessionInstance, kvpKey, _fieldProcessingDivisions);
	
								Contracts.Data.Business.Objects.ProcessingFeederDivision kvpData = kvp.Value;
								var kvpDataValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ProcessingFeederDivision,ProcessingFeederDivision> (SessionInstance, kvpData, _fieldProcessingDivisions, Proxy.Types.AssociationId.ProcessingFeeder_m_spProcessingDivisions, false);
	
								if(kvpKeyValue != null)
								{
									// An existing key whose value object differs, by !=, is
									// replaced; a missing key is added; an identical entry is left
									// alone.
									if (_fieldProcessingDivisions.ContainsKey(kvpKeyValue) && kvpDataValue != _fieldProcessingDivisions[kvpKeyValue])
									{
										((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).RemoveInternal(kvpKeyValue); ((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).AddInternal(kvpKeyValue, kvpDataValue);
									}else if (!_fieldProcessingDivisions.ContainsKey(kvpKeyValue)){
										((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).AddInternal(kvpKeyValue, kvpDataValue);
									}
								}
							}

							// Stale keys are removed only after all additions and replacements.
							foreach (FixedProcessingFeederDivision KeyToBeRemoved in itemsToBeRemoved)
							{
								((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).RemoveInternal(KeyToBeRemoved); // remove without invoking the delegate
							}
						}else{
							((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).ClearInternal();
						}
					}
					
	
					// Updates only the coupler and clears the resolved proxy, so the next Type
					// read resolves the new OID.
					_fieldTypeId.SetOID(data.Type_Long, SessionInstance);
					_fieldType = null;
	
					// Resource objects are also registered as static non-server objects.
					if (IsResourceObject)
					{
						SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
					}

	
					UpdateObjectType (Proxy.Types.ObjectType.ProcessingFeeder);
					// Runs before IsLoaded becomes true, so code called from it sees the object as
					// not yet loaded.
					OnLoadDataComplete(data);
					IsLoaded = true;
				}
			}



			/// <summary>
			/// Invoked by the divisions dictionary when an entry is added. There is no retry loop
			/// or liveness check, so any exception propagates, Commit is skipped, and the caller's
			/// add fails.
			/// </summary>
			long OnProcessingDivisionsAdding(object sender, DictionaryChangeArgs args)
			{
				long nReturn = -1;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					// Both the key and the value must belong to this object's session before the
					// remote add.
					ValidateObjectSessionInstances(args.Key);
					ValidateObjectSessionInstances(args.Value);
	
					lock(LockObject)
					{
						// Sends the OIDs of the key and the value; both must be the concrete
						// division types, or the casts throw.
						GetChannel().ProcessingDivisionsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((FixedProcessingFeederDivision)args.Key).OID_Long, ((ProcessingFeederDivision)args.Value).OID_Long);
					}
					transactionScope.Commit();
				}
				// Returns -1 on every path that completes.
				return nReturn;
			}
	
			/// <summary>
			/// Invoked when an entry is removed. The service is told only the key's OID.
			/// </summary>
			long OnProcessingDivisionsRemoving(object sender, DictionaryChangeArgs args)
			{
				long nReturn = -1;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						GetChannel().ProcessingDivisionsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((FixedProcessingFeederDivision)args.Key).OID_Long);
					}
					transactionScope.Commit();
				}
				return nReturn;
			}

			/// <summary>
			/// Invoked when the dictionary is cleared. A single service call clears all divisions.
			/// </summary>
			long OnProcessingDivisionsClearing(object sender, DictionaryChangeArgs args)
			{
				long nReturn = -1;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
	
					lock(LockObject)
					{
						GetChannel().ProcessingDivisionsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}
					 
					transactionScope.Commit();
				}
				return nReturn;
			}

			/// <summary>
			/// Reports the association id held in _aid to the service, with retries but no
			/// transaction.
			/// </summary>
			protected override void OnUpdatedAssociation()
			{
				int serviceCallCounter = 0;
				lock (LockObject)
				{
					while (serviceCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref serviceCallCounter);
								continue; // Loop around. Force a re-check.
							}
	
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, commEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref serviceCallCounter, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProcessingFeeder.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
	
				}
			}
	
			private Contracts.Service.Business.Objects.IProcessingFeeder GetChannel()
			{
					// The channel is looked up on every call by service name and session; this
					// class keeps no reference to it.
					return SessionManager.GetChannel<Contracts.Service.Business.Objects.IProcessingFeeder>("IProcessingFeeder", SessionInstance);
			}
			object Architecture.Interfaces.IProxy.GetProxy()
			{
				// Exposes that per-call channel through IProxy.
				return GetChannel();
			}
	
			internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
			{
				// Create notifications for the divisions association go to the dictionary; all
				// others go to the custom hook.
				if (notificationCreate.AID_Int == (int)Proxy.Types.AssociationId.ProcessingFeeder_m_spProcessingDivisions)
				{
					((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).ProcessCreateNotification(notificationCreate);
					return;
				}
				OnCustomProcessCreateNotification(notificationCreate);
			}
	
			internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
			{
				// The dictionary gets the first chance to handle a deletion; the custom hook is
				// asked only if the dictionary reports false.
				if (((DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>)_fieldProcessingDivisions).ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
				return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
			}
	
			internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
			{
				// Each packet is routed by its PropertyId and carries a version that
				// SetVersionAndUpdate receives as the sequence. No rollback entries are recorded.
				foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
				{
					int iSequence = updatePacket.Version;
					switch((PropertyId)updatePacket.PropertyId_Int)
					{
						case PropertyId.ProcessingFeeder_StartTrack:
							// NewValue is unboxed, so it must box exactly the cast type; a boxed
							// long here, for example, throws InvalidCastException.
							this.SetVersionAndUpdate<int>(PropertyId.ProcessingFeeder_StartTrack, iSequence, ref _fieldStartTrack, (int)updatePacket.NewValue);
							break;
						case PropertyId.ProcessingFeeder_Fixed:
							this.SetVersionAndUpdate<bool>(PropertyId.ProcessingFeeder_Fixed, iSequence, ref _fieldFixed, (bool)updatePacket.NewValue);
							break;
						case PropertyId.ProcessingFeeder_OffsetX:
							this.SetVersionAndUpdate<double>(PropertyId.ProcessingFeeder_OffsetX, iSequence, ref _fieldOffsetX, (double)updatePacket.NewValue);
							break;
						case PropertyId.ProcessingFeeder_OffsetY:
							this.SetVersionAndUpdate<double>(PropertyId.ProcessingFeeder_OffsetY, iSequence, ref _fieldOffsetY, (double)updatePacket.NewValue);
							break;
						case PropertyId.ProcessingFeeder_OffsetZ:
							this.SetVersionAndUpdate<double>(PropertyId.ProcessingFeeder_OffsetZ, iSequence, ref _fieldOffsetZ, (double)updatePacket.NewValue);
							break;
						case PropertyId.ProcessingFeeder_Species:
							this.SetVersionAndUpdate<FeederSpecies>(PropertyId.ProcessingFeeder_Species, iSequence, ref _fieldSpecies, (FeederSpecies)updatePacket.NewValue);
							break;
						case PropertyId.ProcessingFeeder_Type:
							// The type reference is updated through both the cached proxy and the
							// coupler, from a long OID.
							this.SetVersionAndUpdateReference<ProcessingFeederType>(PropertyId.ProcessingFeeder_Type, iSequence, ref _fieldType, _fieldTypeId, (long)updatePacket.NewValue);
							break;
						default:
							// Property ids not listed above go to the custom hook.
							OnCustomProcessUpdateNotification(updatePacket);
							break;
					}
				}
			}

			#region Find Methods

			///<summary>
			///Method has retry and returns null if it fails to find object.  This method searchs the first tier of children that are a non-resource and non-server object.
			///</summary>
			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
			public override IObject FindObject(int nOid)
			{
				// Widens the int OID and delegates to the long overload.
				return this.FindObject((long)nOid);
			}

			///<summary>
			///Method has retry and returns null if it fails to find object.  This method searchs the first tier of children that are a non-resource and non-server object.
			///</summary>
			public override IObject FindObject(long nOid)
			{
				
				// Left null when InternalFindObject throws, so the finally block logs "did not
				// find" before the exception propagates.
				IObject objReturn = null;
				if(Logger.IsDebugEnabled)   Logger.DoLog("Starting ProcessingFeeder[{1}]:FindObject({0})", nOid, OID_Long);
	
				try
				{
					// Delegates the actual search; this method only adds logging around it.
					objReturn = InternalFindObject(nOid);
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.FindObject(): Got exception!", Logger.LogLevel.Error, ex); 
					throw; 
				}
				finally
				{
					if (objReturn != null)
					{
						// The finally block logs the outcome on both paths.
						Logger.DoLog("ProcessingFeeder[{2}].FindObject({0}) found object type: {1}", nOid, objReturn.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("ProcessingFeeder[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
					}
					
				}
				return objReturn;
			}
	
			///<summary>
			///Method has retry and returns null if it fails to find object.  This method searchs the first tier of children that are a non-resource and non-server object.
			///</summary>
			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
			public override IObject FindObjectDeep(int nOid)
			{
				// Widens the int OID and delegates to the long overload.
				return this.FindObjectDeep((long)nOid);
			}

			///<summary>
			///Method has retry and returns null if it fails to find object.  This method searchs the first tier of children that are a non-resource and non-server object.
			///</summary>
			public override IObject FindObjectDeep(long nOid)
			{
				
				IObject objReturn = null;
				if(Logger.IsDebugEnabled)   Logger.DoLog("Starting ProcessingFeeder[{1}]:FindObjectDeep({0})", nOid, OID_Long);
	
				try
				{
					// The deep search can resolve the Type reference lazily, which this object's
					// shallow search never does.
					objReturn = InternalFindObjectDeep(nOid);
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); 
					throw; 
				}
				finally
				{
					if (objReturn != null)
					{
						Logger.DoLog("ProcessingFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objReturn.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("ProcessingFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
					
				}
				return objReturn;
			}
	
			///<summary>
			///Method will populate a dictionary of server objects.
			///</summary>
			public override void GetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
			{
				// Checked before logging, because the finally block reads the dictionary's Count.
				if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
	
				if(Logger.IsDebugEnabled)   Logger.DoLog("Starting ProcessingFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				try
				{
					// Children add their server objects to the caller's dictionary.
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); 
					throw; 
				}
				finally
				{
					// The logged count includes any entries the dictionary held before the call.
					Logger.DoLog("ProcessingFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
	
			public override void GetChildSubObjects(List<IObject> childObjects)
			{
				// Rejects null before the recursive walk that appends to the list.
				if (childObjects == null) throw new ArgumentNullException("childObjects");
	
				try
				{
					// Appends this object and eligible children to the list.
					InternalGetChildSubObjects(childObjects);
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); 
					throw; 
				}
			}
	
			///<summary>
			///Method has retry and returns null if it fails to find object.  This method searchs the first tier of children that are not a non-resource and not server objects.
			///</summary>
			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
			public override IObject FindServerObject(int nServerObjectId)
			{
				// Widens the int id and delegates to the long overload.
				return this.FindServerObject((long)nServerObjectId);
			}

			///<summary>
			///Method has retry and returns null if it fails to find object.  This method searchs the first tier of children that are not a non-resource and not server objects.
			///</summary>
			public override IObject FindServerObject(long nServerObjectId)
			{
				
				IObject objReturn = null;
				if(Logger.IsDebugEnabled)   Logger.DoLog("Starting ProcessingFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
				try
				{
					// Delegates to InternalFindServerObject, which matches the type reference by
					// its coupler OID without resolving it first.
					objReturn = InternalFindServerObject(nServerObjectId);
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex); 
					throw; 
				}
				finally
				{
					if (objReturn != null)
					{
						Logger.DoLog("ProcessingFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objReturn.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("ProcessingFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
					}
				}
				return objReturn;
	
			}

			#endregion
	
			#region IsReferencedInHierarchy
			///<summary>
			///Traverses hierachy for a OID match.
			///</summary>
			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
			public override bool IsReferencedInHierarchy(int nOid)
			{
				// Widens the int OID and delegates to the long overload.
				return this.IsReferencedInHierarchy((long)nOid);
			}

			///<summary>
			///Traverses hierachy for a OID match.
			///</summary>
			public override bool IsReferencedInHierarchy(long nOid)
			{
				bool bReturn = false;
				if(Logger.IsDebugEnabled)   Logger.DoLog("Starting ProcessingFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				try
				{
					// Delegates to InternalIsReferencedInHierarchy; the result is logged in
					// finally.
					bReturn = InternalIsReferencedInHierarchy(nOid);
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); 
					throw; 
				}
				finally
				{
					Logger.DoLog("ProcessingFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
				}
				return bReturn;
			}
			#endregion
			#region IUndo
			void IUndo.Undo(UndoOperation operation)
			{
				// Only the first property in the operation is read.
				UndoProperty propertyValue = operation[0];
				PropertyId propertyId = propertyValue.Id;
				// Holds the stored value that will be swapped with the current one.
				object oValue = propertyValue.Value;
				switch(propertyId)
				{
					case PropertyId.ProcessingFeeder_StartTrack:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId+ "] Value ] [" + _fieldStartTrack + "] Orig Value = [" + oValue + "].", "Undo");
						// Undo swaps instead of overwriting: for example, with the field at 5 and
						// the stored value 3, the field becomes 3 and 5 is written back, so
						// applying the same operation again restores 5.
						object nStartTrack = _fieldStartTrack;
						// The stored value must box an int, or the unbox throws.
						_fieldStartTrack = (int)oValue;
						oValue = nStartTrack;
						break;
					case PropertyId.ProcessingFeeder_Fixed:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId+ "] Value ] [" + _fieldFixed + "] Orig Value = [" + oValue + "].", "Undo");
						object bFixed = _fieldFixed;
						// The stored value must box a bool, or the unbox throws.
						_fieldFixed = (bool)oValue;
						oValue = bFixed;
						break;
					case PropertyId.ProcessingFeeder_OffsetX:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId+ "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + oValue + "].", "Undo");
						object nOffsetX = _fieldOffsetX;
						// The stored value must box a double; the same applies to the Y and Z
						// cases.
						_fieldOffsetX = (double)oValue;
						oValue = nOffsetX;
						break;
					case PropertyId.ProcessingFeeder_OffsetY:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId+ "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + oValue + "].", "Undo");
						object nOffsetY = _fieldOffsetY;
						_fieldOffsetY = (double)oValue;
						oValue = nOffsetY;
						break;
					case PropertyId.ProcessingFeeder_OffsetZ:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId+ "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + oValue + "].", "Undo");
						object nOffsetZ = _fieldOffsetZ;
						_fieldOffsetZ = (double)oValue;
						oValue = nOffsetZ;
						break;
					case PropertyId.ProcessingFeeder_Type:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId+ "] Value ] [" + _fieldType + "] Orig Value = [" + oValue + "].", "Undo");
						ProcessingFeederType objType = _fieldType;
						// The coupler is brought in step with the restored proxy, using OID 0 for
						// no reference, so lazy resolution and the server-object search agree with
						// _fieldType.
						_fieldType = (ProcessingFeederType)oValue;
						if (_fieldType != null)
						{
							_fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
						}
						else
						{
							_fieldTypeId.SetOID(0, SessionInstance);
						}
	
						oValue = objType;
						break;
					default:
						// Property ids not handled here are swapped by the custom hook, which
						// returns the value to store.
						oValue = OnCustomUndo(propertyId, oValue);
						break;
				}
				// The displaced current value replaces the stored one, so the operation can be
				// reversed again.
				propertyValue.Value = oValue;
			}
			#endregion



			#region Internal Find Methods

			///<summary>
			///Internal method used for find object.  This method searchs the first tier of children that are a non-resource and non-server object.
			///</summary>
			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
			public override IObject InternalFindObject(int nOid)
			{
				// Widens the int OID and delegates to the long overload.
				return this.InternalFindObject((long)nOid);
			}

			///<summary>
			///Internal method used for find object.  This method searchs the first tier of children that are a non-resource and non-server object.
			///</summary>
			public override IObject InternalFindObject(long nOid)
			{
				try
				{
					IObject objReturn = null;
					// Checks this object first, then the divisions dictionary itself, then its
					// contents, then the custom hook.
					if (OID_Long == nOid) 
					{
						return this;
					} 
					
					if (_fieldProcessingDivisions != null)
					{
						if (_fieldProcessingDivisions.OID_Long == nOid) 
						{
							return _fieldProcessingDivisions;
						}
						// Searches inside the dictionary; the first non-null result wins.
						objReturn = ((InternalIObject)_fieldProcessingDivisions).InternalFindObject(nOid);
						if (objReturn != null) return objReturn;
	
					}
	
					//If we have Business Rules, then we will give this a chance to override FindObject.
					objReturn = OnInternalFindObject(nOid);
	
					return objReturn;
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex); 
					throw; 
				}
			}
	
			///<summary>
			///Internal method used for find object.  This method searchs the first tier of children that are a non-resource and non-server object.
			///</summary>
			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
			public override IObject InternalFindObjectDeep(int nOid)
			{
				// Widens the int OID and delegates to the long overload.
				return this.InternalFindObjectDeep((long)nOid);
			}

			///<summary>
			///Internal method used for find object.  This method searchs the first tier of children that are a non-resource and non-server object.
			///</summary>
			public override IObject InternalFindObjectDeep(long nOid)
			{
				try
				{
					IObject objReturn = null;
					// Uses the same order as InternalFindObject, with the type reference searched
					// before the custom hook.
					if (OID_Long == nOid) 
					{
						return this;
					} 
					
					if (_fieldProcessingDivisions != null)
					{
						if (_fieldProcessingDivisions.OID_Long == nOid) 
						{
							return _fieldProcessingDivisions;
						}
						objReturn = ((InternalIObject)_fieldProcessingDivisions).InternalFindObjectDeep(nOid);
						if (objReturn != null) return objReturn;
	
					}
					// Unlike the shallow search, this can resolve the type reference through the
					// coupler, which may involve ObjectInstanceHelper creating or fetching the
					// proxy.
					if (_fieldType == null && _fieldTypeId.IsLoaded)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessingFeederType>(SessionInstance, _fieldTypeId);
					}

					if (_fieldType != null)
					{
						if (_fieldType.OID_Long == nOid) 
						{
							return _fieldType;
						}
						// Recurses into the type's own hierarchy.
						objReturn = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
						if (objReturn != null) return objReturn;
	
					}
	
					//If we have Business Rules, then we will give this a chance to override FindObjectDeep.
					objReturn = OnInternalFindObjectDeep(nOid);
	
					return objReturn;
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); 
					throw; 
				}
			}
	
			///<summary>
			///Internal method used for find object.  This method searchs the first tier of children that are a non-resource and non-server object.
			///</summary>
			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
			public override IObject InternalFindServerObject(int nServerObjectId)
			{
				// Widens the int id and delegates to the long overload.
				return this.InternalFindServerObject((long)nServerObjectId);
			}

			///<summary>
			///Internal method used for find object.  This method searchs the first tier of children that are a non-resource and non-server object.
			///</summary>
			public override IObject InternalFindServerObject(long nServerObjectId)
			{
				try
				{
					// This object's own id is not compared here; only the children are searched.
					IObject objReturn = null;
					if (_fieldProcessingDivisions != null)
					{
						objReturn = ((InternalIObject)_fieldProcessingDivisions).InternalFindServerObject(nServerObjectId);
						if (objReturn != null) return objReturn;
	
					}
					// The coupler's OID is compared directly, so an unresolved reference is
					// resolved only when it matches.
					if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId) 
					{
						if (_fieldType == null)
						{
							_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessingFeederType>(SessionInstance, _fieldTypeId);
						}
						// Logs the object type of the proxy just resolved or already cached.
						Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
						return _fieldType;
					} 
	
					//If we have Business Rules, then we will give this a chance to override FindServerObject.
					objReturn = OnInternalFindServerObject(nServerObjectId);
	
					return objReturn;
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex); 
					throw; 
				}
			}

			#endregion

	
	
			#region GetChildServerObjects

			///<summary>
			///Method will populate a dictionary of server objects.
			///</summary>
			public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
			{
				try
				{
					// Children receive the incremented level; for example, a call with level 0
					// passes level 1 to the dictionary and the type.
					nHierarchyLevel++;
	
					if (_fieldProcessingDivisions != null)
					{
						// Resource children are skipped.
						if (!_fieldProcessingDivisions.IsResourceObject) ((InternalIObject)_fieldProcessingDivisions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
	
					// Only an already resolved type is visited; a reference held only in the
					// coupler is not resolved here.
					if (_fieldType != null)
					{
						if (!_fieldType.IsResourceObject) ((InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
	
					OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); 
					throw; 
				}
			}

			#endregion

			public override void InternalGetChildSubObjects(List<IObject> childObjects)
			{
				try
				{
					// This object is appended first, so a direct call yields a list that starts
					// with this feeder.
					childObjects.Add(this);
					if (_fieldProcessingDivisions != null)
					{
						// Resource and named children are left out.
						if (!(_fieldProcessingDivisions.IsResourceObject) && !(_fieldProcessingDivisions.IsNamedObject)) 
							((InternalIObject)_fieldProcessingDivisions).InternalGetChildSubObjects(childObjects);
	
					}
					// Only an already resolved type is considered, and only if it is neither a
					// resource nor a named object.
					if (_fieldType != null)
					{
						if (!(_fieldType.IsResourceObject) && !(_fieldType.IsNamedObject)) 
							((InternalIObject)_fieldType).InternalGetChildSubObjects(childObjects);
	
					}

	
					// The custom hook can append further objects after the built-in children.
					OnInternalGetChildSubObjects(childObjects);
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); 
					throw; 
				}
			}
	
	
			#region InternalIsReferencedInHierarchy
			///<summary>
			///Traverses hierachy for a OID match.
			///</summary>
			[Obsolete("Please use the new overloaded method which uses OID of type long.")]
			public override bool InternalIsReferencedInHierarchy(int nOid)
			{
				// Widens the int OID and delegates to the long overload.
				return this.InternalIsReferencedInHierarchy((long)nOid);
			}

			///<summary>
			///Traverses hierachy for a OID match.
			///</summary>
			public override bool InternalIsReferencedInHierarchy(long nOid)
			{
				try
				{
					// Matches on this object, then the dictionary and its contents, then the
					// resolved type and its hierarchy, then the custom hook.
					if (OID_Long == nOid) 
					{
						return true;
					}
					if (_fieldProcessingDivisions != null)
					{
						if (_fieldProcessingDivisions.OID_Long == nOid) 
						{
							return true;
						}
	
						if(((InternalIObject)_fieldProcessingDivisions).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
	
					// An unresolved type reference is not searched, so a match held only in the
					// coupler is missed unless the hook finds it.
					if (_fieldType != null)
					{
						if (_fieldType.OID_Long == nOid) 
						{
							return true;
						}
	
						if(((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
	
					//If we have Business Rules, then we will give this a chance to process the method.
					return OnInternalIsReferencedInHierarchy(nOid);
				}
				catch(Exception ex)
				{ 
					Logger.DoLog("ProcessingFeeder.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); 
					throw; 
				}
			}
			#endregion
			#endregion
			

	
		}
	}
