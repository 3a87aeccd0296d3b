/*
 * Exposes a nozzle type's settings stored on a remote server, keeping a local copy of each
 * writable value and sending changes through the channel from GetChannel, addressed by OID_Long.
 * Each writable setter first rejects resource objects and skips unchanged values. It then opens a
 * TransactionScope on the shared SessionInstance and retries the remote write up to
 * MaxNumberOfRetryAttempts, recording the previous value with RollbackManager before it updates
 * the local field. The read-only properties marked ModelAttribute(false) query the server on every
 * read through the same retry loop, and return their starting default when no attempt succeeds.
 * All of them share SessionInstance's IsServiceAlive flag: a successful call sets it, and while it
 * is false outside initialization each pass runs ForceCheckAlive instead of the call.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    public sealed partial class NozzleType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ICustomizableResourceObject {
        
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Marks a Nozzle Type as part of the 03015 advanced technology")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports03015 {
            // Reads only the backing field and makes no server call, unlike the non-model getters
            // further down that query the channel on each read.
            get {
                return this._fieldSupports03015;
            }
            set {
                // Resource objects are treated as read-only here. The setter logs a warning and
                // returns, so the server, the rollback record and the local field all stay
                // untouched, and the caller gets no exception to detect it.
                if(this.IsResourceObject) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.Supports03015: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }
                // An unchanged value stops here, before any transaction or server call, so
                // assigning the current value costs no round trip and adds no rollback record. For
                // example, with the field false, setting false returns at once, while setting true
                // goes on.
                if(this._fieldSupports03015.Equals(value)) {
                    return;
                }
                // One scope wraps the whole retry loop, so every attempt for this one assignment
                // runs inside the same transaction on SessionInstance. The using block disposes
                // the scope even when an exception is rethrown below.
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    // intTry counts attempts against the session's limit, but the helper calls
                    // below receive it by reference and can change how many attempts remain. With
                    // a limit of zero or less the body never runs, so the value is neither sent
                    // nor stored locally.
                    for(int intTry = 0; intTry < this.SessionInstance.MaxNumberOfRetryAttempts; intTry = (intTry + 1)) {
                        try {
                            // Reliable Session handling
                            if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                // When the session is marked dead and is not initializing, this
                                // pass only runs the liveness check and makes no write. The loop
                                // then moves to the next attempt, so a recovered session gets its
                                // write on a later pass while attempts remain.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intTry);
                            }
                            else {
                                // The server write comes first. If it throws, the lines after it
                                // are skipped, so no rollback entry is recorded and the local
                                // field keeps its old value.
                                this.GetChannel().set_Supports03015_Long(this.OID_Long, value);
                                // The rollback record receives the field's value before the
                                // assignment on the next line, so it holds the previous setting
                                // under this property's id. Swapping these two lines would record
                                // the new value instead.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.RollbackManager.Set(this._fieldSupports03015, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_Supports03015, this);
                                this._fieldSupports03015 = value;
                                // A completed call marks the shared session alive, which lets
                                // later calls that use this session take the direct branch instead
                                // of the liveness check.
                                this.SessionInstance.IsServiceAlive = true;
                                // This break is what ends the retries after a success. Without it,
                                // the same value would be sent again on every remaining attempt.
                                break;
                            }
                        }
                        catch(global::System.ServiceModel.CommunicationException cex) {
                            // Communication and socket failures are not rethrown. The helper
                            // receives the counter by reference along with the session, and the
                            // loop continues with whatever attempt count it leaves.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, cex, this.SessionInstance);
                        }
                        catch(global::System.Net.Sockets.SocketException se) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, se, this.SessionInstance);
                        }
                        catch(global::System.Exception ex) {
                            // Any other exception is logged with the property name and rethrown
                            // unchanged. That stops the retries and leaves the using block without
                            // reaching Commit.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:bool Supports03015: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit is reached once the loop ends, either by break or by running out of
                    // attempts. After a successful write, it follows the rollback record made
                    // inside the loop.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Carries the same model primitive attributes and default false as Supports03015, and its
        /// accessors follow the same cached-read and transactional-write steps.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Specifies if the nozzle type has a set of advanced setting parameters")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool HasAdvancedSettings {
            // Returns the cached flag, with no channel call.
            get {
                return this._fieldHasAdvancedSettings;
            }
            set {
                // Same resource-object guard as the other setters: the warning is logged and the
                // assignment is dropped without an error.
                if(this.IsResourceObject) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.HasAdvancedSettings: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }
                // bool.Equals compares the stored and the new flag, so only a real change reaches
                // the transaction below.
                if(this._fieldHasAdvancedSettings.Equals(value)) {
                    return;
                }
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for(int intTry = 0; intTry < this.SessionInstance.MaxNumberOfRetryAttempts; intTry = (intTry + 1)) {
                        try {
                            // Reliable Session handling
                            if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intTry);
                            }
                            else {
                                // Sends the flag for this object's OID_Long. The rollback entry
                                // and the local update that follow happen only after this call
                                // returns normally.
                                this.GetChannel().set_HasAdvancedSettings_Long(this.OID_Long, value);
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.RollbackManager.Set(this._fieldHasAdvancedSettings, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_HasAdvancedSettings, this);
                                this._fieldHasAdvancedSettings = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(global::System.ServiceModel.CommunicationException cex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, cex, this.SessionInstance);
                        }
                        catch(global::System.Net.Sockets.SocketException se) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, se, this.SessionInstance);
                        }
                        catch(global::System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:bool HasAdvancedSettings: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commits the scope opened for this single property change.
                    transactionScope.Commit();
                }
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Soft touch nozzle, which cause the usage of special travel profiles.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool SoftTouch {
            get {
                // Returns the locally stored flag and never contacts the server.
                return this._fieldSoftTouch;
            }
            set {
                if(this.IsResourceObject) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.SoftTouch: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }
                // Worked example: stored false, value true. Equals is false, so the setter opens a
                // scope and, with the service alive, sends true, records false for rollback,
                // stores true and breaks, then commits.
                if(this._fieldSoftTouch.Equals(value)) {
                    return;
                }
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    // Each pass either checks liveness or attempts the write, never both, so a
                    // dead-service pass uses up one attempt unless the helper changes the counter.
                    for(int intTry = 0; intTry < this.SessionInstance.MaxNumberOfRetryAttempts; intTry = (intTry + 1)) {
                        try {
                            // Reliable Session handling
                            if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                // If the session is still marked dead on every pass, each pass
                                // only runs this check, and the new value is never sent or stored.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intTry);
                            }
                            else {
                                this.GetChannel().set_SoftTouch_Long(this.OID_Long, value);
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.RollbackManager.Set(this._fieldSoftTouch, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_SoftTouch, this);
                                this._fieldSoftTouch = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(global::System.ServiceModel.CommunicationException cex) {
                            // Transport failures on this write go to the helper rather than being
                            // rethrown. Whether the loop tries again depends on the counter the
                            // helper leaves.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, cex, this.SessionInstance);
                        }
                        catch(global::System.Net.Sockets.SocketException se) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, se, this.SessionInstance);
                        }
                        catch(global::System.Exception ex) {
                            // The log text names the type, the value type and the property, so a
                            // rethrown failure can be traced to this setter.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:bool SoftTouch: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// RangeValueAttribute(0, 9999) and the documented meaning of 0.0 are declared as metadata.
        /// The setter below sends whatever double it receives and does not compare it with that
        /// range.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 9999)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Force which is allowed at maximum for the nozzle. (0.0 means undefined)")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double AllowedMaximumForce {
            get {
                return this._fieldAllowedMaximumForce;
            }
            set {
                if(this.IsResourceObject) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.AllowedMaximumForce: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }
                // double.Equals treats two NaN values as equal, and 0.0 as equal to -0.0. So
                // assigning NaN over a stored NaN, or -0.0 over 0.0, returns without a server
                // call.
                if(this._fieldAllowedMaximumForce.Equals(value)) {
                    return;
                }
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for(int intTry = 0; intTry < this.SessionInstance.MaxNumberOfRetryAttempts; intTry = (intTry + 1)) {
                        try {
                            // Reliable Session handling
                            if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intTry);
                            }
                            else {
                                this.GetChannel().set_AllowedMaximumForce_Long(this.OID_Long, value);
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.RollbackManager.Set(this._fieldAllowedMaximumForce, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_AllowedMaximumForce, this);
                                // The cached field takes the caller's value rather than a value
                                // read back from the server, so the getter returns it exactly as
                                // assigned.
                                this._fieldAllowedMaximumForce = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(global::System.ServiceModel.CommunicationException cex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, cex, this.SessionInstance);
                        }
                        catch(global::System.Net.Sockets.SocketException se) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, se, this.SessionInstance);
                        }
                        catch(global::System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:double AllowedMaximumForce: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// ExpandableObjectConverter lets a property grid expand this composite value to show its
        /// own properties, rather than showing it as a single text entry.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Scan nozzle for solder paste contamination")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleContaminationScan NozzleContaminationScan {
            // There is no setter, so the property itself can't be reassigned. The getter returns
            // the backing field without a server call.
            get {
                return this._fieldNozzleContaminationScan;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Determines if a nozzle has an interface which clamps the nozzle with high force. Intro" +
            "duced for Twin head nozzles (5xx) which can handle components up to 240 gramms")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool HighForceNozzleInterfaceClamping {
            get {
                return this._fieldHighForceNozzleInterfaceClamping;
            }
            set {
                if(this.IsResourceObject) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.HighForceNozzleInterfaceClamping: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }
                // The resource guard above runs before this check, so a resource object logs its
                // warning even when the assigned value equals the stored one.
                if(this._fieldHighForceNozzleInterfaceClamping.Equals(value)) {
                    return;
                }
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for(int intTry = 0; intTry < this.SessionInstance.MaxNumberOfRetryAttempts; intTry = (intTry + 1)) {
                        try {
                            // Reliable Session handling
                            if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intTry);
                            }
                            else {
                                this.GetChannel().set_HighForceNozzleInterfaceClamping_Long(this.OID_Long, value);
                                // Passes the old flag together with this property's PropertyId and
                                // this object, which tie the recorded value to this property of
                                // this nozzle type.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.RollbackManager.Set(this._fieldHighForceNozzleInterfaceClamping, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_HighForceNozzleInterfaceClamping, this);
                                this._fieldHighForceNozzleInterfaceClamping = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(global::System.ServiceModel.CommunicationException cex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, cex, this.SessionInstance);
                        }
                        catch(global::System.Net.Sockets.SocketException se) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, se, this.SessionInstance);
                        }
                        catch(global::System.Exception ex) {
                            // Only exceptions other than communication and socket failures get
                            // here, and they end the retry loop at once.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:bool HighForceNozzleInterfaceClamping: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commits the transaction for this clamping flag change.
                    transactionScope.Commit();
                }
            }
        }
        
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public bool IsCustomObject {
            // Not cached: every read makes a server call for this object's OID_Long through the
            // same retry loop the setters use, but with no transaction scope and no rollback
            // record.
            get {
                // false is returned when no attempt reaches the server, so a false result can mean
                // either a server answer of false or no answer at all.
                bool TheResult = false;
                for(int intTry = 0; intTry < this.SessionInstance.MaxNumberOfRetryAttempts; intTry = (intTry + 1)) {
                    try {
                        // Reliable Session handling
                        if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intTry);
                        }
                        else {
                            TheResult = this.GetChannel().get_IsCustomObject_Long(this.OID_Long);
                            this.SessionInstance.IsServiceAlive = true;
                            // break keeps the value from this successful call. Without it, the
                            // loop would query again on each remaining attempt and overwrite the
                            // result.
                            break;
                        }
                    }
                    catch(global::System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, cex, this.SessionInstance);
                    }
                    catch(global::System.Net.Sockets.SocketException se) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, se, this.SessionInstance);
                    }
                    catch(global::System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:bool IsCustomObject: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        // Rethrowing here means a read can throw to the caller instead of
                        // returning the default.
                        throw;
                    }
                }
                return TheResult;
            }
        }
        
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseResourceObjectId {
            get {
                // Undefined is returned if the loop ends without a successful call, for example
                // when MaxNumberOfRetryAttempts is zero.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs TheResult = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined;
                for(int intTry = 0; intTry < this.SessionInstance.MaxNumberOfRetryAttempts; intTry = (intTry + 1)) {
                    try {
                        // Reliable Session handling
                        if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intTry);
                        }
                        else {
                            // The server returns an int that is cast straight to ResourceIDs. C#
                            // does not check such a cast, so an int with no matching member still
                            // comes back as that numeric enum value.
                            TheResult = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)(this.GetChannel().get_BaseResourceObjectId_Int_Long(this.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(global::System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, cex, this.SessionInstance);
                    }
                    catch(global::System.Net.Sockets.SocketException se) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, se, this.SessionInstance);
                    }
                    catch(global::System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return TheResult;
            }
        }
        
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("MC-compatible nozzle number List (type of int) depending on the Nozzle Series (ty" +
            "pe)")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public global::System.Collections.ArrayList MCNumberList {
            get {
                // Stays null unless a call succeeds, so callers must handle a null list as well as
                // an empty one.
                global::System.Collections.ArrayList TheResult = default(global::System.Collections.ArrayList);
                for(int intTry = 0; intTry < this.SessionInstance.MaxNumberOfRetryAttempts; intTry = (intTry + 1)) {
                    try {
                        // Reliable Session handling
                        if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intTry);
                        }
                        else {
                            // The ArrayList from the channel is returned as received. Its items
                            // are untyped objects, which the documentation attribute above
                            // describes as ints.
                            TheResult = this.GetChannel().get_MCNumberList_Long(this.OID_Long);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(global::System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, cex, this.SessionInstance);
                    }
                    catch(global::System.Net.Sockets.SocketException se) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, se, this.SessionInstance);
                    }
                    catch(global::System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:System.Collections.ArrayList MCNumberList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return TheResult;
            }
        }
        
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public int DefaultMCNumber {
            get {
                // 0 is returned when no attempt succeeds, so a result of 0 can't be told apart
                // from a server answer of 0.
                int TheResult = 0;
                for(int intTry = 0; intTry < this.SessionInstance.MaxNumberOfRetryAttempts; intTry = (intTry + 1)) {
                    try {
                        // Reliable Session handling
                        if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intTry);
                        }
                        else {
                            // Each read fetches a fresh value, so two reads in a row make two
                            // server calls.
                            TheResult = this.GetChannel().get_DefaultMCNumber_Long(this.OID_Long);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(global::System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, cex, this.SessionInstance);
                    }
                    catch(global::System.Net.Sockets.SocketException se) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, se, this.SessionInstance);
                    }
                    catch(global::System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:int DefaultMCNumber: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return TheResult;
            }
        }
        
        /// <summary>
        /// As with AllowedMaximumForce, the 0 to 300 range is declared metadata only. Unlike the
        /// other model properties in this class, this one carries no PropertyStereoTypeAttribute.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 300)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Nozzle height information used for depicting nozzles in SIPLACE Pro Desk.Note: W" +
            "ith a caliper, a user can distinguish the specific nozzle by nozzle height.  We " +
            "recommend using nozzle ring colors as the primary means of identifying nozzles." +
            "")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        public double NominalHeight {
            get {
                return this._fieldNominalHeight;
            }
            set {
                if(this.IsResourceObject) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.NominalHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }
                // Equal heights, including NaN over NaN under double.Equals, skip the transaction
                // entirely.
                if(this._fieldNominalHeight.Equals(value)) {
                    return;
                }
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for(int intTry = 0; intTry < this.SessionInstance.MaxNumberOfRetryAttempts; intTry = (intTry + 1)) {
                        try {
                            // Reliable Session handling
                            if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intTry);
                            }
                            else {
                                // Same order as the other setters: server write, then the rollback
                                // record of the old height, then the local update.
                                this.GetChannel().set_NominalHeight_Long(this.OID_Long, value);
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.RollbackManager.Set(this._fieldNominalHeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_NominalHeight, this);
                                this._fieldNominalHeight = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(global::System.ServiceModel.CommunicationException cex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, cex, this.SessionInstance);
                        }
                        catch(global::System.Net.Sockets.SocketException se) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, se, this.SessionInstance);
                        }
                        catch(global::System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:double NominalHeight: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public bool IsHeavyGripper {
            get {
                // Fetched on each read. If the retry loop gives up without a successful call, the
                // result is false, the same as a real negative answer from the server.
                bool TheResult = false;
                for(int intTry = 0; intTry < this.SessionInstance.MaxNumberOfRetryAttempts; intTry = (intTry + 1)) {
                    try {
                        // Reliable Session handling
                        if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intTry);
                        }
                        else {
                            // Uses this object's OID_Long, like every channel call in this class.
                            TheResult = this.GetChannel().get_IsHeavyGripper_Long(this.OID_Long);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(global::System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, cex, this.SessionInstance);
                    }
                    catch(global::System.Net.Sockets.SocketException se) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, se, this.SessionInstance);
                    }
                    catch(global::System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:bool IsHeavyGripper: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return TheResult;
            }
        }
        
        /// <summary>
        /// The declared default is NozzleMeasureMode.Check, unlike the false and 0 defaults of the
        /// other model properties.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleMeasureMode.Check)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Determines if the vaccum is measured and checked at the station")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleMeasureMode NozzleMeasureModeVacuum {
            get {
                return this._fieldNozzleMeasureModeVacuum;
            }
            set {
                if(this.IsResourceObject) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.NozzleMeasureModeVacuum: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }
                // Enum Equals compares the underlying values, so only a different mode goes on to
                // the server.
                if(this._fieldNozzleMeasureModeVacuum.Equals(value)) {
                    return;
                }
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for(int intTry = 0; intTry < this.SessionInstance.MaxNumberOfRetryAttempts; intTry = (intTry + 1)) {
                        try {
                            // Reliable Session handling
                            if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intTry);
                            }
                            else {
                                // The channel takes the mode as an int, so the enum is cast on the
                                // way out. The local field and the rollback entry keep the enum
                                // type.
                                this.GetChannel().set_NozzleMeasureModeVacuum_Int_Long(this.OID_Long, ((int)(value)));
                                // Receives the previous mode, read before the field is overwritten
                                // on the next line.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.RollbackManager.Set(this._fieldNozzleMeasureModeVacuum, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_NozzleMeasureModeVacuum, this);
                                this._fieldNozzleMeasureModeVacuum = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(global::System.ServiceModel.CommunicationException cex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, cex, this.SessionInstance);
                        }
                        catch(global::System.Net.Sockets.SocketException se) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref intTry, se, this.SessionInstance);
                        }
                        catch(global::System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:ProxyBizTypes.NozzleMeasureMode NozzleMeasureModeVacuum: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // If the general catch rethrew, this line is skipped and the scope is only
                    // disposed by the using block.
                    transactionScope.Commit();
                }
            }
        }
    }
}
