/*
 * Defines a group of properties on a nozzle-type server object, each read from a local backing
 * field and written through a remote channel call identified by the object's OID. Every setter
 * follows the same pipeline. Resource objects are refused, and unchanged values are skipped.
 * Otherwise the setter opens a session transaction and retries the remote write while the session
 * reports communication trouble. After a successful remote write it records the old value with
 * RollbackManager, updates the local field and marks the session alive. The transaction is
 * committed once the retry loop exits, and any non-communication error is logged and rethrown
 * without committing.
 */
#pragma warning disable 1591
using System;

using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;



using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.ModelService.Interface;
using Cyretix.As.Oib.SiplacePro.Proxy.ModelService.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.NotificationService.Interface;
using Cyretix.As.Oib.SiplacePro.Proxy.NotificationService.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using P  = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
using BRF = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.BRF;
using PT =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Extentions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utils;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Readonly;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    // Nozzle types define the physical basic properties of available vacuum cup for
    // attaching and handling components.
    public sealed partial class NozzleType: ServerObjectBase, ICustomizableResourceObject
    {
        #region Fields

        #region Properties

        /// <summary>
        /// The getter returns only the locally cached enum value and makes no server call, so it
        /// reflects the last successful set or whatever value the backing field was loaded with.
        /// </summary>
        [DefaultValue (NozzleMaterial.Undefined)]
        [Model (true)]
        [Documentation(@"Describes the material of which a nozzle is composed (e.g., ceramic).  Default: NM_UNDEFINED")]                
        public NozzleMaterial Material
        {
            get
            {
                return _fieldMaterial;
            }
            // The order of steps matters. The remote write comes first, so a failing server call
            // leaves both the rollback record and the local field untouched; only after success
            // are the old value recorded and the field overwritten.
            set
            {
                    // Resource objects cannot be changed through this proxy: the call is logged as
                    // a warning and returns silently, so the caller sees no exception and the
                    // value stays as it was.
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.Material: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    // Skipping equal values avoids opening a transaction and making a server round
                    // trip, and it keeps RollbackManager from recording a no-op change.
                    if (_fieldMaterial.Equals (value)) return;

					// The scope ties this write to the session's transaction handling; Commit is
					// reached only if the retry loop exits without an exception escaping.
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						// The loop header never advances c. Only the helpers that receive c by ref
						// can move it toward MaxNumberOfRetryAttempts, or a successful write
						// leaves the loop through break.
						for (int c = 0; c < SessionInstance.MaxNumberOfRetryAttempts; )
						{
							try
							{
								// When the session is marked dead and is not in its initialization
								// phase, the write is not attempted; the helper probes the service
								// and may adjust c, and continue restarts the attempt.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref c);
									continue;
								}
																
								// The enum crosses the channel as its underlying int value, so
								// both sides must agree on the numeric values of NozzleMaterial.
								GetChannel ().set_Material_Int( OID,(int) value );
								// The old value is captured here, before the assignment below, so
								// a rollback can restore it under the NozzleType_Material property
								// id.
								RollbackManager.Set(_fieldMaterial, P.NozzleType_Material, this);
								_fieldMaterial = value;
								// Marking the session alive after a successful call lets later
								// setters go straight to the channel instead of taking the
								// liveness-check path.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								// WCF communication failures are not rethrown here; the helper
								// decides, through c, whether the loop tries again or runs out.
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (Exception err)
							{
								// Any other exception is logged and rethrown, which leaves the
								// using block before Commit, so this change is never committed.
								Logger.DoLog("NozzleType:ProxyBizTypes.NozzleMaterial Material: Got exception!", Logger.LogLevel.Error, err);
								throw;
							}
						}
						// Reached after the loop ends through break or through c reaching the
						// retry limit.
						ts.Commit();
					}
            }
        }

        /// <summary>
        /// Each property is written independently. Setting Concave does not change or clear
        /// ConcaveDiameter, ConcaveWidth or FlatDiameter, so callers must keep those values
        /// consistent themselves.
        /// </summary>
        [DefaultValue (false)]
        [Model (true)]
        [Documentation(@"'True' indicates if nozzle can handle horizontally cylindrical components. Default: False.")]                
        [PropertyStereoType (PT.Primitive)]
        public bool Concave
        {
            get
            {
                return _fieldConcave;
            }
            set
            {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.Concave: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    if (_fieldConcave.Equals (value)) return;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						for (int c = 0; c < SessionInstance.MaxNumberOfRetryAttempts; )
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref c);
									continue;
								}
																
								// The bool cast does not change the value; it only matches the
								// channel method's parameter type.
								GetChannel ().set_Concave( OID, (bool) value );
								RollbackManager.Set(_fieldConcave, P.NozzleType_Concave, this);
								_fieldConcave = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (Exception err)
							{
								Logger.DoLog("NozzleType:bool Concave: Got exception!", Logger.LogLevel.Error, err);
								throw;
							}
						}
						ts.Commit();
					}
            }
        }

        /// <summary>
        /// The stored value is a double with no range check in the setter, so negative or
        /// non-finite values reach the server unchanged.
        /// </summary>
        [DefaultValue (0)]
        [Model (true)]
        [Documentation(@"Describes the diameter of a nozzle vacuum's concave cross section used to handle horizontally cylindrical components if the Concave property evaluates to 'True.'")]                
        [PropertyStereoType (PT.Primitive)]
        public double ConcaveDiameter
        {
            get
            {
                return _fieldConcaveDiameter;
            }
            set
            {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.ConcaveDiameter: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    // double.Equals compares values exactly. For example, a stored 0.3 and a new
                    // value computed as 0.1 + 0.2 differ in their last bit, so a server call is
                    // made. NaN.Equals(NaN) is true, so setting NaN over a stored NaN returns
                    // early.
                    if (_fieldConcaveDiameter.Equals (value)) return;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						for (int c = 0; c < SessionInstance.MaxNumberOfRetryAttempts; )
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref c);
									continue;
								}
																
								// The remote write uses the object's OID, so the server updates
								// the same object this proxy represents; the System.Double cast is
								// an identity conversion.
								GetChannel ().set_ConcaveDiameter( OID, (System.Double) value );
								RollbackManager.Set(_fieldConcaveDiameter, P.NozzleType_ConcaveDiameter, this);
								_fieldConcaveDiameter = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (Exception err)
							{
								Logger.DoLog("NozzleType:double ConcaveDiameter: Got exception!", Logger.LogLevel.Error, err);
								throw;
							}
						}
						ts.Commit();
					}
            }
        }

        /// <summary>
        /// Works exactly like ConcaveDiameter, using its own rollback id, NozzleType_ConcaveWidth,
        /// so the two values are rolled back separately.
        /// </summary>
        [DefaultValue (0)]
        [Model (true)]
        [Documentation(@"Describes the width of a nozzle vacuum's cross section used to handle horizontally cylindrical components if the Concave property evaluates to 'True.'")]                
        [PropertyStereoType (PT.Primitive)]
        public double ConcaveWidth
        {
            get
            {
                return _fieldConcaveWidth;
            }
            set
            {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.ConcaveWidth: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    if (_fieldConcaveWidth.Equals (value)) return;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						for (int c = 0; c < SessionInstance.MaxNumberOfRetryAttempts; )
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref c);
									continue;
								}
																
								GetChannel ().set_ConcaveWidth( OID, (System.Double) value );
								RollbackManager.Set(_fieldConcaveWidth, P.NozzleType_ConcaveWidth, this);
								// The field is assigned only after RollbackManager has been given
								// the previous value on the line above.
								_fieldConcaveWidth = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (Exception err)
							{
								Logger.DoLog("NozzleType:double ConcaveWidth: Got exception!", Logger.LogLevel.Error, err);
								throw;
							}
						}
						ts.Commit();
					}
            }
        }

        /// <summary>
        /// The documentation links this value to Concave being False, but the setter stores it
        /// regardless of the current Concave value.
        /// </summary>
        [DefaultValue (0)]
        [Model (true)]
        [Documentation(@"Describes the diameter of a nozzle vacuum's flat cross section used to handle vertically cylindrical components if the Concave property evaluates to 'False.'")]                
        [PropertyStereoType (PT.Primitive)]
        public double FlatDiameter
        {
            get
            {
                return _fieldFlatDiameter;
            }
            set
            {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.FlatDiameter: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    if (_fieldFlatDiameter.Equals (value)) return;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						for (int c = 0; c < SessionInstance.MaxNumberOfRetryAttempts; )
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref c);
									continue;
								}
																
								// A communication exception thrown here skips the rollback record
								// and the assignment below, so a retry starts again from the
								// unchanged local value.
								GetChannel ().set_FlatDiameter( OID, (System.Double) value );
								RollbackManager.Set(_fieldFlatDiameter, P.NozzleType_FlatDiameter, this);
								_fieldFlatDiameter = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (Exception err)
							{
								Logger.DoLog("NozzleType:double FlatDiameter: Got exception!", Logger.LogLevel.Error, err);
								throw;
							}
						}
						ts.Commit();
					}
            }
        }

        /// <summary>
        /// Same write pipeline as the other double properties. Zero is a valid value to send, and
        /// the early return happens only when the new value equals the cached one.
        /// </summary>
        [DefaultValue (0)]
        [Model (true)]
        [Documentation(@"Portion of a nozzle's surface through which compressed air establishes a seal to a component.")]                
        [PropertyStereoType (PT.Primitive)]
        public double VacuumCrossSection
        {
            get
            {
                return _fieldVacuumCrossSection;
            }
            set
            {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.VacuumCrossSection: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    if (_fieldVacuumCrossSection.Equals (value)) return;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						for (int c = 0; c < SessionInstance.MaxNumberOfRetryAttempts; )
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref c);
									continue;
								}
																
								GetChannel ().set_VacuumCrossSection( OID, (System.Double) value );
								RollbackManager.Set(_fieldVacuumCrossSection, P.NozzleType_VacuumCrossSection, this);
								_fieldVacuumCrossSection = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (Exception err)
							{
								Logger.DoLog("NozzleType:double VacuumCrossSection: Got exception!", Logger.LogLevel.Error, err);
								throw;
							}
						}
						ts.Commit();
					}
            }
        }

        /// <summary>
        /// The setter does not validate the number format that the documentation describes; any int
        /// is forwarded to the server, and acceptance is left to the server side.
        /// </summary>
        [DefaultValue (0)]
        [Model (true)]
        [Documentation(@"Unique numerical alias required for nozzle names (e.g., strings) to be used by a placement machine's machine controller. Caution:    You must enter information in a X9Y format where X refers to nozzle series (use 4, 7, 8, or 9 to designate the desired series) and Y refers to a number (0-9) that you choose:")]                
        [PropertyStereoType (PT.Primitive)]
        public int MCNumber
        {
            get
            {
                return _fieldMCNumber;
            }
            set
            {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.MCNumber: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    if (_fieldMCNumber.Equals (value)) return;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						for (int c = 0; c < SessionInstance.MaxNumberOfRetryAttempts; )
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref c);
									continue;
								}
																
								// The int travels as-is; unlike Material, there is no enum-to-int
								// conversion.
								GetChannel ().set_MCNumber( OID, (System.Int32) value );
								RollbackManager.Set(_fieldMCNumber, P.NozzleType_MCNumber, this);
								_fieldMCNumber = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (Exception err)
							{
								Logger.DoLog("NozzleType:int MCNumber: Got exception!", Logger.LogLevel.Error, err);
								throw;
							}
						}
						ts.Commit();
					}
            }
        }

        /// <summary>
        /// The 0 to 10000 range is declared only as an attribute. This setter does not check it, so
        /// a value such as 12000 is still sent to the channel unless the server rejects it.
        /// </summary>
        [RangeValue (0, 10000)]
        [DefaultValue (10000)]
        [Model (true)]
        [Documentation(@"Represents a nozzle's maximum suction values in mbar's.   Values differ per nozzle type.")]                
        [PropertyStereoType (PT.Primitive)]
        public int MaxVacOpen
        {
            get
            {
                return _fieldMaxVacOpen;
            }
            set
            {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.MaxVacOpen: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    // If the server rejects a value with a non-communication exception, the catch
                    // below logs it and rethrows, and the cached value stays as it was.
                    if (_fieldMaxVacOpen.Equals (value)) return;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						for (int c = 0; c < SessionInstance.MaxNumberOfRetryAttempts; )
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref c);
									continue;
								}
																
								GetChannel ().set_MaxVacOpen( OID, (System.Int32) value );
								// The rollback entry is keyed by NozzleType_MaxVacOpen, so
								// restoring it affects only this property and not MinVacDiff or
								// CubicVac.
								RollbackManager.Set(_fieldMaxVacOpen, P.NozzleType_MaxVacOpen, this);
								_fieldMaxVacOpen = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (Exception err)
							{
								Logger.DoLog("NozzleType:int MaxVacOpen: Got exception!", Logger.LogLevel.Error, err);
								throw;
							}
						}
						ts.Commit();
					}
            }
        }

        /// <summary>
        /// Shares the declared 0 to 10000 range and the write pipeline with MaxVacOpen. Neither
        /// setter checks one value against the other, so no ordering between them is enforced here.
        /// </summary>
        [RangeValue (0, 10000)]
        [DefaultValue (0)]
        [Model (true)]
        [Documentation(@"Minimum vacuum difference, Represents a nozzle's maximum suction values in mbar's.  Values differ per nozzle type.")]                
        [PropertyStereoType (PT.Primitive)]
        public int MinVacDiff
        {
            get
            {
                return _fieldMinVacDiff;
            }
            set
            {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.MinVacDiff: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    // int equality is exact, so setting 0 over a stored 0 returns without a server
                    // call or a rollback entry.
                    if (_fieldMinVacDiff.Equals (value)) return;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						for (int c = 0; c < SessionInstance.MaxNumberOfRetryAttempts; )
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref c);
									continue;
								}
																
								GetChannel ().set_MinVacDiff( OID, (System.Int32) value );
								RollbackManager.Set(_fieldMinVacDiff, P.NozzleType_MinVacDiff, this);
								_fieldMinVacDiff = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (Exception err)
							{
								Logger.DoLog("NozzleType:int MinVacDiff: Got exception!", Logger.LogLevel.Error, err);
								throw;
							}
						}
						ts.Commit();
					}
            }
        }

        /// <summary>
        /// The last property in this group, with the same guard, transaction and retry pipeline.
        /// Its range attribute is not enforced by the setter either.
        /// </summary>
        [RangeValue (0, 10000)]
        [DefaultValue (0)]
        [Model (true)]
        [Documentation(@"Cubic vacuum, When handling rectangular components, this method's return values represent an acceptable nozzle-to-component seal in mbar's.")]                
        [PropertyStereoType (PT.Primitive)]
        public int CubicVac
        {
            get
            {
                return _fieldCubicVac;
            }
            set
            {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.CubicVac: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    if (_fieldCubicVac.Equals (value)) return;

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						for (int c = 0; c < SessionInstance.MaxNumberOfRetryAttempts; )
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref c);
									continue;
								}
																
								// The remote write is the only step that can trigger a retry; the
								// local steps that follow run once, after it succeeds.
								GetChannel ().set_CubicVac( OID, (System.Int32) value );
								RollbackManager.Set(_fieldCubicVac, P.NozzleType_CubicVac, this);
								_fieldCubicVac = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref c, ex, SessionInstance);
							}
							catch (Exception err)
							{
								Logger.DoLog("NozzleType:int CubicVac: Got exception!", Logger.LogLevel.Error, err);
								throw;
							}
						}
						// Reached after the loop ends through break or through c reaching the
						// retry limit.
						ts.Commit();
					}
            }
        }

        #endregion

        #endregion
	}

}
