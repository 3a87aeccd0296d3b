/*
 * Keeps a client-side copy of one production schedule that lives on a remote object server, and
 * sends every change back to that server. The constructors, Load, Reload and LoadObjects fetch a
 * data contract through the IProductionSchedule channel and hand it to LoadData. LoadData fills
 * the primitive fields, the Line coupler and three proxy collections, and registers the object in
 * the session cache. Property setters call the server before they change local fields and the
 * rollback record, and collection edits reach the server through event handlers; both run inside a
 * TransactionScope that commits only when no exception escapes. Server notifications and Undo
 * patch the same fields directly, and the find and hierarchy methods walk them, resolving the Line
 * lazily from its coupler.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Net.Sockets;

    #endregion

    /// <summary>
    /// Production Schedule represents the Production plan for a line.
    /// </summary>

    #region Attribute Definitions
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    #endregion
    public sealed class ProductionSchedule : ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Retrieves a ProductionScheduleElement of this ProductionSchedule matching the given GUID.
        /// </summary>
        public ProductionScheduleElement GetProductionScheduleElementByGuid(string strGuid)
        {
            // Scans the list in order and returns the first element whose ID equals strGuid under
            // C# string equality, which is ordinal and case-sensitive. If two elements share an
            // ID, the earlier one wins. The list is created by the first LoadData, so calling this
            // on an object that was never loaded enumerates a null field and foreach throws a
            // NullReferenceException.
            foreach (var objPSE in _fieldProductionScheduleElements)
            {
                if (objPSE.ID == strGuid)
                {
                    return objPSE;
                }
            }
            // No match, including an empty list, yields null rather than an exception, so callers
            // must check the result.
            return null;
        }
        #region IDeserializationCallback Members

        /// <summary>
        /// Runs after the formatter has rebuilt the object graph, when the fields are restored but
        /// the object is not yet known to any session. The session must be attached first, because
        /// the cache registration below reads _session, and parent links are restored only after
        /// that.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Attaches the deserialized object to the session reserved for deserialization, so the
            // check below has a session to register with and later calls through SessionInstance
            // have one to use.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered, as static objects keyed by their long OID.
            // Other deserialized schedules are not put into the cache here. The null test covers
            // the case where no deserialization session is available.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Child parent links are restored last, once this object has its session and, for
            // resource objects, its cache entry.
            this.SetParentsAfterDeserialization();
        }

        #endregion

        #region Private Primitve,Coupler and Cluster Variables

        /// <summary>
        /// Resolved Line instance, filled lazily from _fieldLineId by the getter and the find
        /// methods. LoadData sets it back to null on every load, so a reload always re-resolves
        /// through the coupler instead of keeping a reference to the previous Line.
        /// </summary>
        private Line _fieldLine;
        /// <summary>
        /// Element list proxy, null until the first LoadData. Later loads keep this same instance
        /// and only synchronise its contents, so the event subscriptions made on the first load
        /// stay attached for the object's lifetime.
        /// </summary>
        private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement> _fieldProductionScheduleElements;
        /// <summary>
        /// Comments keyed by an int. Each entry also carries a collection record OID, which
        /// LoadData uses on reload to tell unchanged entries from replaced ones.
        /// </summary>
        private DictionaryProxy<System.Int32, System.String> _fieldComments;
        /// <summary>
        /// Raw int as received from the server. It changes only through the setter, LoadData,
        /// update notifications and Undo; no decoding of the bits happens in this class.
        /// </summary>
        private System.Int32 _fieldLineControlDownloadSettings;
        /// <summary>
        /// Held as the enum, but sent to and received from the server as an int and cast in both
        /// directions without a range check.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RandomFeederSetupMode _fieldRandomFeederSetupMode;
        /// <summary>
        /// External link list proxy, created and synchronised by LoadData in the same way as the
        /// element list, under its own association id.
        /// </summary>
        private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> _fieldExternalLinks;

        /// <summary>
        /// Holds the OID of the referenced Line apart from _fieldLine, so a reference can exist
        /// without a resolved instance. Being readonly, the one coupler lives as long as the
        /// schedule, and its IsLoaded flag tells whether there is a reference to resolve. Clearing
        /// the Line stores OID 0 in it.
        /// </summary>
        private readonly Coupler _fieldLineId = new Coupler();

        #endregion

        #region Constractors
        /// <summary>
        /// Creates a new ProductionSchedule.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule()
            : base()
        {
            // The whole construction runs inside one TransactionScope. Commit is reached only when
            // no exception escapes, so a rethrown failure leaves the scope disposed without a
            // commit. No session is passed in, so SessionInstance here is whatever the base class
            // provides.
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Retry counter shared by the whole loop. It is passed by reference to the two
                // helper methods, which are the only code in this constructor that can move it
                // toward the limit.
                int nRetryCounter = 0;
                // LockObject serialises this constructor's server calls with LoadData, the setters
                // and the collection handlers, which take the same lock.
                lock (LockObject)
                {
                    // With a limit of 3, the body is entered only while the counter is 0, 1 or 2.
                    // The loop ends by break after a successful load, by rethrow of an unexpected
                    // exception, or when the counter reaches the limit.
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service was marked dead and the session is not
                            // initializing, a liveness check replaces the server call. continue
                            // then re-tests the loop condition with whatever counter value the
                            // check left behind.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }
                            // With no folder given, the new schedule is created in the session's
                            // temporary folder for production schedules, looked up on every
                            // attempt.
                            long tempFolderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ProductionSchedule).OID_Long;
                            // The server creates the object and returns its data. LoadData turns
                            // that data into this proxy's fields, its OID and its cache entry.
                            this.LoadData(GetChannel().CreateFromFolder_Long(tempFolderOid));
                            // A successful round trip marks the service alive again, so later
                            // calls skip the liveness check until an error clears the flag.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            // Communication and socket failures are handled alike: the helper
                            // receives the counter and the exception, and the loop tries again if
                            // the counter is still below the limit.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            // Any other exception is logged and rethrown unchanged, which ends
                            // construction without a Commit.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                // Reached both after a successful load and when the loop stops because the counter
                // hit the limit.
                objTransaction.Commit();
            }
        }

        /// <summary>
        /// Creates a new ProductionSchedule.
        /// </summary>
        /// <param name="folder">Parent folder.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(Folder folder)
            : base()
        {
            // Same create-and-load sequence as the parameterless constructor, but the server
            // creates the schedule directly in the given folder instead of the temporary one.
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }
                            // folder is dereferenced inside the try block. A null folder therefore
                            // raises a NullReferenceException, which falls to the generic catch
                            // and is logged and rethrown, with no retry.
                            this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                objTransaction.Commit();
            }
        }

        /// <summary>
        /// Creates a new ProductionSchedule.
        /// </summary>
        /// <param name="strName">Name of the ProductionSchedule.</param>
        /// <param name="strUserText">Freely definable text</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(string strName, string strUserText)
            : base()
        {
            // This variant still creates the schedule in the temporary folder, but the server call
            // also sets the name and the user text.
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }
                            long tempFolderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ProductionSchedule).OID_Long;
                            // Name and user text go to the server unchanged. No local validation
                            // happens first, so any rule on them is applied by the server.
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                objTransaction.Commit();
            }
        }

        /// <summary>
        /// Creates a new ProductionSchedule.
        /// </summary>
        /// <param name="folder">Parent folder.</param>
        /// <param name="strName">Name of the ProductionSchedule.</param>
        /// <param name="strUserText">Freely definable text</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(Folder folder, string strName, string strUserText)
            : base()
        {
            // Variant that supplies the folder, the name and the user text together in a single
            // creation call.
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }
                            // One server call both creates and names the schedule, so LoadData
                            // receives data that already carries the name and the text.
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                objTransaction.Commit();
            }
        }

        /// <summary>
        /// Creates a new ProductionSchedule.
        /// </summary>
        /// <param name="folder">Parent folder.</param>
        /// <param name="strName">Name of the ProductionSchedule.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(Folder folder, string strName)
            : base()
        {
            // Variant that supplies a folder and a name; no user text is sent.
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }
                            // Uses the name-only creation call in the given folder.
                            this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                objTransaction.Commit();
            }
        }

        /// <summary>
        /// Creates a new ProductionSchedule.
        /// </summary>
        /// <param name="session">Instance of a Session Object.</param>
        public ProductionSchedule(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Passes the session to the base constructor, so SessionInstance refers to that
            // session for the transaction, the channel and the cache. Apart from that, the body
            // matches the parameterless constructor.
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }
                            // The temporary folder is looked up on the given session.
                            long tempFolderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ProductionSchedule).OID_Long;
                            this.LoadData(GetChannel().CreateFromFolder_Long(tempFolderOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                objTransaction.Commit();
            }
        }

        /// <summary>
        /// Creates a new ProductionSchedule.
        /// </summary>
        /// <param name="folder">Parent folder.</param>
        /// <param name="session">Instance of a Session Object.</param>
        public ProductionSchedule(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Folder-and-session variant. The server creates the object in the given folder, and
            // retries run against the passed session.
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }
                            // A null folder fails on this dereference and is rethrown by the
                            // generic catch.
                            this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                objTransaction.Commit();
            }
        }

        /// <summary>
        /// Creates a new ProductionSchedule.
        /// </summary>
        /// <param name="strName">Name of the ProductionSchedule.</param>
        /// <param name="strUserText">Freely definable text</param>
        /// <param name="session">Instance of a Session Object.</param>
        public ProductionSchedule(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Name, user text and session variant. It creates the schedule in the session's
            // temporary folder.
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }
                            long tempFolderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ProductionSchedule).OID_Long;
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                objTransaction.Commit();
            }
        }

        /// <summary>
        /// Creates a new ProductionSchedule.
        /// </summary>
        /// <param name="folder">Parent folder.</param>
        /// <param name="strName">Name of the ProductionSchedule.</param>
        /// <param name="strUserText">Freely definable text</param>
        /// <param name="session">Instance of a Session Object.</param>
        public ProductionSchedule(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Folder, name, user text and session variant. It uses the same retry and transaction
            // pattern as the other constructors.
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                objTransaction.Commit();
            }
        }

        /// <summary>
        /// Creates a new ProductionSchedule.
        /// </summary>
        /// <param name="folder">Parent folder.</param>
        /// <param name="strName">Name of the ProductionSchedule.</param>
        /// <param name="session">Instance of a Session Object.</param>
        public ProductionSchedule(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Folder, name and session variant. It uses the name-only creation call.
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }
                            this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
                objTransaction.Commit();
            }
        }

        #endregion

        #region Internal Constructors
        /// <summary>
        /// Wraps an existing server object by its OID. Load fetches the data with retries. No
        /// TransactionScope is opened, because nothing is created or changed on the server.
        /// </summary>
        internal ProductionSchedule(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            this.Load(nOid);
        }
        /// <summary>
        /// Wraps an existing object addressed by its path on the server, through the path-based
        /// Load.
        /// </summary>
        internal ProductionSchedule(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            this.Load(strPath);
        }
        /// <summary>
        /// Builds the proxy from data already fetched, without a server call. LoadObjects uses this
        /// for each batch result.
        /// </summary>
        internal ProductionSchedule(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            this.LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws an InvalidCastException if data is not a production schedule
        /// contract. LoadDataFromBase, by contrast, ignores other types.
        /// </summary>
        internal ProductionSchedule(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            this.LoadData((Contracts.Data.Business.Objects.ProductionSchedule)data);
        }

        /// <summary>
        /// Resolves many schedules with a single server request. Schedules already in the session
        /// cache are taken from there, and only the rest are requested through LoadMultiple.
        /// idsOfObjects is modified: cached IDs are removed from the caller's list. Example: ids
        /// [10, 11, 12] with 11 cached gives objectsFound {11}, the list becomes [10, 12], and only
        /// those two are fetched. The method is static and takes no lock.
        /// </summary>
        internal static Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Architecture.Objects.Session session)
        {
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> objectsFound = new Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            int nRetryCounter = 0;
            Dictionary<long, Contracts.Data.Business.Objects.ProductionSchedule> dictLoaded = null;
            foreach (long id in idsOfObjects)
            {
                // The as cast yields null for a cached object of another type. Such an ID is
                // treated as not cached and is requested from the server.
                ProductionSchedule cachedObject = session.ObjectCache.GetServerObject(id) as ProductionSchedule;
                if (cachedObject != null)
                {
                    objectsFound.Add(id, cachedObject);
                }
            }
            // Removal happens in a second loop, because changing idsOfObjects while the first
            // foreach enumerates it would throw.
            foreach (var alreadyAvailableOID in objectsFound)
            {
                idsOfObjects.Remove(alreadyAvailableOID.Key);
            }
            // Every requested schedule was in the cache, so the server is not contacted at all.
            if (idsOfObjects.Count == 0)
            {
                return objectsFound;//all objects alredy cached/fetched.
            }

            // Same retry rules as the instance methods, but applied to the passed session, since
            // no instance exists yet whose SessionInstance could be used.
            while (nRetryCounter < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref nRetryCounter);
                        continue;
                    }

                    // One request for all remaining IDs. The returned dictionary maps each OID to
                    // its data contract.
                    dictLoaded = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProductionSchedule>("IProductionSchedule", session).LoadMultiple(idsOfObjects);
                    session.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, session);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, session);
                }
                catch (System.Exception exc)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;
                }
            }
                
            // dictLoaded stays null when the attempts run out, and then only the cached objects
            // are returned.
            if (dictLoaded != null)
            {
                foreach (var server in dictLoaded)
                {
                    // Null entries are skipped, so those IDs are absent from the result rather
                    // than mapped to null.
                    if (server.Value != null)
                    {
                        // Each new proxy adds itself to the session cache during LoadData, so a
                        // later call finds it in the first loop.
                        ProductionSchedule objectServer = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionSchedule(server.Value, session);
                        objectsFound.Add(server.Key, objectServer);
                    }
                }
            }
            return objectsFound;
        }
        #endregion
        #region Data Loading
        /// <summary>
        /// Fetches the data for nOid and applies it, using the same retry pattern as the
        /// constructors. No transaction is used, because nothing is written.
        /// </summary>
        private void Load(long nOid)
        {
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            continue;
                        }
                        // LoadNi_Long fetches by OID. The returned contract fully determines this
                        // object's state through LoadData.
                        this.LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                    }
                    catch (System.Exception exc)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Path-based counterpart of Load(long), with the same locking and retry behaviour.
        /// </summary>
        private void Load(string strPath)
        {
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            continue;
                        }
                        this.LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                    }
                    catch (System.Exception exc)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Entry point for base-class code that only has the general contract type. Anything that
        /// is not a production schedule contract is silently ignored and nothing is loaded.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule dataobj = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule;
            if (dataobj != null)
            {
                this.LoadData(dataobj);
            }
        }
        /// <summary>
        /// Applies a server snapshot to this proxy. The OID is finalised, the base data loaded and
        /// the object cached before any field or collection is touched. IsLoaded is set true only
        /// at the very end, so an exception part way through leaves it false. Collections are
        /// created on the first load and synchronised in place on later loads, keeping the same
        /// instances.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule data)
        {
            lock (this.LockObject)
            {
                Logger.DoLog("Loading ProductionSchedule with OID: {0}", data.OID_Long);
                // Resource objects are loaded only once. A later LoadData on a loaded resource
                // object, including one from Reload, is ignored completely.
                if ((this.IsLoaded) && (this.IsResourceObject))
                {
                    return;
                }
                // Cleared before any field changes, so a reader that checks IsLoaded sees the
                // object as not loaded while its fields are being replaced.
                this.IsLoaded = false;
                // A negative OID may already have a server OID mapped to it. Example: data arrives
                // with -5 and MapOids maps -5 to 1042, so the contract itself is rewritten to 1042
                // before SetOid. The caller's data object is modified.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                // Setting the OID before base.LoadData and before the cache insert keeps the cache
                // keyed by the final OID.
                this.SetOid(data.OID_Long);
                #pragma warning disable 618
                base.LoadData(data);
                #pragma warning restore 618
                // Registers this instance under its OID, so later lookups by OID return this same
                // proxy.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                this._fieldLineControlDownloadSettings = data.LineControlDownloadSettings;
                // The int from the contract is cast to the enum without a range check, so an
                // unknown server value is kept as an undefined enum value.
                this._fieldRandomFeederSetupMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RandomFeederSetupMode)data.RandomFeederSetupMode_Int;
                // The coupler takes the new Line OID, and the cached Line is dropped on the next
                // line, so the Line getter resolves it afresh from the coupler.
                this._fieldLineId.SetOID(data.Line_Long, SessionInstance);
                this._fieldLine = null;
                // First load: create the element list proxy.
                if (this._fieldProductionScheduleElements == null)
                {
                    // Resource objects get a collection with no association id and no event
                    // handlers, so this class sends no server call when their list changes.
                    if (this.IsResourceObject)
                    {
                        this._fieldProductionScheduleElements = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement>(this.SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Other objects get a collection bound to the association id. Each list
                        // operation raises an event, and the handlers below perform the matching
                        // server call.
                        this._fieldProductionScheduleElements = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spProductionScheduleElements, false, false);
                        this._fieldProductionScheduleElements.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProductionScheduleElementsAdding);
                        this._fieldProductionScheduleElements.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProductionScheduleElementsRemoving);
                        this._fieldProductionScheduleElements.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProductionScheduleElementsClearing);
                        this._fieldProductionScheduleElements.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProductionScheduleElementsSwapping);
                        this._fieldProductionScheduleElements.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProductionScheduleElementsMoving);
                    }
                    // A null incoming collection leaves the new list empty.
                    if (data.ProductionScheduleElements != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement productionScheduleElementsData in data.ProductionScheduleElements)
                        {
                            // Gets or creates the element proxy for this contract item, passing
                            // the owning list and the association id so the element is tied to
                            // this collection.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement productionScheduleElements = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement>(this.SessionInstance, productionScheduleElementsData, this._fieldProductionScheduleElements, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spProductionScheduleElements, false);
                            // Appended in server order, with -1L as the record OID argument.
                            this._fieldProductionScheduleElements.AddInternal(productionScheduleElements, -1L);
                        }
                    }
                }
                else
                {
                    // Later loads reconcile the existing list with the incoming one instead of
                    // replacing the instance.
                    if (data.ProductionScheduleElements != null)
                    {
                        // The result is keyed by position in data.ProductionScheduleElements.
                        // Where a key exists, the mapped proxy is refreshed with the item at that
                        // position; positions without a key get a proxy from GetOrCreateNonserver.
                        Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement> itemsToBeAdded = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement>(this._fieldProductionScheduleElements, data.ProductionScheduleElements);
                        // Capacity is preset to the incoming count, since each incoming item adds
                        // exactly one entry.
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement> productionScheduleElementsNewList = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement>(data.ProductionScheduleElements.Count);
                        // Counts positions in the incoming list, so each can be matched against
                        // the keys of itemsToBeAdded.
                        int nListIndex = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement productionScheduleElementsData in data.ProductionScheduleElements)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement productionScheduleElements = null;
                            if (itemsToBeAdded.ContainsKey(nListIndex))
                            {
                                productionScheduleElements = itemsToBeAdded[nListIndex];
                                // The existing proxy is updated in place, so references held
                                // elsewhere to this element see the new data.
                                productionScheduleElements.LoadData(productionScheduleElementsData);
                            }
                            else
                            {
                                productionScheduleElements = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement>(this.SessionInstance, productionScheduleElementsData, this._fieldProductionScheduleElements, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spProductionScheduleElements, false);
                            }
                            productionScheduleElementsNewList.Add(productionScheduleElements);
                            nListIndex += 1;
                        }
                        // The complete new list is handed over at once, and SyncInternal brings
                        // the proxy list in line with it.
                        this._fieldProductionScheduleElements.SyncInternal(productionScheduleElementsNewList);
                    }
                    else
                    {
                        // A null incoming collection empties the existing list.
                        this._fieldProductionScheduleElements.ClearInternal();
                    }
                }
                // First load of the comments dictionary, with the same resource and non-resource
                // split as the lists.
                if (this._fieldComments == null)
                {
                    // A one-element flag list holding false is passed to the dictionary proxy
                    // constructor, and the same list serves both variants below.
                    List<bool> collectionPartIsKey = new List<bool>();
                    collectionPartIsKey.Add(false);
                    if (this.IsResourceObject)
                    {
                        this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Int32, System.String>(this.SessionInstance, this, false, collectionPartIsKey);
                    }
                    else
                    {
                        this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Int32, System.String>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spComments, false, collectionPartIsKey);
                        // Only add, remove and clear are forwarded for comments; a dictionary has
                        // no swap or move.
                        this._fieldComments.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsAdding);
                        this._fieldComments.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsRemoving);
                        this._fieldComments.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsClearing);
                    }
                    // Each incoming entry is a key paired with a record OID and a text.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<System.Int32, KeyValuePair<System.Int64, System.String>> item in data.Comments_CR_Long)
                        {
                            System.Int32 itemKey = item.Key;
                            System.Int64 itemCrOid = item.Value.Key;
                            System.String itemValue = item.Value.Value;
                            // The record OID is stored with each entry, so later reloads can tell
                            // unchanged entries from replaced ones.
                            _fieldComments.AddInternal(itemKey, itemValue, itemCrOid);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // Starts from the keys the helper reports for removal. Keys handled below
                        // are taken off this list before it is applied.
                        List<System.Int32> keysToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<System.String, System.Int32, System.String, System.Int32>(ref this._fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<System.Int32, KeyValuePair<System.Int64, System.String>> item in data.Comments_CR_Long)
                        {
                            System.Int32 itemKey = item.Key;
                            System.Int64 itemCrOid = item.Value.Key;
                            System.String itemValue = item.Value.Value;
                            // An entry whose key and record OID both match is left untouched,
                            // since its text is not compared. Example: locally key 1 has record 7,
                            // incoming key 1 has record 9. The record is not found, key 1 exists,
                            // so it is removed, dropped from keysToBeRemoved, and added again with
                            // record 9 and the new text.
                            if (!_fieldComments.ContainsCollectionRecord(itemKey, itemCrOid))
                            {
                                if (_fieldComments.ContainsKey(itemKey))
                                {
                                    _fieldComments.RemoveInternal(itemKey);
                                    // Without this, the final loop would delete the entry that was
                                    // just added again under the same key.
                                    keysToBeRemoved.Remove(itemKey);
                                }
                                _fieldComments.AddInternal(itemKey, itemValue, itemCrOid);
                            }
                        }

                        // Leftover keys are removed only after all the adds, so a key is never
                        // deleted and then needed again in the same pass.
                        foreach (System.Int32 key in keysToBeRemoved)
                        {
                            this._fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // Null incoming comments clear the dictionary.
                        this._fieldComments.ClearInternal();
                    }
                }
                // External links use the same create-or-synchronise scheme as the elements, under
                // their own association id and handlers.
                if (this._fieldExternalLinks == null)
                {
                    if (this.IsResourceObject)
                    {
                        this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this.SessionInstance, this, false, false);
                    }
                    else
                    {
                        this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spExternalLinks, false, false);
                        this._fieldExternalLinks.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksAdding);
                        this._fieldExternalLinks.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksRemoving);
                        this._fieldExternalLinks.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksClearing);
                        this._fieldExternalLinks.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksSwapping);
                        this._fieldExternalLinks.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksMoving);
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink externalLinksData in data.ExternalLinks)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink externalLinks = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this.SessionInstance, externalLinksData, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spExternalLinks, false);
                            // Appended in server order, with -1L as the record OID argument, as
                            // for elements.
                            this._fieldExternalLinks.AddInternal(externalLinks, -1L);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // Keyed by position in data.ExternalLinks. The mapped proxies are
                        // refreshed in place, and other positions get proxies from
                        // GetOrCreateNonserver.
                        Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> itemsToBeAdded = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> externalLinksNewList = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(data.ExternalLinks.Count);
                        int nListIndex = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink externalLinksData in data.ExternalLinks)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink externalLinks = null;
                            if (itemsToBeAdded.ContainsKey(nListIndex))
                            {
                                externalLinks = itemsToBeAdded[nListIndex];
                                externalLinks.LoadData(externalLinksData);
                            }
                            else
                            {
                                externalLinks = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this.SessionInstance, externalLinksData, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spExternalLinks, false);
                            }
                            externalLinksNewList.Add(externalLinks);
                            nListIndex += 1;
                        }
                        // The whole rebuilt list is synchronised in one call.
                        this._fieldExternalLinks.SyncInternal(externalLinksNewList);
                    }
                    else
                    {
                        this._fieldExternalLinks.ClearInternal();
                    }
                }
                // The object type is set after all fields, then the completion hook receives the
                // raw contract.
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProductionSchedule);
                // The hook runs while the lock is still held and before IsLoaded becomes true.
                OnLoadDataComplete(data);
                // Set last, so a failure anywhere above leaves IsLoaded false.
                this.IsLoaded = true;
            }
        }
        #endregion
        #region Internal Low-Level Access
        /// <summary>
        /// Reloads in a single attempt, with no liveness check and no retry loop, unlike Reload.
        /// Any exception, including communication failures, is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (this.LockObject)
                {
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule data = GetChannel().LoadNi_Long(OID_Long);
                    this.LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ProductionSchedule.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        /// <summary>
        /// Refreshes all ProductionSchedule data by fetching the new data from the server.
        /// </summary>
        public override void Reload()
        {
            // Fetches fresh data for the current OID and applies it through LoadData. For a loaded
            // resource object, LoadData returns early, so the fetched data is discarded.
            int nRetryCounter = 0;
            lock (this.LockObject)
            {
                while (nRetryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCounter);
                            continue;
                        }
                        // Fetches by the current OID. If the OID is unknown to the server, the
                        // result depends on LoadNi_Long.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule data = this.GetChannel().LoadNi_Long(this.OID_Long);
                        this.LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, this.SessionInstance);
                    }
                    catch (System.Exception exc)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }
        #endregion
        #region Event Forwarding
        #region Event Forwarding - ListProxy
        /// <summary>
        /// Forwards an element addition to the server inside its own transaction, with no retry
        /// loop. A communication failure therefore propagates to the list operation, and the
        /// transaction is not committed. The handler returns -1 in all cases.
        /// </summary>
        private Int64 OnProductionScheduleElementsAdding(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Checked before the lock and the server call, so an item from another session
                // never reaches the server.
                this.ValidateObjectSessionInstances(args.Item);
                lock (this.LockObject)
                {
                    // The item is cast to ProductionScheduleElement, so an item of another type
                    // throws an InvalidCastException. Its OID is wrapped as a nullable, because
                    // the channel takes Int64?.
                    GetChannel().ProductionScheduleElementsAdd_Long(this.OID_Long, new Int64?(((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement)args.Item).OID_Long));
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        /// <summary>
        /// The server removes elements by position, so the index is read from the current list.
        /// This relies on the item still being in the list when the event fires.
        /// </summary>
        private Int64 OnProductionScheduleElementsRemoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    GetChannel().ProductionScheduleElementsRemove_Long(this.OID_Long, this.ProductionScheduleElements.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement)args.Item));
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        /// <summary>
        /// Clears all elements on the server with a single call.
        /// </summary>
        private Int64 OnProductionScheduleElementsClearing(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    GetChannel().ProductionScheduleElementsClear_Long(this.OID_Long);
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        /// <summary>
        /// Value1 and Value2 from the event are passed through unchanged as the two positions to
        /// swap.
        /// </summary>
        private Int64 OnProductionScheduleElementsSwapping(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    GetChannel().ProductionScheduleElementsSwap_Long(this.OID_Long, args.Value1, args.Value2);
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        /// <summary>
        /// A move uses the same two event values, passed in the same order as for a swap.
        /// </summary>
        private Int64 OnProductionScheduleElementsMoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    GetChannel().ProductionScheduleElementsMove_Long(this.OID_Long, args.Value1, args.Value2);
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        #endregion
        #region Event Forwarding - DictionaryProxy
        /// <summary>
        /// Unlike the list handlers, this one returns the value from CommentsAdd2_Long to whoever
        /// raised the event, and -1 is returned only if the call never completes.
        /// </summary>
        private Int64 OnCommentsAdding(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    // Key and value are cast from object. A key that is not a boxed Int32 throws
                    // an InvalidCastException before the server call.
                    nOid = GetChannel().CommentsAdd2_Long(this.OID_Long, (System.Int32)args.Key, (System.String)args.Value);
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        /// <summary>
        /// Comments are removed by key, not by position, so no lookup in the local dictionary is
        /// needed.
        /// </summary>
        private Int64 OnCommentsRemoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    GetChannel().CommentsRemove_Long(this.OID_Long, (System.Int32)args.Key);
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        /// <summary>
        /// A single server call clears every comment.
        /// </summary>
        private Int64 OnCommentsClearing(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    GetChannel().CommentsClear_Long(this.OID_Long);
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        #endregion
        #region Event Forwarding - ListProxy
        /// <summary>
        /// Same add pattern as for elements, including the session check, applied to external
        /// links.
        /// </summary>
        private Int64 OnExternalLinksAdding(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // An external link from another session is rejected before the server call.
                this.ValidateObjectSessionInstances(args.Item);
                lock (this.LockObject)
                {
                    GetChannel().ExternalLinksAdd_Long(this.OID_Long, new Int64?(((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)args.Item).OID_Long));
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        /// <summary>
        /// Removal by position, as for the element list, so the item must still be in ExternalLinks
        /// when the event fires.
        /// </summary>
        private Int64 OnExternalLinksRemoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)args.Item));
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        /// <summary>
        /// Clears all external links on the server with one call.
        /// </summary>
        private Int64 OnExternalLinksClearing(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    GetChannel().ExternalLinksClear_Long(this.OID_Long);
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        /// <summary>
        /// Passes the event's two positions through for a swap.
        /// </summary>
        private Int64 OnExternalLinksSwapping(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        /// <summary>
        /// Passes the event's two positions through for a move.
        /// </summary>
        private Int64 OnExternalLinksMoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            Int64 nOid = -1;
            using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                }
                objTransaction.Commit();
            }
            return nOid;
        }
        #endregion
        #endregion

        #region Properties

        #region Line
        /// <summary>
        /// Line, for which this Production Schedule has been set up
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Line, for which this Production Schedule has been set up")]        
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        public Line Line
        {
            #region Getter
            // Resolves the Line lazily, only when no instance is cached and the coupler holds a
            // reference. With an empty coupler it returns null without any lookup.
            get
            {
                try
                {
                    if ((this._fieldLine == null) && (this._fieldLineId.IsLoaded))
                    {
                        // lookup the Line within the cache or create a new Line instance
                        this._fieldLine = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(this.SessionInstance, this._fieldLineId);
                    }
                    return this._fieldLine;

                }
                catch (System.Exception exc)
                {
                    // Resolution failures are logged and rethrown to the caller.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule:ProxyBiz.Line Line: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;
                }
            }
            #endregion
            #region Setter
            set
            {
                // Returns early when the value equals the cached Line, or when clearing a
                // reference that does not exist. While _fieldLine is unresolved, the first test is
                // skipped, so assigning the same Line again still goes to the server.
                if (((this._fieldLine != null) && (this._fieldLine.Equals(value)))||((!this._fieldLineId.IsLoaded) && (value == null))) 
                {
                    return;
                }
                // Checked before the transaction starts, so a Line from another session never
                // starts a server call.
                this.ValidateObjectSessionInstances(value);
                using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // Setting and clearing use different channel calls:
                                // set_LineRef_Long with the Line's OID, or set_Line_Long with
                                // null.
                                if (value != null)
                                {
                                    // Order matters: server first, then the rollback record of
                                    // the old value, then the coupler, then the field. A server
                                    // failure therefore leaves all the local state unchanged for
                                    // the retry.
                                    GetChannel().set_LineRef_Long(this.OID_Long, new Int64?(value.OID_Long));
                                    // The previous Line, possibly null, is what Undo restores.
                                    RollbackManager.Set(this.Line, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineRef, this);
                                    // Coupler and field are updated together, so the getter
                                    // returns value without resolving it again.
                                    this._fieldLineId.SetOID(value.OID_Long, this.SessionInstance);
                                    this._fieldLine = value;
                                }
                                else
                                {
                                    // Clearing sends a null OID to the server.
                                    GetChannel().set_Line_Long(this.OID_Long, default(Int64?));
                                    // Reading this.Line here may resolve the old Line from the
                                    // coupler, so the rollback record holds an instance even if
                                    // the Line was never accessed before.
                                    RollbackManager.Set(this.Line, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineRef, this);
                                    // OID 0 is what the coupler holds when there is no Line.
                                    this._fieldLineId.SetOID((Int64)0, this.SessionInstance);
                                    this._fieldLine = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch (System.Exception exc)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule:ProxyBiz.Line Line: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    // Commit happens after the loop and outside the lock.
                    objTransaction.Commit();
                }
            }
            #endregion
        }
        #endregion

        #region ProductionScheduleElements
        /// <summary>
        /// Collection of Production Schedule Elements
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection of Production Schedule Elements")]
        [Model(true)]
        [CollectionType("ProductionScheduleElement", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionScheduleElementCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionScheduleElement> ProductionScheduleElements
        {
            #region Getter
            // Returns the proxy itself, which is null before the first LoadData. For non-resource
            // objects, edits to it reach the server through the handlers wired in LoadData.
            get
            {
                return _fieldProductionScheduleElements;
            }
            #endregion
        }
        #endregion

        #region Comments
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]        
        [Model(true)]
        [CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
        [CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<System.Int32, System.String> Comments
        {
            #region Getter
            // Returns the comments proxy, null before the first load. Adds, removes and clears on
            // it go to the server through the handlers above.
            get
            {
                return _fieldComments;
            }
            #endregion
        }
        #endregion

        #region LineControlDownloadSettings
        /// <summary>
        /// Bit wise coded download settings (DownloadSetting) which is used in line control.
        /// </summary>
        [DefaultValue((System.Int32)0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Bit wise coded download settings (DownloadSetting) which is used in line control.")]        
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Int32 LineControlDownloadSettings
        {
            #region Getter
            // Returns the last value loaded, set, notified or undone; it is not fetched from the
            // server.
            get
            {
                return _fieldLineControlDownloadSettings;
            }
            #endregion
            #region Setter
            set
            {
                // An unchanged value skips the server round trip and the rollback entry.
                if (_fieldLineControlDownloadSettings.Equals(value))
                {
                    return;
                }
                using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // Server first: if the call throws, the rollback record and the
                                // field stay as they were for the retry.
                                GetChannel().set_LineControlDownloadSettings_Long(this.OID_Long, value);
                                // The old value is recorded before the field changes, and Undo
                                // restores it.
                                RollbackManager.Set(this._fieldLineControlDownloadSettings, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineControlDownloadSettings, this);
                                this._fieldLineControlDownloadSettings = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch (System.Exception exc)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule:int LineControlDownloadSettings: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    objTransaction.Commit();
                }
            }
            #endregion
        }
        #endregion

        #region RandomFeederSetupMode
        /// <summary>
        /// Determine the mode of the random setup functionality
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RandomFeederSetupMode.Disabled)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determine the mode of the random setup functionality")]        
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RandomFeederSetupMode RandomFeederSetupMode
        {
            #region Getter
            get
            {
                // Returns the cached mode without a server call.
                return _fieldRandomFeederSetupMode;
            }
            #endregion
            #region Setter
            set
            {
                // Assigning the current mode does nothing: no server call and no rollback entry.
                if (_fieldRandomFeederSetupMode.Equals(value))
                {
                    return;
                }
                using (var objTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // The enum goes to the server as its int value.
                                GetChannel().set_RandomFeederSetupMode_Int_Long(this.OID_Long, (Int32)value);
                                // The old mode is recorded only after the server accepted the new
                                // one.
                                RollbackManager.Set(this._fieldRandomFeederSetupMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_RandomFeederSetupMode, this);
                                this._fieldRandomFeederSetupMode = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch (System.Exception exc)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule:ProxyBizTypes.RandomFeederSetupMode RandomFeederSetupMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    objTransaction.Commit();
                }
            }
            #endregion
        }
        #endregion

        #region ExternalLinks
        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
        [Model(true)]
        [CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks
        {
            #region Getter
            get
            {
                // Returns the external links proxy, null before the first load.
                return _fieldExternalLinks;
            }
            #endregion
        }
        #endregion


        #region Supporting Methods
        /// <summary>
        /// Looks up the channel for the IProductionSchedule contract on this object's session on
        /// every call instead of storing it, so session-level channel changes take effect at once.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProductionSchedule GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProductionSchedule>("IProductionSchedule", this.SessionInstance);
        }
        #endregion
        #endregion

        #region IProxy Members
        /// <summary>
        /// Exposes the same channel as GetChannel through the IProxy interface.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Process Notifications
        /// <summary>
        /// Routes a sub-object creation notice by association id to the collection that owns it.
        /// Unknown ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spProductionScheduleElements:
                    _fieldProductionScheduleElements.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Tries the collections in a fixed order and stops at the first that reports the OID as
        /// handled. If none does, the custom hook decides the result.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            if (this._fieldProductionScheduleElements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order, passing each packet's version along with its new value.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                Int32 nVersion = packet.Version;
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineRef:
                        // A Line change arrives as the new OID, cast to Int64. The helper receives
                        // both the cached Line field, by ref, and the coupler.
                        SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineRef, nVersion, ref this._fieldLine, this._fieldLineId, (Int64)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineControlDownloadSettings:
                        // Primitive update: the field is passed by ref and the packet value is
                        // cast to Int32.
                        SetVersionAndUpdate<System.Int32>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineControlDownloadSettings, nVersion, ref this._fieldLineControlDownloadSettings, (System.Int32)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_RandomFeederSetupMode:
                        // The packet value is cast to the enum and handed over with the field, by
                        // ref.
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RandomFeederSetupMode>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_RandomFeederSetupMode, nVersion, ref this._fieldRandomFeederSetupMode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RandomFeederSetupMode)packet.NewValue);
                        break;        
                    default:
                        // Properties not known here go to the custom hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }

            }
        }
        #endregion

        #region Internal Find Methods
        /// <summary>
        /// Search for an object with the given id.
        /// </summary>
        /// <param name="nOid">Id to search for.</param>
        /// <returns>Object with this OID or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid)
        {
            // The Int32 overload widens to Int64 and delegates, so no value is lost.
            return FindObject((Int64)nOid);
        }
        /// <summary>
        /// Search for an object with the given id.
        /// </summary>
        /// <param name="nOid">Id to search for.</param>
        /// <returns>Object with this OID or null if not found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid)
        {
            // Wraps InternalFindObject with logging. The finally block logs the outcome even when
            // an exception is rethrown, and in that case it reports that nothing was found.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try
            {
                objFound = InternalFindObject(nOid);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, this.ToString());
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            return objFound;
        }

        /// <summary>
        /// Search for an object with the given id.
        /// </summary>
        /// <param name="nOid">Id to search for.</param>
        /// <returns>Object with this OID or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
        {
            // Widens to Int64 and delegates to the long overload.
            return FindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Search for an object with the given id.
        /// </summary>
        /// <param name="nOid">Id to search for.</param>
        /// <returns>Object with this OID or null if not found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
        {
            // Same logging wrapper around the deep search, which also walks the Line and the
            // collections.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try
            {
                objFound = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, this.ToString());
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }

            return objFound;
        }

        /// <summary>
        /// Go down the hierarchy tree and retrieve all server objects, which may be loaded
        /// or even not loaded.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag, if only loaded server objects should be retrieved.</param>
        /// <param name="nHierarchyLevel">Hierarchy level, start with 0.</param>
        /// <param name="dictServerObjects">Dictionary with retrieved server objects, key is a server object, value is the related hierarchy level.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The dictionary is required, and a null argument is rejected before any logging or
            // traversal.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The logged count includes any entries the caller put in before the call.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Go down the hierarchy tree and retrieve all sub objects.
        /// </summary>
        /// <param name="childObjects">Collection with retrieved sub objects.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // The list is required, and a null argument is rejected before traversal.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Searches for a specific server object from the hierarchy tree.
        /// </summary>
        /// <param name="nServerObjectId">Server object Id to be searched for.</param>
        /// <returns>Server object instance itself or null if nothing was found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Searches for a specific server object from the hierarchy tree.
        /// </summary>
        /// <param name="nServerObjectId">Server object Id to be searched for.</param>
        /// <returns>Server object instance itself or null if nothing was found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            // Logging wrapper around InternalFindServerObject, with the same finally-block
            // reporting as FindObject.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try
            {
                objFound = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, this.ToString());
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
            return objFound;
        }

        /// <summary>
        /// Search for an object id in the complete tree.
        /// </summary>
        /// <param name="nOid">OID to search for.</param>
        /// <returns>true if the OID was successfully found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Search for an object id in the complete tree.
        /// </summary>
        /// <param name="nOid">OID to search for.</param>
        /// <returns>true if the OID was successfully found.</returns>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            // Logging wrapper around InternalIsReferencedInHierarchy.
            bool bFound = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Logged whether or not the search threw. After an exception, the logged result is
                // false.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, this.ToString());
            }
            return bFound;
        }
        #endregion

        #region IUndo Members
        /// <summary>
        /// Swaps the recorded value with the current field: the field gets the recorded value, and
        /// the record gets what was current, so applying the operation again reverses it. Example:
        /// LineControlDownloadSettings is 5 and is set to 9, so the record holds 5; Undo sets the
        /// field to 5 and the record to 9. Only the first property of the operation is used, and no
        /// server call is made.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            UndoProperty property = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId nPropertyId = property.Id;
            Object value = property.Value;
            switch (nPropertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineRef:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldLine + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line _ProxyBizLineOld = this._fieldLine;
                    // The recorded Line may be null. The coupler below follows the field, so the
                    // getter and the find methods agree.
                    this._fieldLine = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line)value;
                    if (this._fieldLine != null)
                    {
                        _fieldLineId.SetOID(this._fieldLine.OID_Long, this.SessionInstance);
                    }
                    else
                    {
                        _fieldLineId.SetOID((Int64)0, this.SessionInstance);
                    }
                    value = _ProxyBizLineOld;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineControlDownloadSettings:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldLineControlDownloadSettings + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                    System.Object _LineControlDownloadSettingsOld = this._fieldLineControlDownloadSettings;
                    // Unboxing cast, so the recorded value must be a boxed Int32, as the setter
                    // stores it.
                    this._fieldLineControlDownloadSettings = (System.Int32)value;
                    value = _LineControlDownloadSettingsOld;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_RandomFeederSetupMode:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldRandomFeederSetupMode + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                    System.Object _RandomFeederSetupModeOld = this._fieldRandomFeederSetupMode;
                    // The recorded value must be the boxed enum, as the setter stores it.
                    this._fieldRandomFeederSetupMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RandomFeederSetupMode)value;
                    value = _RandomFeederSetupModeOld;
                    break;
                default:
                    // Unknown property ids go to the custom hook, which returns the value to store
                    // back.
                    value = OnCustomUndo(nPropertyId, value);
                    break;
            }
            // Written back, so the record now holds the value that was current before this undo.
            property.Value = value;
        }
        #endregion

        #region Internal Find Methods
        /// <summary>
        /// Method is searching for an sub object within the current object tree.
        /// </summary>
        /// <param name="nOid">Internal OID of the sub object.</param>
        /// <returns>Reference to the found object or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }
        /// <summary>
        /// Method is searching for an sub object within the current object tree.
        /// </summary>
        /// <param name="nOid">Internal OID of the sub object.</param>
        /// <returns>Reference to the found object or null if not found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // A match on this object's own OID returns the object itself before any sub-object
                // search.
                if (this.OID_Long.Equals(nOid))
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Method is searching for an sub object within the current object tree.
        /// </summary>
        /// <param name="nOid">Internal OID of the sub object.</param>
        /// <returns>Reference to the found object or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Method is searching for an sub object within the current object tree.
        /// </summary>
        /// <param name="nOid">Internal OID of the sub object.</param>
        /// <returns>Reference to the found object or null if not found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            // Searches in a fixed order: this object, then the Line, then the three collections,
            // and finally the custom hook. The first match wins.
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objSub = null;
                if (this.OID_Long.Equals(nOid))
                {
                    return this;
                }
                // Resolving here means a deep search can create or fetch the Line instance as a
                // side effect.
                if (this._fieldLine == null && this._fieldLineId.IsLoaded)
                {
                    this._fieldLine = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line>(this.SessionInstance, this._fieldLineId);
                }
                if (this._fieldLine != null)
                {
                    if (this._fieldLine.OID_Long.Equals(nOid))
                    {
                        return this._fieldLine;
                    }
                    // Recurses into the Line's own tree, so the search also reaches objects the
                    // Line owns.
                    objSub = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldLine).InternalFindObjectDeep(nOid);
                    if (objSub != null)
                    {
                        return objSub;
                    }
                }
                if (this._fieldProductionScheduleElements != null)
                {
                    // A collection proxy has its own OID and can itself be the match.
                    if (this._fieldProductionScheduleElements.OID_Long.Equals(nOid))
                    {
                        return this._fieldProductionScheduleElements;
                    }
                    objSub = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldProductionScheduleElements).InternalFindObjectDeep(nOid);
                    if (objSub != null)
                    {
                        return objSub;
                    }
                }
                if (this._fieldComments != null)
                {
                    if (this._fieldComments.OID_Long.Equals(nOid))
                    {
                        return this._fieldComments;
                    }
                    objSub = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldComments).InternalFindObjectDeep(nOid);
                    if (objSub != null)
                    {
                        return objSub;
                    }
                }
                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long.Equals(nOid))
                    {
                        return this._fieldExternalLinks;
                    }
                    objSub = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (objSub != null)
                    {
                        return objSub;
                    }
                }
                // Reached only when nothing above matched. The hook's result, possibly null, is
                // returned.
                objSub = OnInternalFindObjectDeep(nOid);
                return objSub;
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Method is searching for a server object within the current object tree.
        /// </summary>
        /// <param name="nServerObjectId">Internal OID of the server object.</param>
        /// <returns>Reference to the found object or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Method is searching for a server object within the current object tree.
        /// </summary>
        /// <param name="nServerObjectId">Internal OID of the server object.</param>
        /// <returns>Reference to the found object or null if not found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            // Unlike the deep search, the Line is matched by the coupler OID without resolving it
            // first, and it is resolved only when it is the object asked for. The search never
            // descends into the Line.
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objSub = null;

                if (this.OID_Long.Equals(nServerObjectId))
                {
                    return this;
                }
                // Example: the coupler holds 1042 and 1042 is asked for, so the Line is resolved
                // if needed and returned. For any other id, the Line is not touched.
                if ((this._fieldLineId.IsLoaded) && (this._fieldLineId.OID == nServerObjectId))
                {
                    if (this._fieldLine == null)
                    {
                        this._fieldLine = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line>(this.SessionInstance, this._fieldLineId);
                    }
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldLine.ObjectType);
                    return this._fieldLine;
                }
                // Collections are searched for the server objects they reference, in the same
                // order as elsewhere.
                if (this._fieldProductionScheduleElements != null)
                {
                    objSub = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldProductionScheduleElements).InternalFindServerObject(nServerObjectId);
                    if (objSub != null)
                    {
                        return objSub;
                    }
                }
                if (this._fieldComments != null)
                {
                    objSub = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldComments).InternalFindServerObject(nServerObjectId);
                    if (objSub != null)
                    {
                        return objSub;
                    }
                }
                if (this._fieldExternalLinks != null)
                {
                    objSub = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (objSub != null)
                    {
                        return objSub;
                    }
                }
                // Custom hook as the last resort. Its result, possibly null, is returned.
                objSub = OnInternalFindServerObject(nServerObjectId);
                return objSub;
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Collect all server objects beyond this first level (this level is doing by the owner).
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag to indicate loaded objects should only be included.</param>
        /// <param name="nHierarchyLevel">Hierarchy level of the previous level.</param>
        /// <param name="dictServerObjects">Referenced dictionary to collect all server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children sit one level below the caller. Called with 0, the Line is recorded at
                // 1, and the collections pass 1 on to their own items.
                nHierarchyLevel++;
                // When unloaded objects are wanted, the Line is resolved from the coupler so it
                // can be listed. With bOnlyIncludeLoaded, the Line is listed only if it is already
                // resolved.
                if ((!bOnlyIncludeLoaded) && (this._fieldLine == null) && (this._fieldLineId.IsLoaded))
                {
                    this._fieldLine = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line>(this.SessionInstance, this._fieldLineId);
                }
                if ((this._fieldLine != null) && (this._fieldLine.IsServerObject))
                {
                    // A server object reached twice keeps the level of its first visit.
                    if (!dictServerObjects.ContainsKey(this._fieldLine))
                    {
                        dictServerObjects.Add(this._fieldLine, nHierarchyLevel);
                    }
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Collections that are resource objects are skipped, together with everything
                // beneath them.
                if ((this._fieldProductionScheduleElements != null) && (!this._fieldProductionScheduleElements.IsResourceObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldProductionScheduleElements).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldComments != null) && (!this._fieldComments.IsResourceObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldExternalLinks != null) && (!this._fieldExternalLinks.IsResourceObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Collect all sub objects beyond this first level (this level is doing by the owner).
        /// </summary>
        /// <param name="childObjects">Referenced collection to collect all sub objects.</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // Only collections that are neither resource nor named objects add sub-objects,
                // and the Line is not visited here.
                if ((this._fieldProductionScheduleElements != null) && (!this._fieldProductionScheduleElements.IsResourceObject) && (!this._fieldProductionScheduleElements.IsNamedObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldProductionScheduleElements).InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldComments != null) && (!this._fieldComments.IsResourceObject) && (!this._fieldComments.IsNamedObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldExternalLinks != null) && (!this._fieldExternalLinks.IsResourceObject) && (!this._fieldExternalLinks.IsNamedObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                // Custom hook runs last and can add further sub-objects to the same list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Method is searching for an object id in complete hierarchy.
        /// </summary>
        /// <param name="nOid">Internal OID of the object.</param>
        /// <returns>true if OID is referenced by any object within the complete hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Method is searching for an object id in complete hierarchy.
        /// </summary>
        /// <param name="nOid">Internal OID of the object.</param>
        /// <returns>true if OID is referenced by any object within the complete hierarchy.</returns>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // Checks this OID, then the Line, the collections and the hook. The Line is
                // checked only if it is already resolved, so an OID held only in the coupler is
                // not found here, unlike in the deep find.
                if (this.OID_Long.Equals(nOid))
                {
                    return true;
                }
                if (this._fieldLine != null)
                {
                    if (this._fieldLine.OID_Long.Equals(nOid))
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldLine).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldProductionScheduleElements != null)
                {
                    if (this._fieldProductionScheduleElements.OID_Long.Equals(nOid))
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldProductionScheduleElements).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldComments != null)
                {
                    if (this._fieldComments.OID_Long.Equals(nOid))
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long.Equals(nOid))
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Final fallback to the custom hook when nothing matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ProductionSchedule.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion
    }
    // end class ProductionSchedule
}
