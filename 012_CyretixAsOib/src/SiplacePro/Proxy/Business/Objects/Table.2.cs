/*
 * Builds the client-side proxy for a server table object in one of three ways. It can ask the
 * server to create a new table in a folder, using the session's temp folder for tables when no
 * folder is given. It can load an existing table by OID or by path. Or it can wrap table data that
 * was already received. Every server call runs in the same retry loop: while the session flags the
 * service as down outside initialization, a forced liveness check replaces the call; communication
 * and socket errors go to a shared handler; any other exception is logged and rethrown. On success
 * the returned data goes through LoadData and the session is marked alive again.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    public sealed partial class Table : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Creates a new server-side table of the given resource kind in the session's temp folder
        /// for tables, then loads the returned data into this proxy.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // The whole retry loop runs inside one transaction scope. If an exception escapes the
            // loop, disposal runs without Commit having been reached.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // Counts attempts across both paths that can fail. The counter is passed by
                // reference to ForceCheckAlive and HandleCommunicationError, so only those helpers
                // advance it and end the loop at MaxNumberOfRetryAttempts.
                int retryAttempt = 0;
                while ((retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // True only when the service is flagged down and the session is not
                        // initializing. During initialization the create call is attempted even
                        // while the alive flag is false.
                        if ((!this.SessionInstance.IsServiceAlive 
                                    && (!this.SessionInstance.IsInitializing == true))) {
                            // Instead of calling the server, a liveness check runs with the shared
                            // counter. The continue then re-tests both the attempt limit and the
                            // alive flag before anything else is tried.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                            continue;
                        }
                        // Fetched inside the try, so a communication failure while resolving the
                        // temp folder is retried the same way as a failure of the create call.
                        long tempFolderOid = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Table).OID_Long;
                        // The resource id enum is sent as its int value, together with the folder
                        // OID as a long. The server's returned table data replaces this proxy's
                        // state through LoadData.
                        this.LoadData(GetChannel().CreateFromFolder_Int_Long(((int)(resourceId)), tempFolderOid));
                        // A successful round trip sets the shared alive flag. Later calls on the
                        // same session then skip the liveness check until something clears it
                        // again.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException) {
                        // Communication faults are not rethrown here. The helper receives the
                        // counter by reference and decides whether another pass of the loop
                        // happens.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        // Socket errors get the same retry handling as communication faults.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception) {
                        // Any other exception ends the retry loop at once. It is logged at error
                        // level with the constructor's signature text and rethrown unchanged,
                        // leaving the transaction uncommitted.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                // Reached once the loop exits without an exception escaping, either by break or by
                // reaching the attempt limit.
                ts.Commit();
            }
        }

        /// <summary>
        /// Same creation flow as the temp-folder constructor, but in a folder the caller supplies.
        /// A null folder makes the OID_Long access throw NullReferenceException, which falls into
        /// the general catch, is logged and rethrown.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int retryAttempt = 0;
                while ((retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((!this.SessionInstance.IsServiceAlive 
                                    && (!this.SessionInstance.IsInitializing == true))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                            continue;
                        }
                        // The folder's OID is read on every pass, so each retry targets the same
                        // folder.
                        this.LoadData(GetChannel().CreateFromFolder_Int_Long(((int)(resourceId)), folder.OID_Long));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session ses" +
                                "sion): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates the table in the session's temp folder for tables and passes a name and user
        /// text to the server with the create request.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int retryAttempt = 0;
                while ((retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((!this.SessionInstance.IsServiceAlive 
                                    && (!this.SessionInstance.IsInitializing == true))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                            continue;
                        }
                        long tempFolderOid = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Table).OID_Long;
                        // Uses the create variant that takes name and user text; the strings are
                        // forwarded as given.
                        this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long(((int)(resourceId)), tempFolderOid, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, Proxy" +
                                "Arch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates the table in a caller-supplied folder with both a name and user text. Retry,
        /// logging and transaction handling match the other creating constructors.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int retryAttempt = 0;
                while ((retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((!this.SessionInstance.IsServiceAlive 
                                    && (!this.SessionInstance.IsInitializing == true))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                            continue;
                        }
                        this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long(((int)(resourceId)), folder.OID_Long, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string" +
                                " strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates the table in a caller-supplied folder with only a name. This goes through the
        /// name-only create call rather than passing an empty user text.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int retryAttempt = 0;
                while ((retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((!this.SessionInstance.IsServiceAlive 
                                    && (!this.SessionInstance.IsInitializing == true))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                            continue;
                        }
                        this.LoadData(GetChannel().CreateFromFolderWithName_Int_Long(((int)(resourceId)), folder.OID_Long, strName));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, " +
                                "ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                ts.Commit();
            }
        }
        
        /// <summary>
        /// Loads an existing table by its server OID. Unlike the creating constructors, no
        /// transaction scope is opened around the load.
        /// </summary>
        internal Table(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.Load(nOid);
        }
        
        /// <summary>
        /// Loads an existing table by its server path string, also without a transaction scope.
        /// </summary>
        internal Table(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.Load(strPath);
        }

        /// <param name="data">Data</param>
        /// <param name="session">Session object</param>
        internal Table(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Wraps table data that is already in hand, so no server call or retry loop is
            // involved.
            this.LoadData(data);
        }
        
        /// <param name="data">Data</param>
        /// <param name="session">Session object</param>
        internal Table(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // The explicit cast throws InvalidCastException when data is a named object of another
            // type. A null reference passes through the cast and is handed to LoadData as null.
            this.LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table)(data)));
        }
        
        /// <summary>
        /// Fetches the table's data by OID using the same liveness check and retry rules as the
        /// creating constructors. Communication and socket errors are retried through the helper;
        /// anything else is logged and rethrown.
        /// </summary>
        private void Load(long nOid) {
            int retryAttempt = 0;
            while ((retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((!this.SessionInstance.IsServiceAlive 
                                && (!this.SessionInstance.IsInitializing == true))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        continue;
                    }
                    // LoadNi_Long returns the stored table for the OID, and its data overwrites
                    // this proxy's state.
                    this.LoadData(GetChannel().LoadNi_Long(nOid));
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException communicationException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                }
                catch (System.Exception exception) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Fetches the table's data by path with the same retry loop as the OID overload. The path
        /// string is sent unchanged to the server.
        /// </summary>
        private void Load(string strPath) {
            int retryAttempt = 0;
            while ((retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((!this.SessionInstance.IsServiceAlive 
                                && (!this.SessionInstance.IsInitializing == true))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        continue;
                    }
                    // LoadNi takes the path, and the returned data is loaded into this proxy.
                    this.LoadData(GetChannel().LoadNi(strPath));
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException communicationException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                }
                catch (System.Exception exception) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        #region LoadDataFromBase
        
        /// <summary>
        /// Reloads this proxy from a base-typed data object. It is used where only the common base
        /// type is known.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            // The as-cast yields null for a null argument or for data of another type. Unlike the
            // constructor taking NamedObjectBase, which throws on a wrong type, this method leaves
            // the proxy unchanged in that case.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table dataObject = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table);
            if ((dataObject != null)) {
                this.LoadData(dataObject);
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
