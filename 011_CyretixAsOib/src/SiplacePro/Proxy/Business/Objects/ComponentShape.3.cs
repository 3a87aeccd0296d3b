/*
 * Builds component shape proxy objects, either by asking a remote channel to create a shape in a
 * folder or by loading an existing one by numeric OID, by path, or from a data contract already
 * fetched. Every remote call uses the same retry loop. While the session is marked neither alive
 * nor initializing, ForceCheckAlive is called. Otherwise the channel call runs, its result goes to
 * LoadData, and the session is marked alive. CommunicationException and SocketException go to
 * HandleCommunicationError and the loop goes round again, while any other exception is logged and
 * rethrown. Only the two creating constructors wrap their call in a TransactionScope on the
 * session.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Constants;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    [Serializable, SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase {
        /// <summary>
        /// Creates a new shape in the given folder on the server with both a name and user text,
        /// then fills this proxy from the returned contract.
        /// </summary>
        public ComponentShape(Folder folder, string strName, string strUserText, Session session) : base(session) {
            using (TransactionScope scope = new TransactionScope(base.SessionInstance)) {
                int loopCount = 0;
                // This code only reads loopCount; it is passed by reference to the helpers, which
                // decide how it moves toward MaxNumberOfRetryAttempts. If that limit is zero or
                // less, the body never runs and no channel call is made.
                while (loopCount < base.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // IsInitializing lets the call go through during session startup even
                        // before the service has been marked alive.
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref loopCount);
                        } else {
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                            // Marking the service alive after a successful call lets later calls
                            // on the same session skip the ForceCheckAlive branch.
                            base.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, ce, base.SessionInstance);
                        // Continue re-checks the loop condition, so a communication failure
                        // retries only while loopCount stays below the limit.
                        continue;
                    } catch (System.Net.Sockets.SocketException se) {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, se, base.SessionInstance);
                        continue;
                    } catch (Exception genEx) {
                        Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, genEx);
                        // A bare throw rethrows the original exception with its stack trace after
                        // logging. The transaction scope is then disposed without Commit.
                        throw;
                    }
                }
                // Commit is reached whenever the loop exits, whether by break after success or by
                // loopCount reaching the limit.
                scope.Commit();
            }
        }

        /// <summary>
        /// Same creation flow as the constructor above, but it calls CreateFromFolderWithName,
        /// which takes no user text.
        /// </summary>
        public ComponentShape(Folder folder, string strName, Session session) : base(session) {
            using (TransactionScope scope = new TransactionScope(base.SessionInstance)) {
                int loopCount = 0;
                while (loopCount < base.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref loopCount);
                        } else {
                            this.LoadData(this.GetChannel().CreateFromFolderWithName(folder.OID, strName));
                            base.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch(System.ServiceModel.CommunicationException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, ce, base.SessionInstance);
                        continue;
                    } catch(System.Net.Sockets.SocketException se) {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, se, base.SessionInstance);
                        continue;
                    } catch(Exception genEx) {
                        Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, genEx);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Loads an existing shape by OID through the retry loop in Load. Unlike the creating
        /// constructors, it opens no transaction scope.
        /// </summary>
        internal ComponentShape(int nOid, Session session) : base(session) {
            this.Load(nOid);
        }

        /// <summary>
        /// Loads an existing shape by its path string, using the same retry behaviour as the OID
        /// overload.
        /// </summary>
        internal ComponentShape(string strPath, Session session) : base(session) {
            this.Load(strPath);
        }

        internal ComponentShape(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape data, Session session) : base(session) {
            this.LoadData(data);
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the contract is not a component shape,
        /// whereas LoadDataFromBase silently ignores a mismatch.
        /// </summary>
        internal ComponentShape(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session) {
            this.LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape)data);
        }

        private void Load(int nOid) {
            int loopCount = 0;
            while (loopCount < base.SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref loopCount);
                    } else {
                        // LoadNi with an int selects the OID lookup on the channel; the string
                        // overload below selects lookup by path.
                        this.LoadData(this.GetChannel().LoadNi(nOid));
                        base.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                } catch (System.ServiceModel.CommunicationException ce) {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCount, ce, base.SessionInstance);
                    continue;
                } catch (System.Net.Sockets.SocketException se) {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCount, se, base.SessionInstance);
                    continue;
                } catch (Exception genEx) {
                    Logger.DoLog("ComponentShape.Load(int nOid): Got exception!", Logger.LogLevel.Error, genEx);
                    throw;
                }
            }
        }

        private void Load(string strPath) {
            int loopCount = 0;
            while (loopCount < base.SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref loopCount);
                    } else {
                        this.LoadData(this.GetChannel().LoadNi(strPath));
                        base.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                } catch (System.ServiceModel.CommunicationException ce) {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCount, ce, base.SessionInstance);
                    continue;
                } catch (System.Net.Sockets.SocketException se) {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCount, se, base.SessionInstance);
                    continue;
                } catch (Exception genEx) {
                    Logger.DoLog("ComponentShape.Load(string strPath): Got exception!", Logger.LogLevel.Error, genEx);
                    throw;
                }
            }
        }

        /// <summary>
        /// The as-cast yields null for a null argument or a contract of another type, and in either
        /// case the proxy keeps its current data.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape c = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape;
            if (c != null) {
                this.LoadData(c);
            }
        }
    }
}
