namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    /// <summary>
    /// A resource with restricted access to sockets within reserved type
    /// </summary>
    public sealed partial class TrayReserveType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITrayReserveType {
        
        /// <summary>
        /// Is custom object?
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool IsCustomObject {
            // Reads the flag from the server on every access and caches nothing, so two reads can
            // differ if the server record changes between them.
            get {
                // The logging scope spans the whole getter, including the return. It is disposed
                // however the getter exits, even when an exception is rethrown from the loop.
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool IsCustomObject")) {
                    // Stays false when there is no session or when the loop ends without a
                    // successful call, so a false result alone does not show that the server
                    // answered.
                    bool toReturn = false;
                    // Counts attempts for this one access. Nothing else in this getter writes it,
                    // so only the helper calls that take it by ref can change it.
                    int attemptCounter = 0;
                    // BeginGetMethodTwo
                    if ((this.SessionInstance != null)) {
                        // The lock on LockObject is held across the whole retry sequence. Another
                        // accessor that locks the same object waits until this read has finished,
                        // retries included.
                        lock (this.LockObject) {
                            // With a limit of 3, the body repeats until a helper call has raised
                            // attemptCounter to 3. With a limit of 0 or less, the body never runs
                            // and the getter returns false. Otherwise the loop ends only by break
                            // or by a rethrown exception.
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    // Only the case where both flags are false goes to
                                    // ForceCheckAlive. With IsServiceAlive false and
                                    // IsInitializing true, the call is made directly; with
                                    // IsServiceAlive true, it is made whatever IsInitializing
                                    // holds.
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        // This branch makes no server call and does not break, so
                                        // the loop repeats. Whether the next pass reaches the
                                        // channel call depends on what ForceCheckAlive left in
                                        // IsServiceAlive and attemptCounter.
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // GetChannel is called on every pass rather than kept in a
                                        // local, so a pass that follows an error uses whatever
                                        // channel GetChannel returns at that moment.
                                        toReturn = this.GetChannel().get_IsCustomObject_Long(this.OID_Long);
                                        // Setting the session alive after a successful call lets
                                        // later accessors on the same session skip the alive
                                        // check.
                                        this.SessionInstance.IsServiceAlive = true;
                                        // This is the only exit from the loop that carries a value
                                        // from the server. The other ways out are running out of
                                        // attempts or a rethrown exception.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    // WCF fault exceptions derive from CommunicationException, so
                                    // a fault returned by the service lands here too. It is handed
                                    // to the retry helper with the counter rather than rethrown,
                                    // and the loop continues while the counter stays below the
                                    // limit.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    // Socket errors take the same path as communication errors.
                                    // System.TimeoutException derives from neither, so a timeout
                                    // reaches the general catch below and is rethrown.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    // Any exception not caught above, such as a timeout or one
                                    // thrown by GetChannel, is logged at error level with the
                                    // accessor name and an empty argument array.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:bool IsCustomObject: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    // A bare throw keeps the original stack trace, and no further
                                    // attempts are made. The lock and the logging scope are
                                    // released on the way out.
                                    throw;
                                }
                            }
                        }
                    }
                    // EndGetMethod
                    
                    return toReturn;
                }
            }
        }
        
        /// <summary>
        /// Get the base resource object id.
        /// 
        /// </summary>
        /// <remarks>Server object : Logical</remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseResourceObjectId {
            // This property has no setter, so the base resource id is read-only through this
            // class. The getter follows the same locked retry loop as the others.
            get {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBizTypes.ResourceIDs BaseResourceObjectId")) {
                    // Undefined is returned when SessionInstance is null or no attempt succeeds. A
                    // caller therefore cannot tell it apart from a server that actually reports
                    // Undefined.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs toReturn = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined;
                    int attemptCounter = 0;
                    // BeginGetMethodTwo
                    if ((this.SessionInstance != null)) {
                        // The lock is taken only when a session exists. With no session the getter
                        // returns Undefined at once, without locking.
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // The channel value becomes a ResourceIDs by a plain cast,
                                        // which in C# does not check that the number matches a
                                        // named member. An id unknown to the enum therefore comes
                                        // back as an unnamed enum value, not as an error.
                                        toReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)(this.GetChannel().get_BaseResourceObjectId_Int_Long(this.OID_Long)));
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    // The log text carries the property's type and name, so
                                    // entries from this getter can be told apart from those of the
                                    // other accessors.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                    }
                    // EndGetMethod
                    
                    return toReturn;
                }
            }
        }
        
        /// <summary>
        /// Specify the Length of the Waffle Pack Tray
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify the Length of the Waffle Pack Tray")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double Length {
            // The Length, Width and Height getters differ only in the channel member they call.
            // Each returns 0 when there is no session, which matches the declared DefaultValue of
            // 0.
            get {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double Length")) {
                    // 0 is both the fallback and the declared default. A caller cannot tell a real
                    // length of 0 from a read that never reached the server.
                    double toReturn = 0;
                    int attemptCounter = 0;
                    // BeginGetMethodTwo
                    if ((this.SessionInstance != null)) {
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // The cast converts whatever numeric type get_Length_Long
                                        // returns to double. If that type is already double, the
                                        // cast changes nothing.
                                        toReturn = ((double)(this.GetChannel().get_Length_Long(this.OID_Long)));
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double Length: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                    }
                    // EndGetMethod
                    
                    return toReturn;
                }
            }
            // Writes go straight to the server and no local copy is kept, so a following get
            // fetches the value back through the channel.
            set {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double Length")) {
                    // The TransactionScope is created before the lock and the loop, so it covers
                    // every attempt. It is disposed when the setter leaves, whether or not Commit
                    // was reached.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                        // Unlike the getters, the setter reads SessionInstance without a null
                        // test, so a session must be present before it is called.
                        int attemptCounter = 0;
                        // BeginSetMethodTwo
                        lock (this.LockObject) {
                            // With a retry limit of 0 or less, the loop body never runs and no
                            // value is sent, but the scope is still committed below.
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        // When the session is marked down and not initializing,
                                        // this pass only checks the connection. The value is sent
                                        // on a later pass, if the counter still allows one.
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // The value is sent exactly as given, with no range check
                                        // on the client. Zero or negative lengths are left to the
                                        // server to accept or refuse.
                                        this.GetChannel().set_Length_Long(this.OID_Long, value);
                                        // Only a call that returns without an exception gets here,
                                        // so IsServiceAlive is set only after the server has taken
                                        // the write.
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    // A rethrow here leaves the using block before Commit, so the
                                    // scope is disposed without having been committed.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double Length: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                        
                        // Commit runs whenever the loop ends without an exception: after a
                        // successful write, or after the attempts ran out with no write made. It
                        // sits outside the try, so an error from Commit itself is neither retried
                        // nor logged here.
                        proxyTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Specify the Width of the Waffle Pack Tray
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify the Width of the Waffle Pack Tray")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double Width {
            // Reading Length, Width and Height in turn makes three separate server calls, each
            // with its own lock and retry sequence. The three values are not taken as one
            // snapshot.
            get {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double Width")) {
                    // Falls back to 0 in the same cases as Length: no session, a retry limit of 0
                    // or less, or every attempt failing.
                    double toReturn = 0;
                    int attemptCounter = 0;
                    // BeginGetMethodTwo
                    if ((this.SessionInstance != null)) {
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // Example with a limit of 2: the first pass throws a
                                        // SocketException and the helper raises the counter to 1.
                                        // The second pass calls get_Width_Long again. If that
                                        // succeeds its value is returned; if it fails and the
                                        // counter reaches 2, the getter returns 0.
                                        toReturn = ((double)(this.GetChannel().get_Width_Long(this.OID_Long)));
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double Width: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                    }
                    // EndGetMethod
                    
                    return toReturn;
                }
            }
            // Mirrors the Length setter, changing only the channel member. Each write is a
            // separate round trip to the server.
            set {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double Width")) {
                    // Each setter opens its own scope. Setting Width and then Height gives two
                    // scopes, each committed on its own.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                        int attemptCounter = 0;
                        // BeginSetMethodTwo
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // OID_Long picks the server record to change. Every
                                        // accessor on this instance uses the same id.
                                        this.GetChannel().set_Width_Long(this.OID_Long, value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double Width: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                        
                        // Reached after the lock has been released, so Commit runs outside
                        // LockObject. Another accessor may take the lock before this commit
                        // happens.
                        proxyTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Specify the Height of the Waffle Pack Tray
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify the Height of the Waffle Pack Tray")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double Height {
            // Height is read by the same sequence as Length and Width and returns 0 without a
            // session.
            get {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double Height")) {
                    double toReturn = 0;
                    int attemptCounter = 0;
                    // BeginGetMethodTwo
                    if ((this.SessionInstance != null)) {
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // The retry pattern is written out in each accessor rather
                                        // than shared. A change to it must be repeated in every
                                        // getter and setter of the class to keep them alike.
                                        toReturn = ((double)(this.GetChannel().get_Height_Long(this.OID_Long)));
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double Height: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                    }
                    // EndGetMethod
                    
                    return toReturn;
                }
            }
            // If the TransactionScope constructor throws, it does so before the lock is taken, and
            // no attempt is made.
            set {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double Height")) {
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                        int attemptCounter = 0;
                        // BeginSetMethodTwo
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // set_Height_Long receives the value as a double,
                                        // unchanged from what the caller passed.
                                        this.GetChannel().set_Height_Long(this.OID_Long, value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double Height: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                        
                        // Commit follows the loop exactly as in the other setters. A failed final
                        // attempt that the helper absorbed still leads here.
                        proxyTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Specify the number of Columns of the Waffle Pack Tray
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify the number of Columns of the Waffle Pack Tray")]
        [System.ComponentModel.DefaultValueAttribute(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public int Columns {
            // Columns declares a DefaultValue of 1, but that attribute only describes a default to
            // tools. The getter falls back to 0, not 1, when there is no session or no attempt
            // succeeds.
            get {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_int Columns")) {
                    // 0 here differs from the declared default of 1, so a 0 result usually means
                    // no value was fetched rather than a tray with no columns.
                    int toReturn = 0;
                    int attemptCounter = 0;
                    // BeginGetMethodTwo
                    if ((this.SessionInstance != null)) {
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // No cast is applied here, unlike the double properties,
                                        // so get_Columns_Long yields a value that can be assigned
                                        // to int directly.
                                        toReturn = this.GetChannel().get_Columns_Long(this.OID_Long);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:int Columns: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                    }
                    // EndGetMethod
                    
                    return toReturn;
                }
            }
            // Columns and Rows are written by separate calls and separate scopes. No step here
            // keeps the two counts consistent with each other or with the tray size.
            set {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int Columns")) {
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                        int attemptCounter = 0;
                        // BeginSetMethodTwo
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // Any int is passed on, including 0 or negative counts. No
                                        // check against Rows, Length or Width is made on the
                                        // client.
                                        this.GetChannel().set_Columns_Long(this.OID_Long, value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:int Columns: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                        
                        // Commit is reached only when no unexpected exception escaped the loop, as
                        // in the other setters.
                        proxyTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Specify the number of Rows of the Waffle Pack Tray
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify the number of Rows of the Waffle Pack Tray")]
        [System.ComponentModel.DefaultValueAttribute(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public int Rows {
            // Rows mirrors Columns: a declared DefaultValue of 1, a getter fallback of 0, and one
            // server call per read.
            get {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_int Rows")) {
                    // Stays 0 unless a channel call succeeds. When there is no session, the getter
                    // returns without taking the lock.
                    int toReturn = 0;
                    int attemptCounter = 0;
                    // BeginGetMethodTwo
                    if ((this.SessionInstance != null)) {
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // Columns and Rows are read by separate calls, each under
                                        // its own lock, so another writer can change one between
                                        // the two reads.
                                        toReturn = this.GetChannel().get_Rows_Long(this.OID_Long);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:int Rows: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                    }
                    // EndGetMethod
                    
                    return toReturn;
                }
            }
            // Writing Rows does not touch Columns. A caller changing both makes two transactions,
            // and they may be committed in between other writes.
            set {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int Rows")) {
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                        int attemptCounter = 0;
                        // BeginSetMethodTwo
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // The count is sent as given. Any value the server refuses
                                        // comes back as an exception, handled by the catch blocks
                                        // below.
                                        this.GetChannel().set_Rows_Long(this.OID_Long, value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:int Rows: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                        
                        // Commit closes this property's own scope only. Scopes opened by other
                        // setters are committed separately.
                        proxyTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// SeperationDistance (in x) from first to last pocket
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("SeperationDistance (in x) from first to last pocket")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double SeperationDistanceX {
            // The X and Y distances are separate server values. This getter returns 0 without a
            // session, the same as the declared default.
            get {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double SeperationDistanceX")) {
                    // Falls back to 0 when there is no session or no attempt succeeds, so a 0
                    // distance cannot be told apart from a failed read.
                    double toReturn = 0;
                    int attemptCounter = 0;
                    // BeginGetMethodTwo
                    if ((this.SessionInstance != null)) {
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // The double cast is applied to the raw channel result
                                        // before it is stored in toReturn, as in the other double
                                        // getters.
                                        toReturn = ((double)(this.GetChannel().get_SeperationDistanceX_Long(this.OID_Long)));
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double SeperationDistanceX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                    }
                    // EndGetMethod
                    
                    return toReturn;
                }
            }
            // Follows the same locked retry loop and commit as the other setters, calling
            // set_SeperationDistanceX_Long with this record's OID.
            set {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SeperationDistanceX")) {
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                        int attemptCounter = 0;
                        // BeginSetMethodTwo
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // The distance is sent without reference to Columns or
                                        // Length. The client does not check that it fits the tray.
                                        this.GetChannel().set_SeperationDistanceX_Long(this.OID_Long, value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double SeperationDistanceX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                        
                        // Reached after the lock is released. Commit covers only the X distance
                        // written in this call.
                        proxyTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// SeperationDistance (in y) from first to last pocket
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("SeperationDistance (in y) from first to last pocket")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double SeperationDistanceY {
            // Reads the Y distance through its own channel member. Reading X and Y together takes
            // two locked retry sequences.
            get {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double SeperationDistanceY")) {
                    // 0 is both the default and the fallback, as for the X distance.
                    double toReturn = 0;
                    int attemptCounter = 0;
                    // BeginGetMethodTwo
                    if ((this.SessionInstance != null)) {
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // Only the member name differs from the X getter. The cast
                                        // and the alive flag handling are the same.
                                        toReturn = ((double)(this.GetChannel().get_SeperationDistanceY_Long(this.OID_Long)));
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double SeperationDistanceY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                    }
                    // EndGetMethod
                    
                    return toReturn;
                }
            }
            // Writing Y does not change X. Each axis is updated and committed on its own.
            set {
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logger = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SeperationDistanceY")) {
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                        int attemptCounter = 0;
                        // BeginSetMethodTwo
                        lock (this.LockObject) {
                            while ((attemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((this.SessionInstance.IsServiceAlive == false) 
                                                && (this.SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCounter);
                                    }
                                    else {
                                        // The value goes to the server under this record's OID,
                                        // with no client-side check of range or sign.
                                        this.GetChannel().set_SeperationDistanceY_Long(this.OID_Long, value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attemptCounter, e, this.SessionInstance);
                                }
                                catch (System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double SeperationDistanceY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
                                    throw;
                                }
                            }
                        }
                        
                        // Like every setter here, Commit runs once per property change, so setting
                        // X and Y together takes two commits.
                        proxyTransactionScope.Commit();
                    }
                }
            }
        }
    }
}
