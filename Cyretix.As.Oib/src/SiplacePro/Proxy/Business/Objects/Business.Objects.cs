/*
 * Caches, on the client side, the feeder offset values of a server-side object and writes every
 * change back through a service channel. Each getter returns the cached field without a server
 * call. Each setter skips unchanged values, opens a TransactionScope on the session and takes
 * LockObject. It then sends the value to the server with retries, records the old value with
 * RollbackManager, updates the field and commits. FiducialType differs: it keeps an id alongside
 * the object, resolves the object from that id on first read, and clears the reference by sending
 * null and an id of 0.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Contains the offset values of the vacuum pick up point relative to the center of the component shape feeder slot (of a 
	/// ICSFeeder). In the case of tape feeders the position of the vacuum pick up point will be calculated based on this value, and 
	/// the pitch value of the belonging ComponentShape. In the case of a wafer feeder, the pick up point is absolutely defined by this
	/// value (relative to the center of the slot of the wafer).
	/// </summary>
	public sealed partial class FeederOffset : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Property definitions
		/// <summary>
		/// Angle as expressed in radians to adjust for the component's angle in a feeder. Note: Values set in this property will be 
		/// overwritten by values set in ComponentPackage's Angle property.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Angle as expressed in radians to adjust for the component's angle in a feeder. Note: Values set in this property will be overwritten by values set in ComponentPackage's Angle property.")]
		[Model(true)]
		public double Angle
		{
			// Returns the cached value only, so it is as current as the last successful set or
			// load of this proxy.
			get
			{
				return _fieldAngle;
			}
			set
			{
				// double.Equals compares exactly and treats NaN as equal to NaN, so repeating NaN
				// or the same value opens no transaction, makes no server call and records no undo
				// entry.
				if (_fieldAngle.Equals(value))
				{
					return;
				}
				// The scope wraps the whole retry loop, so the one Commit below covers whichever
				// attempt succeeded.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					// The counter starts at 0 on every set and is passed by ref to the helpers,
					// which are the only code here that can move it toward
					// MaxNumberOfRetryAttempts.
					int retryCount = 0;
					// The lock is held across every attempt, including the network calls and the
					// alive checks, so other code locking the same object waits until this set
					// finishes.
					lock (LockObject)
					{
						// The loop ends on success by break, on an unexpected exception by
						// rethrow, or when retryCount reaches the maximum; in the last case it
						// ends without error, the field keeps its old value, and Commit still
						// runs.
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the session is marked dead outside initialization, no
								// value is sent; the helper checks the service and may change
								// retryCount, and continue re-tests the loop condition before
								// trying again. During initialization the call goes through even
								// if the service is marked dead.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// The server is written before any local state changes, so if this
								// call throws, neither the cache nor the rollback record has been
								// touched.
								GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
								// The old value is recorded under this property's id before the
								// field is overwritten, so an undo can restore the value that was
								// in place before this set.
								RollbackManager.Set(_fieldAngle, PropertyId.FeederOffset_Angle, this);
								_fieldAngle = value;
								// Marking the service alive after a success lets later setters
								// skip the alive check on their first attempt.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException error)
							{
								// Communication failures are handed to the helper along with the
								// counter, and the loop tries again rather than letting the
								// exception out.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
								continue;
							}
							catch (SocketException i)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, i, SessionInstance);
								continue;
							}
							catch (Exception exception)
							{
								// Any other exception is logged with the property name and
								// rethrown, which leaves the using block before Commit is reached.
								Logger.DoLog("FeederOffset:double Angle: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					// This point is reached after a successful write or after the retries run out.
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Time (in ms) the Head is waiting for the component to be available for pick up. Values set in ComponentPackage's 
		/// WaitTime property will overwrite values set those set in this property.
		/// </summary>
		[DefaultValue(0)]
		[RangeValue(0, 360000)]
		[Documentation("Time (in ms) the Head is waiting for the component to be available for pick up. Values set in ComponentPackage's WaitTime property will overwrite values set those set in this property.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int WaitTime
		{
			// Like the other getters, it returns the last value this proxy set or loaded.
			get
			{
				return _fieldWaitTime;
			}
			set
			{
				// Integer equality, so setting 500 when the field already holds 500 returns at
				// once with no server traffic.
				if (_fieldWaitTime.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// No range check happens in this setter, so a value such as -1 or
								// 400000 is sent to the server as it is, even though the attribute
								// gives a range of 0 to 360000.
								GetChannel().set_WaitTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// The old value is saved before it is replaced, the same order the
								// other setters use.
								RollbackManager.Set(_fieldWaitTime, PropertyId.FeederOffset_WaitTime, this);
								_fieldWaitTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException error)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
								continue;
							}
							catch (SocketException i)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, i, SessionInstance);
								continue;
							}
							catch (Exception exception)
							{
								Logger.DoLog("FeederOffset:int WaitTime: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// No of components on the tape after which the tape will be cut
		/// </summary>
		[DefaultValue(4)]
		[RangeValue(1, 255)]
		[Documentation("No of components on the tape after which the tape will be cut")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int ComponentCutOffCount
		{
			get
			{
				return _fieldComponentCutOffCount;
			}
			set
			{
				// With an unchanged value, for example 4 set again when the field holds 4, there
				// is no transaction and no undo entry.
				if (_fieldComponentCutOffCount.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// As with every setter here, the server must accept the value
								// before the cache changes, so a failed call leaves
								// ComponentCutOffCount as it was.
								GetChannel().set_ComponentCutOffCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldComponentCutOffCount, PropertyId.FeederOffset_ComponentCutOffCount, this);
								_fieldComponentCutOffCount = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException error)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
								continue;
							}
							catch (SocketException i)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, i, SessionInstance);
								continue;
							}
							catch (Exception exception)
							{
								Logger.DoLog("FeederOffset:int ComponentCutOffCount: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Offset Vector X of optional fiducial measured from Pickup point.
		/// </summary>
		[DefaultValue(0)]
		[RangeValue(-100, 100)]
		[Documentation("Offset Vector X of optional fiducial measured from Pickup point.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetFiducialX
		{
			get
			{
				return _fieldOffsetFiducialX;
			}
			set
			{
				// The comparison is exact, so 0.1 + 0.2 is not equal to a stored 0.3, and the
				// value is sent to the server even though it differs only by rounding.
				if (_fieldOffsetFiducialX.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// The cast to double changes nothing here, because value is
								// already a double.
								GetChannel().set_OffsetFiducialX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
								RollbackManager.Set(_fieldOffsetFiducialX, PropertyId.FeederOffset_OffsetFiducialX, this);
								_fieldOffsetFiducialX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException error)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
								continue;
							}
							catch (SocketException i)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, i, SessionInstance);
								continue;
							}
							catch (Exception exception)
							{
								Logger.DoLog("FeederOffset:double OffsetFiducialX: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Offset Vector Y of optional fiducial measured from Pickup point.
		/// </summary>
		[DefaultValue(0)]
		[RangeValue(-100, 100)]
		[Documentation("Offset Vector Y of optional fiducial measured from Pickup point.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetFiducialY
		{
			get
			{
				return _fieldOffsetFiducialY;
			}
			set
			{
				if (_fieldOffsetFiducialY.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// Same order as OffsetFiducialX: the server is written first, then
								// the rollback record, then the cache.
								GetChannel().set_OffsetFiducialY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
								RollbackManager.Set(_fieldOffsetFiducialY, PropertyId.FeederOffset_OffsetFiducialY, this);
								_fieldOffsetFiducialY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException error)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
								continue;
							}
							catch (SocketException i)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, i, SessionInstance);
								continue;
							}
							catch (Exception exception)
							{
								Logger.DoLog("FeederOffset:double OffsetFiducialY: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Use TypeRef object property to maintain a connection to a live 'type' object (e.g., StationType for Station).
		/// </summary>
		[DefaultValue((string)null)]
		[Documentation("Use TypeRef object property to maintain a connection to a live 'type' object (e.g., StationType for Station).")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditorAttribute("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public FiducialType FiducialType
		{
			get
			{
				// Any failure while resolving the reference is logged under this property's name
				// and rethrown to the caller.
				try
				{
				// Lazy load: the object is resolved only when none is cached and the id holder
				// reports IsLoaded; after that the cached object is returned without another
				// lookup.
				if (_fieldFiducialType == null && this._fieldFiducialTypeId.IsLoaded)
				{
					// The resolved object is kept in the field, so later reads return this same
					// instance until a set replaces it.
					_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldFiducialTypeId);
				}
                return _fieldFiducialType;
				}
				catch (Exception ex)
				{
					Logger.DoLog("FeederOffset:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				} 
			}
			set
			{
				// Returns early in two cases: the cached object equals the new value, or no id is
				// loaded and null is being set, which means there is nothing to clear. If the id
				// is loaded but no object is cached yet, setting null still goes on and clears the
				// id.
				if ((_fieldFiducialType != null && _fieldFiducialType.Equals(value)) || (!this._fieldFiducialTypeId.IsLoaded && value == null))
				{
					return;
				}
				// This check runs before the transaction and the lock, so anything it throws
				// leaves no scope open and nothing sent to the server.
				ValidateObjectSessionInstances(value);
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// Setting a value and clearing one use different channel
								// operations: a non-null value is sent by its OID, while null goes
								// through set_FiducialType_Long.
								if (value != null)
								{
									GetChannel().set_FiducialTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, (long?)value.OID_Long);
									// The id is updated together with the object, so a later
									// getter read after the cache is cleared resolves the same
									// object again.
									this._fieldFiducialTypeId.SetOID(value.OID_Long, SessionInstance);
									// Unlike the primitive setters, the rollback record here is
									// made after the id has changed; what it stores is the
									// previously cached object, which may be null if it was never
									// loaded.
									RollbackManager.Set(_fieldFiducialType, PropertyId.FeederOffset_FiducialTypeRef, this);
									_fieldFiducialType = value;
								}
								else
								{
									GetChannel().set_FiducialType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									// An id of 0 stands for no reference; the cache is then set to
									// null, so the getter has nothing to resolve while the id is
									// not loaded.
									this._fieldFiducialTypeId.SetOID(0L, SessionInstance);
									RollbackManager.Set(_fieldFiducialType, PropertyId.FeederOffset_FiducialTypeRef, this);
									_fieldFiducialType = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException error)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
								continue;
							}
							catch (SocketException i)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, i, SessionInstance);
								continue;
							}
							catch (Exception exception)
							{
								Logger.DoLog("FeederOffset:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					// As in the other setters, Commit runs after a successful write or after the
					// retries run out.
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// No comment available.
		/// </summary>
		[DefaultValue(1)]
		[RangeValue(1, 1000)]
		[Documentation("")]
		[Model(true)]
		public int XFeederTravelProfile
		{
			get
			{
				return _fieldXFeederTravelProfile;
			}
			set
			{
				// An unchanged profile returns here before any session or lock work.
				if (_fieldXFeederTravelProfile.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// The value goes to the server as given; the range of 1 to 1000 in
								// the attribute is not checked in this setter.
								GetChannel().set_XFeederTravelProfile_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldXFeederTravelProfile, PropertyId.FeederOffset_XFeederTravelProfile, this);
								_fieldXFeederTravelProfile = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException error)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
								continue;
							}
							catch (SocketException i)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, i, SessionInstance);
								continue;
							}
							catch (Exception exception)
							{
								Logger.DoLog("FeederOffset:int XFeederTravelProfile: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// This time describes the time needed to switch from another component sort to this one. (e.g. level change.) This 
		/// time is introduced to enable the user to adjust the timing for the wafer feeder.
		/// </summary>
		[DefaultValue(15)]
		[RangeValue(0, 9999)]
		[Documentation("This time describes the time needed to switch from another component sort to this one. (e.g. level change.) This time is introduced to enable the user to adjust the timing for the wafer feeder.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int ComponentChangingTime
		{
			get
			{
				return _fieldComponentChangingTime;
			}
			set
			{
				// Setting the same time again, for example the default 15, returns here without a
				// round trip.
				if (_fieldComponentChangingTime.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// The server call comes first, so if all attempts fail the cached
								// time stays at its previous value.
								GetChannel().set_ComponentChangingTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldComponentChangingTime, PropertyId.FeederOffset_ComponentChangingTime, this);
								_fieldComponentChangingTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException error)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
								continue;
							}
							catch (SocketException i)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, i, SessionInstance);
								continue;
							}
							catch (Exception exception)
							{
								Logger.DoLog("FeederOffset:int ComponentChangingTime: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Pitch (spacing between successive components).  The pitch values defined in the IFeederOffset of a component 
		/// overrides the one which is defined in the IFeederOffset of a ComponentShape.
		/// </summary>
		[DefaultValue(0)]
		[RangeValue(0, 999)]
		[Documentation("Pitch (spacing between successive components).  The pitch values defined in the IFeederOffset of a component overrides the one which is defined in the IFeederOffset of a ComponentShape.")]
		[SPIEditorAttribute("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
		[Lookup("SupportedPitches")]
		[Model(true)]
		public int Pitch
		{
			get
			{
				return _fieldPitch;
			}
			set
			{
				// Only the integer is compared here; whether the value is in the SupportedPitches
				// lookup is not checked in this setter.
				if (_fieldPitch.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// The pitch is sent as an int with the same OID, parent id and
								// server object id that every setter in this class passes.
								GetChannel().set_Pitch_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldPitch, PropertyId.FeederOffset_Pitch, this);
								_fieldPitch = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException error)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
								continue;
							}
							catch (SocketException i)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, i, SessionInstance);
								continue;
							}
							catch (Exception exception)
							{
								Logger.DoLog("FeederOffset:int Pitch: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Contains the pick up position value of a tape feeder, in case it had been changed from the calculated default value. 0 
		/// represents an unchanged value.
		/// </summary>
		[DefaultValue(0)]
		[RangeValue(0, 999)]
		[Documentation("Contains the pick up position value of a tape feeder, in case it had been changed from the calculated default value. 0 represents an unchanged value.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int UserDefinedTapeFeederPickUpPosition
		{
			get
			{
				return _fieldUserDefinedTapeFeederPickUpPosition;
			}
			set
			{
				// Integer equality; setting 0 again when 0 is stored returns at once.
				if (_fieldUserDefinedTapeFeederPickUpPosition.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// Like the other primitive setters, this sends the value, records
								// the old one, updates the cache, and then marks the service
								// alive.
								GetChannel().set_UserDefinedTapeFeederPickUpPosition_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldUserDefinedTapeFeederPickUpPosition, PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition, this);
								_fieldUserDefinedTapeFeederPickUpPosition = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException error)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
								continue;
							}
							catch (SocketException i)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, i, SessionInstance);
								continue;
							}
							catch (Exception exception)
							{
								Logger.DoLog("FeederOffset:int UserDefinedTapeFeederPickUpPosition: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					// The scope is committed whether the loop ended with a successful write or
					// with the retries used up.
					transactionScope.Commit();
				}
			}
		}

		#endregion

	}
}
