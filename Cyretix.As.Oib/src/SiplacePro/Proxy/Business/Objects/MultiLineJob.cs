/*
 * Wraps one server-side multi-line job as a local proxy. Constructors ask the server channel to
 * create the object, either in a given folder or in the session's temporary folder for this type,
 * or they load an existing one. LoadData then copies the returned contract data into the optimizer
 * stream field and the four collection proxies. For non-resource objects, the collections carry
 * handlers that forward each local edit to the server inside a TransactionScope. Later server
 * notifications update the same fields, and the find methods search this object and those fields
 * in a fixed order. All of this shares LockObject, the session's liveness flag and retry limit,
 * and its ObjectCache.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class MultiLineJob : ServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        #region Generated
        /// <summary>
        /// Read-only from outside. The backing field is replaced by LoadData, by a create
        /// notification while it is null or has OID 0, and by an update notification for
        /// MultiLineJob_OptimizerStream. It is set to null when LoadData gets no stream or when a
        /// delete notification names its OID.
        /// </summary>
        [Documentation("Contains the data stream.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public StreamWrapper OptimizerStream { get { return _fieldOptimizerStream; } }
        /// <summary>
        /// Null until LoadData sees a stream in the data. It is also null after a delete
        /// notification for the stream, so every reader in this class checks it for null first.
        /// </summary>
        private StreamWrapper _fieldOptimizerStream;

        /// <summary>
        /// Keys are ints and values are strings. On non-resource objects, adding, removing or
        /// clearing through this dictionary raises the OnComments handlers, which push the change
        /// to the server. On resource objects the dictionary is built without handlers, so such
        /// edits stay local to this proxy.
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
         public DictionaryProxy<int, string> Comments { get { return _fieldComments; } }
        /// <summary>
        /// Created on the first LoadData and kept for the object's lifetime. Later loads
        /// synchronise its contents in place instead of replacing it, so references handed out
        /// earlier stay valid.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;

        /// <summary>
        /// Maps a string key to a server object proxy. LoadData resolves each value by the object
        /// type sent in the data, using a fixed set of seven types. An entry of any other type is
        /// still stored, but with a null value.
        /// </summary>
        [Documentation("Collection of referenced Objects")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.ReferableNamedObjectReferenceCollection_Token1)]
		[CollectionType("ReferableNamedObject", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ReferableNamedObjectReferenceCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
         public DictionaryProxy<string, Proxy.Business.Interfaces.IReferableNamedObject> ReferencedObjects { get { return _fieldReferencedObjects; } }
        /// <summary>
        /// Like the other collection fields, this is built lazily in LoadData. Its change handlers
        /// are attached only when the job is not a resource object.
        /// </summary>
        private DictionaryProxy<string, Proxy.Business.Interfaces.IReferableNamedObject> _fieldReferencedObjects;

        /// <summary>
        /// Folder proxies keyed by string. LoadData turns each contract Folder into a proxy through
        /// ObjectInstanceHelper.GetOrCreateFolder. Adds made locally are checked against the
        /// session before the server call.
        /// </summary>
        [Documentation("Collection of references to folders.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.FolderReferenceCollection_Token1)]
		[CollectionType("Folder", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject, PropertyId.FolderReferenceCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
         public DictionaryProxy<string, Folder> ReferencedFolders { get { return _fieldReferencedFolders; } }
        /// <summary>
        /// Created in LoadData with the MultiLineJob_m_spReferencedFolders association on
        /// non-resource objects. On resource objects it is created without that association.
        /// </summary>
        private DictionaryProxy<string, Folder> _fieldReferencedFolders;

        /// <summary>
        /// An ordered list, so positions matter. Besides add, remove and clear, swap and move
        /// operations are forwarded to the server with the two integers carried in the change
        /// arguments.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
         public ListProxy<ExternalLink> ExternalLinks { get { return _fieldExternalLinks; } }
        /// <summary>
        /// Rebuilt in place by SyncInternal on every reload after the first. Existing ExternalLink
        /// proxies whose position the helper matches are reused and reloaded rather than recreated.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;

        
        #endregion

        #region Logic
        #region IDeserializationCallback Members
        /// <summary>
        /// Runs after binary deserialization. It attaches the session used for deserialization
        /// first, because the cache registration below reads _session. Parents are restored last,
        /// once the object is bound to a session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            // set session for any IProxies
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            
            // If no session was attached, nothing is cached. Only resource objects are registered,
            // as static objects keyed by their long OID.
            if (_session != null) {
                if (IsResourceObject) {
                    _session.ObjectCache.AddStaticObject(OID_Long, this);
                }
            }

            //Set up inheritance
            this.SetParentsAfterDeserialization();
        }
        #endregion
        
        /// <summary>
        /// Constructor for server object MultiLineJob .
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use <see cref="MultiLineJob(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)">MultiLineJob(ProxyArch.Session session)</see> if you are connecting to more than one adapter.
        /// </remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MultiLineJob()
        {
            // The scope opens on the session the base class supplies when none is passed. All
            // server work for creation happens inside it, and Commit is reached only if no
            // exception escapes the retry loop. A rethrown exception disposes the scope without
            // committing.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                // This counter is passed by ref to the helpers. The loop below never changes it
                // itself, so it ends only through break, a rethrow, or a helper raising the
                // counter to MaxNumberOfRetryAttempts.
                int nRetryAttempt = 0;

                lock (this.LockObject)
                {
                    // If the helpers raise the counter to the limit without a successful load, the
                    // loop simply exits. Commit below still runs, and the proxy stays unloaded.
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is marked dead and is not initializing, no server
                            // call is tried. ForceCheckAlive is asked to re-check the connection
                            // and may advance the counter, then the loop starts over.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            
                            // With no folder given, the new object is created in the session's
                            // temporary folder for the MultiLineJob type. Only that folder's OID
                            // is sent to the server.
                            long ntempOID = SessionInstance.GetTempFolder(ObjectServerType.MultiLineJob).OID_Long;
                            
                            // The server returns the contract data for the new object. LoadData
                            // fills this proxy from it, setting the OID, registering in the cache
                            // and building the collections.
                            this.LoadData(this.GetChannel().CreateFromFolder_Long(ntempOID));

                            // A successful round trip marks the service as alive again. Later
                            // calls on this session then skip the ForceCheckAlive branch.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Connection-type failures, both WCF CommunicationException and
                            // SocketException, go to the shared helper, which can advance
                            // nRetryAttempt. The loop then retries or ends.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is not retried. It is logged and rethrown, so
                            // the using block disposes the scope without Commit.
                            Logger.DoLog(@"MultiLineJob(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // Reached after success or after the retries run out. Only a rethrown exception
                // skips it.
                ts.Commit();
            }
        }

        /// <summary>
        ///  Constructor for server object MultiLineJob .
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use <see cref="MultiLineJob(MultiLineJob.Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)">MultiLineJob(ProxyBiz.Folder folder, ProxyArch.Session session)</see> if you are connecting to more than one adapter.
        /// </remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
        /// <param name="folder">Folder where object will be created (managed-reference)</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MultiLineJob(Folder folder)
        {
            // Same retry and transaction pattern as the parameterless constructor, but the object
            // is created in the caller's folder. A null folder throws NullReferenceException
            // inside the try; the general catch logs and rethrows it.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                int nRetryAttempt = 0;

                lock (this.LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            
														// Only the folder's OID crosses the channel. The
														// folder proxy itself is not changed here.
														this.LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"MultiLineJob(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Constructor for server object MultiLineJob .
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use <see cref="MultiLineJob(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)">MultiLineJob(string strName, string strUserText, ProxyArch.Session session)</see> if you are connecting to more than one adapter.
        /// </remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
		/// <param name="strName">Name</param>
		/// <param name="strUserText">UserText</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MultiLineJob(string strName, string strUserText)
        {
            // Creates the object in the temporary folder and gives it a name and user text in the
            // same server call. The retry loop matches the other constructors.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                int nRetryAttempt = 0;

                lock (this.LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            
														long ntempOID = SessionInstance.GetTempFolder(ObjectServerType.MultiLineJob).OID_Long;
                            // Name and user text are passed to the server unchanged. Any handling
                            // of null or empty strings happens on the server side.
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(ntempOID, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"MultiLineJob(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Constructor for server object MultiLineJob .
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use <see cref="MultiLineJob(MultiLineJob.Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)">MultiLineJob(ProxyBiz.Folder folder, string strName, string strUserText, ProxyArch.Session session)</see> if you are connecting to more than one adapter.
        /// </remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
        /// <param name="folder">Folder where object will be created (managed-reference)</param>
		/// <param name="strName">Name</param>
		/// <param name="strUserText">UserText</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MultiLineJob(Folder folder, string strName, string strUserText)
        {
            // Folder, name and user text are all passed in one server call. The folder must be
            // non-null, since its OID is read inside the loop.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                int nRetryAttempt = 0;

                lock (this.LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            
														// Uses the server's
														// CreateFromFolderWithNameUserText_Long, whose
														// result is loaded exactly as in the other
														// constructors.
														this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Constructor for server object MultiLineJob .
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use <see cref="MultiLineJob(MultiLineJob.Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)">MultiLineJob(ProxyBiz.Folder folder, string strName, ProxyArch.Session session)</see> if you are connecting to more than one adapter.
        /// </remarks>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
        /// <param name="folder">Folder where object will be created (managed-reference)</param>
		/// <param name="strName">Name</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MultiLineJob(Folder folder, string strName)
        {
            // Creates a named object in the given folder without user text. The retry and
            // transaction handling is identical to the other constructors.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                int nRetryAttempt = 0;

                lock (this.LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            
														// Calls CreateFromFolderWithName_Long, the only
														// creation path here that sends a name without user
														// text.
														this.LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"MultiLineJob(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                ts.Commit();
            }
        }

		/// <summary>
        /// Constructor for server object MultiLineJob .
        /// </summary>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
        /// <param name="session">Session instance where object is used.</param>
        public MultiLineJob(Session session) : 
                base(session) {
            // The base constructor receives the explicit session, so SessionInstance, the scope
            // and the channel all use that session. This is unlike the obsolete overloads, which
            // rely on the base default.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                int nRetryAttempt = 0;

                lock (this.LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
							// Same temporary-folder lookup as the parameterless constructor, but
							// resolved on the session passed in.
							long ntempOID = SessionInstance.GetTempFolder(ObjectServerType.MultiLineJob).OID_Long;

                            this.LoadData(this.GetChannel().CreateFromFolder_Long(ntempOID));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"MultiLineJob(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                ts.Commit();
            }
        }
        
        /// <summary>
        /// Constructor for server object MultiLineJob .
        /// </summary>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
        /// <param name="folder">Folder where object will be created (managed-reference)</param>
        /// <param name="session">Session instance where object is used.</param>
        public MultiLineJob(Folder folder, Session session) : 
                base(session) {
            // Creates the object in the given folder on the explicit session. A folder from
            // another session is not checked here; only its OID is sent.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                int nRetryAttempt = 0;

                lock (this.LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            
							// Uses folder.OID_Long, so a null folder fails before any server call
							// and is rethrown by the general catch.
							this.LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"MultiLineJob(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Constructor for server object MultiLineJob .
        /// </summary>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
        /// <param name="strName">Name</param>
        /// <param name="strUserText">UserText</param>
        /// <param name="session">Session instance where object is used.</param>
        public MultiLineJob(string strName, string strUserText, Session session) : 
                base(session) {
            // Temporary-folder creation with name and user text on an explicit session. Otherwise
            // the same steps as the obsolete overload with these two strings.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                int nRetryAttempt = 0;

                lock (this.LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
							long ntempOID = SessionInstance.GetTempFolder(ObjectServerType.MultiLineJob).OID_Long;
                            // The temporary folder OID is fetched on every attempt, since this
                            // line sits inside the retried try block.
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(ntempOID, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"MultiLineJob(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Constructor for server object MultiLineJob .
        /// </summary>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
        /// <param name="folder">Folder where object will be created (managed-reference)</param>
        /// <param name="strName">Name</param>
        /// <param name="strUserText">UserText</param>
        /// <param name="session">Session instance where object is used.</param>
        public MultiLineJob(Folder folder, string strName, string strUserText, Session session) : 
                base(session) {
            // Full-parameter creation: folder, name, user text and session. As in the other
            // overloads, success marks the service alive and the scope is committed after the
            // loop.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                int nRetryAttempt = 0;

                lock (this.LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            
							// One server call creates the object and returns its data for
							// LoadData.
							this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Constructor for server object MultiLineJob .
        /// </summary>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
        /// <param name="folder">Folder where object will be created (managed-reference)</param>
        /// <param name="strName">Name</param>
        /// <param name="session">Session instance where object is used.</param>
        public MultiLineJob(Folder folder, string strName, Session session) : 
                base(session) {
            // Folder, name and session, without user text. The pattern matches the other
            // session-taking constructors.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                int nRetryAttempt = 0;

                lock (this.LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            
							// Same server call as the obsolete folder-and-name overload, but on
							// the explicit session's channel.
							this.LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"MultiLineJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                ts.Commit();
            }
        }

        /// <summary>
        /// use this constructor to wrap an object which already exists on the server
        /// </summary>
        /// <param name="nOid">the server-object-id, a unique key over all objects which are instantiated on the server (see 'SpiObjects' table)</param>
        /// <param name="session">the unique X-Proxy session</param>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
        /// <remarks>Not for public use, the ObjectFactory should be used for the creation of objects</remarks>
        internal MultiLineJob(long nOid, Session session)
            : base(session)
        {
            // Wraps an existing server object. Load runs its own retry loop under LockObject, but
            // no TransactionScope is opened because nothing is created.
            Load(nOid);
        }


        /// <summary>
        /// use this constructor to wrap an object which already exists on the server
        /// </summary>
        /// <param name="strPath">the path to the namedobject</param>
        /// <param name="session">the unique X-Proxy session</param>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
        /// <remarks>Not for public use, the ObjectFactory should be used for the creation of objects</remarks>
        internal MultiLineJob(string strPath, Session session)
            : base(session)
        {
            // Loads an existing object by path through the channel's LoadNi(string) call, with the
            // same retry handling as the OID overload.
            Load(strPath);
        }


        /// <summary>
        /// use this constructor to wrap an object which is only a representation of an already existing object, which made a round trip via the wcf-service
        /// </summary>
        /// <param name="data">the data contract object</param>
        /// <param name="session">the unique X-Proxy session</param>
        /// <exception cref="System.ServiceModel.CommunicationException">SPI connection loss</exception>
        /// <remarks>Not for public use, the ObjectFactory should be used for the creation of objects</remarks>
        internal MultiLineJob(Contracts.Data.Business.Objects.MultiLineJob data, Session session)
            : base(session)
        {
            // Builds the proxy straight from data the caller already holds, with no server call.
            // LoadObjects uses this for each bulk-loaded entry.
            LoadData(data);
        }

        /// <summary>
        /// Constructor required for interface-function 'GetDependentNamedObject'
        ///  </summary>
        /// <param name="data">The given data, which should be wraped into a SPI wrapper object.</param>
        /// <param name="session">The corresponding session</param>
        internal MultiLineJob(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : 
                base(session) {
            // The base-typed data is cast explicitly. Passing any contract type other than
            // MultiLineJob throws InvalidCastException before anything is loaded.
            LoadData((Contracts.Data.Business.Objects.MultiLineJob)data);
        }

        #region Bulk Loading
        /// <summary>
        /// Bulk-load of objects with matching OIDs from the server, including all dependend objects (server and non-server objects).
        /// </summary>
        /// <param name="idsOfObjects">The IDs of the objects, which should be loaded.</param>
        /// <param name="session">The corresponding session</param>
        /// <remarks>Not for public use, the ObjectFactory should be used for the creation of objects</remarks>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Collects results keyed by OID. Cached proxies are used first, and only the remaining
            // ids are fetched from the server in one LoadMultiple call.
            Dictionary<long, NamedObjectBase> foundObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Contracts.Data.Business.Objects.MultiLineJob> objectDatas = null;
            
            #region Check Cache
            // Try to find objects in cache
            foreach (long idOfObject in idsOfObjects)
            {
                // Only cache hits that are MultiLineJob instances count. An entry of another type
                // under the same OID is treated as a miss and fetched from the server.
                MultiLineJob tmpObject = session.ObjectCache.GetServerObject(idOfObject) as MultiLineJob;
                if (tmpObject != null)
                {
                    foundObjects.Add(idOfObject, tmpObject);
                    continue;
                }
            }
            // remove all objects which where found in cache from further processing
            foreach (KeyValuePair<long, NamedObjectBase> kvp in foundObjects)
            {
                // Removes the cached ids from the caller's own list, so the caller sees it shrink.
                // Example: ids [5, 7, 9] with 7 cached leaves [5, 9] to fetch, and the method
                // returns at once if the list becomes empty.
                idsOfObjects.Remove(kvp.Key);
            }
            // if list is empty here, all objects where found in cache
            if (idsOfObjects.Count == 0) return foundObjects;
            #endregion
            
            // Same liveness check and retry rules as the instance loaders, but on the passed
            // session, and without LockObject because no instance exists yet.
            int nRetryAttempt = 0;
            while (nRetryAttempt < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref nRetryAttempt);
                        continue;
                    }
                    
                    // A single channel call fetches the data for every id still missing. A null
                    // result, for example when the attempts run out, leaves only the cached
                    // entries in the result.
                    objectDatas = SessionManager.GetChannel<Contracts.Service.Business.Objects.IMultiLineJob>(@"IMultiLineJob", session).LoadMultiple(idsOfObjects);
                    session.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, session);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, session);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"MultiLineJob.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // objectDatas stays null if no attempt succeeded, and then only the cached entries are
            // returned.
            if (objectDatas != null)
            {
            foreach (KeyValuePair<long, Contracts.Data.Business.Objects.MultiLineJob> objectData in objectDatas)
                {
                    // Entries the server returned with a null value are left out. Example: cache
                    // hit 7, server data for 5 and a null for 9 give a result holding 7 and 5
                    // only.
                    if (objectData.Value != null)
                    {
                        MultiLineJob newObject = new MultiLineJob(objectData.Value, session);
                        foundObjects.Add(objectData.Key, newObject);
                    }
                }
            }
            return foundObjects;
        }
        #endregion

        /// <summary>
        /// Fetches the object by long OID and loads it. This is used by the OID constructor and
        /// runs under LockObject for the whole retry loop.
        /// </summary>
        private void Load(long nOid)
        {
            int nRetryAttempt = 0;

            lock (this.LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        
                        // LoadNi_Long returns the contract data, and LoadData maps it onto this
                        // proxy, including OID mapping and cache registration.
                        this.LoadData(this.GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(@"MultiLineJob.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Path-based twin of Load(long). The server resolves the path, and the returned data is
        /// loaded the same way.
        /// </summary>
        private void Load(string strPath)
        {
            int nRetryAttempt = 0;

            lock (this.LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        
                        // The path is sent as given; the lookup by path happens on the server.
                        this.LoadData(this.GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(@"MultiLineJob.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for base-class callers holding untyped data. Data that is not a MultiLineJob
        /// contract is ignored silently, so nothing is loaded in that case.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.MultiLineJob realData = data as Contracts.Data.Business.Objects.MultiLineJob;
            if (realData != null)
                LoadData(realData);
        }

        /// <summary>
        /// Maps contract data onto this proxy under LockObject. First the OID is fixed and the
        /// object cached. Then the optimizer stream and each collection is either built (first
        /// load) or synchronised (later loads). The type and completion hook are updated last.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.MultiLineJob data)
        {
            lock (this.LockObject)
            {
                // The argument is dereferenced here, so a null data argument throws before any
                // state changes.
                Logger.DoLog("Loading MultiLineJob with OID: {0}", data.OID_Long);
                // Don't load a server object multiple times.
                if ((this.IsLoaded == true) && (this.IsResourceObject == true))
                    return;

                // IsLoaded stays false while the fields are rebuilt. It becomes true only at the
                // end, so an exception part-way leaves the object marked unloaded.
                this.IsLoaded = false;

                // Map oid if necessary.
                if (data.OID_Long < 0)
                {
                    // A negative OID is replaced by its mapped value when the session's MapOids
                    // has one. Example: data OID -5 mapped to 1234 loads as 1234. An unmapped
                    // negative OID is kept as is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and the cache call, so both see the mapped
                // value rather than the negative one.
                this.SetOid(data.OID_Long);
                base.LoadData(data);

                // The object is registered in the cache before its sub-objects are built. Lookups
                // made while building them can already find this job by its OID.
                SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);

                #region OptimizerStream
                if (data.OptimizerStream != null)
                {
                    // An existing stream is reused only when both its OID and object type match
                    // the incoming data. It is then reloaded in place, so holders of the old
                    // reference see the new contents.
                    if (_fieldOptimizerStream != null && _fieldOptimizerStream.OID_Long == data.OptimizerStream.OID_Long && 
                        (int)_fieldOptimizerStream.ObjectType == data.OptimizerStream.ObjectType_Int) 
		                    {
                        _fieldOptimizerStream.LoadData(data.OptimizerStream);
		                    }
                    else
		                    {
                        // Any mismatch, or a null field, gets a stream proxy from
                        // ObjectInstanceHelper, tied to this job under the OptimizerStream
                        // association.
                        _fieldOptimizerStream = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(SessionInstance, data.OptimizerStream, this, AssociationId.MultiLineJob_m_spOptimizerStream, false);
		                    }
                }
                else
                {
                    // Absent stream data clears the field. The find and notification methods
                    // handle this through their null checks.
                    _fieldOptimizerStream = null;
                }
                #endregion
                #region Comments
                // First load only. The dictionary is created, filled from the data, and from then
                // on synchronised in the else branch.
                if(this._fieldComments == null)
                {
										//create helper lists
					List<bool> sorted = new List<bool>();
					sorted.Add(false);
                    if(this.IsResourceObject)
                    {
                        // Resource objects get a dictionary without association id or change
                        // handlers. Their comments are loaded but local edits are not sent to the
                        // server by this class.
                        this._fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, sorted);
                    }
                    else
                    {
                        // Non-resource objects get the Comments association, and the three
                        // handlers forward add, remove and clear to the server.
                        this._fieldComments = new DictionaryProxy<int, string>(this.SessionInstance, this, AssociationId.MultiLineJob_m_spComments, false, sorted);
					    this._fieldComments.DictionaryAdding += OnCommentsAdding;
						this._fieldComments.DictionaryRemoving += OnCommentsRemoving;
						this._fieldComments.DictionaryClearing += OnCommentsClearing;
                } 

                // Each data entry maps a comment key to a pair of a record key and the text.
                // AddInternal stores both, so later loads can compare by key and record.
                if(data.Comments_CR_Long != null)
                {
								    
                    foreach(KeyValuePair<int, KeyValuePair<long,string>> kvp in data.Comments_CR_Long)
				    {
                        int key2 = kvp.Key;
                        long key  = kvp.Value.Key;
                        string value = kvp.Value.Value;
                        // AddInternal fills the dictionary without raising the Adding event.
                        // Loading server data therefore does not send it back to the server.
                        this._fieldComments.AddInternal(key2, value, key);
                    }
                }           
            }
                else
                {
                    
                    // Later loads: keys come from GetItemsToBeRemovedSimple, entries whose key and
                    // record pair is unknown are (re)added, and whatever keys remain in tomodify
                    // are removed at the end.
                    if (data.Comments_CR_Long != null)
                    {
						// _fieldComments has already be set before, so we need to check if there are some new values in the data
						
						List<int> tomodify = CollectionHelper.GetItemsToBeRemovedSimple(ref this._fieldComments, data.Comments_CR_Long);
                        // go through datastructure and look for values, which are not already in this proxy
                        foreach(KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int key2 = kvp.Key;
                            long key  = kvp.Value.Key;
                            string value = kvp.Value.Value;
                            // A matching key and record pair means the entry is already current
                            // and is skipped. Example: proxy {1:"a"/10}, data {1:(10,"a"),
                            // 2:(12,"c")} skips key 1 and adds key 2.
                            if(!this._fieldComments.ContainsCollectionRecord(key2, key))
                            {
                                // A key that exists with a different record is removed and
                                // re-added. It is also taken out of tomodify so the final pass
                                // does not remove the fresh entry.
                                if (this._fieldComments.ContainsKey(key2))
                                {
                                    this._fieldComments.RemoveInternal(key2);
                                    tomodify.Remove(key2);
                                }
                                this._fieldComments.AddInternal(key2, value, key);
                                
                            }
                        }
                        // Removes the keys the helper listed that were not replaced in the loop
                        // above.
                        foreach (int e in tomodify)
                        { // if we didnt't remove the values previously, we need to remove values, which are no longer in the dictionary
                            this._fieldComments.RemoveInternal(e);
                        }
                       
                    }
                    else
                    {
                        // Null comment data empties the dictionary with ClearInternal, which
                        // raises no Clearing event.
                        this._fieldComments.ClearInternal();
                    }
                }
                #endregion
                #region ReferencedObjects
                // First load of ReferencedObjects. Values are resolved to server proxies by type
                // before being stored, and each entry is stored with -1 as the last argument.
                if (this._fieldReferencedObjects == null)
                {
					//create helper lists
					List<bool> sorted = new List<bool>();
					sorted.Add(false);
                    // As with Comments, resource objects get a handler-free dictionary, so their
                    // edits stay local.
                    if (this.IsResourceObject)
                    {
                        this._fieldReferencedObjects = new DictionaryProxy<string, Proxy.Business.Interfaces.IReferableNamedObject>(SessionInstance, this, false, sorted);
                    }
                    else
                    {
                        this._fieldReferencedObjects = new DictionaryProxy<string, Proxy.Business.Interfaces.IReferableNamedObject>(this.SessionInstance, this, AssociationId.MultiLineJob_m_spReferencedObjects, false, sorted);
                        this._fieldReferencedObjects.DictionaryAdding += OnReferencedObjectsAdding;
                        this._fieldReferencedObjects.DictionaryRemoving += OnReferencedObjectsRemoving;
                        this._fieldReferencedObjects.DictionaryClearing += OnReferencedObjectsClearing;
                    }

                    if (data.ReferencedObjects != null)
                    {
                        foreach (KeyValuePair<string, Contracts.Data.Business.Interfaces.IReferableNamedObject> kvp in data.ReferencedObjects)
                        {
                            string strKey = kvp.Key;
                            var value_ = kvp.Value;
							Proxy.Business.Interfaces.IReferableNamedObject value = null;
						
							// value_ is dereferenced directly, so each data entry needs a non-null
							// value here.
							long oidOfObj = value_.OID_Long;
							// The chain compares the type sent by the server with seven server
							// object types and asks for a proxy of the matching class. A type
							// outside the chain leaves value null, and a result that is not an
							// IReferableNamedObject also becomes null through the as cast.
							if(value_.ObjectType_Int == (int)ObjectServerType.Board)
							    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(Board)) as Proxy.Business.Interfaces.IReferableNamedObject;
							else if(value_.ObjectType_Int == (int)ObjectServerType.Recipe)
							    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(Recipe)) as Proxy.Business.Interfaces.IReferableNamedObject;
							else if(value_.ObjectType_Int == (int)ObjectServerType.Setup)
							    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(Setup)) as Proxy.Business.Interfaces.IReferableNamedObject;
							else if(value_.ObjectType_Int == (int)ObjectServerType.Job)
							    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(Job)) as Proxy.Business.Interfaces.IReferableNamedObject;
							else if(value_.ObjectType_Int == (int)ObjectServerType.ClusterJob)
							    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(ClusterJob)) as Proxy.Business.Interfaces.IReferableNamedObject;
							else if(value_.ObjectType_Int == (int)ObjectServerType.Inventory)
							    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(Inventory)) as Proxy.Business.Interfaces.IReferableNamedObject;
							else if(value_.ObjectType_Int == (int)ObjectServerType.OptRestrictions)
							    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(OptRestrictions)) as Proxy.Business.Interfaces.IReferableNamedObject;
							
							// Entries with a null key are skipped. Entries whose value resolved to
							// null are still added.
							if(strKey != null)
									this._fieldReferencedObjects.AddInternal(strKey, value, -1);
                        }
                    }         
            }
                else
                {
                    // Later loads: every data entry is resolved, then the key is added, replaced
                    // or kept depending on what the proxy and the helper's datasToGetObjectsFrom
                    // contain. Finally the helper's removal list is applied.
                    if (data.ReferencedObjects != null)
                    {
					    Dictionary<string, Contracts.Data.Business.Interfaces.IReferableNamedObject> datasToGetObjectsFrom;
                        // potentialObjectsToRemove and the out dictionary are both produced by
                        // CollectionHelper from the current proxy and the new data. The loop and
                        // the final removal pass use them as given.
                        var potentialObjectsToRemove = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(this._fieldReferencedObjects, data.ReferencedObjects, out datasToGetObjectsFrom);
                        
                        foreach (KeyValuePair<string, Contracts.Data.Business.Interfaces.IReferableNamedObject> kvp in data.ReferencedObjects)
                        {
                            string strKey = kvp.Key;
                            var value_ = kvp.Value;
													Proxy.Business.Interfaces.IReferableNamedObject value = null;
						
													long oidOfObj = value_.OID_Long;
													// Resolution runs for each entry before the key
													// checks, including entries that end up kept
													// unchanged. GetOrCreateServerFromOID is therefore
													// called once per data entry.
													if(value_.ObjectType_Int == (int)ObjectServerType.Board)
													    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(Board)) as Proxy.Business.Interfaces.IReferableNamedObject;
													else if(value_.ObjectType_Int == (int)ObjectServerType.Recipe)
													    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(Recipe)) as Proxy.Business.Interfaces.IReferableNamedObject;
													else if(value_.ObjectType_Int == (int)ObjectServerType.Setup)
													    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(Setup)) as Proxy.Business.Interfaces.IReferableNamedObject;
													else if(value_.ObjectType_Int == (int)ObjectServerType.Job)
													    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(Job)) as Proxy.Business.Interfaces.IReferableNamedObject;
													else if(value_.ObjectType_Int == (int)ObjectServerType.ClusterJob)
													    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(ClusterJob)) as Proxy.Business.Interfaces.IReferableNamedObject;
													else if(value_.ObjectType_Int == (int)ObjectServerType.Inventory)
													    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(Inventory)) as Proxy.Business.Interfaces.IReferableNamedObject;
													else if(value_.ObjectType_Int == (int)ObjectServerType.OptRestrictions)
													    value = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObj, typeof(OptRestrictions)) as Proxy.Business.Interfaces.IReferableNamedObject;
													
														// The whole if/else-if chain below sits under this
														// null-key test. A new key is added; a key listed in
														// datasToGetObjectsFrom is removed and re-added with
														// the new value; any other existing key is left as
														// it is.
														if(strKey != null)
												        if (!this._fieldReferencedObjects.ContainsKey(strKey))
												        {
												            this._fieldReferencedObjects.AddInternal(strKey, value, -1);
												        }
												        else if (datasToGetObjectsFrom.ContainsKey(strKey))
												        {
												            this._fieldReferencedObjects.RemoveInternal(strKey);
												            this._fieldReferencedObjects.AddInternal(strKey, value, -1);
												        }
												        else if (this._fieldReferencedObjects.ContainsKey(strKey))
												        {
																	 // Nothing to do here! Value not found in data, but exists in proxy -> keep it there
												        }
                        }
					
						// Applied after the loop. Keys the helper marked for removal are dropped
						// even if the loop just touched them.
						foreach (var objectToRemove in potentialObjectsToRemove)
												this._fieldReferencedObjects.RemoveInternal(objectToRemove.Key); 
                    }
                    else
                    {
                        // Null data empties the dictionary locally without raising the Clearing
                        // event.
                        this._fieldReferencedObjects.ClearInternal();
                    }
                }
                #endregion
                #region ReferencedFolders
                // First load of ReferencedFolders. Each contract folder is turned into a Folder
                // proxy and stored under its key.
                if (this._fieldReferencedFolders == null)
                {
					//create helper lists
					List<bool> sorted = new List<bool>();
					sorted.Add(false);
                    if (this.IsResourceObject)
                    {
                        this._fieldReferencedFolders = new DictionaryProxy<string, Folder>(SessionInstance, this, false, sorted);
                    }
                    else
                    {
                        this._fieldReferencedFolders = new DictionaryProxy<string, Folder>(this.SessionInstance, this, AssociationId.MultiLineJob_m_spReferencedFolders, false, sorted);
                        this._fieldReferencedFolders.DictionaryAdding += OnReferencedFoldersAdding;
                        this._fieldReferencedFolders.DictionaryRemoving += OnReferencedFoldersRemoving;
                        this._fieldReferencedFolders.DictionaryClearing += OnReferencedFoldersClearing;
                    }

                    if (data.ReferencedFolders != null)
                    {
                        foreach (KeyValuePair<string, Contracts.Data.Business.Objects.Folder> kvp in data.ReferencedFolders)
                        {
                            string strKey = kvp.Key;
                            Contracts.Data.Business.Objects.Folder value = kvp.Value;
                            // ObjectInstanceHelper.GetOrCreateFolder returns the proxy for this
                            // session. Unlike ReferencedObjects, no type dispatch is needed
                            // because every value is a Folder.
                            Folder newValue = ObjectInstanceHelper.GetOrCreateFolder(this.SessionInstance, value);
                            this._fieldReferencedFolders.AddInternal(strKey, newValue, -1);
                        }
                    }         
            }
                else
                {
                    // Later loads use the same add, replace or keep rule as ReferencedObjects.
                    // Each data entry's folder proxy is obtained before the key checks.
                    if (data.ReferencedFolders != null)
                    {
					    Dictionary<string, Contracts.Data.Business.Objects.Folder> datasToGetObjectsFrom;
                        // The helper returns the candidates for removal and, through the out
                        // parameter, the keys whose values must be taken from the new data.
                        var potentialObjectsToRemove = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(this._fieldReferencedFolders, data.ReferencedFolders, out datasToGetObjectsFrom);
                        
                        foreach (KeyValuePair<string, Contracts.Data.Business.Objects.Folder> kvp in data.ReferencedFolders)
                        {
                            string strKey = kvp.Key;
                            Contracts.Data.Business.Objects.Folder value = kvp.Value;
                            Folder newValue = ObjectInstanceHelper.GetOrCreateFolder(this.SessionInstance, value);
                                
                                // A key not yet in the proxy is added. A key listed in
                                // datasToGetObjectsFrom is replaced. Any other existing key is
                                // kept. Here no null-key check is made.
                                if (!this._fieldReferencedFolders.ContainsKey(strKey))
                                {
                                    this._fieldReferencedFolders.AddInternal(strKey, newValue, -1);
                                }
                                else if (datasToGetObjectsFrom.ContainsKey(strKey))
                                {
                                    this._fieldReferencedFolders.RemoveInternal(strKey);
                                    this._fieldReferencedFolders.AddInternal(strKey, newValue, -1);
                                }
                                else if (this._fieldReferencedFolders.ContainsKey(strKey))
                                {
                                    // Nothing to do here! Value not found in data, but exists in proxy -> keep it there
                                }
                            } 
                        
                        // Removes each candidate key reported by the helper, using RemoveInternal
                        // so no Removing event reaches the server.
                        foreach (var objectToRemove in potentialObjectsToRemove)
                        {
                            this._fieldReferencedFolders.RemoveInternal(objectToRemove.Key); 
                        }
                        
                        foreach (var remainingValue in potentialObjectsToRemove)
                        {
							if(remainingValue.Value != null)
							{
                            remainingValue.Value.SetParent(this._fieldReferencedFolders, false, true);
                            remainingValue.Value.AddToServerObjectSubObjectCache(this._fieldReferencedFolders);
							}
                        }
                        
                    }
                    else
                    {
                        this._fieldReferencedFolders.ClearInternal();
                    }
                }
                #endregion
                #region ExternalLinks
                // First load of ExternalLinks. The list is created, handlers are attached for
                // non-resource objects, and the links are appended in data order.
                if(this._fieldExternalLinks == null)
                {
                    if(this.IsResourceObject)
                    {
                        // Resource objects get a plain list without association id or handlers, so
                        // swaps and moves on it are not sent to the server.
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Non-resource lists get five handlers. Besides add, remove and clear,
                        // swap and move are forwarded, since order is part of this collection.
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, AssociationId.MultiLineJob_m_spExternalLinks, false, false);
                        this._fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        this._fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        this._fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        this._fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        this._fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }                    
                    // Each link proxy is created with the list itself as owner and appended with
                    // AddInternal, so no Adding event fires during loading.
                    if (data.ExternalLinks != null)
                    {
                        foreach (Contracts.Data.Business.Objects.ExternalLink arrValue in data.ExternalLinks)
                        {
                            ExternalLink newValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, arrValue, this._fieldExternalLinks, AssociationId.MultiLineJob_m_spExternalLinks, false);
                            this._fieldExternalLinks.AddInternal(newValue, -1);
                        }
                    }                    
                }
                else
                {
                    if(data.ExternalLinks != null)
                    {
                        // The helper maps positions in the new data to existing proxies. Example:
                        // for three links where the helper returns {0: A, 2: C}, A and C are
                        // reloaded in place and position 1 gets a fresh proxy.
                        var correspondingObjects = CollectionHelper.GetNewIndexesAndObjects(this._fieldExternalLinks, data.ExternalLinks);

                        var newList = new List<ExternalLink>(data.ExternalLinks.Count);
                        int index = 0;                        
                        foreach (Contracts.Data.Business.Objects.ExternalLink arrValue in data.ExternalLinks)
                        {
                            ExternalLink newValue = null;
                            // index counts positions in data.ExternalLinks, so lookups use the new
                            // order, not the old one.
                            if (correspondingObjects.ContainsKey(index))
                            {
                                newValue = correspondingObjects[index];
                                newValue.LoadData(arrValue);
                            }
                            else
                            {
                                newValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, arrValue, this._fieldExternalLinks, AssociationId.MultiLineJob_m_spExternalLinks, false);
                            }
                            newList.Add(newValue);
                            ++index;
                        }
                        // The finished list replaces the contents in one step, in the new order.
                        // Links not carried over drop out of the list.
                        this._fieldExternalLinks.SyncInternal(newList);
                    }
                    else
                    {
                        this._fieldExternalLinks.ClearInternal();
                    }
                }
                #endregion
                // Type update and the completion hook run only after all fields are built, so the
                // hook sees a fully loaded object.
                UpdateObjectType(ObjectType.MultiLineJob);
                OnLoadDataComplete(data);
                // Set last, after the hook. A later LoadData call on a resource object returns
                // early from this point on.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single reload attempt with no retry loop and no liveness check. Any exception, including
        /// connection errors, is logged and rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (this.LockObject)
                {
                    // Fetches by the current OID, which LoadData may already have mapped from a
                    // negative value.
                    Contracts.Data.Business.Objects.MultiLineJob data = this.GetChannel().LoadNi_Long(OID_Long);
                    this.LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"MultiLineJob.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Reloads the local data from the server</summary>
        public override void Reload()
        {
            // Re-fetches the object with the usual retry rules. For a resource object that is
            // already loaded, LoadData returns at once, so the fetched data is not applied.
            int nRetryAttempt = 0;

            lock (this.LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        
                        var data = this.GetChannel().LoadNi_Long(OID_Long);
                        // The collections are synchronised in place, so existing references to
                        // Comments, ReferencedObjects, ReferencedFolders and ExternalLinks remain
                        // valid after a reload.
                        this.LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(@"MultiLineJob.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Runs when a comment is added through the Comments dictionary of a non-resource job. The
        /// key and value are cast to Int32 and String, so other types throw InvalidCastException.
        /// The call runs in its own committed TransactionScope.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
										nOid = this.GetChannel().CommentsAdd2_Long(this.OID_Long, (Int32)args.Key, (String)args.Value);
                ts.Commit();
            }
            // Returns the long the server call produced. The other handlers in this class return
            // -1, because their server calls give back no value.
            return nOid; 
        }

		/// <summary>
		/// Sends only this job's OID and the removed key. A failure in the server call skips Commit
		/// and propagates to the dictionary operation that raised the event.
		/// </summary>
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
										this.GetChannel().CommentsRemove_Long(this.OID_Long, (Int32)args.Key);
                ts.Commit();
            }
            return nOid;
        }

        /// <summary>
        /// Clears all comments on the server with one call. This handler has no retry loop, so a
        /// lost connection surfaces to the caller at once.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
										this.GetChannel().CommentsClear_Long(this.OID_Long);
                ts.Commit();
            }
            return nOid; 
        }
        /// <summary>
        /// Adds one referenced object on the server, sending its key and the value's OID. The value
        /// must implement IReferableNamedObject, or the cast throws.
        /// </summary>
        private long OnReferencedObjectsAdding(object sender, DictionaryChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                // Checked before taking the lock and before any server call, so a value from
                // another session is rejected without touching the server.
                this.ValidateObjectSessionInstances(args.Value);
                lock (this.LockObject)
                    this.GetChannel().ReferencedObjectsAdd_Long(this.OID_Long, (String)args.Key, ((Business.Interfaces.IReferableNamedObject)args.Value).OID_Long);
                ts.Commit();
            }
            return nOid; 
        }

        private long OnReferencedObjectsRemoving(object sender, DictionaryChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                    this.GetChannel().ReferencedObjectsRemove_Long(this.OID_Long, (String)args.Key);
                ts.Commit();
            }
            return nOid;
        }

        private long OnReferencedObjectsClearing(object sender, DictionaryChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                    this.GetChannel().ReferencedObjectsClear_Long(this.OID_Long);
                ts.Commit();
            }
            return nOid; 
        }
        /// <summary>
        /// Forwards a folder reference to the server by key and folder OID, after the same session
        /// check as the other add handlers.
        /// </summary>
        private long OnReferencedFoldersAdding(object sender, DictionaryChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Value);
                lock (this.LockObject)
                    this.GetChannel().ReferencedFoldersAdd_Long(this.OID_Long, (String)args.Key, ((Business.Objects.Folder)args.Value).OID_Long);
                ts.Commit();
            }
            return nOid; 
        }

        private long OnReferencedFoldersRemoving(object sender, DictionaryChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                    this.GetChannel().ReferencedFoldersRemove_Long(this.OID_Long, (String)args.Key);
                ts.Commit();
            }
            return nOid;
        }

        private long OnReferencedFoldersClearing(object sender, DictionaryChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                    this.GetChannel().ReferencedFoldersClear_Long(this.OID_Long);
                ts.Commit();
            }
            return nOid; 
        }

        /// <summary>
        /// Sends the new link's OID only. Its position is not part of the call.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Item);
                lock (this.LockObject)
										this.GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
                ts.Commit();
            }
            return nOid; 
        }

        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                // The index is looked up in ExternalLinks when the event fires, so this relies on
                // the item still being in the list at that moment.
                lock (this.LockObject)
										this.GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                ts.Commit();
            }
            return nOid;
        }

        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
										this.GetChannel().ExternalLinksClear_Long(this.OID_Long);
                ts.Commit();
            }
            return nOid; 
        }
        
        /// <summary>
        /// Passes the two integers from the change arguments straight to the server's swap call;
        /// the server receives them as given.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
										this.GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                ts.Commit();
            }
            return nOid;
        }
                
        /// <summary>
        /// Like swapping, the move is forwarded with Value1 and Value2 unchanged, inside its own
        /// committed scope.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long nOid = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
										this.GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                ts.Commit();
            }
            return nOid;
        }

        /// <summary>
        /// Looks up the channel through SessionManager on every call, by service name and this
        /// object's session. Each operation therefore uses whatever channel the session currently
        /// holds.
        /// </summary>
        private Contracts.Service.Business.Objects.IMultiLineJob GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IMultiLineJob>(@"IMultiLineJob", this.SessionInstance);
        }

        /// <summary>
        /// Exposes the same session-bound channel through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        /// <summary>
        /// Dispatches a server create notification by association id to the field it concerns. Ids
        /// not listed here go to the OnCustomProcessCreateNotification hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                #region Generated case branches
                case AssociationId.MultiLineJob_m_spOptimizerStream:
                // A stream is created only when none exists or the current one still has OID 0. An
                // existing stream with a real OID is kept.
                if (this._fieldOptimizerStream == null || this._fieldOptimizerStream.OID_Long == 0)
                {
                        this._fieldOptimizerStream = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(SessionInstance, notificationCreate, this);
                }
                return ;
                // The collection cases assume LoadData has already created the collection fields.
                case AssociationId.MultiLineJob_m_spComments:
                this._fieldComments.ProcessCreateNotification(notificationCreate);
                return ;
                case AssociationId.MultiLineJob_m_spReferencedObjects:
                this._fieldReferencedObjects.ProcessCreateNotification(notificationCreate);
                return ;
                case AssociationId.MultiLineJob_m_spReferencedFolders:
                this._fieldReferencedFolders.ProcessCreateNotification(notificationCreate);
                return ;
                case AssociationId.MultiLineJob_m_spExternalLinks:
                this._fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                return ;
                #endregion
                // Only unknown association ids reach the custom hook. Known ids return from their
                // case without calling it.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Finds which sub-object the deleted OID belongs to. The optimizer stream is checked
        /// first, then each collection in turn. The first match returns true and the rest are not
        /// asked.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            #region Generated
            // On a match, the stream is detached from ServerParentNamed when there is one, and the
            // field is cleared.
            if(this._fieldOptimizerStream != null && ((IObject)this._fieldOptimizerStream).OID_Long == nDeleteSubObjectOid)
            {
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(this._fieldOptimizerStream);
                }
                this._fieldOptimizerStream = null;
                return true;
            }
            // Each collection decides whether the OID is one of its entries. A true result stops
            // the chain.
            if(this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if(this._fieldReferencedObjects.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if(this._fieldReferencedFolders.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if(this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            #endregion
           
            // Reached only when nothing above claimed the OID; the custom hook supplies the final
            // answer.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet of an update notification in order. Only the OptimizerStream
        /// property is handled here; every other property id goes to
        /// OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                #region Generated
                if ((PropertyId)packet.PropertyId_Int == PropertyId.MultiLineJob_OptimizerStream)
                {
                    // The packet's version is passed along with the new value, and
                    // SetVersionAndUpdate decides how to apply it to the field through the ref
                    // parameter.
                    this.SetVersionAndUpdate(PropertyId.MultiLineJob_OptimizerStream, version, ref this._fieldOptimizerStream, (StreamWrapper)packet.NewValue);
                }

	                else
                #endregion
                    OnCustomProcessUpdateNotification(packet);
            }
        }

        /// <summary>
        /// The int OID is widened to long, which loses nothing, and the call continues in the long
        /// overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Adds logging around InternalFindObject. The start message is written only at debug
        /// level, while the outcome message in finally is written on every call.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundInternal = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            try
            {
                foundInternal = this.InternalFindObject(nOid);
                return foundInternal;
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"MultiLineJob.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Also runs after an exception. foundInternal is still null then, so the 'did not
                // find' message is logged before the error propagates.
                if (foundInternal != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundInternal.GetType().Name, this.ToString());
                else 
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());

            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Logging wrapper for InternalFindObjectDeep, with the same start, error and outcome
        /// messages as FindObject.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundDeep = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            try
            {
                foundDeep = this.InternalFindObjectDeep(nOid);
                return foundDeep;
            }
            catch(Exception ex)
            {
                    Logger.DoLog(@"MultiLineJob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
            }
            finally
            {
                if (foundDeep != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundDeep.GetType().Name, this.ToString());
                else 
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
            }
        }

        /// <summary>
        /// Validates the target dictionary, then delegates the recursive collection to
        /// InternalGetChildServerObjects and logs how many entries the dictionary holds afterwards.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Thrown before any logging or recursion, so a null dictionary never reaches the
            // internal walk.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException(@"dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());

            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"MultiLineJob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count covers all entries in the dictionary, including any the caller put
                // there before the call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Null-checks the list, then fills it through InternalGetChildSubObjects. Errors are
        /// logged and rethrown.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException(@"childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"MultiLineJob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper for InternalFindServerObject. The outcome in finally is logged whether
        /// or not a server object was found.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundInternal = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            try
            {
                foundInternal = this.InternalFindServerObject(nServerObjectId);
                return foundInternal;
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"MultiLineJob.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundInternal != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundInternal.GetType().Name, this.ToString());
                else 
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Wraps InternalIsReferencedInHierarchy. The result is logged in finally and returned
        /// after it, so false is logged when an exception occurs.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bIsReferencedInHierarchy = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            try
            {
                bIsReferencedInHierarchy = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"MultiLineJob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, this.ToString());
            }
            return bIsReferencedInHierarchy;
        }
        #region IUndo Members

        /// <summary>
        /// Reads the first UndoProperty of the operation and hands its id and value to
        /// OnCustomUndo. The returned value is written back into that property.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId id = undoProperty.Id;
            object value = undoProperty.Value;

            #region Generated switch
                // No property of this class is restored here; whatever the hook returns becomes
                // the property's value.
                value = OnCustomUndo(id, value);
                undoProperty.Value = value;
            #endregion
        }

        #endregion

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Matches this object's own OID first and otherwise delegates to InternalFindSubObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                #region Generated InternalFindSubObject
                // Sub-object lookup is left to InternalFindSubObject; this method adds only the
                // self check and error logging.
                return this.InternalFindSubObject(nOid);
                #endregion
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"MultiLineJob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches this job, then the optimizer stream, Comments, ReferencedObjects,
        /// ReferencedFolders and ExternalLinks, and finally the custom hook. The first hit wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundDeep = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                #region Generated
            // AssocTypes.

                if (this._fieldOptimizerStream != null)
                {
                    // Each child's own OID is compared before recursing into it. Example: an OID
                    // equal to the Comments proxy's OID returns the dictionary itself, not an
                    // entry in it.
                    if (this._fieldOptimizerStream.OID_Long == nOid)
                    {
                        return this._fieldOptimizerStream;
                    }
                    foundDeep = ((InternalIObject)this._fieldOptimizerStream).InternalFindObjectDeep(nOid);
                    if (foundDeep != null)
                    {
                        return foundDeep;
                    }
                }

                // Null checks matter here because the collection fields exist only after the first
                // LoadData.
                if (this._fieldComments != null)
                {
                    if (this._fieldComments.OID_Long == nOid)
                    {
                        return this._fieldComments;
                    }
                    foundDeep = ((InternalIObject)this._fieldComments).InternalFindObjectDeep(nOid);
                    if (foundDeep != null)
                    {
                        return foundDeep;
                    }
                }

                if (this._fieldReferencedObjects != null)
                {
                    if (this._fieldReferencedObjects.OID_Long == nOid)
                    {
                        return this._fieldReferencedObjects;
                    }
                    foundDeep = ((InternalIObject)this._fieldReferencedObjects).InternalFindObjectDeep(nOid);
                    if (foundDeep != null)
                    {
                        return foundDeep;
                    }
                }

                if (this._fieldReferencedFolders != null)
                {
                    if (this._fieldReferencedFolders.OID_Long == nOid)
                    {
                        return this._fieldReferencedFolders;
                    }
                    foundDeep = ((InternalIObject)this._fieldReferencedFolders).InternalFindObjectDeep(nOid);
                    if (foundDeep != null)
                    {
                        return foundDeep;
                    }
                }

                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid)
                    {
                        return this._fieldExternalLinks;
                    }
                    foundDeep = ((InternalIObject)this._fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (foundDeep != null)
                    {
                        return foundDeep;
                    }
                }
                #endregion
                // Only reached when no field matched; the hook's result, possibly null, is
                // returned as is.
                foundDeep = OnInternalFindObjectDeep(nOid);
                return foundDeep;
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"MultiLineJob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Same search order as InternalFindObjectDeep. Here, though, each child is asked through
        /// its own InternalFindServerObject instead of having its OID compared directly.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundInternal = null;
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }
                #region Generated
            // AssocTypes.

                if (this._fieldOptimizerStream != null)
                {
                    // The child decides what counts as a server object; a non-null answer is
                    // returned at once.
                    foundInternal = ((InternalIObject)this._fieldOptimizerStream).InternalFindServerObject(nServerObjectId);
                    if (foundInternal != null)
                    {
                        return foundInternal;
                    }
                }

                if (this._fieldComments != null)
                {
                    foundInternal = ((InternalIObject)this._fieldComments).InternalFindServerObject(nServerObjectId);
                    if (foundInternal != null)
                    {
                        return foundInternal;
                    }
                }

                if (this._fieldReferencedObjects != null)
                {
                    foundInternal = ((InternalIObject)this._fieldReferencedObjects).InternalFindServerObject(nServerObjectId);
                    if (foundInternal != null)
                    {
                        return foundInternal;
                    }
                }

                if (this._fieldReferencedFolders != null)
                {
                    foundInternal = ((InternalIObject)this._fieldReferencedFolders).InternalFindServerObject(nServerObjectId);
                    if (foundInternal != null)
                    {
                        return foundInternal;
                    }
                }

                if (this._fieldExternalLinks != null)
                {
                    foundInternal = ((InternalIObject)this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (foundInternal != null)
                    {
                        return foundInternal;
                    }
                }
                #endregion
                foundInternal = OnInternalFindServerObject(nServerObjectId);
                return foundInternal;
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"MultiLineJob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds server objects below this job to the dictionary through the same five fields,
        /// skipping any that are resource objects, and then calls the custom hook.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before the children are visited, so all of them and the
                // hook see the same depth. Example: called with 0, each child is walked with 1.
                ++nHierarchyLevel;
                #region Generated
                if(this._fieldOptimizerStream != null && !this._fieldOptimizerStream.IsResourceObject)
                {
                    ((InternalIObject)this._fieldOptimizerStream).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if(this._fieldComments != null && !this._fieldComments.IsResourceObject)
                {
                    ((InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if(this._fieldReferencedObjects != null && !this._fieldReferencedObjects.IsResourceObject)
                {
                    ((InternalIObject)this._fieldReferencedObjects).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if(this._fieldReferencedFolders != null && !this._fieldReferencedFolders.IsResourceObject)
                {
                    ((InternalIObject)this._fieldReferencedFolders).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if(this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                #endregion

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"MultiLineJob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Collects sub-objects into the list from the five fields, skipping resource objects and
        /// named objects, then lets the custom hook add more.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                #region Generated
                // Named objects are left out because this method gathers only sub-objects.
                if(this._fieldOptimizerStream != null && !this._fieldOptimizerStream.IsResourceObject && !this._fieldOptimizerStream.IsNamedObject)
                {
                    ((InternalIObject)this._fieldOptimizerStream).InternalGetChildSubObjects(childObjects);
                }

                if(this._fieldComments != null && !this._fieldComments.IsResourceObject && !this._fieldComments.IsNamedObject)
                {
                    ((InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
                }

                if(this._fieldReferencedObjects != null && !this._fieldReferencedObjects.IsResourceObject && !this._fieldReferencedObjects.IsNamedObject)
                {
                    ((InternalIObject)this._fieldReferencedObjects).InternalGetChildSubObjects(childObjects);
                }

                if(this._fieldReferencedFolders != null && !this._fieldReferencedFolders.IsResourceObject && !this._fieldReferencedFolders.IsNamedObject)
                {
                    ((InternalIObject)this._fieldReferencedFolders).InternalGetChildSubObjects(childObjects);
                }

                if(this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject && !this._fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                #endregion

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"MultiLineJob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true when the OID is this job, one of its five fields, or anything those fields
        /// report. The fields are checked in the same order as the find methods.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                #region Generated
                if (this._fieldOptimizerStream != null)
                {
                    if (this._fieldOptimizerStream.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldOptimizerStream).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (this._fieldComments != null)
                {
                    if (this._fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (this._fieldReferencedObjects != null)
                {
                    if (this._fieldReferencedObjects.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldReferencedObjects).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (this._fieldReferencedFolders != null)
                {
                    if (this._fieldReferencedFolders.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldReferencedFolders).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #endregion
                // When no field claims the OID, the custom hook gives the final answer.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"MultiLineJob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
