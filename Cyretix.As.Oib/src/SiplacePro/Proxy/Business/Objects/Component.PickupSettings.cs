/*
 * Property setters on the Component proxy write each change to a remote server through a channel
 * before updating the locally cached field. Every setter returns early when the value is
 * unchanged, opens a TransactionScope on the session, and then, under LockObject, retries the
 * remote call while the retry counter is below the session's MaxNumberOfRetryAttempts. When the
 * session reports the service as dead and not initializing, a liveness check runs first. After a
 * successful call, the old value goes to RollbackManager, the new value is stored, and the service
 * is marked alive. Communication and socket errors go to ReliableChannelHelper; any other
 * exception is logged and rethrown, so the scope is left uncommitted. DefaultReserveType also
 * keeps the referenced object's parent link and sub-object cache in step, then runs a
 * business-rule check.
 */
using System;
using System.ComponentModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Component Proxy Object
	/// </summary>
	public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase
	{		
		#region RejectFeeder
		/// <summary>
		/// Enables IComponent and IComponentShape to work with a reject feeder.  

		/// Reject feeders function as a storage area for components that fail vision sytem inspections  can be transferred for safe keeping, as a opposed to the reject bin, where the components may be damaged.  Once a component is moved to a reject feeder, users can collect them and return them to the manufacturer.  You cannot pick up components from a reject feeder
		/// </summary>
		[Documentation("Enables IComponent and IComponentShape to work with a reject feeder.  " +
						"Reject feeders function as a storage area for components that fail vision sytem inspections  " +
						"can be transferred for safe keeping, as a opposed to the reject bin, where the components may be damaged.  " +
						"Once a component is moved to a reject feeder, users can collect them and return them to the " +
						"manufacturer.  You cannot pick up components from a reject feeder. " +
						"Default: false")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool RejectFeeder
		{
			// Reads only the cached field, with no server round trip; the value is whatever the
			// last successful setter call or load stored.
			get { return _fieldRejectFeeder; }
			set
			{
				// An unchanged value leaves early, so no transaction is opened, no channel call is
				// made and no rollback entry is recorded.
				if (this._fieldRejectFeeder.Equals(value))
				{
					return;
				}

				// The scope is bound to this object's session. If an exception escapes the loop,
				// Commit below is skipped and the scope is only disposed by the using block.
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					// Counts attempts for this single assignment only; it starts at zero on every
					// call to the setter.
					var retryCounter = 0;

					// Setters that lock the same object cannot interleave their remote write,
					// rollback entry and field update.
					lock (LockObject)
					{
						// Bounds the attempts. With MaxNumberOfRetryAttempts of 3, at most three
						// passes run, and fewer if the helpers advance the counter faster.
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// The liveness probe is used only when the service is flagged dead
								// outside initialization. While the session is initializing, the
								// remote call is attempted directly even if the service is flagged
								// dead.
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
								{
									// The counter is passed by reference, so the probe can change
									// how many passes remain before the loop condition is checked
									// again.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									// Skips the remote write on this pass and goes back to the
									// loop condition, so the IsServiceAlive test runs again with
									// the possibly updated counter.
									continue;
								}

								// The server write comes first. If it throws, neither the rollback
								// entry nor the local field is touched, so the cache keeps the
								// previous value.
								GetChannel().set_RejectFeeder_Long(this.OID_Long, value);

								// The old value must be recorded before the field is overwritten.
								// Swapping these two lines would store the new value as the
								// rollback target.
								RollbackManager.Set(this._fieldRejectFeeder, PropertyId.Component_RejectFeeder, this);
								this._fieldRejectFeeder = value;
								// A completed remote call shows the service is reachable, so the
								// flag is restored for later setters that would otherwise probe
								// first.
								SessionInstance.IsServiceAlive = true;

								// Leaves the retry loop after the first success, so the server
								// receives the value once per successful assignment.
								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								// Transport failures do not leave the setter directly. The helper
								// gets the counter by reference and decides, through it or by
								// throwing, whether another pass happens.
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								// Any other exception is treated as non-retryable. It is logged
								// with the property name, and throw; rethrows it with its original
								// stack trace.
								Logger.DoLog("Component:bool RejectFeeder: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					// Reached once the locked loop ends without an escaping exception; committing
					// happens outside the lock.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region DippingActive
		/// <summary>
		/// Flag that enables dipping for a Component
		/// </summary>
		[Documentation("Flag that enables dipping for a Component")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool DippingActive
		{
			// Cached dipping flag, updated only after the server accepted the write in the setter
			// below.
			get { return _fieldDippingActive; }
			set
			{
				// Example: when the flag is already true, assigning true returns here and makes no
				// channel call.
				if (this._fieldDippingActive.Equals(value))
				{
					return;
				}

				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					var retryCounter = 0;

					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}

								// Uses the same flow as RejectFeeder: remote write keyed by
								// OID_Long, then rollback entry, then cache update.
								GetChannel().set_DippingActive_Long(this.OID_Long, value);

								RollbackManager.Set(this._fieldDippingActive, PropertyId.Component_DippingActive, this);
								this._fieldDippingActive = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Component:bool DippingActive: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region NumberOfRepicks
		/// <summary>
		/// No of Repicks
		/// </summary>
		[RangeValue(1, 255)]
		[Documentation("No of Repicks")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(3)]
		public int NumberOfRepicks
		{
			// Returns the cached repick count. The declared range is 1 to 255, with default 3.
			get { return _fieldNumberOfRepicks; }
			set
			{
				// Ints compare by value, so assigning 3 when 3 is cached does nothing.
				if (this._fieldNumberOfRepicks.Equals(value))
				{
					return;
				}

				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					var retryCounter = 0;

					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}

								// The setter itself forwards the int as given. For example,
								// assigning 5 sends 5 for this OID, with no range check in this
								// code.
								GetChannel().set_NumberOfRepicks_Long(this.OID_Long, value);

								// Rollback records the previous count, for example 3, before the
								// field becomes 5.
								RollbackManager.Set(this._fieldNumberOfRepicks, PropertyId.Component_NumberOfRepicks, this);
								this._fieldNumberOfRepicks = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Component:int NumberOfRepicks: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		#endregion
		
		#region DefaultReserveType
		/// <summary>
		/// Reference to the default ReserverType for this Component.
		/// </summary>
		[Documentation("Reference to the default ReserverType for this Component.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		[DefaultValue(null)]
		public IReserveType DefaultReserveType
		{
			// Returns the cached reference, which may be null when no default reserve type is set.
			get { return _fieldDefaultReserveType; }
			set
			{
				// Equals is only consulted when a reference is cached. With a null field, even
				// assigning null continues to the server call below.
				if ((this._fieldDefaultReserveType != null) && this._fieldDefaultReserveType.Equals(value))
				{
					return;
				}

				// Runs before the transaction and lock are taken, so if it throws, nothing is sent
				// and no rollback entry is made.
				ValidateObjectSessionInstances(value);

				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					var retryCounter = 0;

					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}

								// Uses reference inequality on the interface. The previously
								// referenced object is detached from this parent and removed from
								// the sub-object cache before being replaced or cleared.
								if ((this._fieldDefaultReserveType != null) && (this._fieldDefaultReserveType != value))
								{
									((ObjectBase)this._fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull();
								}
								// The non-null branch sends the referenced object's OID_Long; the
								// else branch sends null to clear the reference on the server.
								if (value != null)
								{
									// Only the identifier crosses the channel; the server resolves
									// the referenced object from OID_Long.
									GetChannel().set_DefaultReserveType_Long(OID_Long, value.OID_Long);

									// The previous reference, possibly null, is kept for rollback
									// before the field changes.
									RollbackManager.Set(this._fieldDefaultReserveType, PropertyId.Component_DefaultReserveTypeRef, this);
									// After storing, the new object is parented to this component
									// and added to the server-object sub-object cache. This
									// mirrors the detach step done for the old object.
									_fieldDefaultReserveType = value;

									((ObjectBase)this._fieldDefaultReserveType).SetParent(this, false, true);
									((ObjectBase)this._fieldDefaultReserveType).AddToServerObjectSubObjectCache(this);
								}
								else
								{
									// Passing null as the OID clears the reference on the server
									// side.
									GetChannel().set_DefaultReserveType_Long(OID_Long, null);

									RollbackManager.Set(this._fieldDefaultReserveType, PropertyId.Component_DefaultReserveTypeRef, this);
									// No parent or cache work is needed here, because the old
									// object was already detached above when it was not null.
									_fieldDefaultReserveType = null;
								}
								// Set in both branches, since either channel call completing shows
								// the service answered.
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Component:ProxyBizi.IReserveType DefaultReserveType: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					// Commit runs before the business-rule hook below, so the hook sees the
					// committed assignment.
					transactionScope.Commit();
				}

				// Called outside the lock and after the scope is disposed. It is skipped on the
				// early return and whenever an exception escapes the setter.
				OnBusinessRuleCheckSetDefaultReserveType();
			}
		}
		#endregion

		#region Comments
		/// <summary>
		/// Collection of Comments.
		/// </summary>
		[Documentation("Collection of Comments.")]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DictionaryProxy<int, string> Comments { get { return _fieldComments; } }
		#endregion

		#region Pitch
		/// <summary>
		/// 
		/// Global Pitch value of the component. (spacing between successive components).

		/// This value overwrites the pitch entries in the componentshape (in case it's not zero). It get?s itself overwritten by the pitch values 
		/// entered in the feeder offset for each assigned feeder (in case there is a value higher that zero)In general: values of the component always overwrite values of the component shape.
		/// </summary>
		[RangeValue(0, 999)]
		[Documentation("Global Pitch value of the component. (spacing between successive components).  " +
						"This value overwrites the pitch entries in the componentshape (in case it's not zero). It get?s itself overwritten by the pitch values " +
						"entered in the feeder offset for each assigned feeder (in case there is a value higher that zero)" +
						"In general: values of the component always overwrite values of the component shape.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		public int Pitch
		{
			// Cached pitch. The declared range is 0 to 999 and the default is 0, which per the
			// documentation leaves the component shape's pitch in effect.
			get { return _fieldPitch; }
			set
			{
				// Example: changing 0 to 4 continues, while 4 to 4 returns with no server traffic.
				if (this._fieldPitch.Equals(value))
				{
					return;
				}

				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					var retryCounter = 0;

					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}

								// The value is sent as is; nothing here compares it with shape or
								// feeder pitches.
								GetChannel().set_Pitch_Long(this.OID_Long, value);

								// Rollback stores the prior pitch, for example 0, so undo restores
								// the shape-driven state.
								RollbackManager.Set(this._fieldPitch, PropertyId.Component_Pitch, this);
								this._fieldPitch = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Component:int Pitch: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region ComponentType
		/// <summary>
		/// Defines possible types components according its functional usage.This can cause that special placement process technologies have to be used.
		/// </summary>
		[Documentation("Defines possible types components according its functional usage." +
						"This can cause that special placement process technologies have to be used.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(ComponentType.Undefined)]
		public ComponentType ComponentType
		{
			// Returns the cached enum. The default Undefined comes from the DefaultValue
			// attribute.
			get { return _fieldComponentType; }
			set
			{
				// Enum Equals compares underlying values, so reassigning the same member returns
				// early.
				if (this._fieldComponentType.Equals(value))
				{
					return;
				}

				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					var retryCounter = 0;

					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}

								// The enum crosses the channel as its numeric value. Renumbering
								// ComponentType members would change what the server receives for
								// the same member.
								GetChannel().set_ComponentType_Int_Long(this.OID_Long, (int)value);

								// The rollback entry and the cached field hold the enum itself,
								// not the int that was sent.
								RollbackManager.Set(this._fieldComponentType, PropertyId.Component_ComponentType, this);
								this._fieldComponentType = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Component:ProxyBizTypes.ComponentType ComponentType: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region ShortageTracking
		/// <summary>
		/// Selects a component for shortage tracking.
		/// </summary>
		[Documentation("Selects a component for shortage tracking.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool ShortageTracking
		{
			// Cached shortage-tracking flag, changed only through the retrying setter below.
			get { return _fieldShortageTracking; }
			set
			{
				if (this._fieldShortageTracking.Equals(value))
				{
					return;
				}

				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					var retryCounter = 0;

					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}

								// Same sequence as the other bool setters: server write, rollback
								// entry with the old flag, cache update.
								GetChannel().set_ShortageTracking_Long(this.OID_Long, value);

								RollbackManager.Set(this._fieldShortageTracking, PropertyId.Component_ShortageTracking, this);
								this._fieldShortageTracking = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Component:bool ShortageTracking: Got exception!", Logger.LogLevel.Error, e);
								// Rethrowing skips Commit, so a failure here leaves this
								// transaction scope uncommitted.
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region OrientationCheckByOperator
		/// <summary>
		/// Specifies that the orientation of the component has to be checked by the
		///   operator, whenever a component is setup on the station. This includes especially the refill operations. 
		/// </summary>
		[Documentation("Specifies that the orientation of the component has to be checked by the" +
						" operator, whenever a component is setup on the station. This includes especially the refill operations.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool OrientationCheckByOperator
		{
			// Cached flag that marks the component for an operator orientation check.
			get { return _fieldOrientationCheckByOperator; }
			set
			{
				if (this._fieldOrientationCheckByOperator.Equals(value))
				{
					return;
				}

				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					var retryCounter = 0;

					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}

								// Written remotely before the cache changes, so a failed write
								// leaves the getter returning the old flag.
								GetChannel().set_OrientationCheckByOperator_Long(this.OID_Long, value);

								// The previous flag is captured for rollback under this property's
								// own PropertyId, separate from the other flags.
								RollbackManager.Set(this._fieldOrientationCheckByOperator, PropertyId.Component_OrientationCheckByOperator, this);
								this._fieldOrientationCheckByOperator = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Component:bool OrientationCheckByOperator: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region MeasurePickupPositionPerPick
		/// <summary>
		/// Specifies that the station has to measure the pickup position of the component before 
		///   pickup for each pick.
		/// </summary>
		[Documentation("Specifies that the station has to measure the pickup position of the component before " +
						"pickup for each pick.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool MeasurePickupPositionPerPick
		{
			// Cached flag for measuring the pickup position on every pick.
			get { return _fieldMeasurePickupPositionPerPick; }
			set
			{
				if (this._fieldMeasurePickupPositionPerPick.Equals(value))
				{
					return;
				}

				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					var retryCounter = 0;

					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
									continue;
								}

								// Sends the new flag for this component's OID_Long; on a transport
								// failure the loop retries it under the same lock.
								GetChannel().set_MeasurePickupPositionPerPick_Long(this.OID_Long, value);

								RollbackManager.Set(this._fieldMeasurePickupPositionPerPick, PropertyId.Component_MeasurePickupPositionPerPick, this);
								this._fieldMeasurePickupPositionPerPick = value;
								// Marks the service alive only after the write and the cache
								// update succeeded.
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								Logger.DoLog("Component:bool MeasurePickupPositionPerPick: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					// Commits this single-property change; each setter call runs its own
					// transaction scope.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region ExternalLinks
		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		[Documentation("Collection which contains references to external documents.")]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ListProxy<ExternalLink> ExternalLinks { get { return _fieldExternalLinks; } }
		#endregion
	}
}
