namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region System

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Net.Sockets;
    using System.ServiceModel;

    #endregion

    #region Internal

    using Cyretix.As.Oib.Common;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using SeparationProcessData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SeparationProcess;
    using ExternalLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;
    using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
    using NamedObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase;

    #endregion

    /// <summary>
    /// The separation process of the machine.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    sealed public class SeparationProcess : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        #region IDeserializationCallback

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session has to be attached before anything else, because the cache registration
            // and the parent fix-up below both go through it.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered as static cache entries after deserialization.
            // Other objects get into the cache the normal way, through LoadData.
            if (this._session != null && this.IsResourceObject)
            {
                // The object is registered under its long OID, the same key the cache uses
                // everywhere else.
                this._session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are restored last, once the session and cache entry exist, so children
            // can resolve their owner.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Fields

        /// <summary>
        /// Version of the DORA order that was used to create or change
        /// the subsequent process task.
        /// </summary>
        private string _fieldLastUpdateInDoraVersion = "";

        /// <summary>
        /// Working speed of the separator.
        /// </summary>
        private double _fieldSpeed = (double)1;

        /// <summary>
        /// Distance of the stop position to the last position in the
        /// placement process. It is used to define how long the separator should be active.
        /// A value of 0 means that the separator is active till the last
        /// placement point.
        /// </summary>
        private double _fieldDistance;

        /// <summary>
        /// Separation delay. Delay added to the Jam message and CREATE_DIRECT_PULSE event
        /// comparing to the PULSE_WIDTH event.
        /// </summary>
        private double _fieldDelay;

        /// <summary>
        /// Number of single conveyors to be moved one after another.
        /// </summary>
        private int _fieldStepCount = (int)1;

        /// <summary>
        /// Step delay. Only of importance in conjunction with StepCount &gt; 1.
        /// It defines the delay between the movement of two single conveyors
        /// (and materials) . Is set to 0 in case StepCount = 1.
        /// </summary>
        private double _fieldStepDelay;

        /// <summary>
        /// Type of the separator.
        /// </summary>
        private SeparationType _fieldSeparationType;

        /// <summary>
        /// Comments to the Dora jobs.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new instance of class <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" />.
        /// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SeparationProcess(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SeparationProcess() : base()
        {
            // This constructor relies on the default session because it calls base(). The object
            // is created on the server in the temp folder for separation processes, and then
            // loaded from the returned data.
            using (new Log4NetRuntimeContextScope("SeparationProcess()"))
            {
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    int nAttemptCounter = 0;

                     
                    // The lock covers only the server call and load. The transaction scope around
                    // it decides whether the creation is committed.
                    lock (LockObject)
                    {
                        while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                    continue;
                                }
                                // The temp folder is looked up on each attempt, inside the try, so
                                // a communication error here is retried the same way as the create
                                // call.
                                long _nTempFolderOid = this.SessionInstance.GetTempFolder(ObjectServerType.SeparationProcess).OID_Long;

                                // The server returns the new object's data. LoadData then sets the
                                // OID and registers the object in the cache.
                                this.LoadData(this.GetChannel().CreateFromFolder_Long(_nTempFolderOid));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SeparationProcess(): Got exception!", Logger.LogLevel.Error, e);
                                // Any error that is not a communication error is logged and
                                // rethrown at once, with no retry. The using block then disposes
                                // the transaction without a commit.
                                throw;
                            }
                        } // While loop for communication exception
                        
                    } //lock

                    // The commit is reached only after the loop ends.
                    trans.Commit();
                    
                } // Transaction
            }
        }

        /// <summary>
        /// Creates a new instance of class <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" />.
        /// </summary>
        /// <param name="folder">The folder in which yout want to store/create the NamedObject</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SeparationProcessProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SeparationProcess(Folder folder) : base()
        {
            // The object is created directly in the given folder. A null folder throws on
            // folder.OID_Long inside the try, so that is logged and rethrown.
            using (new Log4NetRuntimeContextScope("SeparationProcess(ProxyBiz.Folder folder)"))
            {
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    int nAttemptCounter = 0;


                    lock (LockObject)
                    {
                        while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                    continue;
                                }

                                this.LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SeparationProcess(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } // While loop for communication exception
                        
                    } //lock

                    trans.Commit();

                } // Transaction
            }
        }

        /// <summary>
        /// Creates a new instance of class <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" />.
        /// </summary>
        /// <param name="strName">The name of this <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase" /> object.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SeparationProcess(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SeparationProcess(string strName, String strUserText) : base()
        {
            using (new Log4NetRuntimeContextScope("SeparationProcess(string strName,string strUserText)"))
            {
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    int nAttemptCounter = 0;


                    lock (LockObject)
                    {
                        while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                    continue;
                                }
                                long _nTempFolderOid = this.SessionInstance.GetTempFolder(ObjectServerType.SeparationProcess).OID_Long;

                                // The name and user text go to the server unchanged. Any
                                // validation of them is done there.
                                this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(_nTempFolderOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SeparationProcess(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } // While loop for communication exception
                        
                    } //lock

                    trans.Commit();

                } // Transaction
            }
        }

        /// <summary>
        /// Creates a new instance of class <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" />.
        /// </summary>
        /// <param name="folder">The folder in which yout want to store/create the NamedObject</param>
        /// <param name="strName">The name of this <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase" /> object.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SeparationProcess(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SeparationProcess(Folder folder, string strName, String strUserText) : base()
        {
            using (new Log4NetRuntimeContextScope("SeparationProcess(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    int nAttemptCounter = 0;


                    lock (LockObject)
                    {
                        while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                    continue;
                                }

                                this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SeparationProcess(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } // While loop for communication exception
                        
                    } //lock

                    trans.Commit();

                } // Transaction
            }
        }

        /// <summary>
        /// Creates a new instance of class <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" />.
        /// </summary>
        /// <param name="folder">The folder in which yout want to store/create the NamedObject</param>
        /// <param name="strName">The name of this <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase" /> object.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SeparationProcess(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SeparationProcess(Folder folder, string strName) : base()
        {
            using (new Log4NetRuntimeContextScope("SeparationProcess(ProxyBiz.Folder folder,string strName)"))
            {
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    int nAttemptCounter = 0;


                    lock (LockObject)
                    {
                        while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                    continue;
                                }

                                // This overload sends a name but no user text.
                                this.LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SeparationProcess(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } // While loop for communication exception
                        
                    } //lock

                    trans.Commit();

                } // Transaction
            }
        }

        /// <summary>
        /// Same flow as the parameterless constructor, but bound to the given session.
        /// </summary>
        public SeparationProcess(Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("SeparationProcess(ProxyArch.Session session)"))
            {
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    int nAttemptCounter = 0;
                     
                    lock (LockObject)
                    {
                        while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                    continue;
                                }
                                long _nTempFolderOid = this.SessionInstance.GetTempFolder(ObjectServerType.SeparationProcess).OID_Long;

                                this.LoadData(this.GetChannel().CreateFromFolder_Long(_nTempFolderOid));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SeparationProcess(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } // While loop for communication exception
                        
                    } //lock

                    trans.Commit();

                } // Transaction
            }
        }

        /// <summary>
        /// Same as the folder overload, on an explicit session.
        /// </summary>
        public SeparationProcess(Folder folder, Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("SeparationProcess(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    int nAttemptCounter = 0;


                    lock (LockObject)
                    {
                        while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                    continue;
                                }

                                this.LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SeparationProcess(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } // While loop for communication exception
                        
                    } //lock

                    trans.Commit();

                } // Transaction
            }
        }
        public SeparationProcess(string strName, String strUserText, Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("SeparationProcess(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    int nAttemptCounter = 0;


                    lock (LockObject)
                    {
                        while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                    continue;
                                }
                                long _nTempFolderOid = this.SessionInstance.GetTempFolder(ObjectServerType.SeparationProcess).OID_Long;

                                this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(_nTempFolderOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SeparationProcess(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } // While loop for communication exception
                        
                    } //lock

                    trans.Commit();

                } // Transaction
            }
        }
        public SeparationProcess(Folder folder, string strName, String strUserText, Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("SeparationProcess(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    int nAttemptCounter = 0;


                    lock (LockObject)
                    {
                        while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                    continue;
                                }

                                this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SeparationProcess(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } // While loop for communication exception
                        
                    } //lock

                    trans.Commit();

                } // Transaction
            }
        }
        public SeparationProcess(Folder folder, string strName, Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("SeparationProcess(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    int nAttemptCounter = 0;


                    lock (LockObject)
                    {
                        while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                    continue;
                                }

                                this.LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SeparationProcess(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } // While loop for communication exception
                        
                    } //lock

                    trans.Commit();

                } // Transaction
            }
        }

        /// <summary>
        /// These internal constructors attach to an existing server object. They do not create one,
        /// and they run no transaction.
        /// </summary>
        internal SeparationProcess(long nOid, Session session) : base(session)
        {
            Load(nOid);
        }

        internal SeparationProcess(string strPath, Session session) : base(session)
        {
            Load(strPath);
        }

        internal SeparationProcess(SeparationProcessData data, Session session) : base(session)
        {
            LoadData(data);
        }

        internal SeparationProcess(NamedObjectBaseData data, Session session) : base(session)
        {
            // Throws InvalidCastException if the named data is not separation process data.
            LoadData((SeparationProcessData)data);
        }

		/// <summary>
		/// Cached instances are returned as they are, and only the missing ids are fetched from the
		/// server in a single LoadMultiple call. The result is keyed by OID.
		/// </summary>
		internal static new Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            Dictionary<long, NamedObjectBase> objectsToReturn = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, SeparationProcessData> loadedObjects = null;
            int nAttemptCounter = 0;

            //Find all objects which are already stored in the ObjectCache:
            foreach (long nId in idsOfObjects)
            {
                SeparationProcess objectInCache = session.ObjectCache.GetServerObject(nId) as SeparationProcess;
                if (objectInCache != null)
                {
                    objectsToReturn.Add(nId, objectInCache);
                }
            }
            //Remove all loaded objects from the list of objects which still need to be loaded:
            foreach (KeyValuePair<long, NamedObjectBase> kvp in objectsToReturn)
            {
                // This removes entries from the caller's list. After the call, idsOfObjects holds
                // only the ids that were not in the cache.
                idsOfObjects.Remove(kvp.Key);
            }

            

            // If every id was already cached there is no server call, and loadedObjects stays
            // null.
            if (idsOfObjects.Count > 0) //Load all the objects which are not stored in the ObjectCache with a call to the Service:
            {
                while (nAttemptCounter < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(session, ref nAttemptCounter);
                            continue;
                        }

                        // All missing ids go in one request instead of one call per object.
                        loadedObjects = SessionManager.GetChannel<ISeparationProcess>("ISeparationProcess", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, session);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, session);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SeparationProcess.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                } // While loop for communication exception
            }
            if (loadedObjects != null)
            {
                foreach (KeyValuePair<long, SeparationProcessData> kvp in loadedObjects)
                {
                    // Ids the server returns with a null value are left out, so the result can
                    // hold fewer entries than were asked for.
                    if (kvp.Value != null)
                    {
                        // Each new instance runs LoadData, which also registers it in the session
                        // cache.
                        NamedObjectBase objectToBeReturned = new SeparationProcess(kvp.Value, session);
                        objectsToReturn.Add(kvp.Key, objectToBeReturned);
                    }
                }
            }
            return objectsToReturn;
        }
        #endregion

        #region Methods

        private void Load(long nOid)
        {
            lock (LockObject)
            {
                int nAttemptCounter = 0;
                while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                            continue;
                        }
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SeparationProcess.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                } // While loop for communication exception
                

            } // lock
        }

        private void Load(string strPath)
        {
            lock (LockObject)
            {
                int nAttemptCounter = 0;
                while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                            continue;
                        }
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SeparationProcess.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                } // While loop for communication exception
                

            } // lock
        }

        /// <summary>
        /// Data of any other type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBaseData data)
        {
            SeparationProcessData derData = data as SeparationProcessData;
            if (derData != null)
            {
                LoadData(derData);
            }
        }

        /// <summary>
        /// All loading runs under LockObject, so a refresh cannot interleave with a setter or a
        /// collection handler on the same object.
        /// </summary>
        internal void LoadData(SeparationProcessData data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading SeparationProcess with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is never reloaded. Server data arriving
                // later for it is ignored.
                if(IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded stays false for the whole refresh and is set back to true only at the
                // very end. If any step throws, the object stays marked as not loaded.
                IsLoaded = false;
                // A negative OID is a temporary client-side id. If the session already knows the
                // server OID it maps to, the data is rewritten to that OID before anything is
                // stored. Otherwise this proxy and the cache would hold an id the server no longer
                // recognises.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // This changes the incoming data object itself, so the caller's copy also
                    // carries the mapped OID afterwards.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before base.LoadData and before the cache entry, so both see the
                // final id.
                SetOid(data.OID_Long);
              
                base.LoadData(data);
                // The object goes into the cache before the collections are filled, so lookups
                // made while the collections load can find it.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                _fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;
                
                _fieldSpeed = data.Speed;

                _fieldDistance = data.Distance;

                _fieldDelay = data.Delay;

                _fieldStepCount = data.StepCount;

                _fieldStepDelay = data.StepDelay;

                // The server sends the separation type as an int. It is cast straight to the enum
                // without a range check, so an unknown number gives an enum value that has no
                // name.
                _fieldSeparationType = (SeparationType)data.SeparationType_Int;

                // The comment collection is built only once, on the first load. Later loads merge
                // into the same instance so that outside references and event hooks stay valid.
                if (_fieldComments == null)
                {
                    // The single false entry gives the key flag for the dictionary's one key part.
                    // Its meaning belongs to DictionaryProxy.
                    List<bool> _keys = new List<bool>();
                    _keys.Add(false);
                    // Resource objects get no change handlers, so edits to their comments are
                    // never sent to the server from here.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, _keys);
                    }
                    else
                    {
                        // For a non-resource object the dictionary is tied to its association id.
                        // Every add, remove or clear then goes through the handlers below and on
                        // to the server.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.SeparationProcess_m_spComments, false, _keys);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }
                    if (data.Comments_CR_Long != null)
                    {
                        // Each server entry is key -> (record OID, text). The record OID is stored
                        // with the entry so later merges can tell whether the server record has
                        // changed.
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int k; 
                            KeyValuePair<long, string> kvp2; 
                            string v; 
                            k = kvp.Key; 
                            kvp2 = kvp.Value; 
                            v = kvp2.Value; 
                            kvp2 = kvp.Value; 
                            long o = kvp2.Key; 
                            string val = v;
                                // AddInternal fills the proxy without raising the Adding event, so
                                // loading does not echo the data back to the server.
                                _fieldComments.AddInternal(k, val, o);
                        
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // The keys to drop are worked out before the merge: every local key that
                        // is missing from the server data.
                        List<int> keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int k; 
                            KeyValuePair<long, string> kvp2; 
                            string v; 
                            k = kvp.Key; 
                            kvp2 = kvp.Value; 
                            v = kvp2.Value; 
                            kvp2 = kvp.Value; 
                            long o = kvp2.Key; 
                            string val = v;
                            // An entry is touched only if this exact key and record pair is not
                            // already present. Unchanged entries are left alone.
                            if (!_fieldComments.ContainsCollectionRecord(k, o))
                            {
                                // Same key with a different record means the server replaced the
                                // entry. The old one is removed first, because the dictionary
                                // holds one value per key. Example: local {3: record 10}, server
                                // {3: record 12} gives remove 3, then add 3 with record 12.
                                if (_fieldComments.ContainsKey(k))
                                {
                                    _fieldComments.RemoveInternal(k);
                                    // The key is taken off the removal list because it has just
                                    // been re-added. Leaving it there would delete the new entry
                                    // in the loop below.
                                    keysToBeRemoved.Remove(k);
                                }
                                _fieldComments.AddInternal(k, val, o);
                            }
                        }
                
                        // Removals run after all adds. By this point the list only holds keys that
                        // the server no longer has.
                        foreach (int k in keysToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(k);
                        }
                
                    }
                    else
                    {
                        // Null comment data from the server is treated as an empty collection and
                        // clears the local one, without a server call.
                        _fieldComments.ClearInternal();
                    }
                }
                // Like the comments, the link list is created once and then synced in place on
                // later loads.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        // Resource objects get a list with no change handlers, so their link edits
                        // stay local.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.SeparationProcess_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (ExternalLinkData item in data.ExternalLinks)
                        {
                            // Links are sub-objects: an existing instance is reused if one can be
                            // found, otherwise a new one is made, and in both cases it is bound to
                            // this association.
                            ExternalLink newItem = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.SeparationProcess_m_spExternalLinks, false);
                            // Passing -1 appends at the end, which keeps the server's order.
                            _fieldExternalLinks.AddInternal(newItem,-1);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // This maps list positions to local link objects that can be reused for the
                    // incoming data. Positions missing from the map get a fresh or looked-up
                    // instance.
                    Dictionary<long, ExternalLink> newObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                    List<ExternalLink> _tempReferencesForSync = new List<ExternalLink>(data.ExternalLinks.Count);
                    int i = 0;
                    foreach (ExternalLinkData item in data.ExternalLinks)
                    {
                        ExternalLink newItem = null;
                        // Matching is by position i in the server list, so a link that moved on
                        // the server is refreshed into whatever local object sits at its new
                        // index.
                        if (newObjects.ContainsKey(i))
                        {
                            newItem = newObjects[i];
                            // A reused link is refreshed in place, so references held elsewhere
                            // see the new data.
                            newItem.LoadData(item);
                        }
                        else
                        {
                            newItem = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.SeparationProcess_m_spExternalLinks, false);
                        }
                        _tempReferencesForSync.Add(newItem);
                        i++;
                    }
                    // SyncInternal replaces the list contents with exactly this ordered set,
                    // without raising the change events.
                    _fieldExternalLinks.SyncInternal(_tempReferencesForSync);
                }
                else
                {
                    // Null link data from the server empties the local list.
                    _fieldExternalLinks.ClearInternal();
                }
                UpdateObjectType(ObjectType.SeparationProcess);
                // This hook runs after every field and collection has been filled but before
                // IsLoaded is set.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Unlike Reload, this call has no retry loop and no alive check. Any exception, including
        /// a communication error, is logged and rethrown at once.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    SeparationProcessData _tempDa = GetChannel().LoadNi_Long(OID_Long);
                    this.LoadData(_tempDa);
                    // Reaching this line means the server answered, so the service is marked
                    // alive.
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("SeparationProcess.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                lock (LockObject)
                {
                    int nAttemptCounter = 0;
                    while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                continue;
                            }
                            SeparationProcessData data = GetChannel().LoadNi_Long(OID_Long);
                            this.LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            // Return instead of break, because nothing follows the loop.
                            return;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("SeparationProcess.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } // While loop for communication exception
                    
                }
            }
        }

        /// <summary>
        /// Returns the record OID the server gives to the new comment. The dictionary can store it
        /// so later server merges can match the entry.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                // The -1 stays only if the server call throws. There is no retry loop here, so a
                // communication error goes straight to the caller and the transaction is not
                // committed.
                long ret = -1;
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The key and value are cast without a check. An arg of the wrong type
                        // throws InvalidCastException before the server is called.
                        ret = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }
                    trans.Commit();
                }
                return ret;
            }
        }

        /// <summary>
        /// Removing, clearing and the link handlers always return -1. Only the adding handler
        /// returns a server record id.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long ret = -1;
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long,(int)args.Key);
                    }
                    trans.Commit();
                }
                return ret;
            }
        }

        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long ret = -1;
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    trans.Commit();
                }
                return ret;
            }
        }


        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long ret = -1;
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    // The added link must belong to this object's session before its OID is sent
                    // to the server.
                    this.ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // Only the link's OID is sent, so the link already has to exist on the
                        // server.
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    trans.Commit();}
                return ret;
            }
        }


        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long ret = -1;
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The server removes by position. The index is read from the current
                        // ExternalLinks list while the Removing event runs.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    trans.Commit();}
                return ret;
            }
        }


        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long ret = -1;
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    trans.Commit();}
                return ret;
            }
        }


        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long ret = -1;
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are passed through unchanged as the two positions to
                        // swap.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    trans.Commit();}
                return ret;
            }
        }


        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long ret = -1;
                using (var trans = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are passed on as the move's source and target
                        // positions, in the order the list supplies them.
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    trans.Commit();}
                return ret;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Version of the DORA order that was used to create or change
        /// the subsequent process task.
        /// </summary>
        [RangeValue(255)]
        [DefaultValue("")]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string LastUpdateInDoraVersion
        {
            get
            {
                return _fieldLastUpdateInDoraVersion;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion"))
                {
                    // An unchanged value returns early, so there is no server round trip and no
                    // undo entry. Note that string.Equals is ordinal and case-sensitive.
                    if (_fieldLastUpdateInDoraVersion.Equals(value))
                    {
                        return;
                    }

                    using (var trans = new TransactionScope(this.SessionInstance))
                    {
                        int nAttemptCounter = 0;
                        lock (LockObject)
                        {
                            // Every pass either skips ahead after an alive check or makes the
                            // call. The ReliableChannelHelper calls advance nAttemptCounter, and
                            // that is what ends the loop.
                            while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the service is marked dead, no server call is made.
                                    // The alive check runs instead and the loop starts over.
                                    // During session initialization this check is skipped.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                        continue;
                                    }
                                    // The server is updated first. If that call throws, the undo
                                    // record and the local field stay unchanged, so the client
                                    // never shows a value the server rejected.
                                    GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long, value);
                                    // The old value is recorded for undo only after the server has
                                    // accepted the new one.
                                    RollbackManager.Set(_fieldLastUpdateInDoraVersion, PropertyId.SeparationProcess_LastUpdateInDoraVersion, this);
                                    _fieldLastUpdateInDoraVersion = value;
                                    // A successful call marks the service alive again for every
                                    // later call on this session.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("SeparationProcess:string LastUpdateInDoraVersion: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } // While loop for communication exception
                            
                        } //lock
                       
                        // The commit runs after the lock is released. If an exception leaves the
                        // loop, the using block disposes the scope without a commit.
                        trans.Commit();
                    } // Transaction
                }
            }
        }

        /// <summary>
        /// Working speed of the separator.
        /// </summary>
        [RangeValue(0.1, 20)]
        [DefaultValue(1)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Speed
        {
            get
            {
                return _fieldSpeed;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Speed"))
                {
                    // double.Equals returns true for NaN against NaN, so setting NaN twice also
                    // returns early. Range 0.1 to 20 comes from the attribute only and is not
                    // checked in this setter.
                    if (_fieldSpeed.Equals(value))
                    {
                        return;
                    }

                    using (var trans = new TransactionScope(this.SessionInstance))
                    {
                        int nAttemptCounter = 0;
                        lock (LockObject)
                        {
                            while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                        continue;
                                    }
                                    // Range attributes are not enforced here. Any double,
                                    // including one outside 0.1 to 20, is sent as it is, and it is
                                    // up to the server whether to reject it.
                                    GetChannel().set_Speed_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldSpeed, PropertyId.SeparationProcess_Speed, this);
                                    _fieldSpeed = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("SeparationProcess:double Speed: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } // While loop for communication exception
                            
                        } //lock
                       
                        trans.Commit();
                    } // Transaction
                }
            }
        }

        /// <summary>
        /// Distance of the stop position to the last position in the
        /// placement process. It is used to define how long the separator should be active.
        /// A value of 0 means that the separator is active till the last
        /// placement point.
        /// </summary>
        [RangeValue(0, 20)]
        [DefaultValue(0)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Distance
        {
            get
            {
                return _fieldDistance;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Distance"))
                {
                    // Zero is a valid value meaning "until the last placement point", so setting 0
                    // is a real change and not a reset.
                    if (_fieldDistance.Equals(value))
                    {
                        return;
                    }

                    using (var trans = new TransactionScope(this.SessionInstance))
                    {
                        int nAttemptCounter = 0;
                        lock (LockObject)
                        {
                            while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                        continue;
                                    }
                                    GetChannel().set_Distance_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldDistance, PropertyId.SeparationProcess_Distance, this);
                                    _fieldDistance = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("SeparationProcess:double Distance: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } // While loop for communication exception
                            
                        } //lock
                       
                        trans.Commit();
                    } // Transaction
                }
            }
        }

        /// <summary>
        /// Separation delay. Delay added to the Jam message and CREATE_DIRECT_PULSE event
        /// comparing to the PULSE_WIDTH event.
        /// </summary>
        [RangeValue(0, 99)]
        [DefaultValue(0)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Delay
        {
            get
            {
                return _fieldDelay;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Delay"))
                {
                    if (_fieldDelay.Equals(value))
                    {
                        return;
                    }

                    using (var trans = new TransactionScope(this.SessionInstance))
                    {
                        int nAttemptCounter = 0;
                        lock (LockObject)
                        {
                            while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                        continue;
                                    }
                                    GetChannel().set_Delay_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldDelay, PropertyId.SeparationProcess_Delay, this);
                                    _fieldDelay = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("SeparationProcess:double Delay: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } // While loop for communication exception
                            
                        } //lock
                       
                        trans.Commit();
                    } // Transaction
                }
            }
        }

        /// <summary>
        /// Number of single conveyors to be moved one after another.
        /// </summary>
        [RangeValue(1, 100)]
        [DefaultValue(1)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int StepCount
        {
            get
            {
                return _fieldStepCount;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int StepCount"))
                {
                    // The attribute range is 1 to 100. This setter sends values like 0 or
                    // negatives unchanged, and it does not reset StepDelay when the count becomes
                    // 1.
                    if (_fieldStepCount.Equals(value))
                    {
                        return;
                    }

                    using (var trans = new TransactionScope(this.SessionInstance))
                    {
                        int nAttemptCounter = 0;
                        lock (LockObject)
                        {
                            while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                        continue;
                                    }
                                    GetChannel().set_StepCount_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldStepCount, PropertyId.SeparationProcess_StepCount, this);
                                    _fieldStepCount = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("SeparationProcess:int StepCount: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } // While loop for communication exception
                            
                        } //lock
                       
                        trans.Commit();
                    } // Transaction
                }
            }
        }

        /// <summary>
        /// Step delay. Only of importance in conjunction with StepCount &gt; 1.
        /// It defines the delay between the movement of two single conveyors
        /// (and materials) . Is set to 0 in case StepCount = 1.
        /// </summary>
        [RangeValue(0, 1000)]
        [DefaultValue(0)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double StepDelay
        {
            get
            {
                return _fieldStepDelay;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double StepDelay"))
                {
                    // StepDelay is stored on its own, with no link to StepCount in this setter.
                    if (_fieldStepDelay.Equals(value))
                    {
                        return;
                    }

                    using (var trans = new TransactionScope(this.SessionInstance))
                    {
                        int nAttemptCounter = 0;
                        lock (LockObject)
                        {
                            while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                        continue;
                                    }
                                    GetChannel().set_StepDelay_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldStepDelay, PropertyId.SeparationProcess_StepDelay, this);
                                    _fieldStepDelay = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("SeparationProcess:double StepDelay: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } // While loop for communication exception
                            
                        } //lock
                       
                        trans.Commit();
                    } // Transaction
                }
            }
        }

        /// <summary>
        /// Type of the separator.
        /// </summary>
        [DefaultValue(SeparationType.Simultaneous)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public SeparationType SeparationType
        {
            get
            {
                return _fieldSeparationType;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.SeparationType SeparationType"))
                {
                    if (_fieldSeparationType.Equals(value))
                    {
                        return;
                    }

                    using (var trans = new TransactionScope(this.SessionInstance))
                    {
                        int nAttemptCounter = 0;
                        lock (LockObject)
                        {
                            while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                        continue;
                                    }
                                    // The enum goes over the wire as its int value, the same form
                                    // LoadData casts back from.
                                    GetChannel().set_SeparationType_Int_Long(OID_Long, (int)value);
                                    // Undo stores the enum value itself, and IUndo.Undo casts it
                                    // back to SeparationType.
                                    RollbackManager.Set(_fieldSeparationType, PropertyId.SeparationProcess_SeparationType, this);
                                    _fieldSeparationType = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("SeparationProcess:ProxyBizTypes.SeparationType SeparationType: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } // While loop for communication exception
                            
                        } //lock
                       
                        trans.Commit();
                    } // Transaction
                }
            }
        }

        /// <summary>
        /// Comments to the Dora jobs.
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                return _fieldComments;
            }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                return _fieldExternalLinks;
            }
        }

        #endregion

        #region Helper methods
        /// <summary>
        /// A channel is fetched from the SessionManager on every call and is never cached in this
        /// object, so each call uses whatever channel the session currently provides.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISeparationProcess GetChannel()
        {
            return SessionManager.GetChannel<ISeparationProcess>("ISeparationProcess", SessionInstance);
        }
        #endregion

        #region Notifications
        /// <summary>
        /// The proxy handed out is the raw service channel for this object's session.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Create notifications are routed by association id to the owning collection. Any
            // other id goes to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                    
                    
                case AssociationId.SeparationProcess_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;

                        
                case AssociationId.SeparationProcess_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;

                        
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The first collection that claims the deleted sub-object ends the search. The custom
            // hook runs only if neither collection owns it.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }
            

            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }
            
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Each packet carries its own version. SetVersionAndUpdate gets the version together with
        /// the field, so it can decide whether to apply the value. The setters are not used here,
        /// so nothing is sent back to the server and no undo entry is made.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                        
                    case PropertyId.SeparationProcess_LastUpdateInDoraVersion:
                        // The value is unboxed to the field's exact type, so a packet carrying a
                        // different boxed type throws.
                        SetVersionAndUpdate(PropertyId.SeparationProcess_LastUpdateInDoraVersion, version, ref _fieldLastUpdateInDoraVersion, (string)packet.NewValue);
                        break;
                        
                    case PropertyId.SeparationProcess_Speed:
                        SetVersionAndUpdate(PropertyId.SeparationProcess_Speed, version, ref _fieldSpeed, (double)packet.NewValue);
                        break;
                        
                    case PropertyId.SeparationProcess_Distance:
                        SetVersionAndUpdate(PropertyId.SeparationProcess_Distance, version, ref _fieldDistance, (double)packet.NewValue);
                        break;
                        
                    case PropertyId.SeparationProcess_Delay:
                        SetVersionAndUpdate(PropertyId.SeparationProcess_Delay, version, ref _fieldDelay, (double)packet.NewValue);
                        break;
                        
                    case PropertyId.SeparationProcess_StepCount:
                        SetVersionAndUpdate(PropertyId.SeparationProcess_StepCount, version, ref _fieldStepCount, (int)packet.NewValue);
                        break;
                        
                    case PropertyId.SeparationProcess_StepDelay:
                        SetVersionAndUpdate(PropertyId.SeparationProcess_StepDelay, version, ref _fieldStepDelay, (double)packet.NewValue);
                        break;
                        
                    case PropertyId.SeparationProcess_SeparationType:
                        SetVersionAndUpdate(PropertyId.SeparationProcess_SeparationType, version, ref _fieldSeparationType, (SeparationType)packet.NewValue);
                        break;
                        
                    default:
                        // Property ids this class does not own go to the custom hook, not an
                        // error.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region IDataAccess implementation
        /// <summary>
        /// Searches within the current <see cref="SeparationProcess" />, and all contained SubObjects for an object with the specified OID.<br/>
        /// When called on SPIProxy.Session.RootObject object, this method delegates the call to all contained ServerObject instances for an object with the specified OID.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>The <see cref="IObject" /> found, <see langword="null" />.</returns>
        /// <remarks>
        /// If this instance does not implement object interfaces, this method is delegated to its parent.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long, so every int OID maps to the same long value.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Searches within the current <see cref="SeparationProcess" />, and all contained SubObjects for an object with the specified OID.<br/>
        /// When called on SPIProxy.Session.RootObject object, this method delegates the call to all contained ServerObject instances for an object with the specified OID.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>The <see cref="IObject" /> found, <see langword="null" />.</returns>
        /// <remarks>
        /// If this instance does not implement object interfaces, this method is delegated to its parent.
        /// </remarks>
        public override IObject FindObject(long nOid)
        {
            IObject iObject = null;
            // The start entry is logged only at debug level. The found or not-found result is
            // always logged.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            try
            {
                iObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SeparationProcess.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (iObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, iObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            return iObject;
        }

        /// <summary>
        /// Searches within the current <see cref="SeparationProcess" />, and all contained SubObjects and all ServerObjects for an object with the specified OID.<br/>
        /// When called on SPIProxy.Session.RootObject object, this method delegates the call to all contained ServerObject instances for an object with the specified OID.<br/>
        /// ServerObject instances can be nested within SubObject instances.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>The <see cref="IObject" /> found, <see langword="null" />.</returns>
        /// <remarks>
        /// If this instance does not implement object interfaces, this method is delegated to its parent.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches within the current <see cref="SeparationProcess" />, and all contained SubObjects and all ServerObjects for an object with the specified OID.<br/>
        /// When called on SPIProxy.Session.RootObject object, this method delegates the call to all contained ServerObject instances for an object with the specified OID.<br/>
        /// ServerObject instances can be nested within SubObject instances.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>The <see cref="IObject" /> found, <see langword="null" />.</returns>
        /// <remarks>
        /// If this instance does not implement object interfaces, this method is delegated to its parent.
        /// </remarks>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
            IObject iObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            try
            {
                iObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SeparationProcess.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (iObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, iObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
            return iObject;
            }
        }

        /// <summary>
        /// Collects all SubObject instances and GetChildServerObjects on all contained ServerObject instances (if  flag is set).<br />
        /// Please note that nested ServerObject instances get their child ServerObject instances called inside this function, even if the flag is not set.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"><see langword="true" /> if only children which are loaded should be collected.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level.<br />
        /// <note type="caution">This value should always start at 0.</note></param>
        /// <param name="dictServerObjects"><see cref="Dictionary{TKey,TValue}" /> of <see cref="ServerObjectBase" /> instances, which have already been processed (to avoid loops) and the
        /// corresponding hierarchy level.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {

            // Checked up front because the finally block below reads dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SeparationProcess.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // This count is the size of the whole shared dictionary, including objects added
                // before this call, not just this object's children.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
            }
        }

        /// <summary>
        /// Gathers all child SubObject instances.
        /// </summary>
        /// <param name="childObjects">The <see cref="IList" /> instance wich contains all child objects.</param>
        /// <remarks><note type="caution">This value should always start at 0.</note>
        /// Please note that we always assume that the 'childObjects' list has already been checked for the current instance
        /// and thus this function does not perform checks regarding cyclic recoursion involving 'childObjects'.
        /// </remarks>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SeparationProcess.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Searches within the current <see cref="SeparationProcess" />, and all contained ServerObjects for a ServerObject with the specified
        /// ServerObject Id.
        /// </summary>
        /// <param name="nServerObjectId">OID of the ServerObject.</param>
        /// <returns>The <see cref="IObject" /> found, <see langword="null" />.</returns>
        /// <remarks>
        /// If this instance does not implement object interfaces, this method is delegated to its parent.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches within the current <see cref="SeparationProcess" />, and all contained ServerObjects for a ServerObject with the specified
        /// ServerObject Id.
        /// </summary>
        /// <param name="nServerObjectId">OID of the ServerObject.</param>
        /// <returns>The <see cref="IObject" /> found, <see langword="null" />.</returns>
        /// <remarks>
        /// If this instance does not implement object interfaces, this method is delegated to its parent.
        /// </remarks>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject iObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            try
            {
                iObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("SeparationProcess.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (iObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, iObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
            return iObject;
        }

        /// <summary>
        /// Indicates whether the given OID of an object instance is referenced within this object or one of its childs.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>
        ///   <see langword="true" /> if this <see cref="SeparationProcess" /> or one of its children contains the given OID.<br />
        ///   Otherwise <see langword="false" />.
        /// </returns>
        /// <exception cref="NullReferenceException">Thrown, if the OID is 0.</exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Indicates whether the given OID of an object instance is referenced within this object or one of its childs.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>
        ///   <see langword="true" /> if this <see cref="SeparationProcess" /> or one of its children contains the given OID.<br />
        ///   Otherwise <see langword="false" />.
        /// </returns>
        /// <exception cref="NullReferenceException">Thrown, if the OID is 0.</exception>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool result = false;
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
                try
                {
                    result = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("SeparationProcess.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.ToString());
                }
                return result;
            }
        }
        #endregion

        #region IUndo implementation
        /// <summary>
        /// Undo swaps values instead of just restoring them. The current value is written back into
        /// the operation, so applying the same operation again redoes the change.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is handled. Any further entries in it are
            // ignored.
            UndoProperty up = operation[0];
            PropertyId propertyId = up.Id;
            object value = up.Value;
            switch (propertyId)
            {
                    
                    
                case PropertyId.SeparationProcess_LastUpdateInDoraVersion:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +
                        propertyId.ToString() + "] Value ] [" + _fieldLastUpdateInDoraVersion + "] Orig Value = [" +
                        (value != null ? value.ToString() : null) + "].", "Undo");

                    string fieldLastUpdateInDoraVersion = _fieldLastUpdateInDoraVersion;
                    // Undo changes only the local field and makes no server call. Keeping the
                    // server in step is left to whatever drives the undo.
                    _fieldLastUpdateInDoraVersion = (string)value;
                    value = fieldLastUpdateInDoraVersion;
                    break;
                        
                    
                    
                case PropertyId.SeparationProcess_Speed:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +
                        propertyId.ToString() + "] Value ] [" + _fieldSpeed.ToString() + "] Orig Value = [" +
                        (value != null ? value.ToString() : null) + "].", "Undo");

                    object fieldSpeed = _fieldSpeed;
                    // This is an unboxing cast, so the stored value must be a boxed double. A
                    // boxed int or float would throw InvalidCastException.
                    _fieldSpeed = (double)value;
                    value = fieldSpeed;
                    break;
                        
                    
                    
                case PropertyId.SeparationProcess_Distance:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +
                        propertyId.ToString() + "] Value ] [" + _fieldDistance.ToString() + "] Orig Value = [" +
                        (value != null ? value.ToString() : null) + "].", "Undo");

                    object fieldDistance = _fieldDistance;
                    _fieldDistance = (double)value;
                    value = fieldDistance;
                    break;
                        
                    
                    
                case PropertyId.SeparationProcess_Delay:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +
                        propertyId.ToString() + "] Value ] [" + _fieldDelay.ToString() + "] Orig Value = [" +
                        (value != null ? value.ToString() : null) + "].", "Undo");

                    object fieldDelay = _fieldDelay;
                    _fieldDelay = (double)value;
                    value = fieldDelay;
                    break;
                        
                    
                    
                case PropertyId.SeparationProcess_StepCount:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +
                        propertyId.ToString() + "] Value ] [" + _fieldStepCount.ToString() + "] Orig Value = [" +
                        (value != null ? value.ToString() : null) + "].", "Undo");

                    object fieldStepCount = _fieldStepCount;
                    // This must be a boxed int, to match what the StepCount setter recorded.
                    _fieldStepCount = (int)value;
                    value = fieldStepCount;
                    break;
                        
                    
                    
                case PropertyId.SeparationProcess_StepDelay:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +
                        propertyId.ToString() + "] Value ] [" + _fieldStepDelay.ToString() + "] Orig Value = [" +
                        (value != null ? value.ToString() : null) + "].", "Undo");

                    object fieldStepDelay = _fieldStepDelay;
                    _fieldStepDelay = (double)value;
                    value = fieldStepDelay;
                    break;
                        
                    
                    
                case PropertyId.SeparationProcess_SeparationType:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +
                        propertyId.ToString() + "] Value ] [" + _fieldSeparationType.ToString() + "] Orig Value = [" +
                        (value != null ? value.ToString() : null) + "].", "Undo");

                    object fieldSeparationType = _fieldSeparationType;
                    _fieldSeparationType = (SeparationType)value;
                    value = fieldSeparationType;
                    break;
                        
                        
                        
                default:
                    // Unknown property ids go to the custom hook. Whatever it returns becomes the
                    // value stored back for redo.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
            // The operation ends up holding the value that was replaced, ready for the reverse
            // step.
            up.Value = value;
        }
        #endregion

        #region Internals
        /// <summary>
        /// Searches within the current <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" />, and all contained SubObjects for an object with the specified OID.
        /// When called on SPIProxy.Session.RootObject object, this method delegates the call to all contained ServerObject instances for an object with the specified OID.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>
        /// The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> object found, <see langword="null"/>.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Please note that we always assume that the search object is a child of this instance.
        /// </para>
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Searches within the current <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" />, and all contained SubObjects for an object with the specified OID.
        /// When called on SPIProxy.Session.RootObject object, this method delegates the call to all contained ServerObject instances for an object with the specified OID.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>
        /// The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> object found, <see langword="null"/>.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Please note that we always assume that the search object is a child of this instance.
        /// </para>
        /// </remarks>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // The object itself counts as found before any sub-object search.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SeparationProcess.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Searches within the current <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" />, and all contained SubObjects and all ServerObjects for an object with the specified OID.
        /// When called on SPIProxy.Session.RootObject object, this method delegates the call to all contained ServerObject instances for an object with the specified OID.
        /// ServerObject instances can be nested within SubObject instances.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>
        /// The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> object found, <see langword="null"/>.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Please note that we always assume that the search object is a child of this instance.
        /// </para>
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Searches within the current <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" />, and all contained SubObjects and all ServerObjects for an object with the specified OID.
        /// When called on SPIProxy.Session.RootObject object, this method delegates the call to all contained ServerObject instances for an object with the specified OID.
        /// ServerObject instances can be nested within SubObject instances.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>
        /// The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> object found, <see langword="null"/>.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Please note that we always assume that the search object is a child of this instance.
        /// </para>
        /// </remarks>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject childObject = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                
                // For the deep search, each collection is checked by its own OID first and then
                // searched inside.
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    childObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (childObject != null)
                    {
                        return childObject;
                    }
                }
                
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    childObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (childObject != null)
                    {
                        return childObject;
                    }
                }
                
                childObject = OnInternalFindObjectDeep(nOid);
                return childObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("SeparationProcess.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Searches within the current <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" />, and all contained ServerObjects for a ServerObject with the specified
        /// ServerObject Id.
        /// </summary>
        /// <param name="nServerObjectId">OID of the ServerObject.</param>
        /// <returns>
        /// The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> object found, <see langword="null"/>.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Please note that we always assume that the search object is a child of this instance.
        /// And thus whe do not perform cycle checks, wether the object has already been accessed during recoursion.
        /// </para>
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Searches within the current <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" />, and all contained ServerObjects for a ServerObject with the specified
        /// ServerObject Id.
        /// </summary>
        /// <param name="nServerObjectId">OID of the ServerObject.</param>
        /// <returns>
        /// The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> object found, <see langword="null"/>.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Please note that we always assume that the search object is a child of this instance.
        /// And thus whe do not perform cycle checks, wether the object has already been accessed during recoursion.
        /// </para>
        /// </remarks>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject childObject = null;
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }
                
                // The server-object search goes into the collections without checking the
                // collections' own OIDs, because they are not server objects.
                if (_fieldComments != null)
                {
                    childObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (childObject != null)
                    {
                        return childObject;
                    }
                }
                
                if (_fieldExternalLinks != null)
                {
                    childObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (childObject != null)
                    {
                        return childObject;
                    }
                }
                
                childObject = OnInternalFindServerObject(nServerObjectId);
                return childObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("SeparationProcess.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Collects all SubObject instances and GetChildServerObjects on all contained ServerObject instances (if <instanceparamref name="bOnlyIncludeLoaded" /> flag is set).<br />
        /// Please note that nested ServerObject instances get their child ServerObject instances called inside this function, even if the flag is not set.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"><see langword="true" /> if only children which are loaded should be collected.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level.</param>
        /// <param name="dictServerObjects"><see cref="T:System.Collections.Generic.Dictionary`2" /> of <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase" /> instances, which have already been processed (to avoid loops) and the
        /// corresponding hierarchy level.</param>
        /// <remarks>
        /// <para>
        /// Please note that we always assume that the 'dictServerObjects' dictionary has already been checked for the current instance
        /// and thus this function does not perform checks regarding cyclic recoursion involving the  items in 'dictServerObjects'.
        /// In addition a newly retrieved <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase" /> derived object insince has to be checked,
        /// whether there is an instance already in 'dictServerObjects' with the same OID, <em>before</em> we add it to the dictionary inside the
        /// various recursion methods (this prevents an object from being added twice with different hierarchy levels).
        /// </para>
        /// </remarks>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are reported one level below this object. Example: a call at level 0
                // passes level 1 to the comment and link collections.
                nHierarchyLevel++;
                
                // Resource-object collections are skipped, so their contents never appear among
                // the child server objects.
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SeparationProcess.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gathers all child SubObject instances.
        /// </summary>
        /// <param name="childObjects">The <see cref="T:System.Collections.Generic.List`1" /> instance wich contains all child objects.</param>
        /// <remarks>
        /// <para>
        /// Please note that we always assume that the 'childObjects' list has already been checked for the current instance
        /// and thus this function does not perform checks regarding cyclic recoursion involving 'childObjects'.
        /// In addition a newly retrieved <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase" /> derived object insince has to be checked,
        /// whether there is an instance already in 'childObjects' with the same OID, <em>before</em> we add it to the list inside the
        /// various recursion methods (this prevents an object from being added twice).
        /// </para>
        /// </remarks>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                
                // Collections that are named objects are left out here, since they are not
                // sub-objects.
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SeparationProcess.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Indicates whether the given <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject" /> is referenced within a property.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>
        ///   <see langword="true" /> if this <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" /> or one of its children contains the given OID.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Please note that we always assume that the search object is a child of this instance.
        /// </para>
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Indicates whether the given <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject" /> is referenced within a property.
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>
        ///   <see langword="true" /> if this <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SeparationProcess" /> or one of its children contains the given OID.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Please note that we always assume that the search object is a child of this instance.
        /// </para>
        /// </remarks>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The object's own OID counts as referenced. After that, each collection's own OID
                // is checked before its contents.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SeparationProcess.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region Others

        #endregion
    }
}
