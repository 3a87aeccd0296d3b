/*
 * Acts as a client-side proxy for part of a NozzleType object. Each getter returns a locally
 * cached field, and each setter sends the new value to a remote service before caching it. Every
 * setter follows one pattern. Resource objects refuse changes with a warning, and an equal value
 * returns early. Otherwise a TransactionScope on SessionInstance wraps a retry loop capped by
 * SessionInstance.MaxNumberOfRetryAttempts. Inside the loop the service-alive state is checked
 * first, then the channel call runs, then RollbackManager records the previous value, and only
 * then is the field overwritten. CrossSection and Comments have no setter and return the objects
 * they hold.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.ServiceContracts;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.ServiceModel;
    
    
    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject
    {
        
        /// <summary>
        /// Holds the non-cubic vacuum threshold. RangeValue declares 0 to 10000 as metadata, but
        /// the setter below does not compare the value with those bounds; any int is forwarded to
        /// the channel unchanged.
        /// </summary>
        [Documentation("Non cubic vacuum, When handling cylindrical components, this property\'s return va" +
            "lue represents an acceptable nozzle-to-component seal in mbar\'s.  Note: NonCubicV" +
            "ac values are always lower than CubicVac values as the nozzle-to- component seal" +
            " is not as efficient.")]
        [DefaultValue(0)]
        [Model(true)]
        [RangeValue(0, 10000)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int NonCubicVac
        {
            // Returns the cached field only; no remote call is made, so the value is whatever the
            // field last held, such as the result of the last successful set.
            get
            {
                return this._fieldNonCubicVac;
            }
            set
            {
                // Resource objects are treated as read-only. The setter logs a warning and returns
                // without throwing, so the caller sees no error and the field keeps its old value.
                if (this.IsResourceObject)
                {
                    Logger.DoLog("NozzleType.NonCubicVac: Calling setter on a Resource object will just return. Ple" +
                            "ase adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // An unchanged value returns here before any transaction or remote call. Setting
                // NonCubicVac from 500 to 500 therefore sends nothing and records no rollback
                // entry.
                if (this._fieldNonCubicVac.Equals(value))
                {
                    return;
                }
                // The using block disposes the scope on every exit. Commit is reached only when
                // the while loop ends without an exception escaping, so a rethrown error leaves
                // the scope uncommitted.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // The counter is local to this call and starts at 0 each time. It is passed by
                    // reference to the ReliableChannelHelper methods so they can advance it, and
                    // the loop condition compares it with the session limit.
                    int numberOfRetryAttempts = 0;
                    // The loop ends on a break after a successful call, when the counter reaches
                    // MaxNumberOfRetryAttempts, or when an exception is rethrown. If the limit is
                    // 0, the body never runs, no remote call happens and the field stays as it
                    // was.
                    while ((numberOfRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            // The service is contacted only when the session is either known to be
                            // alive or still initializing; otherwise this pass skips the channel
                            // call entirely.
                            if ((!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)))
                            {
                                // Lets the helper probe the service and adjust the counter, then
                                // restarts the loop so the alive test runs again before any
                                // channel call is made.
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }
                            // The remote set comes first. If it throws, the lines below are
                            // skipped, so a failed call changes neither the rollback record nor
                            // the cached field.
                            this.GetChannel().set_NonCubicVac(OID, value);
                            #region DM generated code
                            // Records the old value while _fieldNonCubicVac still holds it, tagged
                            // with this property's id and this object. Placed after the
                            // assignment, it would store the new value instead. Example: changing
                            // 500 to 600 records 500.
                            base.RollbackManager.Set(this._fieldNonCubicVac, PropertyId.NozzleType_NonCubicVac, this);
                            #endregion
                            // The cache is updated only after the remote set has returned, which
                            // keeps the local copy in step with what the service accepted.
                            this._fieldNonCubicVac = value;
                            // A successful call marks the session alive, so later setters on the
                            // same session skip the forced alive check.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commE)
                        {
                            // Communication failures are not rethrown. The helper receives the
                            // counter and the exception, and the loop tries again while the
                            // counter stays below the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commE, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException sockE)
                        {
                            // Socket-level errors take the same retry path as communication
                            // errors.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockE, this.SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged with the property name and rethrown
                            // unchanged, which ends the loop and skips the Commit below.
                            Logger.DoLog("NozzleType:int NonCubicVac: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Reached after a break or once the counter reaches the limit. In the second
                    // case Commit still runs, even though no channel call succeeded and the field
                    // still holds the old value.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// The leaky tolerance uses the same setter pattern as NonCubicVac; only the channel
        /// method, the PropertyId and the field differ. Any change to the retry logic has to be
        /// repeated in each property of this class.
        /// </summary>
        [RangeValue(0, 10000)]
        [DefaultValue(0)]
        [Documentation("Leaky tolerance, If a nozzle or its associated flexible hose (which supplies the" +
            " compressed air) is not operating up to specifications (because it is misshapen," +
            " punctured etc.), components may be dropped or placed incorrectly.  This property" +
            "\'s return values represent acceptable nozzle suction values in mbar\'s. Max: 10000Min" +
            ": 0Default: 0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int VacTolLeaky
        {
            get
            {
                return this._fieldVacTolLeaky;
            }
            set
            {
                // The same read-only rule applies to resource objects: a warning is logged,
                // nothing is thrown and the field is left unchanged.
                if (this.IsResourceObject)
                {
                    Logger.DoLog("NozzleType.VacTolLeaky: Calling setter on a Resource object will just return. P" +
                            "lease adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // int.Equals compares by value, so only an actual change goes on to open a
                // transaction.
                if (this._fieldVacTolLeaky.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    // Every setter shares the limit SessionInstance.MaxNumberOfRetryAttempts, but
                    // each call starts its own counter at 0.
                    while ((numberOfRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if ((!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }
                            // OID identifies this object on the service side; the int is sent
                            // without conversion.
                            this.GetChannel().set_VacTolLeaky(OID, value);
                            #region DM generated code
                            // Stores the previous tolerance before the next line overwrites the
                            // field.
                            base.RollbackManager.Set(this._fieldVacTolLeaky, PropertyId.NozzleType_VacTolLeaky, this);
                            #endregion
                            this._fieldVacTolLeaky = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commE, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException sockE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockE, this.SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleType:int VacTolLeaky: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commits the session transaction once the retry loop has exited without an
                    // exception.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Dirty tolerance. Like the other int properties, its 0 to 10000 range exists only as an
        /// attribute, and the setter forwards any int.
        /// </summary>
        [Documentation("Dirty tolerance, If a nozzle is not operating up to specifications (because it" +
            " is dirty other otherwise obstructed), components may be dropped or placed incor" +
            "rectly.  This property\'s return values represent acceptable nozzle suction values" +
            " in mbar\'s.")]
        [RangeValue(0, 10000)]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int VacTolDirty
        {
            get
            {
                return this._fieldVacTolDirty;
            }
            set
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog("NozzleType.VacTolDirty: Calling setter on a Resource object will just return. " +
                            "Please adjust the client code to check if IsResourceObject before making call" +
                            "s.", Logger.LogLevel.Warn);
                    return;
                }
                if (this._fieldVacTolDirty.Equals(value))
                {
                    return;
                }
                // The session transaction is opened only after the resource check and the equality
                // check, so rejected or no-op sets never create a scope.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while ((numberOfRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if ((!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }
                            // A failure here leaves _fieldVacTolDirty untouched, because the
                            // rollback entry and the assignment come after this call.
                            this.GetChannel().set_VacTolDirty(OID, value);
                            #region DM generated code
                            base.RollbackManager.Set(this._fieldVacTolDirty, PropertyId.NozzleType_VacTolDirty, this);
                            #endregion
                            this._fieldVacTolDirty = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commE, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException sockE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockE, this.SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleType:int VacTolDirty: Got exception!", Logger.LogLevel.Error, ex);
                            // The exception is logged and then rethrown with a bare throw, which
                            // keeps the original stack trace for the caller.
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// A read-only composite. The getter hands out the held NozzleCrossSection reference, so
        /// callers change its contents through that object; this property has no setter to replace
        /// it.
        /// </summary>
        [Documentation("A link to NozzleCrossSection object, which contains data describing the area n" +
            "ozzles use to handle components.  This data is useful so users can visually dete" +
            "rmine in SIPLACE Pro Desk whether a nozzle is a good fit for a specified componen" +
            "t shape.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public NozzleCrossSection CrossSection
        {
            get
            {
                return this._fieldCrossSection;
            }
        }
        
        /// <summary>
        /// A flag that uses the same cached-field and remote-set pattern as the int properties.
        /// DefaultValue(false) is only metadata for designers and serializers and does not
        /// initialise the field.
        /// </summary>
        [Documentation("Returns \'True\' if the feeder/nozzle/vision system/camera works with 0201 compon" +
            "ents. Default: False")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports0201
        {
            get
            {
                return this._fieldSupports0201;
            }
            set
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog("NozzleType.Supports0201: Calling setter on a Resource object will just re" +
                            "turn. Please adjust the client code to check if IsResourceObject before makin" +
                            "g calls.", Logger.LogLevel.Warn);
                    return;
                }
                // bool.Equals means that setting true on a field that is already true returns at
                // once, with no remote call.
                if (this._fieldSupports0201.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while ((numberOfRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if ((!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }
                            // The bool goes to the channel as is; the field changes only if this
                            // call returns.
                            this.GetChannel().set_Supports0201(OID, value);
                            #region DM generated code
                            base.RollbackManager.Set(this._fieldSupports0201, PropertyId.NozzleType_Supports0201, this);
                            #endregion
                            this._fieldSupports0201 = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commE, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException sockE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockE, this.SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleType:bool Supports0201: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Runs when the loop exits, with the same conditions as the other setters.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// An enum property. The service contract takes an int, so the setter casts before sending,
        /// while the cached field keeps the enum type.
        /// </summary>
        [Documentation("Base ResourceID, System resource identifier for an original nozzletype (e.g., " +
            "412 PP)  or an original feeder type on which a user-defined nozzle or a user-def" +
            "ined feeder is based.")]
        [DefaultValue(ResourceIDs.Undefined)]
        [Model(true)]
        public ResourceIDs BaseTypeID
        {
            get
            {
                return this._fieldBaseTypeID;
            }
            set
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog("NozzleType.BaseTypeID: Calling setter on a Resource object will just return" +
                            ". Please adjust the client code to check if IsResourceObject before making cal" +
                            "ls.", Logger.LogLevel.Warn);
                    return;
                }
                // Equal enum values return early. A different value, including
                // ResourceIDs.Undefined, goes on to the remote set.
                if (this._fieldBaseTypeID.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while ((numberOfRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if ((!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }
                            // The cast sends the enum's numeric value to set_BaseTypeID_Int, so
                            // the channel never sees the enum type itself.
                            this.GetChannel().set_BaseTypeID_Int(OID, ((int)(value)));
                            #region DM generated code
                            // The rollback entry holds the previous enum value, not the int that
                            // was sent over the channel.
                            base.RollbackManager.Set(this._fieldBaseTypeID, PropertyId.NozzleType_BaseTypeID, this);
                            #endregion
                            this._fieldBaseTypeID = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commE, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException sockE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockE, this.SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            // The log text names the property's type and name so the failing
                            // setter can be found from the log.
                            Logger.DoLog("NozzleType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// A double property with no RangeValue attribute, so the setter applies no bounds to it.
        /// </summary>
        [Documentation("Maximum Diameter (used by optimizer to detect collisions at the TWIN Head segm" +
            "ents)")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MaxDiameter
        {
            get
            {
                return this._fieldMaxDiameter;
            }
            set
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog("NozzleType.MaxDiameter: Calling setter on a Resource object will just return" +
                            ". Please adjust the client code to check if IsResourceObject before making cal" +
                            "ls.", Logger.LogLevel.Warn);
                    return;
                }
                // double.Equals is an exact comparison, so 1.0 and 1.0000001 count as different
                // and trigger a remote set. It also treats NaN as equal to NaN, so setting NaN a
                // second time returns early.
                if (this._fieldMaxDiameter.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while ((numberOfRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if ((!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }
                            // The double is sent as given, with no rounding before the call.
                            this.GetChannel().set_MaxDiameter(OID, value);
                            #region DM generated code
                            base.RollbackManager.Set(this._fieldMaxDiameter, PropertyId.NozzleType_MaxDiameter, this);
                            #endregion
                            this._fieldMaxDiameter = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commE, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException sockE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockE, this.SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleType:double MaxDiameter: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit follows the loop, just as in the integer setters.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Uses the same double pattern as MaxDiameter: an exact equality check, then the remote
        /// set, then a rollback record and finally the cache update.
        /// </summary>
        [Documentation("The real height of a component. Used to dictate maximum component size per s" +
            "pecific head.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double RealHeight
        {
            get
            {
                return this._fieldRealHeight;
            }
            set
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog("NozzleType.RealHeight: Calling setter on a Resource object will just return." +
                            " Please adjust the client code to check if IsResourceObject before making call" +
                            "s.", Logger.LogLevel.Warn);
                    return;
                }
                // An exact double comparison, so only bit-identical values skip the remote call.
                if (this._fieldRealHeight.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while ((numberOfRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if ((!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }
                            this.GetChannel().set_RealHeight(OID, value);
                            #region DM generated code
                            base.RollbackManager.Set(this._fieldRealHeight, PropertyId.NozzleType_RealHeight, this);
                            #endregion
                            // Assigned only after set_RealHeight returns and the old height has
                            // been handed to RollbackManager.
                            this._fieldRealHeight = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commE, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException sockE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockE, this.SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleType:double RealHeight: Got exception!", Logger.LogLevel.Error, ex);
                            // Rethrows after logging; the transaction scope is then disposed
                            // without Commit.
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// CanHandleSmallForces and IsLowForce are separate fields with separate channel calls, so
        /// setting one does not change the other here.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("LowForceNozzle")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CanHandleSmallForces
        {
            get
            {
                return this._fieldCanHandleSmallForces;
            }
            set
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog("NozzleType.CanHandleSmallForces: Calling setter on a Resource object will j" +
                            "ust return. Please adjust the client code to check if IsResourceObject before" +
                            " making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // A repeated assignment of the same flag returns before any transaction is opened.
                if (this._fieldCanHandleSmallForces.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while ((numberOfRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if ((!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }
                            // Sends the flag through its own channel method,
                            // set_CanHandleSmallForces.
                            this.GetChannel().set_CanHandleSmallForces(OID, value);
                            #region DM generated code
                            base.RollbackManager.Set(this._fieldCanHandleSmallForces, PropertyId.NozzleType_CanHandleSmallForces, this);
                            #endregion
                            this._fieldCanHandleSmallForces = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commE, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException sockE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockE, this.SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleType:bool CanHandleSmallForces: Got exception!", Logger.LogLevel.Error, ex);
                            // Other exceptions end the retry loop at once instead of being
                            // retried.
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// A second low-force flag with its own field, channel method and PropertyId, independent
        /// of CanHandleSmallForces.
        /// </summary>
        [Documentation("LowForce Nozzle")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool IsLowForce
        {
            get
            {
                return this._fieldIsLowForce;
            }
            set
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog("NozzleType.IsLowForce: Calling setter on a Resource object will just return" +
                            ". Please adjust the client code to check if IsResourceObject before making cal" +
                            "ls.", Logger.LogLevel.Warn);
                    return;
                }
                // Returns early when the flag already has the requested value.
                if (this._fieldIsLowForce.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while ((numberOfRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if ((!(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }
                            this.GetChannel().set_IsLowForce(OID, value);
                            #region DM generated code
                            // Each property passes its own PropertyId to RollbackManager, matching
                            // the field whose old value is recorded.
                            base.RollbackManager.Set(this._fieldIsLowForce, PropertyId.NozzleType_IsLowForce, this);
                            #endregion
                            this._fieldIsLowForce = value;
                            // Updated only after the remote set and the rollback record, the same
                            // order every setter keeps.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commE, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException sockE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, sockE, this.SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleType:bool IsLowForce: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// A dictionary proxy with int keys and string values, as the CollectionType attributes
        /// describe. It has no setter, so callers work on the returned DictionaryProxy itself.
        /// </summary>
        [Documentation("Comments")]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                // Returns the held proxy reference; reading it runs no remote call and no retry
                // loop.
                return this._fieldComments;
            }
        }
    }
}
