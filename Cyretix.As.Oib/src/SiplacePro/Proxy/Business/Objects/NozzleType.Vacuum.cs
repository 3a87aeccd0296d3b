/*
 * Exposes manufacturer nozzle-type settings as properties of a remote server object, each backed
 * by a local field that the getters return directly. Every setter that has a body follows the same
 * path. It skips resource objects and unchanged values, then opens a TransactionScope on the
 * session and takes LockObject. Inside, it retries the remote setter through GetChannel() while
 * the attempt count stays below the session limit. It then records the old value with
 * RollbackManager and stores the new one locally. Liveness, retry counting and error handling for
 * communication failures are delegated to ReliableChannelHelper and shared through
 * SessionInstance.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using BizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using BizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>This class/interface represents info about: The type (a collection of manufacturer settings) of each nozzle. ; For SIPLACE Pro the nozzle/feeder hardware components used on a line should match the setup that has been specified on the Placement Machines form.  This avoids mismatches examples:  Feeders, placement heads or carts have different types, or placement heads that are configured with different nozzles.Note: Nozzle types are predefined by the manufacturer. As such, 'not editable' properties have been set to 'Read Only'.</summary>
    public sealed partial class NozzleType : ServerObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ICustomizableResourceObject
    {
        #region Public Properties

        /// <summary>MCNumber,Unique numerical alias required for nozzle names (e.g., strings) to be used by a placement machine's machine controller.<para> </para>Caution:    You must enter information in a X9Y format where X refers to nozzle series (use 4, 7, 8, or 9 to designate the desired series) and Y refers to a number (0-9) that you choose:</summary>
		
		[Documentation("Unique numerical alias required for nozzle names (e.g., strings) to be used by a placement machine's machine controller. Caution:    You must enter information in a X9Y format where X refers to nozzle series (use 4, 7, 8, or 9 to designate the desired series) and Y refers to a number (0-9) that you choose:")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[System.ComponentModel.DefaultValue(0)]
		
		public int MCNumber
		{
			// Returns the locally cached value without contacting the server, so it reflects the
			// last successful set or whatever filled the field elsewhere.
			get
			{
				return _fieldMCNumber;
			}
			// The local field changes only after the remote call succeeds. A resource object, an
			// equal value, or retries used up all leave it as it was.
			set
			{
				// The scope wraps the whole setter, including the early exits, so any log entry
				// written below carries this setter's name as context.
				using (new Log4NetRuntimeContextScope("set_int MCNumber"))
				{
					// Resource objects are not changed here: the setter logs a warning and returns
					// without throwing. Callers must check IsResourceObject themselves if they
					// need to know whether the set took effect.
					if (IsResourceObject)
					{
						Logger.DoLog("NozzleType.MCNumber: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					}
					else
					{
						// Setting the current value is a no-op. No transaction is opened and no
						// server call is made, so no rollback entry is recorded either. For
						// example, setting 5 when the field already holds 5 returns at once.
						if (!(_fieldMCNumber.Equals(value)))
                        {
							// The transaction is opened before the lock is taken. The remote call
							// and the rollback record therefore belong to the same session
							// transaction, which is committed below.
							using (TransactionScope ts = new TransactionScope(this.SessionInstance))
							{
								// Counts attempts for this one set only. It starts at zero on
								// every call and is never incremented in this method. Only the
								// ReliableChannelHelper calls, which receive it by ref, can move
								// it toward the limit.
								int retryAttempts = 0;
								// Holding LockObject around the whole retry loop serializes the
								// remote write, the rollback record and the field update. Another
								// holder of the same lock cannot interleave between them.
								lock (LockObject)
								{
									// The loop ends either by break after a successful remote
									// call, by a rethrown non-communication exception, or when
									// retryAttempts reaches MaxNumberOfRetryAttempts. If that
									// maximum is zero or less, no attempt is made.
									while ((retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
									{
										try
										{
											// A session marked dead is checked before any remote
											// call. While the session is still initializing, the
											// call is attempted even if IsServiceAlive is false.
											if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing)))
											{
												// The helper receives retryAttempts by ref, so the
												// liveness check can consume attempts. Without that,
												// the continue below could repeat as long as the
												// service stays down.
												ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
												// Restarts the loop so the liveness condition and
												// the attempt limit are evaluated again before
												// trying the remote call.
												continue;
											}
											// The server is written first. If this call throws,
											// the rollback record and local field below are
											// skipped, so local state still matches the last
											// accepted value.
											GetChannel().set_MCNumber_Long(this.OID_Long, value);
											// Receives the old value before it is overwritten.
											// Swapping this line and the next would record the new
											// value as the one to restore.
											this.RollbackManager.Set(this._fieldMCNumber, PropertyId.NozzleType_MCNumber, this);
											this._fieldMCNumber = value;
											// A successful round trip marks the session alive
											// again. Later setters on any object of this session
											// then skip the forced liveness check.
											this.SessionInstance.IsServiceAlive = true;
											break;
										}
										catch (CommunicationException ex)
										{
											// Communication and socket failures are not rethrown
											// here. The helper updates retryAttempts and the
											// session, and the loop then decides whether another
											// attempt is allowed.
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, this.SessionInstance);
										}
										catch (SocketException socketEx)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, this.SessionInstance);
										}
										catch (Exception ex)
										{
											// Any other exception is logged and rethrown
											// unchanged. That leaves the lock and the transaction
											// scope without reaching Commit, and the local field
											// keeps its old value.
											Logger.DoLog("NozzleType:int MCNumber: Got exception!", Logger.LogLevel.Error, ex);
											throw;
										}
									}
								}
								// Reached after a successful break and also after the loop ends
								// with attempts used up. Only the rethrow path skips it.
								ts.Commit();
							}
						}
					}
				}
			}
		}


		/// <summary>MaxVacOpen,Represents a nozzle's maximum suction values in mbar's.<para> </para>Values differ per nozzle type.</summary>
		
		[Documentation("Represents a nozzle's maximum suction values in mbar's.   Values differ per nozzle type.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[System.ComponentModel.DefaultValue(10000)]
		[RangeValue(0, 10000)]
		
		public int MaxVacOpen
		{
			// Returns the cached suction limit; no server round trip.
			get
			{
				return _fieldMaxVacOpen;
			}
			// Same guarded, retried write path as MCNumber.
			set
			{
				using (new Log4NetRuntimeContextScope("set_int MaxVacOpen"))
				{
					if (IsResourceObject)
					{
						Logger.DoLog("NozzleType.MaxVacOpen: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					}
					else
					{
						// With the field at its default of 10000, assigning 10000 does nothing,
						// while assigning 8000 continues to the remote call.
						if (!(_fieldMaxVacOpen.Equals(value)))
                        {
							using (TransactionScope ts = new TransactionScope(this.SessionInstance))
							{
								int retryAttempts = 0;
								lock (LockObject)
								{
									while ((retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
									{
										try
										{
											if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing)))
											{
												ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
												continue;
											}
											// RangeValue(0, 10000) above is attribute metadata.
											// This setter does not compare value against that
											// range before sending it.
											GetChannel().set_MaxVacOpen_Long(this.OID_Long, value);
											// The rollback entry is keyed by
											// PropertyId.NozzleType_MaxVacOpen, so the recorded
											// old value is tied to this property and this object.
											this.RollbackManager.Set(this._fieldMaxVacOpen, PropertyId.NozzleType_MaxVacOpen, this);
											this._fieldMaxVacOpen = value;
											this.SessionInstance.IsServiceAlive = true;
											break;
										}
										catch (CommunicationException ex)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, this.SessionInstance);
										}
										catch (SocketException socketEx)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, this.SessionInstance);
										}
										catch (Exception ex)
										{
											Logger.DoLog("NozzleType:int MaxVacOpen: Got exception!", Logger.LogLevel.Error, ex);
											throw;
										}
									}
								}
								ts.Commit();
							}
						}
					}
				}
			}
		}


		/// <summary>MinVacDiff,Minimum vacuum difference, Represents a nozzle's maximum suction values in mbar's. <para> </para>Values differ per nozzle type.</summary>
		
		[Documentation("Minimum vacuum difference, Represents a nozzle's maximum suction values in mbar's.  Values differ per nozzle type.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[System.ComponentModel.DefaultValue(0)]
		[RangeValue(0, 10000)]
		
		public int MinVacDiff
		{
			// Returns the cached minimum vacuum difference.
			get
			{
				return _fieldMinVacDiff;
			}
			// Follows the shared write path; only the remote method, PropertyId and field differ.
			set
			{
				using (new Log4NetRuntimeContextScope("set_int MinVacDiff"))
				{
					if (IsResourceObject)
					{
						Logger.DoLog("NozzleType.MinVacDiff: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					}
					else
					{
						// Int Equals compares by value, so only a different number leads to a
						// server write.
						if (!(_fieldMinVacDiff.Equals(value)))
                        {
							using (TransactionScope ts = new TransactionScope(this.SessionInstance))
							{
								int retryAttempts = 0;
								lock (LockObject)
								{
									while ((retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
									{
										try
										{
											if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing)))
											{
												ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
												continue;
											}
											// Sent as the caller gave it; the declared 0 to 10000
											// range is not checked in this setter.
											GetChannel().set_MinVacDiff_Long(this.OID_Long, value);
											// Old value recorded under
											// PropertyId.NozzleType_MinVacDiff before the field is
											// replaced.
											this.RollbackManager.Set(this._fieldMinVacDiff, PropertyId.NozzleType_MinVacDiff, this);
											this._fieldMinVacDiff = value;
											this.SessionInstance.IsServiceAlive = true;
											break;
										}
										catch (CommunicationException ex)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, this.SessionInstance);
										}
										catch (SocketException socketEx)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, this.SessionInstance);
										}
										catch (Exception ex)
										{
											Logger.DoLog("NozzleType:int MinVacDiff: Got exception!", Logger.LogLevel.Error, ex);
											throw;
										}
									}
								}
								ts.Commit();
							}
						}
					}
				}
			}
		}


		/// <summary>CubicVac,Cubic vacuum, When handling rectangular components, this method's return values represent an acceptable nozzle-to-component seal in mbar's.</summary>
		
		[Documentation("Cubic vacuum, When handling rectangular components, this method's return values represent an acceptable nozzle-to-component seal in mbar's.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[System.ComponentModel.DefaultValue(0)]
		[RangeValue(0, 10000)]
		
		public int CubicVac
		{
			// Returns the cached vacuum value for rectangular parts.
			get
			{
				return _fieldCubicVac;
			}
			// Same guarded, retried write path as the other integer properties.
			set
			{
				using (new Log4NetRuntimeContextScope("set_int CubicVac"))
				{
					if (IsResourceObject)
					{
						Logger.DoLog("NozzleType.CubicVac: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					}
					else
					{
						// Equal values are skipped, so repeated assignments of the same number
						// cause no transaction.
						if (!(_fieldCubicVac.Equals(value)))
                        {
							using (TransactionScope ts = new TransactionScope(this.SessionInstance))
							{
								int retryAttempts = 0;
								lock (LockObject)
								{
									while ((retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
									{
										try
										{
											if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing)))
											{
												ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
												continue;
											}
											// The remote setter receives this object's OID_Long
											// and the new value. Nothing here relates it to
											// NonCubicVac.
											GetChannel().set_CubicVac_Long(this.OID_Long, value);
											this.RollbackManager.Set(this._fieldCubicVac, PropertyId.NozzleType_CubicVac, this);
											this._fieldCubicVac = value;
											this.SessionInstance.IsServiceAlive = true;
											break;
										}
										catch (CommunicationException ex)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, this.SessionInstance);
										}
										catch (SocketException socketEx)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, this.SessionInstance);
										}
										catch (Exception ex)
										{
											Logger.DoLog("NozzleType:int CubicVac: Got exception!", Logger.LogLevel.Error, ex);
											throw;
										}
									}
								}
								ts.Commit();
							}
						}
					}
				}
			}
		}


		/// <summary>NonCubicVac,Non cubic vacuum, When handling cylindrical components, this property's return value represents an acceptable nozzle-to-component seal in mbar's. <para> </para>Note: NonCubicVac values are always lower than CubicVac values as the nozzle-to-
		/// component seal is not as efficient.</summary>
		
		[Documentation("Non cubic vacuum, When handling cylindrical components, this property's return value represents an acceptable nozzle-to-component seal in mbar's.  Note: NonCubicVac values are always lower than CubicVac values as the nozzle-to- component seal is not as efficient.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[System.ComponentModel.DefaultValue(0)]
		[RangeValue(0, 10000)]
		
		public int NonCubicVac
		{
			// Returns the cached vacuum value for cylindrical parts.
			get
			{
				return _fieldNonCubicVac;
			}
			// Same guarded, retried write path as CubicVac.
			set
			{
				using (new Log4NetRuntimeContextScope("set_int NonCubicVac"))
				{
					if (IsResourceObject)
					{
						Logger.DoLog("NozzleType.NonCubicVac: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					}
					else
					{
						// The documented ordering against CubicVac is not compared here. Only
						// equality with the current NonCubicVac decides whether to write.
						if (!(_fieldNonCubicVac.Equals(value)))
                        {
							using (TransactionScope ts = new TransactionScope(this.SessionInstance))
							{
								int retryAttempts = 0;
								lock (LockObject)
								{
									while ((retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
									{
										try
										{
											if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing)))
											{
												ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
												continue;
											}
											// Written independently of CubicVac. Setting both
											// requires two separate setter calls, each with its
											// own transaction and lock.
											GetChannel().set_NonCubicVac_Long(this.OID_Long, value);
											this.RollbackManager.Set(this._fieldNonCubicVac, PropertyId.NozzleType_NonCubicVac, this);
											this._fieldNonCubicVac = value;
											this.SessionInstance.IsServiceAlive = true;
											break;
										}
										catch (CommunicationException ex)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, this.SessionInstance);
										}
										catch (SocketException socketEx)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, this.SessionInstance);
										}
										catch (Exception ex)
										{
											Logger.DoLog("NozzleType:int NonCubicVac: Got exception!", Logger.LogLevel.Error, ex);
											throw;
										}
									}
								}
								ts.Commit();
							}
						}
					}
				}
			}
		}


		/// <summary>VacTolLeaky,Leaky tolerance, If a nozzle or its associated flexible hose (which supplies the compressed air) is not operating up to specifications (because it is misshapen, punctured etc.), components may be dropped or placed incorrectly.<para> </para>This property's return values represent acceptable nozzle suction values in mbar's.<para> </para>Max: 10000<para> </para>Min: 0<para> </para>Default: 0</summary>
		
		[Documentation("Leaky tolerance, If a nozzle or its associated flexible hose (which supplies the compressed air) is not operating up to specifications (because it is misshapen, punctured etc.), components may be dropped or placed incorrectly.  This property's return values represent acceptable nozzle suction values in mbar's. Max: 10000Min: 0Default: 0")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[System.ComponentModel.DefaultValue(0)]
		[RangeValue(0, 10000)]
		
		public int VacTolLeaky
		{
			// Returns the cached leaky tolerance.
			get
			{
				return _fieldVacTolLeaky;
			}
			// Same guarded, retried write path as the other vacuum properties.
			set
			{
				using (new Log4NetRuntimeContextScope("set_int VacTolLeaky"))
				{
					if (IsResourceObject)
					{
						Logger.DoLog("NozzleType.VacTolLeaky: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					}
					else
					{
						if (!(_fieldVacTolLeaky.Equals(value)))
                        {
							using (TransactionScope ts = new TransactionScope(this.SessionInstance))
							{
								int retryAttempts = 0;
								lock (LockObject)
								{
									while ((retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
									{
										try
										{
											if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing)))
											{
												ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
												continue;
											}
											// The value goes to the server unchanged; the Max, Min
											// and Default in the summary are not checked by this
											// code.
											GetChannel().set_VacTolLeaky_Long(this.OID_Long, value);
											this.RollbackManager.Set(this._fieldVacTolLeaky, PropertyId.NozzleType_VacTolLeaky, this);
											this._fieldVacTolLeaky = value;
											this.SessionInstance.IsServiceAlive = true;
											break;
										}
										catch (CommunicationException ex)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, this.SessionInstance);
										}
										catch (SocketException socketEx)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, this.SessionInstance);
										}
										catch (Exception ex)
										{
											Logger.DoLog("NozzleType:int VacTolLeaky: Got exception!", Logger.LogLevel.Error, ex);
											throw;
										}
									}
								}
								ts.Commit();
							}
						}
					}
				}
			}
		}


		/// <summary>VacTolDirty,Dirty tolerance, If a nozzle is not operating up to specifications (because it is dirty other otherwise obstructed), components may be dropped or placed incorrectly.<para> </para>This property's return values represent acceptable nozzle suction values in mbar's.</summary>
		
		[Documentation("Dirty tolerance, If a nozzle is not operating up to specifications (because it is dirty other otherwise obstructed), components may be dropped or placed incorrectly.  This property's return values represent acceptable nozzle suction values in mbar's.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[System.ComponentModel.DefaultValue(0)]
		[RangeValue(0, 10000)]
		
		public int VacTolDirty
		{
			// Returns the cached dirty tolerance.
			get
			{
				return _fieldVacTolDirty;
			}
			// Same guarded, retried write path as VacTolLeaky, under
			// PropertyId.NozzleType_VacTolDirty.
			set
			{
				using (new Log4NetRuntimeContextScope("set_int VacTolDirty"))
				{
					if (IsResourceObject)
					{
						Logger.DoLog("NozzleType.VacTolDirty: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					}
					else
					{
						if (!(_fieldVacTolDirty.Equals(value)))
                        {
							using (TransactionScope ts = new TransactionScope(this.SessionInstance))
							{
								int retryAttempts = 0;
								lock (LockObject)
								{
									while ((retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
									{
										try
										{
											if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing)))
											{
												ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
												continue;
											}
											// On success the value reaches the server before the
											// rollback entry and local field are updated, the same
											// order as every other setter here.
											GetChannel().set_VacTolDirty_Long(this.OID_Long, value);
											this.RollbackManager.Set(this._fieldVacTolDirty, PropertyId.NozzleType_VacTolDirty, this);
											this._fieldVacTolDirty = value;
											this.SessionInstance.IsServiceAlive = true;
											break;
										}
										catch (CommunicationException ex)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, this.SessionInstance);
										}
										catch (SocketException socketEx)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, this.SessionInstance);
										}
										catch (Exception ex)
										{
											Logger.DoLog("NozzleType:int VacTolDirty: Got exception!", Logger.LogLevel.Error, ex);
											throw;
										}
									}
								}
								ts.Commit();
							}
						}
					}
				}
			}
		}



		/// <summary>CrossSection,A link to NozzleCrossSection object, which contains data describing the area nozzles use to handle components.  This data is useful so users can visually determine in SIPLACE Pro Desk whether a nozzle is a good fit for a specified component shape.</summary>
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Documentation("A link to NozzleCrossSection object, which contains data describing the area nozzles use to handle components.  This data is useful so users can visually determine in SIPLACE Pro Desk whether a nozzle is a good fit for a specified component shape.")]
		[PropertyStereoType(PropertyType.Composite)]
		[Model(true)]
		
		public NozzleCrossSection CrossSection
		{
			// Read-only here: there is no setter, so the reference can change only through code
			// that assigns the field directly.
			get	{	return _fieldCrossSection;	}
		}

		/// <summary>Supports0201,Returns 'True' if the feeder/nozzle/vision system/camera works with 0201 components.<para> </para><para>Default: False</para></summary>
		
		[Documentation("Returns 'True' if the feeder/nozzle/vision system/camera works with 0201 components. Default: False")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[System.ComponentModel.DefaultValue(false)]
		
		public bool Supports0201
		{
			// Returns the cached flag; its declared default is false.
			get
			{
				return _fieldSupports0201;
			}
			// Same guarded, retried write path, applied to a bool.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool Supports0201"))
				{
					if (IsResourceObject)
					{
						Logger.DoLog("NozzleType.Supports0201: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					}
					else
					{
						// Bool Equals means only a true/false change writes. Assigning true when
						// the flag is already true returns without a transaction.
						if (!(_fieldSupports0201.Equals(value)))
                        {
							using (TransactionScope ts = new TransactionScope(this.SessionInstance))
							{
								int retryAttempts = 0;
								lock (LockObject)
								{
									while ((retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
									{
										try
										{
											if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing)))
											{
												ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
												continue;
											}
											// The bool is passed to the remote setter as is, with
											// this object's OID_Long.
											GetChannel().set_Supports0201_Long(this.OID_Long, value);
											this.RollbackManager.Set(this._fieldSupports0201, PropertyId.NozzleType_Supports0201, this);
											this._fieldSupports0201 = value;
											this.SessionInstance.IsServiceAlive = true;
											break;
										}
										catch (CommunicationException ex)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, this.SessionInstance);
										}
										catch (SocketException socketEx)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, this.SessionInstance);
										}
										catch (Exception ex)
										{
											Logger.DoLog("NozzleType:bool Supports0201: Got exception!", Logger.LogLevel.Error, ex);
											throw;
										}
									}
								}
								ts.Commit();
							}
						}
					}
				}
			}
		}


		/// <summary>BaseTypeID,Base ResourceID, System resource identifier for an original nozzle<para> </para>type (e.g., 412 PP)  or an original feeder type on which a user-
		/// defined nozzle or a user-defined feeder is based.</summary>
		
		[Documentation("Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
		
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID
		{
			// Returns the cached enum value; its declared default is ResourceIDs.Undefined.
			get
			{
				return _fieldBaseTypeID;
			}
			// Same guarded, retried write path, but the remote side takes an int rather than the
			// enum.
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ResourceIDs BaseTypeID"))
				{
					if (IsResourceObject)
					{
						Logger.DoLog("NozzleType.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					}
					else
					{
						// Enum Equals compares the underlying values, so reassigning the same
						// ResourceIDs member does not reach the server.
						if (!(_fieldBaseTypeID.Equals(value)))
                        {
							using (TransactionScope ts = new TransactionScope(this.SessionInstance))
							{
								int retryAttempts = 0;
								lock (LockObject)
								{
									while ((retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
									{
										try
										{
											if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing)))
											{
												ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
												continue;
											}
											// The enum is cast to its integer value for the remote
											// call. Any int value of the enum, named or not, is
											// sent as is.
											GetChannel().set_BaseTypeID_Int_Long(this.OID_Long, (int)value);
											// The rollback entry stores the enum value, not the
											// int that was sent.
											this.RollbackManager.Set(this._fieldBaseTypeID, PropertyId.NozzleType_BaseTypeID, this);
											this._fieldBaseTypeID = value;
											this.SessionInstance.IsServiceAlive = true;
											break;
										}
										catch (CommunicationException ex)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, this.SessionInstance);
										}
										catch (SocketException socketEx)
										{
											ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketEx, this.SessionInstance);
										}
										catch (Exception ex)
										{
											// The logged type name differs from the declared
											// property type, but the handling matches the other
											// setters: log and rethrow.
											Logger.DoLog("NozzleType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, ex);
											throw;
										}
									}
								}
								ts.Commit();
							}
						}
					}
				}
			}
		}
		#endregion
	}
}
