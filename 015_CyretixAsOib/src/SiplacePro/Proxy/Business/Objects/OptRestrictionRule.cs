/*
 * Client-side proxy for one restriction rule kept on a server. The rule links a restricted object
 * to a target and carries a bind action, a sub-target and a conflict row reference. Reference and
 * primitive values are cached in fields. Each setter sends the change to the server channel first,
 * records the prior value with RollbackManager, then updates the cache, all inside a transaction
 * scope and a retry loop under LockObject. Derived values such as Status, RowNumber and
 * SubTargetList are read from the server every time. LoadData fills the cache, notifications and
 * IUndo.Undo change it later, and the find and traversal methods walk the four references in one
 * fixed order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	using System.Linq;
	using Cyretix.As.Oib.Common.Proxy.Exceptions;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.Common.Exceptions;
	
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	
	using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using DataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using ServiceContract = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using ArchDataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	
	using Business = Cyretix.As.Oib.SiplacePro.Proxy.Business;
	using ObjectInstance = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper;
	
	using ProxyBizi = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	
	/// <summary>
	/// OptRestrictionRule represents an instance of the OptRestrictionRule Class. 
	/// 
	/// This class is a member of the Restriction classes.
	/// </summary>
	[Serializable()]
	public sealed class OptRestrictionRule : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields
		/// <summary>
		/// Restricted-object reference. After LoadData, OnLoadDataComplete sets it from
		/// OptRestrictionObjectRef_Long. Every find and traversal method checks it first.
		/// </summary>
		private ProxyBizi.IRestrictionObjectBase _fieldOptRestrictionObject;
		/// <summary>
		/// Target reference. Null is a valid state; the setter sends it to the server as a null
		/// OID. It is the second reference checked by the find and traversal methods.
		/// </summary>
		private ProxyBizi.IRestrictionTargetBase _fieldOptRestrictionTarget;
		/// <summary>
		/// Conflict row reference. It starts at 0, as the DefaultValue attribute on RuleNoRef
		/// states, and every full load overwrites it from the data contract.
		/// </summary>
		private int _fieldRuleNoRef;
		/// <summary>
		/// Extended target reference. Its setter attaches a new value as a sub-object, but detaches
		/// the old one through ServerParentNamed only when null is assigned.
		/// ProcessUpdateNotification has no case for it, so server changes reach it only through
		/// the custom update hook.
		/// </summary>
		private ProxyBizi.IRestrictionTargetBase _fieldRestrictionTargetExt;
		/// <summary>
		/// Extended object reference. As with _fieldOptRestrictionObject, OnLoadDataComplete
		/// replaces the value LoadData resolved with the object found through
		/// RestrictionObjectExtRef_Long.
		/// </summary>
		private ProxyBizi.IRestrictionObjectBase _fieldRestrictionObjectExt;
		/// <summary>
		/// Starts at Bind, matching the DefaultValue attribute on ActionBind, so a rule that is not
		/// yet loaded reports Bind. LoadData overwrites it with the cast of ActionBind_Int.
		/// </summary>
		private ProxyBizTypes.OptRestrictionRuleAction _fieldActionBind = ProxyBizTypes.OptRestrictionRuleAction.Bind;
		/// <summary>
		/// Same pattern as _fieldActionBind: it starts at All until LoadData copies SubTarget_Int
		/// or an update notification replaces it.
		/// </summary>
		private ProxyBizTypes.OptRestrictionRuleSubTarget _fieldSubTarget = ProxyBizTypes.OptRestrictionRuleSubTarget.All;
		#endregion
		
		#region Properties
		
		#region Data (Any attribute that is annotated with the PropertyStereoType attribute)
		
		#region Reference (Any attribute that has a PropertyStereoType.Reference)
		/// <summary>
		/// Gets or sets a reference to the OptRestrictionObject object.
		/// 
		/// An object the restriction rule is defined for (IComponentShape, IComponent or IFeederType).
		/// 
		/// The following constraints are associated with this property:
		/// * ProxyBizi.IRestrictionObjectBase:Needs to be assigned a value.
		/// </summary>
		[Documentation("An object the restriction rule is defined for (IComponentShape, IComponent or IFeederType).")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Reference)]
		public ProxyBizi.IRestrictionObjectBase OptRestrictionObject
		{ 
			// Returns the cached reference with no server call. The value changes only through the
			// setter, LoadData, update and delete notifications, or Undo.
			get 
			{ 
				return _fieldOptRestrictionObject;
			} 
			// Sends the new reference's OID to the server, records the old reference for rollback,
			// then swaps the cached field. Sub-object cache membership moves from the old object
			// to the new one. Everything runs inside a transaction scope that is committed once
			// the retry loop ends.
			set 
			{
				// The logging context scope covers the whole setter, so each log line written
				// below carries this property's name.
				using(new Log4NetRuntimeContextScope("set_ProxyBizi.IRestrictionObjectBase OptRestrictionObject"))
				{
					// The early return happens only when a current value exists and Equals the new
					// one. With a null current value the server is always called, so assigning
					// null while the field is already null still sends a null OID.
					if (_fieldOptRestrictionObject != null)
					{
						if (_fieldOptRestrictionObject.Equals(value))
						{
							return;
						}
					}
					// Runs before the transaction scope is opened and before the lock is taken, so
					// a value rejected here leaves no transaction and no server call behind.
					ValidateObjectSessionInstances(value);
					// The using block disposes the scope. Commit below is reached only if no
					// exception escapes the retry loop.
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						// Attempt counter shared by the loop. It is passed by reference to
						// ForceCheckAlive and HandleCommunicationError, and the loop stops once it
						// reaches the session's MaxNumberOfRetryAttempts.
						int nRetryCount = 0;
						// LockObject is held for the whole loop, so the server call and the cache
						// update cannot interleave with other members of this object that take the
						// same lock.
						lock(LockObject)
						{
							// The loop ends either through the break after a successful call or
							// when the counter reaches the limit. In the second case no attempt
							// reached the break, and the cached field still holds its old value.
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// While the service is marked down and the session is not
									// initializing, the attempt is spent on a liveness check
									// instead of the real call. During initialization the real
									// call is tried whatever IsServiceAlive says.
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{

										// The previous reference is released from this rule's
										// sub-object cache, and its parent cleared, before the new
										// value is attached. This also happens when the new value
										// is null.
										if (_fieldOptRestrictionObject != null)
										{
											// only remove if it is a different object than the current one
											if (!ReferenceEquals(_fieldOptRestrictionObject, value))
											{
												((ObjectBase)_fieldOptRestrictionObject).RemoveFromSubObjectCacheAndSetParentNull();
											}
										}
										// The channel call comes first in both branches. If it
										// throws, no rollback entry is recorded and the cached
										// field keeps the old reference.
										if (value != null)
										{
											// Only the OID of the new object is sent. The server
											// identifies this rule by the triple OID_Long,
											// ParentId_Long and ServerObjectId.
											GetChannel().set_OptRestrictionObject_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
											// Stores the old reference, which may be null, under
											// this property id so that IUndo.Undo can later
											// restore it.
											RollbackManager.Set(_fieldOptRestrictionObject, Types.PropertyId.OptRestrictionRule_OptRestrictionObject, this);
											_fieldOptRestrictionObject = value;
											((ObjectBase)_fieldOptRestrictionObject).SetParent(this, false, true);
											((ObjectBase)_fieldOptRestrictionObject).AddToServerObjectSubObjectCache(this);
										}
										else
										{
											// Null is sent as the OID to clear the reference on
											// the server, and the cached field is cleared after
											// the rollback entry is written.
											GetChannel().set_OptRestrictionObject_Long(OID_Long, ParentId_Long, ServerObjectId, null);
											RollbackManager.Set(_fieldOptRestrictionObject, Types.PropertyId.OptRestrictionRule_OptRestrictionObject, this);
											_fieldOptRestrictionObject = null;
										}

										// A successful call marks the service alive, so later
										// members take the normal branch without a liveness check.
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									// Communication failures do not escape.
									// HandleCommunicationError gets the counter by reference, and
									// the loop tries again while the counter stays below the
									// limit.
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									// Any other exception is logged with the property name and
									// rethrown unchanged. This leaves the loop and skips Commit.
									Logger.DoLog("OptRestrictionRule:ProxyBizi.IRestrictionObjectBase OptRestrictionObject: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						// Reached after a successful break, and also when the retry limit ends the
						// loop without a successful call.
						transactionScope.Commit();	
					}
				}
			}
		}
		#endregion
		
		#region Primitive (Any attribute that has a PropertyStereoType.Primitive)
		/// <summary>
		/// Gets or sets the ActionBind.
		/// 
		/// <para>
		/// The following constraints are associated with this property:
		/// * Optional
		/// * Set this to bound or exclude.
		/// </para>
		/// </summary>
		[Documentation("Action bind")]
		[Model(true)]
		[DefaultValue(ProxyBizTypes.OptRestrictionRuleAction.Bind)]
		[PropertyStereoType(PropertyType.Primitive)]
		public ProxyBizTypes.OptRestrictionRuleAction ActionBind
		{ 
			// Returns the cached enum with no server round trip.
			get 
			{ 
				return _fieldActionBind;
			} 
			// Primitive setters follow the reference pattern without session validation or cache
			// bookkeeping: return early on an equal value, call the server, record the rollback
			// entry, update the field.
			set 
			{
				using(new Log4NetRuntimeContextScope("set_ProxyBizTypes.OptRestrictionRuleAction ActionBind"))
				{
					// Enum equality: assigning Bind while the field already holds Bind makes no
					// server call and writes no rollback entry.
					if (_fieldActionBind == value)
					{
						return;
					}
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{

										// The enum travels as its int value. LoadData casts
										// ActionBind_Int back the same way, so the two stay
										// symmetric.
										GetChannel().set_ActionBind_Int_Long(OID_Long ,ParentId_Long, ServerObjectId, (int)value);
										
										// The old value is boxed into the rollback entry. Undo
										// later casts it back to OptRestrictionRuleAction.
										RollbackManager.Set(_fieldActionBind, Types.PropertyId.OptRestrictionRule_ActionBind, this);
										_fieldActionBind = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleAction ActionBind: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						transactionScope.Commit();	
					}
				}
			}
		}
		#endregion
		
		#region Reference (Any attribute that has a PropertyStereoType.Reference)
		/// <summary>
		/// Gets or sets a reference to the OptRestrictionTarget object.
		/// 
		/// Assign a reference - The restriction rule for an object is bound/excluded to/from this specified Target. (IStation, IStationType or empty which means implicitly Line).
		/// 
		/// The following constraints
		/// are associated with this property:&lt;ol style="margin-left:0px;padding-left:18px;"&gt;&lt;li&gt;ProxyBizi.IRestrictionTargetBase:Optional&lt;/li&gt;&lt;/ol&gt;
		/// </summary>
		[Documentation("Assign a reference - The restriction rule for an object is bound/excluded to/from this specified Target. (IStation, IStationType or empty which means implicitly Line).")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Reference)]
		public ProxyBizi.IRestrictionTargetBase OptRestrictionTarget
		{ 
			get 
			{ 
				// Cached target; null means the rule names no explicit target.
				return _fieldOptRestrictionTarget;
			} 
			// Same sequence as OptRestrictionObject: validate the value, detach the old target,
			// send the new OID, record rollback, and attach the new target as a sub-object of this
			// rule.
			set 
			{
				using(new Log4NetRuntimeContextScope("set_ProxyBizi.IRestrictionTargetBase OptRestrictionTarget"))
				{
					// As with the object reference, assigning null over a null target is not
					// short-circuited and still reaches the server.
					if (_fieldOptRestrictionTarget != null)
					{
						if (_fieldOptRestrictionTarget.Equals(value))
						{
							return;
						}
					}
					ValidateObjectSessionInstances(value);
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{

										if (_fieldOptRestrictionTarget != null)
										{
											// only remove if it is a different object than the current one
											if (!ReferenceEquals(_fieldOptRestrictionTarget, value))
											{
												((ObjectBase)_fieldOptRestrictionTarget).RemoveFromSubObjectCacheAndSetParentNull();
											}
										}
										if (value != null)
										{
											// The new target's OID is sent before any local
											// change, so a failed call leaves
											// _fieldOptRestrictionTarget as it was.
											GetChannel().set_OptRestrictionTarget_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
											RollbackManager.Set(_fieldOptRestrictionTarget, Types.PropertyId.OptRestrictionRule_OptRestrictionTarget, this);
											_fieldOptRestrictionTarget = value;
											((ObjectBase)_fieldOptRestrictionTarget).SetParent(this, false, true);
											((ObjectBase)_fieldOptRestrictionTarget).AddToServerObjectSubObjectCache(this);
										}
										else
										{
											// Clearing sends null and then drops the cached
											// target. The old target was already detached in the
											// block above.
											GetChannel().set_OptRestrictionTarget_Long(OID_Long, ParentId_Long, ServerObjectId, null);
											RollbackManager.Set(_fieldOptRestrictionTarget, Types.PropertyId.OptRestrictionRule_OptRestrictionTarget, this);
											_fieldOptRestrictionTarget = null;
										}

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:ProxyBizi.IRestrictionTargetBase OptRestrictionTarget: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						transactionScope.Commit();	
					}
				}
			}
		}
		#endregion
		
		#region Primitive (Any attribute that has a PropertyStereoType.Primitive)
		/// <summary>
		/// Gets or sets the SubTarget.
		/// 
		/// Specifies the sub target of this restriction.
		/// </summary>
		[Documentation("Specifies the sub target of this restriction.")]
		[Model(true)]
		[DefaultValue(ProxyBizTypes.OptRestrictionRuleSubTarget.All)]
		[PropertyStereoType(PropertyType.Primitive)]
		public ProxyBizTypes.OptRestrictionRuleSubTarget SubTarget
		{ 
			get 
			{ 
				return _fieldSubTarget;
			} 
			// Mirrors ActionBind: an equal value returns early; otherwise the int form goes to the
			// server and the previous value is recorded for rollback.
			set 
			{
				using(new Log4NetRuntimeContextScope("set_ProxyBizTypes.OptRestrictionRuleSubTarget SubTarget"))
				{
					if (_fieldSubTarget == value)
					{
						return;
					}
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{

										// (int)value matches SubTarget_Int, the form LoadData and
										// the constructors use for the same enum.
										GetChannel().set_SubTarget_Int_Long(OID_Long ,ParentId_Long, ServerObjectId, (int)value);
										
										RollbackManager.Set(_fieldSubTarget, Types.PropertyId.OptRestrictionRule_SubTarget, this);
										_fieldSubTarget = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleSubTarget SubTarget: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						transactionScope.Commit();	
					}
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the Status.
		/// 
		/// Internally used by IntegrityCheck to provide error information to the Desk. 
		/// Indicates the status of the Restriction item (i.e., is it valid and does 
		/// it conflict with any other items within the same Restriction object)
		/// </summary>
		[Documentation("Internally used by IntegrityCheck to provide error information to the Desk.  Indicates the status of the Restriction item (i.e., is it valid and does it conflict with any other items within the same Restriction object)")]
		[Model(false)]
		[DefaultValue(ProxyBizTypes.OptRestrictionRuleStatus.Undefined)]
		[PropertyStereoType(PropertyType.Primitive)]
		public ProxyBizTypes.OptRestrictionRuleStatus Status
		{ 
			// Status has no backing field. Each read is a server call inside the retry loop, and
			// Undefined is returned when the loop ends without a successful call.
			get 
			{ 
				using(new Log4NetRuntimeContextScope("get_ProxyBizTypes.OptRestrictionRuleStatus Status"))
				{
					// Fallback returned when no attempt succeeds.
					ProxyBizTypes.OptRestrictionRuleStatus temp = ProxyBizTypes.OptRestrictionRuleStatus.Undefined;
					int nRetryCount = 0;
					lock(LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// The server's int is cast straight to the enum. A number with
									// no matching enum name is still returned as that number.
									temp = (ProxyBizTypes.OptRestrictionRuleStatus) GetChannel().get_Status_Int_Long(OID_Long ,ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleStatus Status: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					return temp;				
				}
			}
			// Writes straight to the server with no equality check, no rollback record and no
			// local field. IUndo.Undo has no Status case, and the next get reads whatever the
			// server now holds.
			set
			{
				using(new Log4NetRuntimeContextScope("set_ProxyBizTypes.OptRestrictionRuleStatus Status"))
				{
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						 // Same counter and retry rules as the other setters. Commit follows the
						 // loop.
						 int nRetryCount = 0;
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{
										GetChannel().set_Status_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleStatus Status: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the RuleNoRef.
		/// 
		/// Internally used by IntegrityCheck to provide error information to the Desk. In case of a conflict the rule that is in conflict with this rule is stored here.  Contains the row number (in the Restriction object's grid control) with which a Restriction item is in conflict.Default: 0.
		/// </summary>
		[Documentation("Internally used by IntegrityCheck to provide error information to the Desk. In case of a conflict the rule that is in conflict with this rule is stored here.  Contains the row number (in the Restriction object's grid control) with which a Restriction item is in conflict.Default: 0.")]
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int RuleNoRef
		{ 
			// Returns the cached row reference with no server call.
			get 
			{ 
				return _fieldRuleNoRef;
			} 
			// Integer form of the primitive setter pattern. An equal value returns early; for
			// example, assigning 0 to a fresh rule does nothing, because the field already holds
			// 0.
			set 
			{
				using(new Log4NetRuntimeContextScope("set_int RuleNoRef"))
				{
					if (_fieldRuleNoRef == value)
					{
						return;
					}
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{

										// Sent as a plain int, with no conversion as the enum
										// properties need.
										GetChannel().set_RuleNoRef_Long(OID_Long ,ParentId_Long, ServerObjectId, value);
										
										// The old int is boxed into the rollback entry. Undo
										// unboxes it with (int).
										RollbackManager.Set(_fieldRuleNoRef, Types.PropertyId.OptRestrictionRule_RuleNoRef, this);
										_fieldRuleNoRef = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:int RuleNoRef: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						transactionScope.Commit();	
					}
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the StatusExt.
		/// 
		/// Property to get the Status as a get only property for use in GUI
		/// </summary>
		[Documentation("Property to get the Status as a get only property for use in GUI")]
		[Model(false)]
		[DefaultValue(ProxyBizTypes.OptRestrictionRuleStatus.Undefined)]
		public ProxyBizTypes.OptRestrictionRuleStatus StatusExt
		{ 
			// Same kind of server read as Status, but through get_StatusExt and guarded against a
			// null SessionInstance. Without a session it returns Undefined and takes neither the
			// lock nor the channel.
			get 
			{ 
				using(new Log4NetRuntimeContextScope("get_ProxyBizTypes.OptRestrictionRuleStatus StatusExt"))
				{
					ProxyBizTypes.OptRestrictionRuleStatus temp = ProxyBizTypes.OptRestrictionRuleStatus.Undefined;
					int nRetryCount = 0;
					// The guard covers the whole retry loop because the loop condition itself
					// dereferences SessionInstance.
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{
										temp = (ProxyBizTypes.OptRestrictionRuleStatus) GetChannel().get_StatusExt_Int_Long(OID_Long ,ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleStatus StatusExt: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					// Undefined when the session is missing or no attempt succeeded.
					return temp;				
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the RestrictionObjectType.
		/// 
		/// </summary>
		[Model(false)]
		public Types.ObjectServerType RestrictionObjectType
		{ 
			// Read-only type code of the restricted object, as the server reports it.
			// ObjectServerType.Null is returned when there is no session or no attempt succeeds.
			get 
			{ 
				using(new Log4NetRuntimeContextScope("get_Proxy.Types.ObjectServerType RestrictionObjectType"))
				{
					Types.ObjectServerType temp = Types.ObjectServerType.Null;
					int nRetryCount = 0;
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{
										// The int from the server is cast to ObjectServerType
										// without a range check.
										temp = (Types.ObjectServerType) GetChannel().get_RestrictionObjectType_Int_Long(OID_Long ,ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:Proxy.Types.ObjectServerType RestrictionObjectType: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return temp;				
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the RestrictionTargetType.
		/// 
		/// </summary>
		[Model(false)]
		public Types.ObjectServerType RestrictionTargetType
		{ 
			// Counterpart of RestrictionObjectType for the target. It is fetched the same way,
			// with ObjectServerType.Null as the fallback.
			get 
			{ 
				using(new Log4NetRuntimeContextScope("get_Proxy.Types.ObjectServerType RestrictionTargetType"))
				{
					Types.ObjectServerType temp = Types.ObjectServerType.Null;
					int nRetryCount = 0;
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{
										temp = (Types.ObjectServerType) GetChannel().get_RestrictionTargetType_Int_Long(OID_Long ,ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:Proxy.Types.ObjectServerType RestrictionTargetType: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return temp;				
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the RowNumber.
		/// 
		/// </summary>
		[Model(false)]
		public int RowNumber
		{ 
			// The row position is produced by the server on each read and not stored here. It is 0
			// without a session or a successful call.
			get 
			{ 
				using(new Log4NetRuntimeContextScope("get_int RowNumber"))
				{
					int temp = 0;
					int nRetryCount = 0;
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{
										temp = GetChannel().get_RowNumber_Long(OID_Long ,ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:int RowNumber: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return temp;				
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the ConflictNumber.
		/// 
		/// </summary>
		[Model(false)]
		public string ConflictNumber
		{ 
			// Server-supplied string. It is null, not empty, when there is no session or no
			// successful call.
			get 
			{ 
				using(new Log4NetRuntimeContextScope("get_string ConflictNumber"))
				{
					string temp = null;
					int nRetryCount = 0;
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{
										temp = GetChannel().get_ConflictNumber_Long(OID_Long ,ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:string ConflictNumber: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return temp;				
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the SubTargetExt.
		/// 
		/// </summary>
		[SPIEditor(("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor"), ("Siemens.SiplacePro.Framework"))]
		[Lookup("SubTargetList")]
		[Model(false)]
		public string SubTargetExt
		{ 
			// String form of the sub-target, read from the server on each get. The Lookup
			// attribute names SubTargetList as the source of its choices.
			get 
			{ 
				using(new Log4NetRuntimeContextScope("get_string SubTargetExt"))
				{
					string temp = null;
					int nRetryCount = 0;
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{
										temp = GetChannel().get_SubTargetExt_Long(OID_Long ,ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:string SubTargetExt: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					return temp;				
				}
			}
			// Sends the string unchanged to the server with no equality check, no rollback record
			// and no local field. _fieldSubTarget is not updated by this call, so the cached
			// SubTarget enum changes only when an update notification, LoadData or the SubTarget
			// setter supplies a value.
			set 
			{
				using(new Log4NetRuntimeContextScope("set_string SubTargetExt"))
				{
					// Unlike the getter, the setter has no null-session guard. The scope and the
					// loop use SessionInstance directly.
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{

										GetChannel().set_SubTargetExt_Long(OID_Long ,ParentId_Long, ServerObjectId, value);
										

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:string SubTargetExt: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						transactionScope.Commit();	
					}
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the SubTargetList.
		/// 
		/// </summary>
		[Model(false)]
		public string[] SubTargetList
		{ 
			// Fetches the list from the server on every read, then copies its elements into a new
			// array, so callers never hold the array the channel returned.
			get 
			{ 
				using(new Log4NetRuntimeContextScope("get_string [] SubTargetList"))
				{
					// temp stays null inside the loop, so the copy below runs whenever the server
					// returned an array.
					string[] temp = null;
					string[] tempConverted = null;
					int nRetryCount = 0;
					if(SessionInstance != null)
					{
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{
										tempConverted = GetChannel().get_SubTargetList_Long(OID_Long ,ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:string [] SubTargetList: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					// Null is returned when there is no session, no successful call, or a null
					// reply. A reply of two strings gives a two-element list and then a new
					// two-element array; an empty reply gives a new empty array.
					if(tempConverted != null && temp == null)
					{
						var list = new List<string>();
						foreach (var tempBaseClassFactory in tempConverted)
						{
							// The cast to String is an identity conversion for string elements.
							list.Add((System.String) tempBaseClassFactory);
						}
						temp = list.ToArray();
					}
					return temp;				
				}
			}
		}
		#endregion
		#endregion
		
		#region Associations (Any attribute that is annotated with the AssociationStereoType attribute)
		#region Any attribute that is read-write and either a component or member attribute.
		/// <summary>
		/// Gets or sets a reference to the RestrictionTargetExt object.
		/// 
		/// Assign the Restriction Target extended property. Handles the SubTarget as well
		/// </summary>
		[Documentation("Assign the Restriction Target extended property. Handles the SubTarget as well")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public ProxyBizi.IRestrictionTargetBase RestrictionTargetExt
		{ 
			// Returns the cached extended target with no server call.
			get 
			{ 
				return _fieldRestrictionTargetExt;
			} 
			// Uses the same validate, send, record, assign order as the other reference setters.
			// It does not detach the previous object when a new one is assigned; only assigning
			// null removes the old object, through ServerParentNamed.
			set 
			{
				using(new Log4NetRuntimeContextScope("set_ProxyBizi.IRestrictionTargetBase RestrictionTargetExt"))
				{
					if (_fieldRestrictionTargetExt != null)
					{
						if (_fieldRestrictionTargetExt.Equals(value))
						{
							return;
						}
					}
					ValidateObjectSessionInstances(value);
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{

										// A non-null value is attached as this rule's sub-object
										// only after the server has accepted its OID.
										if (value != null)
										{
											GetChannel().set_RestrictionTargetExt_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
											RollbackManager.Set(_fieldRestrictionTargetExt, Types.PropertyId.OptRestrictionRule_RestrictionTargetExt, this);
											_fieldRestrictionTargetExt = value;
											((ObjectBase)_fieldRestrictionTargetExt).SetParent(this, false, true);
											((ObjectBase)_fieldRestrictionTargetExt).AddToServerObjectSubObjectCache(this);
										}
										else
										{
											GetChannel().set_RestrictionTargetExt_Long(OID_Long, ParentId_Long, ServerObjectId, null);
											RollbackManager.Set(_fieldRestrictionTargetExt, Types.PropertyId.OptRestrictionRule_RestrictionTargetExt, this);
											// RemoveSubObject is skipped when there is no named
											// server parent. The field is cleared either way.
											if(ServerParentNamed != null)
											{
												// Receives the old reference, which may itself be
												// null, before the next step clears the field.
												ServerParentNamed.RemoveSubObject(_fieldRestrictionTargetExt);
											}
											_fieldRestrictionTargetExt = null;
										}

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:ProxyBizi.IRestrictionTargetBase RestrictionTargetExt: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						transactionScope.Commit();	
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets a reference to the RestrictionObjectExt object.
		/// 
		/// Assign the Restriction Object extended property.
		/// </summary>
		[Documentation("Assign the Restriction Object extended property.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public ProxyBizi.IRestrictionObjectBase RestrictionObjectExt
		{ 
			// Returns the cached extended object with no server call.
			get 
			{ 
				return _fieldRestrictionObjectExt;
			} 
			// Works like RestrictionTargetExt for the extended object reference: attach on assign,
			// detach through ServerParentNamed only when cleared.
			set 
			{
				using(new Log4NetRuntimeContextScope("set_ProxyBizi.IRestrictionObjectBase RestrictionObjectExt"))
				{
					if (_fieldRestrictionObjectExt != null)
					{
						if (_fieldRestrictionObjectExt.Equals(value))
						{
							return;
						}
					}
					ValidateObjectSessionInstances(value);
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									}
									else
									{

										if (value != null)
										{
											GetChannel().set_RestrictionObjectExt_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
											RollbackManager.Set(_fieldRestrictionObjectExt, Types.PropertyId.OptRestrictionRule_RestrictionObjectExt, this);
											_fieldRestrictionObjectExt = value;
											((ObjectBase)_fieldRestrictionObjectExt).SetParent(this, false, true);
											((ObjectBase)_fieldRestrictionObjectExt).AddToServerObjectSubObjectCache(this);
										}
										else
										{
											// The rollback entry uses
											// OptRestrictionRule_RestrictionObjectExt. IUndo.Undo
											// has no case of its own for this id and hands it to
											// OnCustomUndo.
											GetChannel().set_RestrictionObjectExt_Long(OID_Long, ParentId_Long, ServerObjectId, null);
											RollbackManager.Set(_fieldRestrictionObjectExt, Types.PropertyId.OptRestrictionRule_RestrictionObjectExt, this);
											if(ServerParentNamed != null)
											{
												ServerParentNamed.RemoveSubObject(_fieldRestrictionObjectExt);
											}
											_fieldRestrictionObjectExt = null;
										}

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException communicationException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException socketException)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("OptRestrictionRule:ProxyBizi.IRestrictionObjectBase RestrictionObjectExt: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
						transactionScope.Commit();	
					}
				}
			}
		}
		#endregion
		#endregion
		#endregion
		#region Constructors and Destructor
		/// <summary>
		/// Initializes a new instance of the OptRestrictionRule class.
		/// 
		/// This constructor only works when connecting to one SPI adapter.
		/// Please use OptRestrictionRule(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictionRule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictionRule(ProxyBizi.IRestrictionObjectBase objOptRestrictionObject, ProxyBizTypes.OptRestrictionRuleAction? objActionBind, ProxyBizi.IRestrictionTargetBase objOptRestrictionTarget, ProxyBizTypes.OptRestrictionRuleSubTarget? objSubTarget, int? nRuleNoRef, ProxyBizi.IRestrictionTargetBase objRestrictionTargetExt, ProxyBizi.IRestrictionObjectBase objRestrictionObjectExt)
		{
			// Creates the rule on the server with initial values. Each non-null argument is copied
			// into a data contract, null arguments are left out, and the server's reply goes
			// through LoadData.
			using(new Log4NetRuntimeContextScope("OptRestrictionRule"))
			{
				// The debug message is a fixed string; none of the argument values are formatted
				// into it.
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting OptRestrictionRule(objOptRestrictionObject==null?0:objOptRestrictionObject.OID,(DataContractBizTypes.OptRestrictionRuleAction)(int)objActionBind,objOptRestrictionTarget==null?0:objOptRestrictionTarget.OID,(DataContractBizTypes.OptRestrictionRuleSubTarget)(int)objSubTarget,nRuleNoRef,objRestrictionTargetExt==null?0:objRestrictionTargetExt.OID,objRestrictionObjectExt==null?0:objRestrictionObjectExt.OID)");
				}
				// Creation runs in a transaction scope that is committed after the retry loop, as
				// in the setters.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock(LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// A new contract is built on every attempt, so a retry starts
									// from a fresh contract.
									DataContract.OptRestrictionRule dataContract = new DataContract.OptRestrictionRule();
									
									if(objOptRestrictionObject != null)
									{
										// References are sent as bare placeholder objects carrying
										// only OID_Long. The server is given only the identity of
										// each referenced object.
										dataContract.OptRestrictionObject = new Contracts.Data.Business.Interfaces.IRestrictionObjectBase()
									  {
									  	OID_Long = objOptRestrictionObject.OID_Long
									  };
									}
									// Nullable enums and ints are copied only when they have a
									// value. An omitted ActionBind leaves ActionBind_Int as the
									// new contract sets it; Bind is not forced here.
									if(objActionBind != null)
									{
										dataContract.ActionBind_Int = (int) objActionBind;
									}
									if(objOptRestrictionTarget != null)
									{
										// Target references are built as
										// ArchDataContract.ObjectBase instances carrying only the
										// OID and cast to the target contract interface.
										dataContract.OptRestrictionTarget = (Contracts.Data.Business.Interfaces.IRestrictionTargetBase) new ArchDataContract.ObjectBase()
									  {
									  	OID_Long = objOptRestrictionTarget.OID_Long
									  };
									}
									if(objSubTarget != null)
									{
										dataContract.SubTarget_Int = (int) objSubTarget;
									}
									if(nRuleNoRef != null)
									{
										dataContract.RuleNoRef = (int) nRuleNoRef;
									}
									if(objRestrictionTargetExt != null)
									{
										dataContract.RestrictionTargetExt = (Contracts.Data.Business.Interfaces.IRestrictionTargetBase) new ArchDataContract.ObjectBase()
									  {
									  	OID_Long = objRestrictionTargetExt.OID_Long
									  };
									}
									if(objRestrictionObjectExt != null)
									{
										dataContract.RestrictionObjectExt = new Contracts.Data.Business.Interfaces.IRestrictionObjectBase()
									  {
									  	OID_Long = objRestrictionObjectExt.OID_Long
									  };
									}
									// CreateWithInitialData returns the server's copy of the new
									// rule, including its assigned OID. LoadData maps that OID and
									// fills every cached field.
									LoadData(GetChannel().CreateWithInitialData(dataContract));
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("OptRestrictionRule(ProxyBizi.IRestrictionObjectBase objOptRestrictionObject,ProxyBizTypes.OptRestrictionRuleAction? objActionBind,ProxyBizi.IRestrictionTargetBase objOptRestrictionTarget,ProxyBizTypes.OptRestrictionRuleSubTarget? objSubTarget,int? nRuleNoRef,ProxyBizi.IRestrictionTargetBase objRestrictionTargetExt,ProxyBizi.IRestrictionObjectBase objRestrictionObjectExt): Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					
					// Committed once the loop ends, whether creation succeeded or the retry limit
					// was reached.
					transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the OptRestrictionRule class.
		/// </summary>
		public OptRestrictionRule(ProxyBizi.IRestrictionObjectBase objOptRestrictionObject, ProxyBizTypes.OptRestrictionRuleAction? objActionBind, ProxyBizi.IRestrictionTargetBase objOptRestrictionTarget, ProxyBizTypes.OptRestrictionRuleSubTarget? objSubTarget, int? nRuleNoRef, ProxyBizi.IRestrictionTargetBase objRestrictionTargetExt, ProxyBizi.IRestrictionObjectBase objRestrictionObjectExt, Architecture.Objects.Session session) : base(session)
		{
			// Same creation path as the overload above, except that the session is passed to the
			// base constructor before any server call is made.
			using(new Log4NetRuntimeContextScope("OptRestrictionRule"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting OptRestrictionRule(objOptRestrictionObject==null?0:objOptRestrictionObject.OID,(DataContractBizTypes.OptRestrictionRuleAction)(int)objActionBind,objOptRestrictionTarget==null?0:objOptRestrictionTarget.OID,(DataContractBizTypes.OptRestrictionRuleSubTarget)(int)objSubTarget,nRuleNoRef,objRestrictionTargetExt==null?0:objRestrictionTargetExt.OID,objRestrictionObjectExt==null?0:objRestrictionObjectExt.OID)");
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock(LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									DataContract.OptRestrictionRule dataContract = new DataContract.OptRestrictionRule();
									
									if(objOptRestrictionObject != null)
									{
										dataContract.OptRestrictionObject = new Contracts.Data.Business.Interfaces.IRestrictionObjectBase()
									  {
									  	OID_Long = objOptRestrictionObject.OID_Long
									  };
									}
									if(objActionBind != null)
									{
										dataContract.ActionBind_Int = (int) objActionBind;
									}
									if(objOptRestrictionTarget != null)
									{
										dataContract.OptRestrictionTarget = (Contracts.Data.Business.Interfaces.IRestrictionTargetBase) new ArchDataContract.ObjectBase()
									  {
									  	OID_Long = objOptRestrictionTarget.OID_Long
									  };
									}
									if(objSubTarget != null)
									{
										dataContract.SubTarget_Int = (int) objSubTarget;
									}
									if(nRuleNoRef != null)
									{
										dataContract.RuleNoRef = (int) nRuleNoRef;
									}
									if(objRestrictionTargetExt != null)
									{
										dataContract.RestrictionTargetExt = (Contracts.Data.Business.Interfaces.IRestrictionTargetBase) new ArchDataContract.ObjectBase()
									  {
									  	OID_Long = objRestrictionTargetExt.OID_Long
									  };
									}
									if(objRestrictionObjectExt != null)
									{
										dataContract.RestrictionObjectExt = new Contracts.Data.Business.Interfaces.IRestrictionObjectBase()
									  {
									  	OID_Long = objRestrictionObjectExt.OID_Long
									  };
									}
									// The reply's OID may be negative. LoadData consults the
									// session's MapOids before SetOid, as for any other load.
									LoadData(GetChannel().CreateWithInitialData(dataContract));
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("OptRestrictionRule(ProxyBizi.IRestrictionObjectBase objOptRestrictionObject,ProxyBizTypes.OptRestrictionRuleAction? objActionBind,ProxyBizi.IRestrictionTargetBase objOptRestrictionTarget,ProxyBizTypes.OptRestrictionRuleSubTarget? objSubTarget,int? nRuleNoRef,ProxyBizi.IRestrictionTargetBase objRestrictionTargetExt,ProxyBizi.IRestrictionObjectBase objRestrictionObjectExt, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Called at the end of LoadData. It resolves the two object references again by reference
		/// id through the session: a positive id is looked up with GetObject, anything else clears
		/// the field. With OptRestrictionObjectRef_Long equal to 0 the field ends up null, even if
		/// LoadData had resolved an embedded object.
		/// </summary>
		internal override void OnLoadDataComplete(object dataObjectBase)
		{
			var dataContractObject = dataObjectBase as DataContract.OptRestrictionRule;
			if (dataContractObject != null)
			{
		  	// The as cast yields null when the object found is not an IRestrictionObjectBase, so
		  	// the field can end up null even for a positive id.
		  	if (dataContractObject.OptRestrictionObjectRef_Long > 0)
					_fieldOptRestrictionObject = SessionInstance.GetObject(dataContractObject.OptRestrictionObjectRef_Long) as ProxyBizi.IRestrictionObjectBase;
		  	else
		  		_fieldOptRestrictionObject = null;
		  	// Same rule for the extended object. Neither target reference is touched here; both
		  	// keep what LoadData set.
		  	if (dataContractObject.RestrictionObjectExtRef_Long > 0)
					_fieldRestrictionObjectExt = SessionInstance.GetObject(dataContractObject.RestrictionObjectExtRef_Long) as ProxyBizi.IRestrictionObjectBase;
		  	else
		  		_fieldRestrictionObjectExt = null;
			}
		}
		
		/// <summary>
		/// Called when a serialized object is completely deserialized.
		/// </summary>
		/// <param name="sender">The object that initiates the callback. The functionality for this parameter is not currently implemented.</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Binds the deserialized rule to the session the class designates for deserialization,
			// before any step below reads the session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static cache, keyed by the OID restored from the
			// stream.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
			// Parent links are restored last, once the session and any cache entry are in place.
			SetParentsAfterDeserialization();
		}
		
		/// <summary>
		/// Initializes a new instance of the OptRestrictionRule class.
		/// 
		/// This constructor only works when connecting to one SPI adapter.
		/// Please use OptRestrictionRule(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictionRule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictionRule()
		{
			// Asks the server for a blank rule through Create and loads the reply. Unlike the
			// initial-data constructors, it opens no transaction scope.
			using(new Log4NetRuntimeContextScope("OptRestrictionRule()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting OptRestrictionRule()");
				}
				int nRetryCount = 0;
				lock(LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								// Create returns a contract initialised by the server, and
								// LoadData takes its OID and field values from it.
								LoadData(GetChannel().Create());
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("OptRestrictionRule(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the OptRestrictionRule class.
		/// </summary>
		public OptRestrictionRule(Architecture.Objects.Session session) : base(session)
		{
			// Same as the parameterless constructor, with the session handed to the base
			// constructor first.
			using(new Log4NetRuntimeContextScope("OptRestrictionRule(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting OptRestrictionRule()");
				}
				int nRetryCount = 0;
				lock(LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								LoadData(GetChannel().Create());
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("OptRestrictionRule(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Builds a proxy from data already received as a child of parent. The parent is set first,
		/// then the data is loaded, then the rule is added to the parent's sub-object cache.
		/// </summary>
		internal OptRestrictionRule(DataContract.OptRestrictionRule data, IObject parent, Session session) : base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			// Runs after LoadData, so the rule is cached under the OID that LoadData assigned.
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Variant that also records the association id. OnUpdatedAssociation later sends _aid to
		/// the server.
		/// </summary>
		internal OptRestrictionRule(DataContract.OptRestrictionRule data, IObject parent, Types.AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Builds the rule from a create notification. The base constructor receives the
		/// notification, the object type is fixed, and any update packets bundled with it are
		/// applied before the rule is marked loaded.
		/// </summary>
		internal OptRestrictionRule(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.OptRestrictionRule);
			if (notificationCreate.NotificationUpdate != null)
			{
				// Packets go through ProcessUpdateNotification, so only the five handled property
				// ids update fields here; the rest reach the custom hook.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set without LoadData having run; the rule's state comes from the
			// notification alone.
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Creates a placeholder under parent with a known association id and marks it loaded. No
		/// data is fetched from the server.
		/// </summary>
		internal OptRestrictionRule(IObject parent, Types.AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.OptRestrictionRule);
			_aid = aid;
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Accepts a base contract and loads it only when it really is an OptRestrictionRule
		/// contract. Any other contract type is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(ArchDataContract.ObjectBase data)
		{
			DataContract.OptRestrictionRule dataContractDerived = data as DataContract.OptRestrictionRule;
			
			if(dataContractDerived != null)
			{
				LoadData(dataContractDerived);
			}
		}
		
		/// <summary>
		/// Fills the proxy from a server contract under LockObject. It maps a temporary OID,
		/// registers the object in the caches, copies the primitive fields, resolves each reference
		/// by its object type code, and ends with OnLoadDataComplete before setting IsLoaded.
		/// </summary>
		internal void LoadData(DataContract.OptRestrictionRule data)
		{
			lock(LockObject)
			{
				// A resource object that is already loaded is never loaded again. Other objects
				// are rewritten on every call.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				//logging of loading object's data
				Logger.DoLog("Loading OptRestrictionRule with OID: {0}", data.OID_Long);
				
				// IsLoaded is cleared while the fields are rewritten and set again only at the
				// end. An exception in between leaves it false.
				IsLoaded = false;
				// IF new object created the oid will be negative. And if object gets updated the server will return the map
				if(data.OID_Long < 0  && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// Example: a rule created with OID -5, whose server OID 1200 is stored in
					// MapOids under -5, loads as 1200. The contract passed in is modified in
					// place.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// SetOid runs before base.LoadData and the cache registration, so both see the
				// final OID.
				SetOid(data.OID_Long);
				base.LoadData(data);
				
				// Registered as a newly created non-server object under its OID. Resource objects
				// are also added to the static cache further down.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
				// The enum fields are plain casts of the contract ints, so whatever int the server
				// sends is stored.
				_fieldActionBind = (ProxyBizTypes.OptRestrictionRuleAction)data.ActionBind_Int;
				_fieldSubTarget = (ProxyBizTypes.OptRestrictionRuleSubTarget)data.SubTarget_Int;
				_fieldRuleNoRef = data.RuleNoRef;
				// The restricted object is resolved through ObjectInstanceHelper by its
				// ObjectType_Int. Only the Component and ComponentShape codes are handled. A
				// non-null reference with another code leaves the field as it was, and
				// OnLoadDataComplete then sets it from the reference id anyway.
				if(data.OptRestrictionObject != null)
				{
					if (data.OptRestrictionObject.ObjectType_Int == (Int32) Types.ObjectType.Component)
					{
						_fieldOptRestrictionObject = ObjectInstance.GetOrCreateServer<DataContract.Component, Business.Objects.Component>(SessionInstance, (DataContract.Component) data.OptRestrictionObject);
					}
					if (data.OptRestrictionObject.ObjectType_Int == (Int32) Types.ObjectType.ComponentShape)
					{
						_fieldOptRestrictionObject = ObjectInstance.GetOrCreateServer<DataContract.ComponentShape, Business.Objects.ComponentShape>(SessionInstance, (DataContract.ComponentShape) data.OptRestrictionObject);
					}
				}
				else
				{
					_fieldOptRestrictionObject = null;
				}
				if(data.OptRestrictionTarget != null)
				{
					// Station and Line targets are resolved as server objects; StationType is
					// resolved as a static object through GetOrCreateStatic.
					if (((ArchDataContract.ObjectBase)data.OptRestrictionTarget).ObjectType_Int == (Int32) Types.ObjectType.Station)
					{
						_fieldOptRestrictionTarget = ObjectInstance.GetOrCreateServer<DataContract.Station, Business.Objects.Station>(SessionInstance, (DataContract.Station) data.OptRestrictionTarget);
					}
					if (((ArchDataContract.ObjectBase)data.OptRestrictionTarget).ObjectType_Int == (Int32) Types.ObjectType.StationType)
					{
						_fieldOptRestrictionTarget = ObjectInstance.GetOrCreateStatic<DataContract.StationType, Business.Objects.StationType>(SessionInstance, (DataContract.StationType) data.OptRestrictionTarget);
					}
					if (((ArchDataContract.ObjectBase)data.OptRestrictionTarget).ObjectType_Int == (Int32) Types.ObjectType.Line)
					{
						_fieldOptRestrictionTarget = ObjectInstance.GetOrCreateServer<DataContract.Line, Business.Objects.Line>(SessionInstance, (DataContract.Line) data.OptRestrictionTarget);
					}
				}
				else
				{
					// A null target contract clears the field, giving a rule with no explicit
					// target.
					_fieldOptRestrictionTarget = null;
				}
				// Same type dispatch as OptRestrictionTarget, for the extended target.
				// OnLoadDataComplete does not revisit this field.
				if(data.RestrictionTargetExt != null)
				{
					if (((ArchDataContract.ObjectBase)data.RestrictionTargetExt).ObjectType_Int == (Int32) Types.ObjectType.Station)
					{
						_fieldRestrictionTargetExt = ObjectInstance.GetOrCreateServer<DataContract.Station, Business.Objects.Station>(SessionInstance, (DataContract.Station) data.RestrictionTargetExt);
					}
					if (((ArchDataContract.ObjectBase)data.RestrictionTargetExt).ObjectType_Int == (Int32) Types.ObjectType.StationType)
					{
						_fieldRestrictionTargetExt = ObjectInstance.GetOrCreateStatic<DataContract.StationType, Business.Objects.StationType>(SessionInstance, (DataContract.StationType) data.RestrictionTargetExt);
					}
					if (((ArchDataContract.ObjectBase)data.RestrictionTargetExt).ObjectType_Int == (Int32) Types.ObjectType.Line)
					{
						_fieldRestrictionTargetExt = ObjectInstance.GetOrCreateServer<DataContract.Line, Business.Objects.Line>(SessionInstance, (DataContract.Line) data.RestrictionTargetExt);
					}
				}
				else
				{
					_fieldRestrictionTargetExt = null;
				}
				// Same dispatch as OptRestrictionObject. OnLoadDataComplete then replaces the
				// result using RestrictionObjectExtRef_Long.
				if(data.RestrictionObjectExt != null)
				{
					if (data.RestrictionObjectExt.ObjectType_Int == (Int32) Types.ObjectType.Component)
					{
						_fieldRestrictionObjectExt = ObjectInstance.GetOrCreateServer<DataContract.Component, Business.Objects.Component>(SessionInstance, (DataContract.Component) data.RestrictionObjectExt);
					}
					if (data.RestrictionObjectExt.ObjectType_Int == (Int32) Types.ObjectType.ComponentShape)
					{
						_fieldRestrictionObjectExt = ObjectInstance.GetOrCreateServer<DataContract.ComponentShape, Business.Objects.ComponentShape>(SessionInstance, (DataContract.ComponentShape) data.RestrictionObjectExt);
					}
				}
				else
				{
					_fieldRestrictionObjectExt = null;
				}
				// Resource objects are also placed in the static cache that OnDeserialization
				// uses.
				if(IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}
				// The object type is set before OnLoadDataComplete runs and before IsLoaded turns
				// true.
				UpdateObjectType(Types.ObjectType.OptRestrictionRule);
				OnLoadDataComplete(data);
				this.IsLoaded = true;
			}
		}
		/// <summary>
		/// Reload the object instance on the client from the contract class instance of the server. 
		/// </summary>
		public override void Reload()
		{
			// Fetches the full contract for this rule by OID, parent id and server object id, then
			// passes it to LoadData. For a resource object that is already loaded, LoadData
			// returns at once, so Reload changes nothing.
			using(new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting OptRestrictionRule.Reload()");
				}
				int nRetryCount = 0;
				lock(LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								DataContract.OptRestrictionRule data = GetChannel().Reload_Long(OID_Long ,ParentId_Long, ServerObjectId);
								LoadData(data);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("OptRestrictionRule.Reload(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}
		/// <summary>
		/// Tells the server that the association stored in _aid has changed, sending the id as an
		/// int inside the usual retry loop. _aid is set by the constructors that take an
		/// AssociationId.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using(new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting OptRestrictionRule.OnUpdatedAssociation()");
				}
				int nRetryCount = 0;
				lock(LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								GetChannel().AssociationChanged_Int_Long(ServerObjectId ,ParentId_Long, ServerObjectId, (int)_aid);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("OptRestrictionRule.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Gets the channel from SessionManager by contract name and session on every call; no
		/// channel is stored in a field. Each retry attempt therefore asks for the channel again.
		/// </summary>
		private ServiceContract.IOptRestrictionRule GetChannel()
		{
			return SessionManager.GetChannel<ServiceContract.IOptRestrictionRule>("IOptRestrictionRule", SessionInstance);
		}
		
		/// <summary>
		/// Gives IProxy callers the same channel the members use.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		
		/// <summary>
		/// Create notifications for sub-objects go to the custom hook; this class adds no handling
		/// of its own.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			Types.AssociationId aid = (Types.AssociationId) notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}
		
		/// <summary>
		/// Clears the reference that holds the deleted OID, checking in the order object, target,
		/// extended target, extended object. Only the first match is cleared, and the method
		/// returns true. If the target and the extended target both hold OID 42, only the target is
		/// cleared. With no match the custom hook decides.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if(_fieldOptRestrictionObject != null && _fieldOptRestrictionObject.OID_Long == nDeleteSubObjectOid)
			{
				// The deleted object is also removed from the named server parent's sub-objects
				// when such a parent exists.
				if(ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldOptRestrictionObject);
				}
				_fieldOptRestrictionObject = null;
				return true;
			}
			if(_fieldOptRestrictionTarget != null && _fieldOptRestrictionTarget.OID_Long == nDeleteSubObjectOid)
			{
				if(ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldOptRestrictionTarget);
				}
				_fieldOptRestrictionTarget = null;
				return true;
			}
			if(_fieldRestrictionTargetExt != null && _fieldRestrictionTargetExt.OID_Long == nDeleteSubObjectOid)
			{
				if(ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldRestrictionTargetExt);
				}
				_fieldRestrictionTargetExt = null;
				return true;
			}
			if(_fieldRestrictionObjectExt != null && _fieldRestrictionObjectExt.OID_Long == nDeleteSubObjectOid)
			{
				if(ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldRestrictionObjectExt);
				}
				_fieldRestrictionObjectExt = null;
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		/// <summary>
		/// Applies the packets in order. The property id picks the field, and the
		/// SetVersionAndUpdate helpers receive the packet version together with the new value.
		/// References arrive as Int64 OIDs handed to SetVersionAndUpdateInterface; enums and ints
		/// are cast from NewValue.
		/// </summary>
		internal override void ProcessUpdateNotification (NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int version = updatePacket.Version;
				
				switch ((Types.PropertyId) updatePacket.PropertyId_Int)
				{
					case Types.PropertyId.OptRestrictionRule_OptRestrictionObject:
						SetVersionAndUpdateInterface<ProxyBizi.IRestrictionObjectBase>(Types.PropertyId.OptRestrictionRule_OptRestrictionObject, version, ref _fieldOptRestrictionObject, (Int64)updatePacket.NewValue);
						break;
					case Types.PropertyId.OptRestrictionRule_ActionBind:
						SetVersionAndUpdate<ProxyBizTypes.OptRestrictionRuleAction>(Types.PropertyId.OptRestrictionRule_ActionBind, version, ref _fieldActionBind, (ProxyBizTypes.OptRestrictionRuleAction)updatePacket.NewValue);
						break;
					case Types.PropertyId.OptRestrictionRule_OptRestrictionTarget:
						SetVersionAndUpdateInterface<ProxyBizi.IRestrictionTargetBase>(Types.PropertyId.OptRestrictionRule_OptRestrictionTarget, version, ref _fieldOptRestrictionTarget, (Int64)updatePacket.NewValue);
						break;
					case Types.PropertyId.OptRestrictionRule_SubTarget:
						SetVersionAndUpdate<ProxyBizTypes.OptRestrictionRuleSubTarget>(Types.PropertyId.OptRestrictionRule_SubTarget, version, ref _fieldSubTarget, (ProxyBizTypes.OptRestrictionRuleSubTarget)updatePacket.NewValue);
						break;
					case Types.PropertyId.OptRestrictionRule_RuleNoRef:
						// NewValue is unboxed as int for RuleNoRef, so it must arrive as a boxed
						// int.
						SetVersionAndUpdate<int>(Types.PropertyId.OptRestrictionRule_RuleNoRef, version, ref _fieldRuleNoRef, (int)updatePacket.NewValue);
						break;
						// Ids with no case here, including the two extended reference properties,
						// go to OnCustomProcessUpdateNotification.
						default:
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
		
		/// <summary>
		/// Returns the server object identified by the specified object-id.
		/// </summary>
		/// <param name="nOid">Object identifier of the searched object.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening cast: every int OID maps to the same long value.
			return FindObject((long)nOid);
		}
		
		/// <summary>
		/// Returns the server object identified by the specified object-id.
		/// </summary>
		/// <param name="nOid">Object identifier of the searched object.</param>
		/// <returns></returns>
		public override IObject FindObject(long nOid)
		{
			// Logs the search, delegates to InternalFindObject, and reports in the finally block
			// whether something was found. That report also runs when the search throws, and then
			// says nothing was found, because temp is still null.
			IObject temp = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting OptRestrictionRule[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				temp = InternalFindObject(nOid);
				return temp;
			}
			catch (Exception exception)
			{
				Logger.DoLog("OptRestrictionRule.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if(temp != null)
				{
					Logger.DoLog("OptRestrictionRule[{2}].FindObject({0}) found object type: {1}", nOid, temp.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("OptRestrictionRule[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		
		/// <summary>
		/// Returns the server object identified by the specified object-id.
		/// </summary>
		/// <param name="nOid">Object identifier of the searched object.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Returns the server object identified by the specified object-id.
		/// </summary>
		/// <param name="nOid">Object identifier of the searched object.</param>
		/// <returns></returns>
		public override IObject FindObjectDeep(long nOid)
		{
			// Same wrapper as FindObject around InternalFindObjectDeep, with a logging context
			// scope added.
			using(new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject temp = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting OptRestrictionRule[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}
				try
				{
					temp = InternalFindObjectDeep(nOid);
					return temp;
				}
				catch (Exception exception)
				{
					Logger.DoLog("OptRestrictionRule.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					if(temp != null)
					{
						Logger.DoLog("OptRestrictionRule[{2}].FindObjectDeep({0}) found object type: {1}", nOid, temp.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("OptRestrictionRule[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
			}
		}
		
		/// <summary>
		/// Gets the child server objects of this object and all the server objects of those objects.
		/// Usually used to modify object states (e.g. for cloning of objects, reloading all data, etc.)
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Defines whether only childs of already loaded objects should be searched, or all (-> this technically loads all objects on the server).</param>
		/// <param name="nHierarchyLevel">The hierarchy level of your object. Should start with 0.</param>
		/// <param name="dictServerObjects">Returns a list of all found child server objects.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Rejects a null dictionary before any logging, delegates to
			// InternalGetChildServerObjects, and logs the dictionary's count afterwards. The count
			// includes entries that were already in the dictionary before the call.
			using(new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting OptRestrictionRule[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception exception)
				{
					Logger.DoLog("OptRestrictionRule.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					Logger.DoLog("OptRestrictionRule[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}
		
		/// <summary>
		/// Gets the child objects of this object.
		/// </summary>
		/// <param name="childObjects">Returns the child objects of this object.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Rejects a null list, then delegates. Exceptions are logged and rethrown.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("OptRestrictionRule.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		
		/// <summary>
		/// Returns the server object identified by the specified object-id.
		/// </summary>
		/// <param name="nServerObjectId">Object identifier of the searched object.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
		/// Returns the server object identified by the specified object-id.
		/// </summary>
		/// <param name="nServerObjectId">Object identifier of the searched object.</param>
		/// <returns></returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			// Same wrapper pattern around InternalFindServerObject.
			IObject temp = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting OptRestrictionRule[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				temp = InternalFindServerObject(nServerObjectId);
				return temp;
			}
			catch (Exception exception)
			{
				Logger.DoLog("OptRestrictionRule.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if(temp != null)
				{
					Logger.DoLog("OptRestrictionRule[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, temp.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("OptRestrictionRule[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}

		/// <summary>
		/// Checks whether the object identified by the specified object-id is referenced somewhere in this object hierarchy.
		/// </summary>
		/// <param name="nOid">Object identifier of the searched object.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Checks whether the object identified by the specified object-id is referenced somewhere in this object hierarchy.
		/// </summary>
		/// <param name="nOid">Object identifier of the searched object.</param>
		/// <returns></returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// The finally block logs temp. If the check throws, temp is still false.
			using(new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool temp = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting OptRestrictionRule[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
				try
				{
					temp = InternalIsReferencedInHierarchy(nOid);
					return temp;
				}
				catch (Exception exception)
				{
					Logger.DoLog("OptRestrictionRule.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					Logger.DoLog("OptRestrictionRule[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, temp, OID_Long);
				}
			}
		}

		/// <summary>
		/// Reverses one recorded property change. It reads the first entry of the operation, swaps
		/// the cached field with the stored value, and puts the value it replaced into newValue.
		/// Only the local field changes; no server call is made.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Unzip a property operation
			UndoProperty operationProperty = operation[0];
			Types.PropertyId propertyId = operationProperty.Id;
			object newValue = operationProperty.Value;
			
			switch(propertyId)
			{
				// For the object reference, the current object is detached unless it is the same
				// instance being restored. The restored object, if not null, is then attached as
				// this rule's sub-object.
				case Types.PropertyId.OptRestrictionRule_OptRestrictionObject: // ProxyBizi.IRestrictionObjectBase
				    Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOptRestrictionObject + "] Orig Value = [" + (newValue != null ? newValue.ToString() : null) + "].", "Undo");
					if(_fieldOptRestrictionObject != null)
					{
						// only remove if it is a different object than the current one
						if (!ReferenceEquals(_fieldOptRestrictionObject, newValue))
						{
							((ObjectBase)_fieldOptRestrictionObject).RemoveFromSubObjectCacheAndSetParentNull();
						}
					}
				    // Keeps the replaced reference so it can be placed in newValue after the swap.
				    ProxyBizi.IRestrictionObjectBase _fieldInternalOptRestrictionObject = _fieldOptRestrictionObject;
					_fieldOptRestrictionObject = (ProxyBizi.IRestrictionObjectBase) newValue;
					if(_fieldOptRestrictionObject != null)
					{
						((ObjectBase)_fieldOptRestrictionObject).SetParent(this, false, true);
						((ObjectBase)_fieldOptRestrictionObject).AddToServerObjectSubObjectCache(this);
					}
				    newValue = _fieldInternalOptRestrictionObject;							
					break;
				// The enum and int cases swap the field with the boxed stored value. The cast
				// throws if the stored value is null or of another type.
				case Types.PropertyId.OptRestrictionRule_ActionBind: // ProxyBizTypes.OptRestrictionRuleAction
				    Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldActionBind + "] Orig Value = [" + (newValue != null ? newValue.ToString() : null) + "].", "Undo");
				    object _fieldInternalActionBind = _fieldActionBind;
					_fieldActionBind = (ProxyBizTypes.OptRestrictionRuleAction) newValue;
				    newValue = _fieldInternalActionBind;							
					break;
				case Types.PropertyId.OptRestrictionRule_OptRestrictionTarget: // ProxyBizi.IRestrictionTargetBase
				    Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOptRestrictionTarget + "] Orig Value = [" + (newValue != null ? newValue.ToString() : null) + "].", "Undo");
					if(_fieldOptRestrictionTarget != null)
					{
						// only remove if it is a different object than the current one
						if (!ReferenceEquals(_fieldOptRestrictionTarget, newValue))
						{
							((ObjectBase)_fieldOptRestrictionTarget).RemoveFromSubObjectCacheAndSetParentNull();
						}
					}
				    ProxyBizi.IRestrictionTargetBase _fieldInternalOptRestrictionTarget = _fieldOptRestrictionTarget;
					_fieldOptRestrictionTarget = (ProxyBizi.IRestrictionTargetBase) newValue;
					if(_fieldOptRestrictionTarget != null)
					{
						((ObjectBase)_fieldOptRestrictionTarget).SetParent(this, false, true);
						((ObjectBase)_fieldOptRestrictionTarget).AddToServerObjectSubObjectCache(this);
					}
				    newValue = _fieldInternalOptRestrictionTarget;							
					break;
				case Types.PropertyId.OptRestrictionRule_SubTarget: // ProxyBizTypes.OptRestrictionRuleSubTarget
				    Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSubTarget + "] Orig Value = [" + (newValue != null ? newValue.ToString() : null) + "].", "Undo");
				    object _fieldInternalSubTarget = _fieldSubTarget;
					_fieldSubTarget = (ProxyBizTypes.OptRestrictionRuleSubTarget) newValue;
				    newValue = _fieldInternalSubTarget;							
					break;
				case Types.PropertyId.OptRestrictionRule_RuleNoRef: // int
				    Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldRuleNoRef + "] Orig Value = [" + (newValue != null ? newValue.ToString() : null) + "].", "Undo");
				    object _fieldInternalRuleNoRef = _fieldRuleNoRef;
					// (int) unboxes the value RollbackManager.Set stored for RuleNoRef.
					_fieldRuleNoRef = (int) newValue;
				    newValue = _fieldInternalRuleNoRef;							
					break;
				// Other property ids, including the two extended references, are handled by
				// OnCustomUndo.
				default:
					newValue = OnCustomUndo(propertyId, newValue);
					break;
			}
		}
	
		/// <summary>
		/// Returns the child objects of this object identified by the specified object-id only on this class level.(Black Box)
		/// </summary>
		/// <param name="nOid">Object identifier of the searched object.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			// Widening cast to the long overload.
			return InternalFindObject((long)nOid);
		}
		
		/// <summary>
		/// Returns the child objects of this object identified by the specified object-id only on this class level.(Black Box)
		/// </summary>
		/// <param name="nOid">Object identifier of the searched object.</param>
		/// <returns></returns>
		public override IObject InternalFindObject(long nOid)
		{
			// Checks this rule's own OID first. Then, for each non-null reference in the order
			// object, target, extended target, extended object, it compares that reference's OID
			// and asks the reference to search. The first hit wins, and OnInternalFindObject is
			// the last resort. Searching for this rule's OID returns this without touching any
			// reference.
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				IObject temp = null;
				if(_fieldOptRestrictionObject != null)
				{
					if (_fieldOptRestrictionObject.OID_Long == nOid)
					{
						return _fieldOptRestrictionObject;
					}
					
					// Cast to InternalIObject to reach the reference's own search.
					temp = ((InternalIObject) _fieldOptRestrictionObject).InternalFindObject(nOid);
					if (temp != null)
					{
						return temp;
					}
				}
				if(_fieldOptRestrictionTarget != null)
				{
					if (_fieldOptRestrictionTarget.OID_Long == nOid)
					{
						return _fieldOptRestrictionTarget;
					}
					
					temp = ((InternalIObject) _fieldOptRestrictionTarget).InternalFindObject(nOid);
					if (temp != null)
					{
						return temp;
					}
				}
				if(_fieldRestrictionTargetExt != null)
				{
					if (_fieldRestrictionTargetExt.OID_Long == nOid)
					{
						return _fieldRestrictionTargetExt;
					}
					
					temp = ((InternalIObject) _fieldRestrictionTargetExt).InternalFindObject(nOid);
					if (temp != null)
					{
						return temp;
					}
				}
				if(_fieldRestrictionObjectExt != null)
				{
					if (_fieldRestrictionObjectExt.OID_Long == nOid)
					{
						return _fieldRestrictionObjectExt;
					}
					
					temp = ((InternalIObject) _fieldRestrictionObjectExt).InternalFindObject(nOid);
					if (temp != null)
					{
						return temp;
					}
				}
				temp = OnInternalFindObject(nOid);
				return temp;
			}
			catch (Exception exception)
			{
				Logger.DoLog("OptRestrictionRule.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// Returns an object identified by the specified object-id. Proxy will lookup this object within the whole subtree including child
		/// objects of child objects.
		/// </summary>
		/// <param name="nOid">Object identifier of the searched object.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Widening cast to the long overload.
			return InternalFindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Returns an object identified by the specified object-id. Proxy will lookup this object within the whole subtree including child
		/// objects of child objects.
		/// </summary>
		/// <param name="nOid">Object identifier of the searched object.</param>
		/// <returns></returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			// Same order and early returns as InternalFindObject, but each reference is searched
			// through InternalFindObjectDeep.
			try
			{
				IObject temp = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				if(_fieldOptRestrictionObject != null)
				{
					if (_fieldOptRestrictionObject.OID_Long == nOid)
					{
						return _fieldOptRestrictionObject;
					}
					
					temp = ((InternalIObject) _fieldOptRestrictionObject).InternalFindObjectDeep(nOid);
					if (temp != null)
					{
						return temp;
					}
				}
				if(_fieldOptRestrictionTarget != null)
				{
					if (_fieldOptRestrictionTarget.OID_Long == nOid)
					{
						return _fieldOptRestrictionTarget;
					}
					
					temp = ((InternalIObject) _fieldOptRestrictionTarget).InternalFindObjectDeep(nOid);
					if (temp != null)
					{
						return temp;
					}
				}
				if(_fieldRestrictionTargetExt != null)
				{
					if (_fieldRestrictionTargetExt.OID_Long == nOid)
					{
						return _fieldRestrictionTargetExt;
					}
					
					temp = ((InternalIObject) _fieldRestrictionTargetExt).InternalFindObjectDeep(nOid);
					if (temp != null)
					{
						return temp;
					}
				}
				if(_fieldRestrictionObjectExt != null)
				{
					if (_fieldRestrictionObjectExt.OID_Long == nOid)
					{
						return _fieldRestrictionObjectExt;
					}
					
					temp = ((InternalIObject) _fieldRestrictionObjectExt).InternalFindObjectDeep(nOid);
					if (temp != null)
					{
						return temp;
					}
				}
				temp = OnInternalFindObjectDeep(nOid);
				return temp;
			}
			catch (Exception exception)
			{
				Logger.DoLog("OptRestrictionRule.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// Returns the server object which is referenced by this object and identified by the specified object-id.
		/// </summary>
		/// <param name="nServerObjectId">Object identifier of the searched object.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			// Widening cast to the long overload.
			return InternalFindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
		/// Returns the server object which is referenced by this object and identified by the specified object-id.
		/// </summary>
		/// <param name="nServerObjectId">Object identifier of the searched object.</param>
		/// <returns></returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			// Compares neither this rule's OID nor the references' OIDs. Each non-null reference
			// does the lookup itself, in the usual order, and OnInternalFindServerObject is asked
			// only when none finds the object.
			try
			{
				IObject temp = null;
				if(_fieldOptRestrictionObject != null)
				{
					temp = ((InternalIObject) _fieldOptRestrictionObject).InternalFindServerObject(nServerObjectId);
					if (temp != null)
					{
						return temp;
					}
				}
				if(_fieldOptRestrictionTarget != null)
				{
					temp = ((InternalIObject) _fieldOptRestrictionTarget).InternalFindServerObject(nServerObjectId);
					if (temp != null)
					{
						return temp;
					}
				}
				if(_fieldRestrictionTargetExt != null)
				{
					temp = ((InternalIObject) _fieldRestrictionTargetExt).InternalFindServerObject(nServerObjectId);
					if (temp != null)
					{
						return temp;
					}
				}
				if(_fieldRestrictionObjectExt != null)
				{
					temp = ((InternalIObject) _fieldRestrictionObjectExt).InternalFindServerObject(nServerObjectId);
					if (temp != null)
					{
						return temp;
					}
				}
				temp = OnInternalFindServerObject(nServerObjectId);
				return temp;
			}
			catch (Exception exception)
			{
				Logger.DoLog("OptRestrictionRule.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// Gets the child server objects of this object and all the server objects of those objects.
		/// Usually used to modify object states (e.g. for cloning of objects, reloading all data, etc.)
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Defines whether only childs of already loaded objects should be searched, or all (-> this technically loads all objects on the server).</param>
		/// <param name="nHierarchyLevel">The hierarchy level of your object. Should start with 0.</param>
		/// <param name="dictServerObjects">Returns a list of all found child server objects.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before the references are visited. With a caller level
				// of 0, each reference and the hook receive level 1.
				nHierarchyLevel++;
				// Resource objects are skipped, so their children are not collected.
				if(_fieldOptRestrictionObject != null && !_fieldOptRestrictionObject.IsResourceObject)
				{
					((InternalIObject) _fieldOptRestrictionObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(_fieldOptRestrictionTarget != null && !_fieldOptRestrictionTarget.IsResourceObject)
				{
					((InternalIObject) _fieldOptRestrictionTarget).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(_fieldRestrictionTargetExt != null && !_fieldRestrictionTargetExt.IsResourceObject)
				{
					((InternalIObject) _fieldRestrictionTargetExt).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(_fieldRestrictionObjectExt != null && !_fieldRestrictionObjectExt.IsResourceObject)
				{
					((InternalIObject) _fieldRestrictionObjectExt).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("OptRestrictionRule.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// Gets the child subobjects of this object and all the subobjects of those objects.
		/// Usually used to modify object states (e.g. for cloning of objects, reloading all data, etc.)
		/// </summary>
		/// <param name="childObjects">Returns a list of all the subobjects.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// The rule adds itself first, then recurses into references that are neither
				// resource nor named objects. The list does not filter duplicates.
				childObjects.Add(this);
				if(_fieldOptRestrictionObject != null && !_fieldOptRestrictionObject.IsResourceObject && !_fieldOptRestrictionObject.IsNamedObject)
				{
					((InternalIObject) _fieldOptRestrictionObject).InternalGetChildSubObjects(childObjects);
				}
				if(_fieldOptRestrictionTarget != null && !_fieldOptRestrictionTarget.IsResourceObject && !_fieldOptRestrictionTarget.IsNamedObject)
				{
					((InternalIObject) _fieldOptRestrictionTarget).InternalGetChildSubObjects(childObjects);
				}
				if(_fieldRestrictionTargetExt != null && !_fieldRestrictionTargetExt.IsResourceObject && !_fieldRestrictionTargetExt.IsNamedObject)
				{
					((InternalIObject) _fieldRestrictionTargetExt).InternalGetChildSubObjects(childObjects);
				}
				if(_fieldRestrictionObjectExt != null && !_fieldRestrictionObjectExt.IsResourceObject && !_fieldRestrictionObjectExt.IsNamedObject)
				{
					((InternalIObject) _fieldRestrictionObjectExt).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("OptRestrictionRule.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// Checks whether the object identified by the specified object-id is referenced somewhere in this object hierarchy.
		/// This does not include child objects of child objects.
		/// </summary>
		/// <param name="nOid">Object identifier of the searched object.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widening cast to the long overload.
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Checks whether the object identified by the specified object-id is referenced somewhere in this object hierarchy.
		/// This does not include child objects of child objects.
		/// </summary>
		/// <param name="nOid">Object identifier of the searched object.</param>
		/// <returns></returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Returns true for this rule's own OID, or for any reference whose OID matches or
				// whose own check finds it, in the usual order. OnInternalIsReferencedInHierarchy
				// decides when nothing matched.
				if (OID_Long == nOid)
				{
					return true;
				}
				if(_fieldOptRestrictionObject != null)
				{
					if (_fieldOptRestrictionObject.OID_Long == nOid)
					{
						return true;
					}
					
					if(((InternalIObject) _fieldOptRestrictionObject).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if(_fieldOptRestrictionTarget != null)
				{
					if (_fieldOptRestrictionTarget.OID_Long == nOid)
					{
						return true;
					}
					
					if(((InternalIObject) _fieldOptRestrictionTarget).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if(_fieldRestrictionTargetExt != null)
				{
					if (_fieldRestrictionTargetExt.OID_Long == nOid)
					{
						return true;
					}
					
					if(((InternalIObject) _fieldRestrictionTargetExt).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if(_fieldRestrictionObjectExt != null)
				{
					if (_fieldRestrictionObjectExt.OID_Long == nOid)
					{
						return true;
					}
					
					if(((InternalIObject) _fieldRestrictionObjectExt).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("OptRestrictionRule.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		#endregion
	}
}
