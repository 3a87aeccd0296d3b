/*
 * Sends changes to a component shape's barcode fiducial, Pin1 check, placement accuracy, odd-shape
 * and board-lock settings to the server through the session's channel, and keeps a local copy of
 * each one. The plain getters return that copy without any remote call. Every setter follows the
 * same sequence: return early if the value is unchanged, open a TransactionScope on
 * SessionInstance, take LockObject, then loop writing through GetChannel() until a write succeeds
 * or the retry counter reaches SessionInstance.MaxNumberOfRetryAttempts. After a successful remote
 * write, the old value is handed to RollbackManager, the field is updated and the session is
 * marked alive. The fiducial type reference is instead resolved lazily from a stored id the first
 * time it is read.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Security;
	using System.ComponentModel;
	using System.Net.Sockets;
	using System.ServiceModel;
	using System.Runtime;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;

	using Cyretix.As.Oib.SiplacePro.Proxy;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;

	/// <cat>Application Object (Component Shape)</cat>
	public sealed partial class ComponentShape : ServerObjectBase,
		IRestrictionObjectBase
		, IDeserializationCallback
	{
		#region Properties
		#region General type properties

		/// <summary>
		/// Specifies if the user must teach the component shape in a way,
		/// that the Pin1 can be checked by the vision system.
		/// </summary>
		/// <obj>Application Object (Component Shape)</obj>
		[DefaultValue(typeof(bool),"false")]
		[Documentation("Specifies if the user must teach the component shape in a way, that the Pin1 can be checked by the vision system.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool RequiresPin1Check
		{
			// Returns the local copy only, with no server round-trip, so it reflects the last
			// successful write or whatever filled the field elsewhere in the class.
			get
			{
				return _fieldRequiresPin1Check;
			}

			// This setter shows the write pattern that every other setter in this file repeats
			// with its own field, channel method and PropertyId; the comments here explain the
			// steps once.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool RequiresPin1Check"))
				{
				    // An unchanged value returns here before any transaction, lock or network
				    // call. For example, assigning true when the field is already true records no
				    // rollback entry and sends nothing.
				    if (_fieldRequiresPin1Check.Equals(value))
				    {
				        return;
				    }

				    // The scope is opened before the lock is taken, so the lock has already been
				    // released by the time Commit or disposal of the scope runs.
				    using (var scope = new TransactionScope(SessionInstance))
				    {
				        // Counts attempts for this one assignment only. It is passed by reference
				        // to the ReliableChannelHelper methods, and they are the only code here
				        // that can advance it.
				        var numberOfRetriesCounter = 0;
				        // LockObject serialises concurrent writes on this instance and stays held
				        // through every retry, including the remote calls, so a slow server blocks
				        // other setters on the same object.
				        lock (LockObject)
				        {
				            // The loop ends either at the break after a successful write or when
				            // the counter reaches the session maximum. If that maximum is 0, the
				            // body never runs and the field keeps its old value.
				            while (numberOfRetriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    // When the session is not known to be alive and is not
				                    // initializing, this pass attempts no write and runs the alive
				                    // check instead. For example, IsServiceAlive false with
				                    // IsInitializing true still takes the else branch and writes.
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        // The counter goes in by reference, so the alive check can
				                        // use up attempts; the next pass reads IsServiceAlive
				                        // again.
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
				                            ref numberOfRetriesCounter);
				                    }
				                    else
				                    {
				                        // The remote write comes first, so nothing local changes
				                        // if it throws and the catch blocks decide whether to
				                        // retry.
				                        GetChannel().set_RequiresPin1Check_Long(OID_Long, value);
				                        // Records the old value under this property's id. It must
				                        // run before the field is overwritten, otherwise the
				                        // rollback entry would hold the new value instead.
				                        RollbackManager.Set(_fieldRequiresPin1Check,
				                            PropertyId.ComponentShape_RequiresPin1Check, this);
				                        // The local copy changes only after the server call
				                        // returned without an exception.
				                        _fieldRequiresPin1Check = value;
				                        // A call that succeeded shows the service answered, so the
				                        // flag is set and later writes skip the alive check.
				                        SessionInstance.IsServiceAlive = true;
				                        // Leaving the loop here is the only way a write counts as
				                        // done; without it the same value would be sent again on
				                        // every remaining attempt.
				                        break;
				                    }
				                }
				                catch (CommunicationException ex)
				                {
				                    // Communication faults are treated as retryable. The helper
				                    // gets the counter by reference and the loop continues with
				                    // the next pass.
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (SocketException ex)
				                {
				                    // Socket errors get the same retry handling as communication
				                    // faults.
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    // Any other exception is logged with the property name, so a
				                    // failure can be traced to this setter.
				                    Logger.DoLog("ComponentShape:bool RequiresPin1Check: Got exception!",
				                        Logger.LogLevel.Error, ex);
				                    // Rethrowing with a bare throw keeps the original stack and
				                    // leaves the using block without reaching Commit.
				                    throw;
				                }
				            }
				        }
				        // Commit also runs when the loop ran out of attempts without a successful
				        // write; in that case the field and RollbackManager are left untouched.
				        scope.Commit();
				    }
				}
			}
		}

		/// <summary>
		/// Offset Vector X of optional barcode fiducial.
		/// </summary>
		/// <obj>Application Object (Component Shape)</obj>
		[RangeValue(-500, 500)]
		[DefaultValue(typeof(double),"0")]
		[Documentation("Offset Vector X of optional barcode fiducial.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetBarcodeFiducialX
		{
			// Returns the cached offset without contacting the server.
			get
			{
				return _fieldOffsetBarcodeFiducialX;
			}

			// Same write sequence as RequiresPin1Check. The setter does not check the
			// RangeValue(-500, 500) bounds itself, so a value such as 750 is passed to the channel
			// call unchanged.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetBarcodeFiducialX"))
				{
				    // double.Equals treats two NaN values as equal, so assigning NaN over NaN
				    // returns here. It also treats 0.0 and -0.0 as equal, so switching between
				    // them never reaches the server.
				    if (_fieldOffsetBarcodeFiducialX.Equals(value))
				    {
				        return;
				    }

				    using (var scope = new TransactionScope(SessionInstance))
				    {
				        var numberOfRetriesCounter = 0;
				        lock (LockObject)
				        {
				            while (numberOfRetriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
				                            ref numberOfRetriesCounter);
				                    }
				                    else
				                    {
				                        // The channel method takes this object's OID_Long to
				                        // identify the shape on the server, followed by the new
				                        // offset.
				                        GetChannel().set_OffsetBarcodeFiducialX_Long(OID_Long, value);
				                        RollbackManager.Set(_fieldOffsetBarcodeFiducialX,
				                            PropertyId.ComponentShape_OffsetBarcodeFiducialX, this);
				                        // Updated only after the remote write and rollback record,
				                        // so the getter never shows a value the server has not
				                        // accepted.
				                        _fieldOffsetBarcodeFiducialX = value;
				                        SessionInstance.IsServiceAlive = true;
				                        break;
				                    }
				                }
				                catch (CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Logger.DoLog("ComponentShape:double OffsetBarcodeFiducialX: Got exception!",
				                        Logger.LogLevel.Error, ex);
				                    // Rethrown after logging; no retry is made for errors other
				                    // than communication and socket faults.
				                    throw;
				                }
				            }
				        }
				        // Runs after the lock is released, whether or not a write succeeded within
				        // the allowed attempts.
				        scope.Commit();
				    }
				}
			}
		}

		/// <summary>
		/// Offset Vector Y of optional barcode fiducial.
		/// </summary>
		/// <obj>Application Object (Component Shape)</obj>
		[RangeValue(-500, 500)]
		[DefaultValue(typeof(double),"0")]
		[Documentation("Offset Vector Y of optional barcode fiducial.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetBarcodeFiducialY
		{
			get
			{
				// Returns the cached offset without contacting the server.
				return _fieldOffsetBarcodeFiducialY;
			}

			// Same write sequence as OffsetBarcodeFiducialX, including the unchecked
			// RangeValue(-500, 500) bounds and the double.Equals comparison.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetBarcodeFiducialY"))
				{
				    if (_fieldOffsetBarcodeFiducialY.Equals(value))
				    {
				        return;
				    }

				    using (var scope = new TransactionScope(SessionInstance))
				    {
				        var numberOfRetriesCounter = 0;
				        lock (LockObject)
				        {
				            while (numberOfRetriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
				                            ref numberOfRetriesCounter);
				                    }
				                    else
				                    {
				                        // Sent to the server before any local state changes, so a
				                        // failed call leaves the Y offset as it was.
				                        GetChannel().set_OffsetBarcodeFiducialY_Long(OID_Long, value);
				                        // The old Y offset is recorded under its own PropertyId,
				                        // separate from the X offset, so each axis rolls back on
				                        // its own.
				                        RollbackManager.Set(_fieldOffsetBarcodeFiducialY,
				                            PropertyId.ComponentShape_OffsetBarcodeFiducialY, this);
				                        _fieldOffsetBarcodeFiducialY = value;
				                        SessionInstance.IsServiceAlive = true;
				                        break;
				                    }
				                }
				                catch (CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Logger.DoLog("ComponentShape:double OffsetBarcodeFiducialY: Got exception!",
				                        Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}
        #endregion

		#region Locator type properties
		/// <summary>
		/// Reference to the optional barcode fiducial type.
		/// </summary>
		/// <obj>Application Object (Component Shape)</obj>
		[Documentation("Reference to the optional barcode fiducial type.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public FiducialType BarcodeFiducialType
		{
			// Resolves the referenced fiducial type lazily: the id is stored separately and only
			// turned into an object on first access.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.FiducialType BarcodeFiducialType"))
				{
				    try
				    {
				        // Resolution happens only when no object is cached yet and the stored id
				        // is loaded. With no loaded id the getter returns null without any lookup.
				        if ((_fieldBarcodeFiducialType == null) && (_fieldBarcodeFiducialTypeId.IsLoaded))
				        {
				            // The helper is given the session and the stored id and returns the
				            // shared instance for that id, creating it if needed. The result is
				            // cached, so later reads skip the lookup.
				            _fieldBarcodeFiducialType =
				                ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(
				                    SessionInstance, _fieldBarcodeFiducialTypeId);
				        }
				        // Returns null either when no reference is set or when the id was not
				        // loaded.
				        return _fieldBarcodeFiducialType;
				    }
				    catch (Exception ex)
				    {
				        Logger.DoLog("ComponentShape:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!",
				            Logger.LogLevel.Error, ex);
				        // Lookup failures are logged and rethrown; the cached field stays null, so
				        // the next read tries again.
				        throw;
				    }
				}
			}

			// Keeps the cached object and the stored id in step: both are changed together only
			// after the server accepts the new reference.
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialType BarcodeFiducialType"))
				{
				    // Returns early when the cached object already equals the new value, or when
				    // both the stored id and the new value are empty. If an id is loaded but not
				    // yet resolved, the object comparison is skipped and even the same reference
				    // is sent again.
				    if (((_fieldBarcodeFiducialType != null) && (_fieldBarcodeFiducialType.Equals(value))) ||
				        ((!_fieldBarcodeFiducialTypeId.IsLoaded) && (value == null)))
				    {
				        return;
				    }

				    // Runs before any transaction or lock is taken, and checks the new value
				    // against this object's session.
				    ValidateObjectSessionInstances(value);

				    using (var scope = new TransactionScope(SessionInstance))
				    {
				        var numberOfRetriesCounter = 0;
				        lock (LockObject)
				        {
				            while (numberOfRetriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
				                            ref numberOfRetriesCounter);
				                    }
				                    else
				                    {
				                        // Setting and clearing use different channel methods, so
				                        // the null case needs its own branch.
				                        if (value != null)
				                        {
				                            // Only the referenced object's OID_Long is sent, not
				                            // the object itself.
				                            GetChannel().set_BarcodeFiducialTypeRef_Long(OID_Long, value.OID_Long);
				                            // The stored id is updated first so that the lazy
				                            // getter would resolve to the same object if the cache
				                            // were dropped.
				                            _fieldBarcodeFiducialTypeId.SetOID(value.OID_Long, SessionInstance);
				                            // The previous cached object, possibly null if it was
				                            // never resolved, goes to RollbackManager before being
				                            // replaced.
				                            RollbackManager.Set(_fieldBarcodeFiducialType,
				                                PropertyId.ComponentShape_BarcodeFiducialTypeRef, this);
				                            _fieldBarcodeFiducialType = value;
				                        }
				                        else
				                        {
				                            // Clearing sends null through a separate channel
				                            // method rather than an OID of 0.
				                            GetChannel().set_BarcodeFiducialType_Long(OID_Long, null);
				                            // An OID of 0 is stored locally to mark the reference
				                            // as empty, which the early-return check and the
				                            // getter then read through IsLoaded.
				                            _fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
				                            RollbackManager.Set(_fieldBarcodeFiducialType,
				                                PropertyId.ComponentShape_BarcodeFiducialTypeRef, this);
				                            _fieldBarcodeFiducialType = null;
				                        }

				                        SessionInstance.IsServiceAlive = true;
				                        break;
				                    }
				                }
				                catch (CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Logger.DoLog("ComponentShape:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!",
				                        Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}
		#endregion

		#region Enum type properties
		#region Normal enumeration

		/// <summary>
		/// Angle of the barcode fiducial in [rad]
		/// </summary>
		/// <obj>Application Object (Component Shape)</obj>
		[DefaultValue(typeof(double),"0")]
		[Documentation("Angle of the barcode fiducial in [rad]")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double BarcodeFiducialAngle
		{
			// Returns the cached angle in radians without contacting the server.
			get
			{
				return _fieldBarcodeFiducialAngle;
			}

			// Same write sequence as RequiresPin1Check. No range is declared or checked, so an
			// angle such as 7.0 rad is sent as given, not normalised.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double BarcodeFiducialAngle"))
				{
				    if (_fieldBarcodeFiducialAngle.Equals(value))
				    {
				        return;
				    }

				    using (var scope = new TransactionScope(SessionInstance))
				    {
				        var numberOfRetriesCounter = 0;
				        lock (LockObject)
				        {
				            while (numberOfRetriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
				                            ref numberOfRetriesCounter);
				                    }
				                    else
				                    {
				                        // The angle goes to the server first; the local field
				                        // follows only after this call returns.
				                        GetChannel().set_BarcodeFiducialAngle_Long(OID_Long, value);
				                        RollbackManager.Set(_fieldBarcodeFiducialAngle,
				                            PropertyId.ComponentShape_BarcodeFiducialAngle, this);
				                        _fieldBarcodeFiducialAngle = value;
				                        SessionInstance.IsServiceAlive = true;
				                        break;
				                    }
				                }
				                catch (CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Logger.DoLog("ComponentShape:double BarcodeFiducialAngle: Got exception!",
				                        Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}
		#endregion

		#region Bit decoded enumeration
		/// <summary>
		/// The standard deviation of the position accuracy which must be reached. Used in conjunction with precision class and placement accuracy attribute.
		/// </summary>
		/// <obj>Application Object (Component Shape)</obj>
		[DefaultValue(typeof(StandardDeviationClass),"Sigma_3")]
		[Documentation("The standard deviation of the position accuracy which must be reached. Used in conjunction with precision class and placement accuracy attribute.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public StandardDeviationClass PlacementAccuracyStandardDeviation
		{
			get
			{
				// Returns the cached enum value; its default per the attribute is Sigma_3.
				return _fieldPlacementAccuracyStandardDeviation;
			}

			// Same write sequence as RequiresPin1Check, except that the enum is sent as its
			// underlying integer.
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.StandardDeviationClass PlacementAccuracyStandardDeviation"))
				{
				    // Enum Equals compares underlying values, so reassigning the current member
				    // returns here.
				    if (_fieldPlacementAccuracyStandardDeviation.Equals(value))
				    {
				        return;
				    }

				    using (var scope = new TransactionScope(SessionInstance))
				    {
				        var numberOfRetriesCounter = 0;
				        lock (LockObject)
				        {
				            while (numberOfRetriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
				                            ref numberOfRetriesCounter);
				                    }
				                    else
				                    {
				                        // The cast sends the member's numeric value, so the server
				                        // and this enum must agree on those numbers. Any int cast
				                        // to the enum, even one without a named member, would also
				                        // be passed through.
				                        GetChannel()
				                            .set_PlacementAccuracyStandardDeviation_Int_Long(OID_Long,
				                                (int) value);
				                        // The rollback entry stores the enum value itself, not the
				                        // int sent over the channel.
				                        RollbackManager.Set(
				                            _fieldPlacementAccuracyStandardDeviation,
				                            PropertyId.
				                                ComponentShape_PlacementAccuracyStandardDeviation, this);
				                        _fieldPlacementAccuracyStandardDeviation = value;
				                        SessionInstance.IsServiceAlive = true;
				                        break;
				                    }
				                }
				                catch (CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Logger.DoLog(
				                        "ComponentShape:ProxyBizTypes.StandardDeviationClass PlacementAccuracyStandardDeviation: Got exception!",
				                        Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}
		#endregion
		#endregion

		#region Value type properties
		/// <summary>
		/// Accuracy in position which a placed component of this shape must reach. Unit: [Micro Meters]. Used in conjunction with the precision class and placement accuracy standard deviation.
		/// </summary>
		/// <obj>Application Object (Component Shape)</obj>
		[RangeValue(1,1000)]
		[DefaultValue(typeof(int),"25")]
		[Documentation("Accuracy in position which a placed component of this shape must reach. Unit: [Micro Meters]. Used in conjunction with the precision class and placement accuracy standard deviation.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int PlacementAccuracy
		{
			get
			{
				// Returns the cached accuracy in micrometres without contacting the server.
				return _fieldPlacementAccuracy;
			}

			// Same write sequence as RequiresPin1Check. The RangeValue(1, 1000) bounds are not
			// checked here, so 0 or a negative value is sent to the channel unchanged.
			set
			{
				using (new Log4NetRuntimeContextScope("set_int PlacementAccuracy"))
				{
				    if (_fieldPlacementAccuracy.Equals(value))
				    {
				        return;
				    }

				    using (var scope = new TransactionScope(SessionInstance))
				    {
				        var numberOfRetriesCounter = 0;
				        lock (LockObject)
				        {
				            while (numberOfRetriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
				                            ref numberOfRetriesCounter);
				                    }
				                    else
				                    {
				                        // Passes the int directly; unlike the enum setter, no
				                        // conversion is needed.
				                        GetChannel().set_PlacementAccuracy_Long(OID_Long, value);
				                        RollbackManager.Set(_fieldPlacementAccuracy,
				                            PropertyId.ComponentShape_PlacementAccuracy, this);
				                        _fieldPlacementAccuracy = value;
				                        SessionInstance.IsServiceAlive = true;
				                        break;
				                    }
				                }
				                catch (CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Logger.DoLog("ComponentShape:int PlacementAccuracy: Got exception!",
				                        Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}

		/// <summary>
		/// Enables the measurement function for odd shaped components in SIPLACE Vision.
		/// These functions require a separate license.
		/// </summary>
		/// <obj>Application Object (Component Shape)</obj>
		[DefaultValue(typeof(bool),"false")]
		[Documentation("Enables the measurement function for odd shaped components in SIPLACE Vision. These functions require a separate license.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool EnableOddShapedHandling
		{
			get
			{
				// Returns the cached flag without contacting the server.
				return _fieldEnableOddShapedHandling;
			}

			// Same write sequence as RequiresPin1Check. Only a change from the cached value
			// triggers a server call.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool EnableOddShapedHandling"))
				{
				    if (_fieldEnableOddShapedHandling.Equals(value))
				    {
				        return;
				    }

				    using (var scope = new TransactionScope(SessionInstance))
				    {
				        var numberOfRetriesCounter = 0;
				        lock (LockObject)
				        {
				            while (numberOfRetriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
				                            ref numberOfRetriesCounter);
				                    }
				                    else
				                    {
				                        // The flag is written to the server before the local copy
				                        // is changed, so a failed call leaves both unchanged.
				                        GetChannel().set_EnableOddShapedHandling_Long(OID_Long, value);
				                        RollbackManager.Set(_fieldEnableOddShapedHandling,
				                            PropertyId.ComponentShape_EnableOddShapedHandling, this);
				                        _fieldEnableOddShapedHandling = value;
				                        SessionInstance.IsServiceAlive = true;
				                        break;
				                    }
				                }
				                catch (CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Logger.DoLog("ComponentShape:bool EnableOddShapedHandling: Got exception!",
				                        Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        scope.Commit();
				    }
				}
			}
		}

		/// <summary>
		/// Activates a check at the station for to verify that a component with board locks is snapped in correctly.
		/// Used in conjunction with SnapInCheckZThreshold.
		/// </summary>
		/// <obj>Application Object (Component Shape)</obj>
		[DefaultValue(typeof(bool),"false")]
		[Documentation("Activates a check at the station for to verify that a component with board locks is snapped in correctly. Used in conjunction with SnapInCheckZThreshold.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool CheckBoardLockSnapIn
		{
			get
			{
				// Returns the cached flag without contacting the server.
				return _fieldCheckBoardLockSnapIn;
			}

			// Same write sequence as RequiresPin1Check. This setter does not touch any related
			// threshold value, only this flag.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool CheckBoardLockSnapIn"))
				{
				    if (_fieldCheckBoardLockSnapIn.Equals(value))
				    {
				        return;
				    }

				    using (var scope = new TransactionScope(SessionInstance))
				    {
				        var numberOfRetriesCounter = 0;
				        lock (LockObject)
				        {
				            while (numberOfRetriesCounter < SessionInstance.MaxNumberOfRetryAttempts)
				            {
				                try
				                {
				                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    {
				                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,
				                            ref numberOfRetriesCounter);
				                    }
				                    else
				                    {
				                        // The server receives the new flag first; the rollback
				                        // record and local field follow only on success.
				                        GetChannel().set_CheckBoardLockSnapIn_Long(OID_Long, value);
				                        RollbackManager.Set(_fieldCheckBoardLockSnapIn,
				                            PropertyId.ComponentShape_CheckBoardLockSnapIn, this);
				                        _fieldCheckBoardLockSnapIn = value;
				                        SessionInstance.IsServiceAlive = true;
				                        break;
				                    }
				                }
				                catch (CommunicationException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (SocketException ex)
				                {
				                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesCounter, ex,
				                        SessionInstance);
				                }
				                catch (Exception ex)
				                {
				                    Logger.DoLog("ComponentShape:bool CheckBoardLockSnapIn: Got exception!",
				                        Logger.LogLevel.Error, ex);
				                    throw;
				                }
				            }
				        }
				        // Commit closes the scope opened for this assignment whether the write
				        // succeeded or all attempts were used up.
				        scope.Commit();
				    }
				}
			}
		}
		#endregion
		#endregion
	}
}
