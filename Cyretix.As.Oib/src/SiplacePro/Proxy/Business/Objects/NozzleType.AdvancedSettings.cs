/*
 * Exposes nine settings of a nozzle type on a proxy object. Seven have setters that send the new
 * value to a remote service through GetChannel(), record the old value with RollbackManager, and
 * only then update the local field. Every setter follows the same steps: a guard for resource
 * objects, a check that skips unchanged values, a TransactionScope on SessionInstance, a lock on
 * LockObject, and a retry loop bounded by SessionInstance.MaxNumberOfRetryAttempts. Getters return
 * the cached fields without calling the service. ExternalLinks and NozzleContaminationScan have no
 * setter and hand out the held object itself.
 */
#region ** generated code **

using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class NozzleType : ServerObjectBase, IUndo, IDeserializationCallback, ICustomizableResourceObject
	{
		#region ** properties **

		/// <summary> 
		/// Moment of inertia of the nozzle type relative to the Z-Axis used to parameterize the DP Axis drive controller. 
		/// </summary>
		[DefaultValue(0)]
		[RangeValue(0, 1000000)]
		[Documentation("Moment of inertia of the nozzle type relative to the Z-Axis used to parameterize the DP Axis drive controller.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double DpMomentOfInertia
		{
			// Returns the cached field without a remote call, so the value is the last one this
			// proxy sent successfully, or whatever the field was set to elsewhere.
			get
			{
				return _fieldDpMomentOfInertia;
			}
			set
			{
                // The logging context scope covers the whole setter, including the early returns
                // below, so the warning and error messages carry this setter's context label.
                using (new Log4NetRuntimeContextScope("set_double DpMomentOfInertia"))
                {
				    // Resource objects cannot be changed through this setter: it logs a warning
				    // and returns without throwing, so the caller gets no error and the value
				    // stays as it was.
				    if (IsResourceObject)
				    {
				        Logger.DoLog("NozzleType.DpMomentOfInertia: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
				        return;
				    }
				
					// Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. For
					// example, assigning -0.0 while the field holds 0.0 returns here, with no
					// remote call, no rollback entry and no transaction.
					if (_fieldDpMomentOfInertia.Equals(value)) 
						return;
						
	                // The scope is opened before the lock is taken. Commit runs only after the
	                // lock is released and the loop has ended, so an exception that leaves this
	                // block skips Commit and only disposes the scope.
	                using (TransactionScope scope = new TransactionScope(SessionInstance))
	                {
	                    // Nothing in this method increments __retry. It is passed by reference to
	                    // the ReliableChannelHelper calls, so those calls move the loop toward
	                    // MaxNumberOfRetryAttempts. If that limit is zero or less, the loop body
	                    // never runs.
	                    Int32 __retry = 0;
	                    // The lock is held across the remote call, the rollback record and the
	                    // field write, so another setter that locks the same LockObject cannot run
	                    // between these steps.
	                    lock (LockObject)
	                    {
	                        while (__retry < SessionInstance.MaxNumberOfRetryAttempts)
	                        {
	                            try
	                            {
	                                // While the session is initializing, the call is attempted
	                                // even if the service is not marked alive. Otherwise a service
	                                // marked not alive is probed through ForceCheckAlive instead
	                                // of being called, and the loop runs again.
	                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
	                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retry);
	                                else
	                                {
	                                    // The remote set comes first. If it throws, neither the
	                                    // rollback record nor the local field is touched, so the
	                                    // cached value changes only after the service has accepted
	                                    // the new one.
	                                    GetChannel().set_DpMomentOfInertia_Long(OID_Long, value);
										// The previous value must be recorded before the field is
										// overwritten. In the opposite order, the new value would
										// be stored as the one to roll back to.
										RollbackManager.Set(_fieldDpMomentOfInertia, PropertyId.NozzleType_DpMomentOfInertia, this);
										_fieldDpMomentOfInertia = value;
	                                    // A successful call marks the service alive, so the next
	                                    // setter goes straight to the channel. The break then ends
	                                    // the retry loop at once.
	                                    SessionInstance.IsServiceAlive = true;
	                                    break;
	                                }
	                            }
	                            // Retry - garanted by block above
	                            catch (System.ServiceModel.CommunicationException ex)
	                            {
	                                // A communication failure does not leave the loop. The
	                                // exception and the counter go to HandleCommunicationError,
	                                // and the while condition decides whether another attempt
	                                // follows.
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Retry - try to find if the service is still online
	                            catch (System.Net.Sockets.SocketException ex)
	                            {
	                                // Socket failures go to the same handler as communication
	                                // failures, so both count against the same retry limit.
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Other exceptions are not retry
	                            catch (Exception ex)
	                            {
	                                // Any other exception is logged and rethrown with a bare
	                                // throw, which keeps the original stack trace. It leaves the
	                                // lock and the scope without reaching Commit.
	                                Logger.DoLog("NozzleType:double DpMomentOfInertia: Got exception!", Logger.LogLevel.Error, ex);
	                                throw;
	                            }
	                        }
	                    }
	                    // Reached when the loop exits, either by the break after a successful call
	                    // or because __retry is no longer below MaxNumberOfRetryAttempts.
	                    scope.Commit();
	                }
                }
			}
		}

		/// <summary> 
		/// Defines the symmetry of the nozzle cross section: 0- and gt;Rotation symmetric(circle); 90 each 90 degrees the symmetry appears (e.g. square); 180 each 180 degrees appears the symmetry (mirror symmetric); 360 asymmetrical. 
		/// </summary>
		[DefaultValue(RotationSymetryAxisAngle.Axis_180)]
		[Documentation("Defines the symmetry of the nozzle cross section: 0- and gt;Rotation symmetric(circle); 90 each 90 degrees the symmetry appears (e.g. square); 180 each 180 degrees appears the symmetry (mirror symmetric); 360 asymmetrical.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public RotationSymetryAxisAngle RotationSymetryAxisAngle
		{
			// Returns the enum value held locally. The service receives this value as an Int32, as
			// the setter shows.
			get
			{
				return _fieldRotationSymetryAxisAngle;
			}
			set
			{
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.RotationSymetryAxisAngle RotationSymetryAxisAngle"))
                {
				    // For a resource object the stored angle stays the same, and the logged
				    // warning is the only effect of the call.
				    if (IsResourceObject)
				    {
				        Logger.DoLog("NozzleType.RotationSymetryAxisAngle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
				        return;
				    }
				
					// Enum equality compares the underlying values, so assigning Axis_180 while
					// the field already holds Axis_180 returns here without opening a transaction.
					if (_fieldRotationSymetryAxisAngle.Equals(value)) 
						return;
						
	                using (TransactionScope scope = new TransactionScope(SessionInstance))
	                {
	                    Int32 __retry = 0;
	                    lock (LockObject)
	                    {
	                        while (__retry < SessionInstance.MaxNumberOfRetryAttempts)
	                        {
	                            try
	                            {
	                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
	                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retry);
	                                else
	                                {
	                                    // The channel takes the enum's underlying Int32, so the
	                                    // service sees a number rather than a name. The local
	                                    // field and the rollback entry keep the enum type.
	                                    GetChannel().set_RotationSymetryAxisAngle_Int_Long(OID_Long, (Int32)value);
										// The rollback entry pairs the old enum value with
										// PropertyId.NozzleType_RotationSymetryAxisAngle and this
										// object, so the record identifies both the property and
										// the instance.
										RollbackManager.Set(_fieldRotationSymetryAxisAngle, PropertyId.NozzleType_RotationSymetryAxisAngle, this);
										_fieldRotationSymetryAxisAngle = value;
	                                    SessionInstance.IsServiceAlive = true;
	                                    break;
	                                }
	                            }
	                            // Retry - garanted by block above
	                            catch (System.ServiceModel.CommunicationException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Retry - try to find if the service is still online
	                            catch (System.Net.Sockets.SocketException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Other exceptions are not retry
	                            catch (Exception ex)
	                            {
	                                Logger.DoLog("NozzleType:ProxyBizTypes.RotationSymetryAxisAngle RotationSymetryAxisAngle: Got exception!", Logger.LogLevel.Error, ex);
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
		/// Switches the nozzle Id scanning on and off. 
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Switches the nozzle Id scanning on and off.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean IdScan
		{
			// The DefaultValue of false is metadata only. The getter returns whatever the field
			// currently holds.
			get
			{
				return _fieldIdScan;
			}
			set
			{
                using (new Log4NetRuntimeContextScope("set_bool IdScan"))
                {
				    if (IsResourceObject)
				    {
				        Logger.DoLog("NozzleType.IdScan: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
				        return;
				    }
				
					// For a Boolean only a real flip passes this check, so every call that reaches
					// the service toggles the stored flag.
					if (_fieldIdScan.Equals(value)) 
						return;
						
	                using (TransactionScope scope = new TransactionScope(SessionInstance))
	                {
	                    Int32 __retry = 0;
	                    lock (LockObject)
	                    {
	                        while (__retry < SessionInstance.MaxNumberOfRetryAttempts)
	                        {
	                            try
	                            {
	                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
	                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retry);
	                                else
	                                {
	                                    // The flag goes to the service as it is. The field is
	                                    // updated only in the lines after this call, once the call
	                                    // has returned without an exception.
	                                    GetChannel().set_IdScan_Long(OID_Long, value);
										RollbackManager.Set(_fieldIdScan, PropertyId.NozzleType_IdScan, this);
										_fieldIdScan = value;
	                                    SessionInstance.IsServiceAlive = true;
	                                    break;
	                                }
	                            }
	                            // Retry - garanted by block above
	                            catch (System.ServiceModel.CommunicationException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Retry - try to find if the service is still online
	                            catch (System.Net.Sockets.SocketException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Other exceptions are not retry
	                            catch (Exception ex)
	                            {
	                                Logger.DoLog("NozzleType:bool IdScan: Got exception!", Logger.LogLevel.Error, ex);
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
		/// Specified Id, which is used for the nozzle id scan on the station. 
		/// </summary>
		[DefaultValue(0)]
		[RangeValue(0, 999999)]
		[Documentation("Specified Id, which is used for the nozzle id scan on the station.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 ScanId
		{
			// Returns the cached identifier without asking the service.
			get
			{
				return _fieldScanId;
			}
			set
			{
                using (new Log4NetRuntimeContextScope("set_int ScanId"))
                {
				    if (IsResourceObject)
				    {
				        Logger.DoLog("NozzleType.ScanId: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
				        return;
				    }
				
					// Int32 equality: assigning 42 while the field holds 42 returns here, so
					// repeated assignments cost no remote round trip.
					if (_fieldScanId.Equals(value)) 
						return;
						
	                using (TransactionScope scope = new TransactionScope(SessionInstance))
	                {
	                    Int32 __retry = 0;
	                    lock (LockObject)
	                    {
	                        while (__retry < SessionInstance.MaxNumberOfRetryAttempts)
	                        {
	                            try
	                            {
	                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
	                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retry);
	                                else
	                                {
	                                    // The value is passed on without being compared with the
	                                    // RangeValue bounds of 0 to 999999. For example, -1
	                                    // reaches the channel unchanged.
	                                    GetChannel().set_ScanId_Long(OID_Long, value);
										RollbackManager.Set(_fieldScanId, PropertyId.NozzleType_ScanId, this);
										_fieldScanId = value;
	                                    SessionInstance.IsServiceAlive = true;
	                                    break;
	                                }
	                            }
	                            // Retry - garanted by block above
	                            catch (System.ServiceModel.CommunicationException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Retry - try to find if the service is still online
	                            catch (System.Net.Sockets.SocketException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Other exceptions are not retry
	                            catch (Exception ex)
	                            {
	                                Logger.DoLog("NozzleType:int ScanId: Got exception!", Logger.LogLevel.Error, ex);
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
		/// Collection which contains references to external documents. 
		/// </summary>
		[Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			// There is no setter. Callers receive the collection object itself and change its
			// contents instead of replacing it. Per its CollectionType attribute, the items are
			// ExternalLink objects keyed by one part.
			get
			{
				return _fieldExternalLinks;
			}
		}

		/// <summary> 
		/// Marks a Nozzle Type as part of the 03015 advanced technology 
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Marks a Nozzle Type as part of the 03015 advanced technology")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean Supports03015
		{
			get
			{
				return _fieldSupports03015;
			}
			set
			{
                using (new Log4NetRuntimeContextScope("set_bool Supports03015"))
                {
				    // The same resource-object guard applies to this flag: a warning, no
				    // exception, and no change.
				    if (IsResourceObject)
				    {
				        Logger.DoLog("NozzleType.Supports03015: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
				        return;
				    }
				
					if (_fieldSupports03015.Equals(value)) 
						return;
						
	                using (TransactionScope scope = new TransactionScope(SessionInstance))
	                {
	                    Int32 __retry = 0;
	                    lock (LockObject)
	                    {
	                        while (__retry < SessionInstance.MaxNumberOfRetryAttempts)
	                        {
	                            try
	                            {
	                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
	                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retry);
	                                else
	                                {
	                                    // If this call throws a communication or socket exception,
	                                    // the field keeps its old value and the loop may send the
	                                    // same value again on the next pass.
	                                    GetChannel().set_Supports03015_Long(OID_Long, value);
										RollbackManager.Set(_fieldSupports03015, PropertyId.NozzleType_Supports03015, this);
										_fieldSupports03015 = value;
	                                    SessionInstance.IsServiceAlive = true;
	                                    break;
	                                }
	                            }
	                            // Retry - garanted by block above
	                            catch (System.ServiceModel.CommunicationException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Retry - try to find if the service is still online
	                            catch (System.Net.Sockets.SocketException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Other exceptions are not retry
	                            catch (Exception ex)
	                            {
	                                Logger.DoLog("NozzleType:bool Supports03015: Got exception!", Logger.LogLevel.Error, ex);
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
		/// Specifies if the nozzle type has a set of advanced setting parameters 
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Specifies if the nozzle type has a set of advanced setting parameters")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean HasAdvancedSettings
		{
			// Returns the cached flag. The setter's own code does not read or change any other
			// setting when this flag changes.
			get
			{
				return _fieldHasAdvancedSettings;
			}
			set
			{
                using (new Log4NetRuntimeContextScope("set_bool HasAdvancedSettings"))
                {
				    if (IsResourceObject)
				    {
				        Logger.DoLog("NozzleType.HasAdvancedSettings: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
				        return;
				    }
				
					// A no-op assignment returns before the transaction scope, so it neither opens
					// nor commits a transaction.
					if (_fieldHasAdvancedSettings.Equals(value)) 
						return;
						
	                using (TransactionScope scope = new TransactionScope(SessionInstance))
	                {
	                    Int32 __retry = 0;
	                    lock (LockObject)
	                    {
	                        while (__retry < SessionInstance.MaxNumberOfRetryAttempts)
	                        {
	                            try
	                            {
	                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
	                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retry);
	                                else
	                                {
	                                    // Sent as a Boolean, keyed by OID_Long, the same object
	                                    // identifier that every setter in this class uses.
	                                    GetChannel().set_HasAdvancedSettings_Long(OID_Long, value);
										RollbackManager.Set(_fieldHasAdvancedSettings, PropertyId.NozzleType_HasAdvancedSettings, this);
										_fieldHasAdvancedSettings = value;
	                                    SessionInstance.IsServiceAlive = true;
	                                    break;
	                                }
	                            }
	                            // Retry - garanted by block above
	                            catch (System.ServiceModel.CommunicationException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Retry - try to find if the service is still online
	                            catch (System.Net.Sockets.SocketException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Other exceptions are not retry
	                            catch (Exception ex)
	                            {
	                                Logger.DoLog("NozzleType:bool HasAdvancedSettings: Got exception!", Logger.LogLevel.Error, ex);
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
		/// Force which is allowed at maximum for the nozzle. (0.0 means undefined) 
		/// </summary>
		[DefaultValue(0)]
		[RangeValue(0, 9999)]
		[Documentation("Force which is allowed at maximum for the nozzle. (0.0 means undefined)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double AllowedMaximumForce
		{
			// Per its documentation, 0.0 means undefined, and 0.0 is also the DefaultValue, so the
			// getter cannot tell an unset force from one explicitly set to zero.
			get
			{
				return _fieldAllowedMaximumForce;
			}
			set
			{
                using (new Log4NetRuntimeContextScope("set_double AllowedMaximumForce"))
                {
				    if (IsResourceObject)
				    {
				        Logger.DoLog("NozzleType.AllowedMaximumForce: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
				        return;
				    }
				
					// Double.Equals here means that setting 0.0 while the field holds 0.0 returns
					// early, as does setting NaN while the field holds NaN.
					if (_fieldAllowedMaximumForce.Equals(value)) 
						return;
						
	                using (TransactionScope scope = new TransactionScope(SessionInstance))
	                {
	                    Int32 __retry = 0;
	                    lock (LockObject)
	                    {
	                        while (__retry < SessionInstance.MaxNumberOfRetryAttempts)
	                        {
	                            try
	                            {
	                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
	                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retry);
	                                else
	                                {
	                                    // The force goes to the service without being compared
	                                    // with the RangeValue bounds of 0 to 9999. For example,
	                                    // 12000.5 reaches the channel unchanged.
	                                    GetChannel().set_AllowedMaximumForce_Long(OID_Long, value);
										// The rollback entry uses
										// PropertyId.NozzleType_AllowedMaximumForce, so this force
										// can be restored apart from the other settings.
										RollbackManager.Set(_fieldAllowedMaximumForce, PropertyId.NozzleType_AllowedMaximumForce, this);
										_fieldAllowedMaximumForce = value;
	                                    SessionInstance.IsServiceAlive = true;
	                                    break;
	                                }
	                            }
	                            // Retry - garanted by block above
	                            catch (System.ServiceModel.CommunicationException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Retry - try to find if the service is still online
	                            catch (System.Net.Sockets.SocketException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Other exceptions are not retry
	                            catch (Exception ex)
	                            {
	                                Logger.DoLog("NozzleType:double AllowedMaximumForce: Got exception!", Logger.LogLevel.Error, ex);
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
		/// Scan nozzle for solder paste contamination 
		/// </summary>
		[Documentation("Scan nozzle for solder paste contamination")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public NozzleContaminationScan NozzleContaminationScan
		{
			// Read-only composite reference. Any change goes through the members of the returned
			// object, not through a setter on this class.
			get
			{
				return _fieldNozzleContaminationScan;
			}
		}

		/// <summary> 
		/// Determines if a nozzle has an interface which clamps the nozzle with high force. Introduced for Twin head nozzles (5xx) which can handle components up to 240 gramms 
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Determines if a nozzle has an interface which clamps the nozzle with high force. Introduced for Twin head nozzles (5xx) which can handle components up to 240 gramms")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean HighForceNozzleInterfaceClamping
		{
			// Returns the cached clamping flag without calling the service.
			get
			{
				return _fieldHighForceNozzleInterfaceClamping;
			}
			set
			{
                using (new Log4NetRuntimeContextScope("set_bool HighForceNozzleInterfaceClamping"))
                {
				    if (IsResourceObject)
				    {
				        Logger.DoLog("NozzleType.HighForceNozzleInterfaceClamping: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
				        return;
				    }
				
					// Only a change from false to true or from true to false gets past this check.
					if (_fieldHighForceNozzleInterfaceClamping.Equals(value)) 
						return;
						
	                using (TransactionScope scope = new TransactionScope(SessionInstance))
	                {
	                    Int32 __retry = 0;
	                    lock (LockObject)
	                    {
	                        while (__retry < SessionInstance.MaxNumberOfRetryAttempts)
	                        {
	                            try
	                            {
	                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
	                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retry);
	                                else
	                                {
	                                    // Like the other setters, this one updates the field only
	                                    // after the channel call returns without an exception,
	                                    // then records the old value for rollback.
	                                    GetChannel().set_HighForceNozzleInterfaceClamping_Long(OID_Long, value);
										RollbackManager.Set(_fieldHighForceNozzleInterfaceClamping, PropertyId.NozzleType_HighForceNozzleInterfaceClamping, this);
										_fieldHighForceNozzleInterfaceClamping = value;
	                                    SessionInstance.IsServiceAlive = true;
	                                    break;
	                                }
	                            }
	                            // Retry - garanted by block above
	                            catch (System.ServiceModel.CommunicationException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Retry - try to find if the service is still online
	                            catch (System.Net.Sockets.SocketException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref __retry, ex, SessionInstance);
	                            }
	                            // Other exceptions are not retry
	                            catch (Exception ex)
	                            {
	                                Logger.DoLog("NozzleType:bool HighForceNozzleInterfaceClamping: Got exception!", Logger.LogLevel.Error, ex);
	                                throw;
	                            }
	                        }
	                    }
	                    // Commit runs after the lock is released, so the transaction is closed
	                    // outside the LockObject section.
	                    scope.Commit();
	                }
                }
			}
		}


		#endregion
		

	}
}
#endregion
