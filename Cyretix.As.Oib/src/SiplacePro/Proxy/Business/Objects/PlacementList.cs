/*
 * Mirrors on the client a placement list held by a remote service, reached through an
 * IPlacementList channel that SessionManager supplies for the object's session. Constructors, Load
 * and Reload fetch a data snapshot and pass it to LoadData, which sets the OID, registers the
 * proxy in the session cache, and builds or reconciles five collections and the VariantInformation
 * coupler. User edits to those collections raise events, and the handlers forward each change to
 * the service. Server notifications are routed into the same collections. Service calls share one
 * retry pattern under LockObject, and search, traversal and undo walk the fields in a fixed order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Attr = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    
    
    #line 1 ".\Data\topLevelTemplate.tt"
    // Client proxy for one placement list held by the remote service. Every public constructor
    // creates a new list on the server and then loads the returned data, so constructing an
    // instance always costs a service call. The internal constructors only wrap data or an OID
    // that already exists on the server.
    [Serializable()]
    #line 2 ".\Data\Business\Content\SpiPlacementList.tt"
    [Attr::SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework")]
    public sealed class PlacementList : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        
        #region Fields
        /// <summary>
        /// Keyed by a string; each value is a ComponentPlacement proxy. The field stays null until
        /// the first LoadData builds it. Every later load reconciles this same dictionary in place
        /// and never replaces it, so references handed out through ComponentPlacements stay valid
        /// across reloads.
        /// </summary>
        private Architecture.Collections.DictionaryProxy<string, Business.Objects.ComponentPlacement> _fieldComponentPlacements;
        /// <summary>
        /// Maps an int key to comment text. Alongside the text, each entry carries the server OID
        /// of its comment record, passed as the third AddInternal argument.
        /// ContainsCollectionRecord compares it on the next reload to decide whether the entry must
        /// be replaced.
        /// </summary>
        private Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Ordered list of Precedence proxies. Unlike the two dictionaries, its proxy also raises
        /// swap and move events, and removals are sent to the service by position rather than by
        /// key.
        /// </summary>
        private Architecture.Collections.ListProxy<Business.Objects.Precedence> _fieldPrecedences;
        /// <summary>
        /// Holds only the server OID of the referenced Blob, never the Blob itself. It is readonly
        /// and created together with the instance, so unlike the collection fields it exists before
        /// any load, and the getter, setter, search and undo code can query it at any time.
        /// </summary>
        private readonly Architecture.Objects.Coupler _fieldVariantInformationId = new Architecture.Objects.Coupler();
        /// <summary>
        /// The resolved Blob for the coupler above. It is null when nothing is referenced or when
        /// the OID has not been resolved yet. LoadData resets it to null, the getter and the search
        /// methods fill it on demand, and update notifications pass it by reference to
        /// SetVersionAndUpdateReference.
        /// </summary>
        private Business.Objects.Blob _fieldVariantInformation;
        /// <summary>
        /// Ordered list of ExternalLink proxies. It is built, reconciled and forwarded exactly like
        /// Precedences, but under its own association ID, so notifications and service calls never
        /// mix the two lists.
        /// </summary>
        private Architecture.Collections.ListProxy<Business.Objects.ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Ordered list of ComponentPlacementPair proxies. It is the last field handled by LoadData
        /// and by every search and traversal method, so a match found in an earlier field always
        /// wins over one found here.
        /// </summary>
        private Architecture.Collections.ListProxy<Business.Objects.ComponentPlacementPair> _fieldComponentPlacementPairs;
        #endregion

        /// <summary>
        /// Stored in the user text of Identity. The getter returns null when Identity is null, but
        /// the setter has no such guard.
        /// </summary>
        public string Comment
        {
            get
            {
                return Identity?.UserText;
            }
            set
            {
                Identity.UserText = value;
            }
        }

        /// <summary>
        /// After deserialization the session is not yet attached. The proxy binds to the
        /// deserialization session first, then re-registers resource objects in the static cache,
        /// and only then restores parent links. SetParentsAfterDeserialization may depend on the
        /// cache being populated.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static cache. If _session is still null after the
            // binding above, the object stays uncached, but its parent links are restored below
            // all the same.
            if (_session != null && IsResourceObject)
            {
                // The static cache is keyed by OID_Long, which deserialization has already
                // restored, so the object is found again under the same OID it had before it was
                // serialized.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        
        #region Constructors


        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use PlacementList(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList()
            #line 143 ".\Data\topLevelTemplate.tt"
        {
            // This pattern repeats in every constructor and service call. Connection failures
            // (CommunicationException, SocketException) advance retry through
            // ReliableChannelHelper and the call is attempted again, up to
            // MaxNumberOfRetryAttempts. Any other exception is logged and rethrown at once. If
            // every attempt fails, the loop simply ends.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // The counter is never incremented by this method itself. Only ForceCheckAlive and
                // HandleCommunicationError change it, through the ref argument. With
                // MaxNumberOfRetryAttempts set to 3, for example, three connection failures end
                // the loop without LoadData ever having run.
                int retry = 0;
                // The lock is taken inside the transaction scope and held across every attempt.
                // Other members of this instance that lock LockObject therefore wait until the
                // create has either succeeded or given up.
                lock (LockObject)
                {
                    // With MaxNumberOfRetryAttempts at zero or below, the body never runs: no
                    // service call is made, LoadData is never reached, and the proxy keeps no OID
                    // or collections.
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is known to be down, the code first forces an alive
                            // check, which also advances retry, instead of calling the channel.
                            // The check is skipped while the session is still initializing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                #line 163 ".\Data\topLevelTemplate.tt"
                                // With no folder given, the new list is created in the session's
                                // temporary folder for placement lists.
                                long parentFolderOid = SessionInstance.GetTempFolder(Types::ObjectServerType.PlacementList).OID_Long;
                                
                                #line 1 ".\Data\ClassTemplates\Proxy\ConstructorFooterTemplate.tt"
                                // CreateFromFolder_Long returns the data of the list the service
                                // has just created. LoadData then sets this proxy's OID, registers
                                // it in the session cache and builds its collections. All of this
                                // happens before the alive flag is set, so a failure inside
                                // LoadData is not recorded as a live service.
                                LoadData(GetChannel().CreateFromFolder_Long(parentFolderOid));

                                // A successful round trip marks the service as alive again, so
                                // later calls skip the forced alive check.
                                SessionInstance.IsServiceAlive = true;
                                // Break is the only early way out of the loop. Every failure path
                                // either rethrows at once or returns to the loop condition with
                                // retry advanced.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                        catch (Exception xe)
                        {
                            // The message names the constructor overload. Since all constructors
                            // share the same code, this text is the only thing that tells them
                            // apart in the log.
                            Logger.DoLog("PlacementList(): Got exception!", Logger.LogLevel.Error, xe);
                            throw;
                        }
                    }
                }

                // The transaction is committed only after the loop ends. An exception thrown from
                // the loop leaves the scope uncommitted when the using block disposes it.
                transactionScope.Commit();
            }
        }


        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use PlacementListProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementListProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList(Business.Objects.Folder folder)
            #line 143 ".\Data\topLevelTemplate.tt"
        {
            // No session is passed to the base constructor in the obsolete overloads.
            // SessionInstance here is therefore whatever the base class's parameterless
            // constructor leaves, and the scope, the lock, the retry limit and the channel all
            // come from it.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // Starts at zero on each construction. Retries are counted per call, not per
                // session, so an earlier failure in another object does not shorten this loop.
                int retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Both flags are read again on each pass. An alive check that succeeds
                            // lets the next pass take the else branch and create the list.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                #line 1 ".\Data\ClassTemplates\Proxy\ConstructorFooterTemplate.tt"
                                // folder.OID_Long is read inside the try. A null folder therefore
                                // raises NullReferenceException there, and because that is not a
                                // connection error, the general catch logs and rethrows it. The
                                // transaction is then never committed.
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                                // Reached only after LoadData has returned, so the flag is set
                                // only when the new list has also been loaded into this proxy.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                        catch (Exception xe)
                        {
                            // Other exceptions leave the loop at once, without further attempts,
                            // and reach the caller unchanged after being logged.
                            Logger.DoLog("PlacementList(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, xe);
                            throw;
                        }
                    }
                }

                // Runs both after a successful create and after the attempts have run out. Only an
                // exception that escapes the loop skips it.
                transactionScope.Commit();
            }
        }


        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use PlacementList(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList(string strName,string strUserText)
            #line 143 ".\Data\topLevelTemplate.tt"
        {
            // The name and user text are passed to the service unchanged. The client does no
            // checking of them, so null or empty strings reach the service as they are.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // Fresh per call, like every other retry counter here. The counter lives on the
                // stack, so concurrent constructions of different instances do not share it.
                int retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                #line 163 ".\Data\topLevelTemplate.tt"
                                // The temp folder is looked up on each attempt, inside the try. An
                                // error from GetTempFolder is therefore handled like any other
                                // failure of the attempt: connection errors retry, anything else
                                // is logged and rethrown.
                                long parentFolderOid = SessionInstance.GetTempFolder(Types::ObjectServerType.PlacementList).OID_Long;
                                
                                #line 1 ".\Data\ClassTemplates\Proxy\ConstructorFooterTemplate.tt"
                                // Creates the list and gives it both the name and the user text in
                                // one service call. The returned data already carries them, so
                                // LoadData needs no further request.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(parentFolderOid, strName, strUserText));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                        catch (Exception xe)
                        {
                            // The logged text mentions only the two string parameters, matching
                            // this obsolete overload.
                            Logger.DoLog("PlacementList(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, xe);
                            throw;
                        }
                    }
                }

                // After a failed or exhausted loop, the scope still commits here unless an
                // exception escaped.
                transactionScope.Commit();
            }
        }


        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use PlacementList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList(Business.Objects.Folder folder,string strName,string strUserText)
            #line 143 ".\Data\topLevelTemplate.tt"
        {
            // Like the other obsolete overloads, this one relies on the session set up by the base
            // class's parameterless constructor.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                #line 1 ".\Data\ClassTemplates\Proxy\ConstructorFooterTemplate.tt"
                                // Both the folder and the texts come from the caller, so no temp
                                // folder is involved. A null folder fails on OID_Long in the same
                                // way as in the folder-only overload.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                        catch (Exception xe)
                        {
                            // This exception path also leaves the transaction scope uncommitted
                            // when it is disposed.
                            Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, xe);
                            throw;
                        }
                    }
                }

                transactionScope.Commit();
            }
        }


        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use PlacementList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList(Business.Objects.Folder folder,string strName)
            #line 143 ".\Data\topLevelTemplate.tt"
        {
            // The scope opened here is the one the final Commit acts on. Nothing inside the loop
            // commits on its own.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                #line 1 ".\Data\ClassTemplates\Proxy\ConstructorFooterTemplate.tt"
                                // Only a name is sent. CreateFromFolderWithName_Long takes no user
                                // text, so the new list gets whatever user text the service
                                // assigns by default.
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                        catch (Exception xe)
                        {
                            // This log text is the only trace that distinguishes the name-only
                            // overload from the name and user text overload.
                            Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, xe);
                            throw;
                        }
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of type <see cref="Business.Objects.PlacementList"/>.
        /// </summary>
        /// <param name="session">Session</param>
        public PlacementList(ProxyArch.Objects.Session session)
            : base(session)
            #line 165 ".\Data\topLevelTemplate.tt"
        {
            // base(session) has already bound SessionInstance to the given session. The scope, the
            // lock, the retry limit, the temp folder and the channel below therefore all belong to
            // that session rather than to a default one.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int retry = 0;
                lock (LockObject)
                {
                    // MaxNumberOfRetryAttempts is read from the given session, so different
                    // sessions can allow different numbers of attempts.
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                #line 163 ".\Data\topLevelTemplate.tt"
                                // The temp folder is asked of the session passed in, not of a
                                // global one, so a list created through this overload lands in
                                // that session's temp folder.
                                long parentFolderOid = SessionInstance.GetTempFolder(Types::ObjectServerType.PlacementList).OID_Long;
                                
                                #line 1 ".\Data\ClassTemplates\Proxy\ConstructorFooterTemplate.tt"
                                // The same creation call as the parameterless obsolete
                                // constructor. It differs only in the session whose channel and
                                // folder are used.
                                LoadData(GetChannel().CreateFromFolder_Long(parentFolderOid));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                        catch (Exception xe)
                        {
                            // Logged and rethrown. The partially built object is never returned to
                            // the caller, because a constructor that throws produces no instance.
                            Logger.DoLog("PlacementList(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, xe);
                            throw;
                        }
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of type <see cref="Business.Objects.PlacementList"/>.
        /// </summary>     
        /// <param name="folder">Folder</param>
        /// <param name="session">Session</param>
        public PlacementList(ProxyBiz.Folder folder, ProxyArch.Objects.Session session)
            : base(session)
            #line 165 ".\Data\topLevelTemplate.tt"
        {
            // The scope belongs to the given session, so its commit affects only the work done
            // through that session.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                #line 1 ".\Data\ClassTemplates\Proxy\ConstructorFooterTemplate.tt"
                                // The folder decides where the list is created. It should belong
                                // to the same session, since its OID is sent through this
                                // session's channel.
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                        catch (Exception xe)
                        {
                            // Non-connection errors, including a NullReferenceException from a
                            // null folder, end here after one attempt.
                            Logger.DoLog("PlacementList(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, xe);
                            throw;
                        }
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of type <see cref="Business.Objects.PlacementList"/>.
        /// </summary>    
        /// <param name="strName">Name</param>
        /// <param name="strUserText">UserText</param>
        /// <param name="session">Session</param>
        public PlacementList(string strName,string strUserText, ProxyArch.Objects.Session session)
            : base(session)
            #line 165 ".\Data\topLevelTemplate.tt"
        {
            // Combines the given session with the temp-folder path: a new named list with user
            // text is created in that session's temp folder.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                #line 163 ".\Data\topLevelTemplate.tt"
                                // Resolved inside the try, so if the temp folder cannot be
                                // obtained, the whole attempt is treated as failed.
                                long parentFolderOid = SessionInstance.GetTempFolder(Types::ObjectServerType.PlacementList).OID_Long;
                                
                                #line 1 ".\Data\ClassTemplates\Proxy\ConstructorFooterTemplate.tt"
                                // One call both creates and names the list. LoadData receives a
                                // snapshot that already has the name and user text.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(parentFolderOid, strName, strUserText));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                        catch (Exception xe)
                        {
                            // The logged signature mentions the session parameter, which separates
                            // this overload from the obsolete one with the same strings.
                            Logger.DoLog("PlacementList(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, xe);
                            throw;
                        }
                    }
                }

                // Committed only when no exception escaped the retry loop.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of type <see cref="Business.Objects.PlacementList"/>.
        /// </summary>     
        /// <param name="folder">Folder</param>
        /// <param name="strName">Name</param>
        /// <param name="strUserText">UserText</param>
        /// <param name="session">Session</param>
        public PlacementList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Objects.Session session)
            : base(session)
            #line 165 ".\Data\topLevelTemplate.tt"
        {
            // The most explicit overload: folder, name, user text and session are all given, and
            // nothing falls back to defaults.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                #line 1 ".\Data\ClassTemplates\Proxy\ConstructorFooterTemplate.tt"
                                // No temp folder lookup happens here; the folder's OID goes
                                // straight into the create call.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                        catch (Exception xe)
                        {
                            // As in every constructor, the exception reaches the caller after
                            // logging, and the object is never constructed.
                            Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, xe);
                            throw;
                        }
                    }
                }

                // Disposing the scope after this commit ends the transaction that surrounded the
                // create call.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of type <see cref="Business.Objects.PlacementList"/>.
        /// </summary>     
        /// <param name="folder">Folder</param>
        /// <param name="strName">Name</param>
        /// <param name="session">Session</param>
        public PlacementList(ProxyBiz.Folder folder,string strName, ProxyArch.Objects.Session session)
            : base(session)
            #line 165 ".\Data\topLevelTemplate.tt"
        {
            // Same structure as the other session overloads: scope, then lock, then the retry
            // loop.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                #line 1 ".\Data\ClassTemplates\Proxy\ConstructorFooterTemplate.tt"
                                // Only the name is sent, and the list is created in the given
                                // folder through the given session's channel.
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                        catch (Exception xe)
                        {
                            // Logged under this overload's signature before being rethrown.
                            Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, xe);
                            throw;
                        }
                    }
                }

                // Reached on success and after exhausted retries alike.
                transactionScope.Commit();
            }
        }

        
        #line 310 ".\Data\topLevelTemplate.tt"
        /// <summary>
        /// Wraps a list that already exists on the server. Load fetches its data by OID, retrying
        /// on connection errors, but without opening a transaction scope.
        /// </summary>
        internal PlacementList(long nOid, ProxyArch.Objects.Session session) : base(session)
        {
            // On return the proxy is loaded and cached under nOid, unless all attempts failed. In
            // that case it keeps no data.
            Load(nOid);
        }

        #line 327 ".\Data\topLevelTemplate.tt"
        /// <summary>
        /// Same as the OID constructor, but the server looks the list up by its path string.
        /// </summary>
        internal PlacementList(string strPath, ProxyArch.Objects.Session session) : base(session)
        {
            // The path is sent to the service as given. Resolving it is left entirely to the
            // server.
            Load(strPath);
        }
        
        #line 343 ".\Data\topLevelTemplate.tt"
        /// <summary>
        /// Makes no service call. The data snapshot is already at hand, for example from
        /// LoadObjects, and is applied at once.
        /// </summary>
        internal PlacementList(Data.Business.Objects.PlacementList data, ProxyArch.Objects.Session session) : base(session) 
        {
            // LoadData registers the new proxy in the session cache, so later lookups by OID can
            // find it.
            LoadData(data);
        }
        
        #line 359 ".\Data\topLevelTemplate.tt"
        /// <summary>
        /// The explicit cast below throws InvalidCastException when data is some other kind of
        /// named object. A null data passes the cast, then fails in LoadData when OID_Long is read.
        /// </summary>
        internal PlacementList(Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session) 
        {
            LoadData((Data.Business.Objects.PlacementList)data);
        }
        #endregion
        
        #region Functions

        /// <summary>
        /// Resolves a batch of OIDs, preferring cached instances. Only the OIDs that are not cached
        /// are fetched, in one LoadMultiple call. The caller's idsOfObjects list is modified:
        /// cached IDs are removed from it. For example, with IDs [5, 7, 9] and 7 cached, the server
        /// is asked only for [5, 9].
        /// </summary>
        internal static Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> LoadObjects(System.Collections.Generic.List<long> idsOfObjects, ProxyArch.Objects.Session session)
        {
            // Sized for the worst case, in which every requested ID ends up in the result, either
            // from the cache or from the server.
            Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> localResult = new Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            // Stays null until LoadMultiple succeeds. The null check after the loop relies on this
            // to tell "no answer" from "empty answer".
            Dictionary<long, Data.Business.Objects.PlacementList> retrievedObjects = null;
        
            #line 2 ".\Data\Helpers\LoadAllHelpers.tt"
            // Used only by the retry loop further down. The cache lookups never touch the service,
            // so they cannot fail with connection errors.
            int retry = 0;

            // First pass: every ID is looked up in the session cache. No service call is made for
            // any ID found there.
            foreach (long oidOfObject in idsOfObjects)
            {
                // The as cast makes an object of another type cached under the same OID count as
                // not cached, so that OID is still requested from the server.
                PlacementList objFromCache = session.ObjectCache.GetServerObject(oidOfObject) as PlacementList;
                // The IDs must be distinct. A cached OID listed twice makes the Add below throw
                // ArgumentException, because the dictionary already holds that key.
                if (objFromCache != null)
                    localResult.Add(oidOfObject, objFromCache);
            }

            // Removal happens in a separate pass because idsOfObjects is being enumerated above,
            // and changing it inside that foreach would throw. List.Remove drops only the first
            // occurrence of each key.
            foreach (var item in localResult)
                idsOfObjects.Remove(item.Key);

            // When every object is already cached, no service call is made.
            if (idsOfObjects.Count == 0)
                return localResult;

            
            #line 25 ".\Data\Helpers\LoadAllHelpers.tt"
            // Unlike the instance members, this static method takes no lock and opens no
            // transaction scope. Its retry loop works only on the session passed in.
            while (retry < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref retry);
                    }
                    else
                    {
                        //only objects which were not cached before shall be loaded
                        retrievedObjects = ProxyArch.Objects.SessionManager.GetChannel<IPlacementList>("IPlacementList", session).LoadMultiple(idsOfObjects);
                        // The alive flag is set on the session argument, so later calls through
                        // that session skip the forced alive check.
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException communicationError)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, session);
                }
                catch (System.Net.Sockets.SocketException socketError)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, session);
                }
                catch (Exception xe)
                {
                    Logger.DoLog("PlacementList.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, xe);
                    throw;
                }
            }

            // retrievedObjects stays null if all retries failed. The result then holds only the
            // cached objects, and no error is raised.
            if (retrievedObjects != null)
            {
                // Every returned entry is visited, including OIDs that were not asked for, if the
                // server sends any.
                foreach (KeyValuePair<long, Data.Business.Objects.PlacementList> obj in retrievedObjects)
                {
                    // The server may return a null value for an OID it could not load. Such
                    // entries are left out of the result.
                    if (obj.Value != null)
                    {
                        // The internal data constructor calls LoadData, which puts the new proxy
                        // into the session cache. A second batch asking for the same OID will then
                        // find it in the first pass.
                        PlacementList loadedObj = new PlacementList(obj.Value, session);
                        localResult.Add(obj.Key, loadedObj);
                    }
                }
            }

            // Holds cached and freshly loaded proxies together, keyed by OID. IDs the server could
            // not supply are simply absent.
            return localResult;
        }


        #line 310 ".\Data\topLevelTemplate.tt"
        /// <summary>
        /// Used by the internal OID constructor. It runs without a transaction scope, and on
        /// success LoadData replaces the proxy's state with the returned snapshot.
        /// </summary>
        private void Load(long nOid)
        {
            int retry = 0;
            // C# lock is reentrant for the same thread, so the LoadData call below can take
            // LockObject again while it is held here.
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            #line 1 ".\Data\ClassTemplates\Proxy\LoadFooterTemplate.tt"
                            // LoadNi_Long fetches the snapshot by OID, and LoadData applies it
                            // while LockObject is still held. No other member of this instance can
                            // interleave between the fetch and the update.
                            LoadData(GetChannel().LoadNi_Long(nOid));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationError)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketError)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                    }
                    catch (Exception xe)
                    {
                        // The message says int, but the parameter is the long OID overload.
                        Logger.DoLog("PlacementList.Load(int nOid): Got exception!", Logger.LogLevel.Error, xe);
                        throw;
                    }
                }
            }
        }

        #line 327 ".\Data\topLevelTemplate.tt"
        /// <summary>
        /// Used by the internal path constructor. It has the same retry and lock structure as Load
        /// by OID.
        /// </summary>
        private void Load(string strPath)
        {
            int retry = 0;
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            #line 1 ".\Data\ClassTemplates\Proxy\LoadFooterTemplate.tt"
                            // LoadNi takes the path and returns the list's data. The OID comes
                            // from that data, not from the path.
                            LoadData(GetChannel().LoadNi(strPath));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationError)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketError)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                    }
                    catch (Exception xe)
                    {
                        // Non-connection errors from the path lookup are logged and rethrown after
                        // the first attempt.
                        Logger.DoLog("PlacementList.Load(string strPath): Got exception!", Logger.LogLevel.Error, xe);
                        throw;
                    }
                }
            }
        }

        #line 343 ".\Data\topLevelTemplate.tt"
        /// <summary>
        /// Used when only the base data type is known. Data of any other type, or null, is ignored
        /// silently, because the as cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(Data.Architecture.BaseClasses.ObjectBase data)
        {
            Data.Business.Objects.PlacementList underlyingData = data as Data.Business.Objects.PlacementList;
            if (underlyingData != null)
            {
                // Hands the typed snapshot to the same LoadData that constructors and Reload use,
                // so all loading takes a single path.
                LoadData(underlyingData);
            }
        }

        #line 359 ".\Data\topLevelTemplate.tt"
        /// <summary>
        /// Copies a server data snapshot into this proxy. It runs under LockObject so that a
        /// concurrent reload or notification cannot interleave with it. On the first load each
        /// collection proxy is created and filled. On later loads each collection is reconciled in
        /// place, so existing child instances and event wiring survive the reload.
        /// </summary>
        internal void LoadData(Data.Business.Objects.PlacementList data)
        {
            lock (LockObject)
            {
                // data must not be null: its OID is read here, before any other check.
                Logger.DoLog ("Loading PlacementList with OID: {0}", data.OID_Long);
                // To avoid recursive load
                if (IsLoaded && IsResourceObject)
                {
                    // For a resource object that is already loaded, the snapshot is dropped
                    // entirely, so a later load cannot change it. Non-resource objects always fall
                    // through and are refreshed.
                    return;
                }
                // Cleared here and set again only as the very last step. Any code that checks
                // IsLoaded while the load is in progress sees false.
                IsLoaded = false;


                #line 47 ".\Data\ClassTemplates\Proxy\LoadDataHeaderTemplate.tt"

                // A negative OID is a temporary one. If the session has already mapped it to a
                // real server OID, the mapped value is used. This keeps the cache and SetOid from
                // registering the object under a key that is no longer valid.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // For example, if the snapshot carries -12 and MapOids maps -12 to 4711,
                    // data.OID_Long becomes 4711. The caller's data object is changed in place, so
                    // OnLoadDataComplete later sees 4711 too.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before base.LoadData and before the cache registration that
                // follows, because both work from OID_Long.
                SetOid(data.OID_Long);

                // The base class loads its own part of the data from the same snapshot, after the
                // OID has been settled.
                base.LoadData(data);
                 
                #line 33 ".\Data\ClassTemplates\Proxy\LoadDataCachingObjectTemplate.tt"
                // The object is registered in the cache before the children are built. Children
                // resolved through GetOrCreateNonserver can then find this parent instead of
                // creating a second instance.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                #line 1 ".\Data\ClassTemplates\Proxy\LoadDataInternalFieldCollectionToObjectIdCollectionTemplate_LoadDataFieldTypeProcessor.tt"
                if (_fieldComponentPlacements == null)
                {
                    List<bool> referenceListAttributes = new List<bool>();
                    referenceListAttributes.Add(false);

                    // Resource objects get collection proxies with no association ID and no change
                    // handlers. Edits made to their collections are never forwarded to the server
                    // by this class.
                    if (IsResourceObject)
                    {
                        _fieldComponentPlacements = new ProxyArch.Collections.DictionaryProxy<string, Business.Objects.ComponentPlacement>(SessionInstance, this, false, referenceListAttributes);
                    }
                    else
                    {
                        // Only non-resource lists wire the Adding, Removing and Clearing handlers.
                        // These handlers push each user edit to the server. The AddInternal and
                        // RemoveInternal calls made during load go through the internal API, so
                        // they are not echoed back.
                        _fieldComponentPlacements = new ProxyArch.Collections.DictionaryProxy<string, Business.Objects.ComponentPlacement>(SessionInstance, this, Types.AssociationId.PlacementList_m_spComponentPlacements, false, referenceListAttributes);
                        // Handlers are attached only here, when the proxy is first created. Later
                        // loads reuse the same proxy and skip this branch, so the handlers are
                        // never attached twice.
                        _fieldComponentPlacements.DictionaryAdding += new DictionaryChangeEvent(OnComponentPlacementsAdding);
                        _fieldComponentPlacements.DictionaryRemoving += new DictionaryChangeEvent(OnComponentPlacementsRemoving);
                        _fieldComponentPlacements.DictionaryClearing += new DictionaryChangeEvent(OnComponentPlacementsClearing);
                    }

                    // A null dictionary in the first snapshot leaves the new proxy empty, without
                    // any entries.
                    if (data.ComponentPlacements != null)
                    {
                        foreach (KeyValuePair<string, Data.Business.Objects.ComponentPlacement> kvp in data.ComponentPlacements)
                        {
                            string key = kvp.Key;
                            Data.Business.Objects.ComponentPlacement kvpValue = kvp.Value;
                            // Each data value becomes a ComponentPlacement proxy, with this
                            // dictionary as parent and this collection's association ID.
                            Business.Objects.ComponentPlacement valueObj  = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.ComponentPlacement, Business.Objects.ComponentPlacement>(SessionInstance, kvpValue, _fieldComponentPlacements, Types.AssociationId.PlacementList_m_spComponentPlacements, false);            
                            // An index of -1 is passed as the version or position argument for
                            // entries that come from the server during the initial fill.
                            _fieldComponentPlacements.AddInternal(key, valueObj, -1);
                        }
                    }
                }
                else
                {
                    if(data.ComponentPlacements != null)
                    {
                        // This call returns the local entries that are missing from the new data
                        // as objectsToRemove. Through the out argument dataToRemove it also
                        // reports the keys whose stored value differs and therefore needs to be
                        // reinserted.
                        Dictionary<string, Business.Objects.ComponentPlacement> objectsToRemove = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, Business.Objects.ComponentPlacement, Data.Business.Objects.ComponentPlacement>(_fieldComponentPlacements, data.ComponentPlacements,out Dictionary<string, Data.Business.Objects.ComponentPlacement> dataToRemove);
                            
                        // Every key in the snapshot is visited, including unchanged ones. The
                        // branches below decide whether the dictionary is touched for that key.
                        foreach (KeyValuePair<string, Data.Business.Objects.ComponentPlacement> kvp in data.ComponentPlacements)
                        {
                            string key = kvp.Key;
                            Data.Business.Objects.ComponentPlacement kvpValue = kvp.Value;
                            // The proxy is resolved for every incoming entry, even when the entry
                            // is then left as it is.
                            Business.Objects.ComponentPlacement valueObj  = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.ComponentPlacement, Business.Objects.ComponentPlacement>(SessionInstance, kvpValue, _fieldComponentPlacements, Types.AssociationId.PlacementList_m_spComponentPlacements, false);            
                                
                            // A key that is new to this client is added directly, since there is
                            // nothing to remove first.
                            if (!_fieldComponentPlacements.ContainsKey(key))
                            {
                                _fieldComponentPlacements.AddInternal(key, valueObj, -1);
                            }
                            else
                            {
                                // The key exists locally but its referenced placement may have
                                // been replaced on the server. Removing and re-adding the entry
                                // makes the dictionary hold the freshly resolved instance.
                                if (dataToRemove.ContainsKey(key))
                                {
                                    //remove object and reinsert, because referenced object is maybe replaced with new object                            
                                    _fieldComponentPlacements.RemoveInternal(key);
                                    // The same -1 argument as in the initial fill, so a reinserted
                                    // entry looks just like one loaded for the first time.
                                    _fieldComponentPlacements.AddInternal(key, valueObj, -1);
                                }
                                else
                                {
                                    // The result of this lookup is not used. The existing entry is
                                    // left as it is.
                                    _fieldComponentPlacements.ContainsKey(key);
                                }
                            }
                        }
                        // Entries that are stale are removed only after all incoming keys have
                        // been processed. Doing it in this order means an entry that was
                        // reinserted above is never dropped by mistake.
                        foreach (var removeData in objectsToRemove)
                        {
                            // For example, with local keys A, B, C and snapshot keys A, C, D: D
                            // was added above, A and C were kept or reinserted, and B is removed
                            // here.
                            _fieldComponentPlacements.RemoveInternal(removeData.Key);
                        }

                        // Removed placements are re-parented and put into the server object's
                        // sub-object cache. They stay reachable, for example by undo, instead of
                        // becoming orphans.
                        foreach (var item in objectsToRemove)
                        {
                            // Entries that held a null value are only removed. There is nothing to
                            // re-parent.
                            if (item.Value != null)
                            {
                                // The removed placement gets the dictionary as its parent again,
                                // even though it is no longer an entry of it.
                                item.Value.SetParent(_fieldComponentPlacements,false, true);
                                item.Value.AddToServerObjectSubObjectCache(_fieldComponentPlacements);
                            }
                        }
                    }
                    else
                    {
                        // When the server sends null for the collection, it is treated as empty
                        // and all local entries are cleared.
                        _fieldComponentPlacements.ClearInternal();
                    }
                }

                #line 177 ".\Data\ClassTemplates\Proxy\LoadDataInternalFieldCollectionToStringCollectionTemplate_LoadDataFieldTypeProcessor.tt"
                // Comments are plain strings, so no child proxies are resolved. Each entry
                // consists of a key, the text and the OID of its record.
                if (_fieldComments == null)
                {
            List<bool> referenceListAttributes = new List<bool>();
            referenceListAttributes.Add(false);

                    if (IsResourceObject)
                    {
                        // Like the other resource variants, this dictionary gets no association ID
                        // and no change handlers.
                        _fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, referenceListAttributes);
                    }
                    else
                    {
                        _fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, Types.AssociationId.PlacementList_m_spComments, false, referenceListAttributes);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);                            
                    }

                    // Each comment arrives as key -> (record OID, text). The record OID is stored
                    // with the entry so that later reloads can tell whether that exact record
                    // changed.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long,string>> kvp in data.Comments_CR_Long)
                        {
                            var key = kvp.Key;
                            var kvpValue = kvp.Value;
                            var valuestr = kvpValue.Value;
                            var valueObjOID = kvpValue.Key;
                            string valueObj = valuestr;
                    
                            // The third AddInternal argument here is the record OID, where the
                            // component placements pass -1. Keeping it is what makes the record
                            // comparison on reload possible.
                            _fieldComments.AddInternal(key, valueObj, valueObjOID);                            
                        }
                    }
                }
                else
                {
                    if(data.Comments_CR_Long != null)
                    {
                      // This returns every local key that is absent from the new data. It takes
                      // _fieldComments by ref, so the helper may act on the field itself.
                      List<int> itemsToRemove = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
                        
                        // Every snapshot entry is checked by key and record OID. Keys with an
                        // unchanged record fall through without any change.
                        foreach (KeyValuePair<int, KeyValuePair<long,string>> kvp in data.Comments_CR_Long)
                        {
                            var key = kvp.Key;
                            var kvpValue = kvp.Value;
                            var valuestr = kvpValue.Value;
                            var valueObjOID = kvpValue.Key;
                            string valueObj = valuestr;
                            
                            // An entry is replaced only when this key/OID pair is not already
                            // present. An unchanged comment therefore causes no remove/add churn.
                            if (!_fieldComments.ContainsCollectionRecord(key, valueObjOID))
                            {
                                // A changed record for an existing key: the old entry is removed
                                // first, since the dictionary holds only one value per key.
                                if (_fieldComments.ContainsKey(key))
                                {
                                    _fieldComments.RemoveInternal(key);
                                    // The key was just re-added with new content, so it must not
                                    // be deleted again by the removal pass below.
                                    itemsToRemove.Remove(key);
                                }
                                // Reached both for new keys and for changed records. The record
                                // OID from the snapshot is stored together with the text.
                                _fieldComments.AddInternal(key, valueObj, valueObjOID);
                            }
                        }
                        // For example, take local keys 1, 2 and 3, and a snapshot with 1 (same
                        // record), 3 (new record) and 4. Key 1 is kept, 3 is replaced, 4 is added,
                        // and 2 is removed in this loop.
                        foreach (var removedKeyValue in itemsToRemove)
                        {
                            _fieldComments.RemoveInternal(removedKeyValue);
                        }
                    }
                    else
                    {
                        _fieldComments.ClearInternal();
                    }
                }

                #line 150 ".\Data\ClassTemplates\Proxy\LoadDataInternalFieldListTemplate_LoadDataFieldTypeProcessor.tt"
                // The same two phases as the dictionaries: build on the first load, reconcile on
                // later ones.
                if (_fieldPrecedences == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldPrecedences = new Architecture.Collections.ListProxy<Business.Objects.Precedence>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldPrecedences = new Architecture.Collections.ListProxy<Business.Objects.Precedence>(SessionInstance, this, Types.AssociationId.PlacementList_m_spPrecedences, false, false);
                        _fieldPrecedences.ListAdding += new ListChangeEvent(OnPrecedencesAdding);
                        _fieldPrecedences.ListRemoving += new ListChangeEvent(OnPrecedencesRemoving);
                        _fieldPrecedences.ListClearing += new ListChangeEvent(OnPrecedencesClearing);
                        // Swap and move events exist only for the ordered lists. Their handlers
                        // pass positions straight to the service.
                        _fieldPrecedences.ListSwapping += new ListChangeEvent(OnPrecedencesSwapping);
                        _fieldPrecedences.ListMoving += new ListChangeEvent(OnPrecedencesMoving);
                    }

                    // A null list in the first snapshot leaves the new proxy empty.
                    if (data.Precedences != null)
                    {
                        foreach (Data.Business.Objects.Precedence itemValue in data.Precedences)
                        {
                            var item  = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.Precedence, Business.Objects.Precedence>(SessionInstance, itemValue, _fieldPrecedences, Types.AssociationId.PlacementList_m_spPrecedences, false);
                            // Items are appended in snapshot order, so the local order starts out
                            // equal to the server order.
                            _fieldPrecedences.AddInternal(item, -1);
                        }
                    }
                }
                else if(data.Precedences != null)
                {
                      
                    // This maps a position in the incoming list to an existing local Precedence
                    // instance that can be reused. Positions that are not in the map get a fresh
                    // instance in the loop below.
                    var newObjectsDict = CollectionHelper.GetNewIndexesAndObjects<Data.Business.Objects.Precedence, Business.Objects.Precedence>(_fieldPrecedences, data.Precedences);

                    // The capacity is the snapshot length, since exactly one item is added per
                    // incoming element.
                    List<Business.Objects.Precedence> syncedItems = new List<Business.Objects.Precedence>(data.Precedences.Count);

                    // Counts positions in the snapshot, starting at 0. It is the key looked up in
                    // newObjectsDict.
                    int recevedIndex = 0;
                    foreach (Data.Business.Objects.Precedence dataItem in data.Precedences)
                    {
                        Business.Objects.Precedence newItem = null;                        

                        // For example, with three incoming items and a map {0: p, 2: q}, positions
                        // 0 and 2 reuse p and q, and position 1 gets a newly resolved proxy.
                        if (newObjectsDict.ContainsKey(recevedIndex))
                        {
                            newItem = newObjectsDict[recevedIndex];
                            // A reused instance is refreshed in place, so any references callers
                            // hold to it stay valid.
                            newItem.LoadData(dataItem);
                        }
                        else
                        {
                            // Positions with no reusable instance are resolved like items in the
                            // first fill, with this list as parent.
                            newItem = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.Precedence, Business.Objects.Precedence>(SessionInstance, dataItem, _fieldPrecedences, Types.AssociationId.PlacementList_m_spPrecedences, false);
                        }

                        // Added in snapshot order, whether reused or new, so syncedItems mirrors
                        // data.Precedences position by position.
                        syncedItems.Add(newItem);
                        recevedIndex++;
                    }

                    // SyncInternal replaces the local order with syncedItems exactly. The list
                    // ends up matching the server sequence one to one.
                    _fieldPrecedences.SyncInternal(syncedItems);
                }
                else
                {
                    // A null list in a later snapshot clears all local precedences, without any
                    // service calls from this class.
                    _fieldPrecedences.ClearInternal();
                }

                #line 1 ".\Data\ClassTemplates\Proxy\CouplerLoadDataTemplate.tt"
                // Only the OID of the VariantInformation blob is kept here. The cached object is
                // reset to null and is resolved lazily on the next access.
                _fieldVariantInformationId.SetOID(data.VariantInformation_Long, SessionInstance);
                _fieldVariantInformation = null;

                #line 150 ".\Data\ClassTemplates\Proxy\LoadDataInternalFieldListTemplate_LoadDataFieldTypeProcessor.tt"
                // The same build-or-reconcile steps as Precedences, applied to ExternalLink
                // proxies under their own association ID.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new Architecture.Collections.ListProxy<Business.Objects.ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new Architecture.Collections.ListProxy<Business.Objects.ExternalLink>(SessionInstance, this, Types.AssociationId.PlacementList_m_spExternalLinks, false, false);
                        // All five list events are wired here as well, each to an ExternalLinks
                        // handler that forwards the change to the service.
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }

                    // With no links in the first snapshot, the list proxy exists but stays empty.
                    if (data.ExternalLinks != null)
                    {
                        foreach (Data.Business.Objects.ExternalLink itemValue in data.ExternalLinks)
                        {
                            var item  = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(SessionInstance, itemValue, _fieldExternalLinks, Types.AssociationId.PlacementList_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(item, -1);
                        }
                    }
                }
                else if(data.ExternalLinks != null)
                {
                      
                    // Computed from the list as it stands at the start of this reload, before any
                    // item is refreshed or replaced.
                    var newObjectsDict = CollectionHelper.GetNewIndexesAndObjects<Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

                    List<Business.Objects.ExternalLink> syncedItems = new List<Business.Objects.ExternalLink>(data.ExternalLinks.Count);

                    int recevedIndex = 0;
                    foreach (Data.Business.Objects.ExternalLink dataItem in data.ExternalLinks)
                    {
                        Business.Objects.ExternalLink newItem = null;                        

                        if (newObjectsDict.ContainsKey(recevedIndex))
                        {
                            newItem = newObjectsDict[recevedIndex];
                            // A reused ExternalLink is refreshed through its own LoadData with the
                            // matching data item.
                            newItem.LoadData(dataItem);
                        }
                        else
                        {
                            newItem = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(SessionInstance, dataItem, _fieldExternalLinks, Types.AssociationId.PlacementList_m_spExternalLinks, false);
                        }

                        syncedItems.Add(newItem);
                        recevedIndex++;
                    }

                    // The list now holds exactly the gathered items. A link not matched to any
                    // position is no longer part of it.
                    _fieldExternalLinks.SyncInternal(syncedItems);
                }
                else
                {
                    // Null in a later snapshot empties the link list.
                    _fieldExternalLinks.ClearInternal();
                }

                #line 150 ".\Data\ClassTemplates\Proxy\LoadDataInternalFieldListTemplate_LoadDataFieldTypeProcessor.tt"
                // Handled last of the collections, with the same two phases as the other lists.
                if (_fieldComponentPlacementPairs == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldComponentPlacementPairs = new Architecture.Collections.ListProxy<Business.Objects.ComponentPlacementPair>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldComponentPlacementPairs = new Architecture.Collections.ListProxy<Business.Objects.ComponentPlacementPair>(SessionInstance, this, Types.AssociationId.PlacementList_m_spComponentPlacementPairs, false, false);
                        _fieldComponentPlacementPairs.ListAdding += new ListChangeEvent(OnComponentPlacementPairsAdding);
                        _fieldComponentPlacementPairs.ListRemoving += new ListChangeEvent(OnComponentPlacementPairsRemoving);
                        _fieldComponentPlacementPairs.ListClearing += new ListChangeEvent(OnComponentPlacementPairsClearing);
                        _fieldComponentPlacementPairs.ListSwapping += new ListChangeEvent(OnComponentPlacementPairsSwapping);
                        // As with the other lists, the handlers are attached only when the proxy
                        // is first built for a non-resource object.
                        _fieldComponentPlacementPairs.ListMoving += new ListChangeEvent(OnComponentPlacementPairsMoving);
                    }

                    // A null pairs list in the first snapshot leaves the proxy empty.
                    if (data.ComponentPlacementPairs != null)
                    {
                        foreach (Data.Business.Objects.ComponentPlacementPair itemValue in data.ComponentPlacementPairs)
                        {
                            var item  = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.ComponentPlacementPair, Business.Objects.ComponentPlacementPair>(SessionInstance, itemValue, _fieldComponentPlacementPairs, Types.AssociationId.PlacementList_m_spComponentPlacementPairs, false);
                            // Appended in snapshot order with -1, as in the other list fills.
                            _fieldComponentPlacementPairs.AddInternal(item, -1);
                        }
                    }
                }
                else if(data.ComponentPlacementPairs != null)
                {
                      
                    // Maps snapshot positions to local pairs that can be reused. Positions without
                    // an entry are resolved afresh below.
                    var newObjectsDict = CollectionHelper.GetNewIndexesAndObjects<Data.Business.Objects.ComponentPlacementPair, Business.Objects.ComponentPlacementPair>(_fieldComponentPlacementPairs, data.ComponentPlacementPairs);

                    List<Business.Objects.ComponentPlacementPair> syncedItems = new List<Business.Objects.ComponentPlacementPair>(data.ComponentPlacementPairs.Count);

                    int recevedIndex = 0;
                    foreach (Data.Business.Objects.ComponentPlacementPair dataItem in data.ComponentPlacementPairs)
                    {
                        Business.Objects.ComponentPlacementPair newItem = null;                        

                        // For example, with two incoming pairs and an empty map, both positions
                        // get newly resolved proxies, and any old pairs drop out at SyncInternal.
                        if (newObjectsDict.ContainsKey(recevedIndex))
                        {
                            newItem = newObjectsDict[recevedIndex];
                            // Refreshed in place, so code holding this pair sees the new data
                            // without having to look it up again.
                            newItem.LoadData(dataItem);
                        }
                        else
                        {
                            newItem = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.ComponentPlacementPair, Business.Objects.ComponentPlacementPair>(SessionInstance, dataItem, _fieldComponentPlacementPairs, Types.AssociationId.PlacementList_m_spComponentPlacementPairs, false);
                        }

                        syncedItems.Add(newItem);
                        recevedIndex++;
                    }

                    // Replaces the contents with syncedItems in one step, after all items have
                    // been resolved.
                    _fieldComponentPlacementPairs.SyncInternal(syncedItems);
                }
                else
                {
                    // Null in a later snapshot clears every pair.
                    _fieldComponentPlacementPairs.ClearInternal();
                }

                // Marking the object as loaded comes last, after every collection is consistent. A
                // load that fails partway leaves IsLoaded false, so the guard above will not skip
                // the next load.
                UpdateObjectType(Types::ObjectType.PlacementList);
                // A hook for extra work once every field matches the snapshot. It receives the
                // same data object, including any OID rewritten above.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        #region Reload Functions
        #line 190 ".\Data\topLevelTemplate.tt"
        /// <summary>
        /// Reloads with a single attempt and no retry loop. Any exception, including a connection
        /// error, is logged and propagated.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    // OID_Long is read at call time, so an OID mapped by an earlier LoadData is
                    // the one sent to the service.
                    Data.Business.Objects.PlacementList objectData = GetChannel().LoadNi_Long(OID_Long);
                    // The lock held here is taken again by LoadData on the same thread, which C#
                    // lock allows.
                    LoadData(objectData);

                    // Set only after LoadData has succeeded, so a failed load leaves the alive
                    // flag as it was.
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception xe)
            {
                Logger.DoLog("PlacementList.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
        }

        #line 204 ".\Data\topLevelTemplate.tt"
        /// <summary>
        /// Unlike the constructors, Reload opens no transaction scope, though it uses the same
        /// retry loop.
        /// </summary>
        public override void Reload()
        {
            int retry = 0;
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            #line 1 ".\Data\ClassTemplates\Proxy\ReloadFooterTemplate.tt"
                            // Reloads by the current OID. LoadData then reconciles each collection
                            // in place instead of rebuilding it, unless this is a resource object
                            // that is already loaded.
                            Data.Business.Objects.PlacementList objectData = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(objectData);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationError)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketError)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                    }
                    catch (Exception xe)
                    {
                        // Errors other than connection errors end the reload after one attempt,
                        // and the proxy keeps whatever state LoadData had reached.
                        Logger.DoLog("PlacementList.Reload(): Got exception!", Logger.LogLevel.Error, xe);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Member method update callbacks
        #region Field type: DictionaryProxy
                
        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionAddedTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        /// <summary>
        /// Forwards a dictionary add to the server. It returns -1 because this call provides no
        /// version.
        /// </summary>
        private long OnComponentPlacementsAdding(object sender, DictionaryChangeArgs args)
        {
            long versionOfOid = -1;
            // One scope per edit. The change is committed only if the service call returns. There
            // is no retry loop, so a connection error goes straight back to the code that changed
            // the collection.
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // Before server call, set the SessionInstance for all involved types from clients
                ValidateObjectSessionInstances(args.Value);

                lock (LockObject)
                {
                    // args.Key must be a string and args.Value a ComponentPlacement proxy;
                    // otherwise the casts throw InvalidCastException, and a null value fails on
                    // OID_Long. The server records the placement by its OID.
                    GetChannel().ComponentPlacementsAdd_Long(OID_Long, (string)args.Key, ((Business.Objects.ComponentPlacement)args.Value).OID_Long);
                }
                // Skipped when the service call throws, so the disposed scope is left uncommitted.
                transactionScope.Commit();
            }
            return versionOfOid;
        }

        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionRemovingTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnComponentPlacementsRemoving(object sender, DictionaryChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Removal needs only the key, so no session validation is done for the value
                    // being removed.
                    GetChannel().ComponentPlacementsRemove_Long(OID_Long, (string)args.Key);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }


        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionClearTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnComponentPlacementsClearing(object sender, DictionaryChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // A single call clears the server collection. The individual entries are not
                    // sent.
                    GetChannel().ComponentPlacementsClear_Long(OID_Long);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }
        #endregion
        #region Field type: DictionaryProxy
                
        #line 197 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksValueCollectionAddedTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            // Starts at -1 and is overwritten only when the service call returns, so an exception
            // never yields a made-up version.
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Unlike the other handlers, this one returns the version number the server
                    // reports for the new comment record.
                    versionOfOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }

        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksPrimitiveCollectionRemovingTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The comment is removed by its int key alone, and the record OID is not sent.
                    GetChannel().CommentsRemove_Long(OID_Long,(int)args.Key);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }


        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksValueCollectionClearTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Clears every comment of this list on the server in one call.
                    GetChannel().CommentsClear_Long(OID_Long);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }
        #endregion
        #region Field type: ListProxy
                
        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionAddedTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnPrecedencesAdding(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // Before server call, set the SessionInstance for all involved types from clients
                ValidateObjectSessionInstances(args.Item);

                lock (LockObject)
                {
                    // The item must be a Precedence proxy that already has an OID, because only
                    // that OID is sent. Any other item type makes the cast throw.
                    GetChannel().PrecedencesAdd_Long(OID_Long, ((Business.Objects.Precedence)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }

        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionRemovingTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnPrecedencesRemoving(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The server removes by index, so the index is taken from the current local
                    // list. This handler must therefore run while the item is still in
                    // Precedences, before the local removal takes effect.
                    GetChannel().PrecedencesRemove_Long(OID_Long, Precedences.IndexOf((Business.Objects.Precedence)args.Item));
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }


        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionClearTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnPrecedencesClearing(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Clears all precedences of this list on the server in one call, with no
                    // per-item calls.
                    GetChannel().PrecedencesClear_Long(OID_Long);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }
                
        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionSwapTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnPrecedencesSwapping(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 are the two list positions, passed through unchanged.
                    GetChannel().PrecedencesSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }
                
        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionMoveTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnPrecedencesMoving(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The two values from the move event are passed through unchanged to
                    // PrecedencesMove_Long.
                    GetChannel().PrecedencesMove_Long(OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }
        #endregion
        #region Field type: ListProxy
                
        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionAddedTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // Before server call, set the SessionInstance for all involved types from clients
                ValidateObjectSessionInstances(args.Item);

                lock (LockObject)
                {
                    // Only the link's OID goes to the service, so the ExternalLink must already
                    // exist on the server.
                    GetChannel().ExternalLinksAdd_Long(OID_Long, ((Business.Objects.ExternalLink)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }

        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionRemovingTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The index is sent before the item leaves the local list, for the same reason
                    // as for precedences.
                    GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((Business.Objects.ExternalLink)args.Item));
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }


        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionClearTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // One clear call removes every link of this list on the server.
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }
                
        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionSwapTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The positions from the swap event are sent as they are, with no bounds check
                    // on the client.
                    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }
                
        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionMoveTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Like the other move handlers, this one forwards both values unchanged.
                    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }
        #endregion
        #region Field type: ListProxy
                
        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionAddedTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnComponentPlacementPairsAdding(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // Before server call, set the SessionInstance for all involved types from clients
                ValidateObjectSessionInstances(args.Item);

                lock (LockObject)
                {
                    // The pair is sent by OID after its session has been validated above.
                    GetChannel().ComponentPlacementPairsAdd_Long(OID_Long, ((Business.Objects.ComponentPlacementPair)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }

        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionRemovingTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnComponentPlacementPairsRemoving(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The index is sent before the item leaves the local list, for the same reason
                    // as for precedences.
                    GetChannel().ComponentPlacementPairsRemove_Long(OID_Long, ComponentPlacementPairs.IndexOf((Business.Objects.ComponentPlacementPair)args.Item));
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }


        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionClearTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnComponentPlacementPairsClearing(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Clears all pairs of this list on the server in one call.
                    GetChannel().ComponentPlacementPairsClear_Long(OID_Long);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }
                
        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionSwapTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnComponentPlacementPairsSwapping(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Forwards the two swap positions for the pair list.
                    GetChannel().ComponentPlacementPairsSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }
                
        #line 1 ".\Data\ClassTemplates\Proxy\MemberMethodCallbacksReferenceCollectionMoveTemplate_MemberMethodCallbacksFieldTypeCollectionProcessor.tt"
        private long OnComponentPlacementPairsMoving(object sender, ListChangeArgs args)
        {
            long versionOfOid = -1;
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Forwards the two move values for the pair list.
                    GetChannel().ComponentPlacementPairsMove_Long(OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return versionOfOid;
        }

        #endregion
        #endregion
        
        #region Propertys
        
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyCollectionToObjectIdCollectionTemplate.tt"
        #line 2 ".\Data\ClassTemplates\Proxy\PropertyDocumentationAttributeTemplate.tt"
        [Attr::Documentation("Link to a collection that lists existing ComponentPlacement objects in a PlacementList.")]
        
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyTypeConverterTemplate.tt"
        [TypeConverter(typeof(ExpandableObjectConverter))]
        
        #line 5 ".\Data\ClassTemplates\Proxy\PropertyModelAttributeTemplate.tt"
        [Attr::Model(true)]
        
        #line 1 ".\Data\ClassTemplates\Proxy\PropertySubCollectionTypeAttributeTemplate.tt"
        [Attr::CollectionType("string", Attr::CollectionTypeAttribute.PartType.Key, 1, Types::ObjectStereotype.String, Types::PropertyId.ComponentPlacementCollection_Token1)]
        
        #line 1 ".\Data\ClassTemplates\Proxy\PropertySubCollectionTypeAttributeTemplate.tt"
        [Attr::CollectionType("ComponentPlacement", Attr::CollectionTypeAttribute.PartType.Key, 1, Types::ObjectStereotype.Object, Types::PropertyId.ComponentPlacementCollection_Token2)]
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyStereoTypeAttributeTemplate.tt"
        [Attr::PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        #line 316 ".\Data\ClassTemplates\Proxy\PropertyCollectionToObjectIdCollectionTemplate.tt"
        public ProxyArch.Collections.DictionaryProxy<string, Business.Objects.ComponentPlacement> ComponentPlacements
        {
            get
            {
                // Null until the first LoadData has run. After that, the same proxy instance is
                // returned for the life of the object.
                return _fieldComponentPlacements;
            }
        }
        
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyCollectionToStringCollectionTemplate.tt"
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyDocumentationAttributeTemplate.tt"
        [Attr::Documentation("Comments")]
        
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyTypeConverterTemplate.tt"
        [TypeConverter(typeof(ExpandableObjectConverter))]
        
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyModelAttributeTemplate.tt"
        [Attr::Model(true)]
        
        #line 1 ".\Data\ClassTemplates\Proxy\PropertySubCollectionTypeAttributeTemplate.tt"
        [Attr::CollectionType("int", Attr::CollectionTypeAttribute.PartType.Key, 1, Types::ObjectStereotype.Int, Types::PropertyId.CommentCollection_Token1)]
        
        #line 1 ".\Data\ClassTemplates\Proxy\PropertySubCollectionTypeAttributeTemplate.tt"
        [Attr::CollectionType("string", Attr::CollectionTypeAttribute.PartType.Key, 1, Types::ObjectStereotype.String, Types::PropertyId.CommentCollection_Token2)]
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyStereoTypeAttributeTemplate.tt"
        [Attr::PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        #line 303 ".\Data\ClassTemplates\Proxy\PropertyCollectionToStringCollectionTemplate.tt"
        public ProxyArch.Collections.DictionaryProxy<int, string> Comments
        {
            get
            {
                // Null before the first load. Editing the returned dictionary of a non-resource
                // list triggers the comment handlers above.
                return _fieldComments;
            }
        }
        
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyCollectionTemplate.tt"
        [Attr::Documentation("Link to a collection")]
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyTypeConverterTemplate.tt"
        [TypeConverter(typeof(ExpandableObjectConverter))]
        #line 3 ".\Data\ClassTemplates\Proxy\PropertyModelAttributeTemplate.tt"
        [Attr::Model(true)]
        
        #line 14 ".\Data\ClassTemplates\Proxy\PropertyCollectionTemplate.tt"
        [Attr::CollectionType("Precedence", Attr::CollectionTypeAttribute.PartType.Key, 1, Types::ObjectStereotype.Object, Types::PropertyId.PrecedencesCollection_Token1)]
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyStereoTypeAttributeTemplate.tt"
        [Attr::PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        #line 19 ".\Data\ClassTemplates\Proxy\PropertyCollectionTemplate.tt"
        public Architecture.Collections.ListProxy<Business.Objects.Precedence> Precedences
        {
            get
            {
                // The returned list is live: adding, removing, swapping or moving its items on a
                // non-resource list calls the service through the handlers.
                return _fieldPrecedences;
            }
        }
                                        #line 2 ".\Data\ClassTemplates\Proxy\PropertyDocumentationAttributeTemplate.tt"
                        [Attr::Documentation("Variant Information")]
                        
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyTypeConverterTemplate.tt"
        [TypeConverter(typeof(ExpandableObjectConverter))]
                                        
                        #line 2 ".\Data\ClassTemplates\Proxy\PropertySPIEditorAttributeTemplate.tt"
                    [Attr::SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework")]
                                        
                        
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyDefaultValueTemplate.tt"
        [DefaultValue(null)]
        #line 2 ".\Data\ClassTemplates\Proxy\PropertyModelAttributeTemplate.tt"
        [Attr::Model(true)]
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyStereoTypeAttributeTemplate.tt"
        [Attr::PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        #line 149 ".\Data\ClassTemplates\Proxy\PropertyCouplerTemplate.tt"
        public Business.Objects.Blob VariantInformation
        {
            get
            {
                try
                {
                    // Resolved lazily from the stored OID on first access. After that the resolved
                    // Blob is cached until the next load or update notification.
                    if (_fieldVariantInformation == null && _fieldVariantInformationId.IsLoaded)
                    {
                        _fieldVariantInformation = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.Blob>(SessionInstance, _fieldVariantInformationId);
                    }
                    // Null when no blob is referenced, that is, when the coupler holds no loaded
                    // OID.
                    return _fieldVariantInformation;
                }
                catch(Exception xe)
                {
                    Logger.DoLog("PlacementList:ProxyBiz.Blob VariantInformation: Got exception!", Logger.LogLevel.Error, xe);
                    throw;
                }
            }
            set
            {
                // The setter does nothing when the value is unchanged, or when null is set and no
                // blob is currently referenced.
                if ((_fieldVariantInformation != null && _fieldVariantInformation.Equals(value)) || (!_fieldVariantInformationId.IsLoaded && value == null))
                {
                    return;
                }

                // Before server call, set the SessionInstance for all involved types from clients
                ValidateObjectSessionInstances(value);

                // The scope wraps the whole retry loop and is committed once the loop ends, unless
                // an exception escapes.
                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                    // A non-null value sets the reference by OID. Null takes the
                                    // clear path, which uses a different service method.
                                    if (value != null)
                                    {
                                        #line 6 ".\Data\ClassTemplates\Proxy\PropertyCouplerSetterSuffixTemplate.tt"
                                        // The service is called first. The local OID, the undo
                                        // record and the field change only after it returns, so an
                                        // exception leaves all three untouched.
                                        GetChannel().set_VariantInformationRef_Long(OID_Long, value.OID_Long);

                                        // Keeps the coupler in step with the new blob, so search
                                        // and traversal use the new OID even before the getter is
                                        // called.
                                        _fieldVariantInformationId.SetOID(value.OID_Long, SessionInstance);

                                        // The old blob is recorded for undo before the field is
                                        // overwritten. Reversing these two lines would record the
                                        // new value instead.
                                        RollbackManager.Set(_fieldVariantInformation, Types::PropertyId.PlacementList_VariantInformationRef, this);
                                        _fieldVariantInformation = value;
                                    }
                                    else
                                    {
                                        #line 17 ".\Data\ClassTemplates\Proxy\PropertyCouplerSetterSuffixTemplate.tt"
                                        // Clearing sends a null OID to the server and sets the
                                        // local OID to 0.
                                        GetChannel().set_VariantInformation_Long(OID_Long, default(long?));
                                        #line 19 ".\Data\ClassTemplates\Proxy\PropertyCouplerSetterSuffixTemplate.tt"

                                        // With the OID reset, the getter stops resolving a blob
                                        // and returns null.
                                        _fieldVariantInformationId.SetOID(0, SessionInstance);
                                        #line 21 ".\Data\ClassTemplates\Proxy\PropertyCouplerSetterSuffixTemplate.tt"

                                        RollbackManager.Set(_fieldVariantInformation, Types::PropertyId.PlacementList_VariantInformationRef, this);
                                        _fieldVariantInformation = null;
                                    }

                                    // Set only after the server call and the local updates have
                                    // all completed.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationError)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketError)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                            }
                            catch (Exception xe)
                            {
                                Logger.DoLog("PlacementList:ProxyBiz.Blob VariantInformation: Got exception!", Logger.LogLevel.Error, xe);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            } 
        }

                #line 1 ".\Data\ClassTemplates\Proxy\PropertyCollectionTemplate.tt"
        [Attr::Documentation("Collection which contains references to external documents.")]
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyTypeConverterTemplate.tt"
        [TypeConverter(typeof(ExpandableObjectConverter))]
        #line 3 ".\Data\ClassTemplates\Proxy\PropertyModelAttributeTemplate.tt"
        [Attr::Model(true)]
        
        #line 14 ".\Data\ClassTemplates\Proxy\PropertyCollectionTemplate.tt"
        [Attr::CollectionType("ExternalLink", Attr::CollectionTypeAttribute.PartType.Key, 1, Types::ObjectStereotype.Object, Types::PropertyId.ExternalLinkCollection_Token1)]
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyStereoTypeAttributeTemplate.tt"
        [Attr::PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        #line 19 ".\Data\ClassTemplates\Proxy\PropertyCollectionTemplate.tt"
        public Architecture.Collections.ListProxy<Business.Objects.ExternalLink> ExternalLinks
        {
            get
            {
                return _fieldExternalLinks;
            }
        }

                #line 1 ".\Data\ClassTemplates\Proxy\PropertyCollectionTemplate.tt"
        [Attr::Documentation("List of component placement pairs which are related.")]
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyTypeConverterTemplate.tt"
        [TypeConverter(typeof(ExpandableObjectConverter))]
        #line 3 ".\Data\ClassTemplates\Proxy\PropertyModelAttributeTemplate.tt"
        [Attr::Model(true)]
        
        #line 14 ".\Data\ClassTemplates\Proxy\PropertyCollectionTemplate.tt"
        [Attr::CollectionType("ComponentPlacementPair", Attr::CollectionTypeAttribute.PartType.Key, 1, Types::ObjectStereotype.Object, Types::PropertyId.ComponentPlacementPairCollection_Token1)]
        #line 1 ".\Data\ClassTemplates\Proxy\PropertyStereoTypeAttributeTemplate.tt"
        [Attr::PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        #line 19 ".\Data\ClassTemplates\Proxy\PropertyCollectionTemplate.tt"
        public Architecture.Collections.ListProxy<Business.Objects.ComponentPlacementPair> ComponentPlacementPairs
        {
            get
            {
                return _fieldComponentPlacementPairs;
            }
        }
                #line 1 ".\Data\ClassTemplates\Proxy\PropertyTypeAttributeTemplate.tt"
        [Attr::Model(false)]
        #line 1739 ".\Data\topLevelTemplate.tt"
        public int NumberOfPlacements
        {
            get
            {
                #line 161 ".\Data\ClassTemplates\Proxy\PropertyGetterPrefixTemplate.tt"
                // Also the result when every attempt fails without an exception escaping.
                int nRet = 0;
                int retry = 0;
                #line 2 ".\Data\ClassTemplates\Proxy\PropertyGetterLockTemplate.tt"
                // When there is no session, the service is not called and the getter returns 0.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                    #line 6 ".\Data\ClassTemplates\Proxy\PropertyGetterCallTemplate.tt"
                                    // Nothing is cached: every read of this property is a service
                                    // call made under LockObject.
                                    nRet = GetChannel().get_NumberOfPlacements_Long(OID_Long);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationError)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketError)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                            }
                            catch (Exception xe)
                            {
                                Logger.DoLog("PlacementList:int NumberOfPlacements: Got exception!", Logger.LogLevel.Error, xe);
                                throw;
                            }
                        }
                    }
                }
                #line 166 ".\Data\ClassTemplates\Proxy\PropertyGetterPostfixTemplate.tt"
                return nRet;
                #line 1752 ".\Data\topLevelTemplate.tt"
            }
        }

                #line 1 ".\Data\ClassTemplates\Proxy\PropertyTypeAttributeTemplate.tt"
        [Attr::Model(false)]
        #line 1807 ".\Data\topLevelTemplate.tt"
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardSide CurrentBoardSideTemp
        {
            get
            {
                #line 161 ".\Data\ClassTemplates\Proxy\PropertyGetterPrefixTemplate.tt"
                // Stays null unless the service returns board side data.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardSide nRet = null;
                int retry = 0;
                #line 30 ".\Data\ClassTemplates\Proxy\PropertyGetterLockTemplate.tt"
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                // The Ni call returns a data object or null. A null leaves the
                                // result null.
                                Data.Business.Objects.BoardSide objectData = GetChannel().get_CurrentBoardSideTempNi_Long(OID_Long);
                                if (objectData != null)
                                {
                                    // The board side proxy is resolved with this list as its
                                    // parent. Nothing is stored in a field, so each read resolves
                                    // it again.
                                    nRet = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.BoardSide, Business.Objects.BoardSide>(SessionInstance, objectData, this, true);
                                }

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                        catch (Exception xe)
                        {
                            Logger.DoLog("PlacementList:ProxyBiz.BoardSide CurrentBoardSideTemp: Got exception!", Logger.LogLevel.Error, xe);
                            throw;
                        }
                    }
                }
                #line 166 ".\Data\ClassTemplates\Proxy\PropertyGetterPostfixTemplate.tt"
                return nRet;
                #line 1817 ".\Data\topLevelTemplate.tt"
            }
            set
            {
                // The current value is fetched from the server, not from a cache, so the equality
                // check costs one extra service call.
                Business.Objects.BoardSide currentValue = CurrentBoardSideTemp;
                // Two nulls count as equal, so setting null when nothing is set sends nothing to
                // the service.
                if ((currentValue != null && currentValue.Equals(value)) || (currentValue == null && value == null))
                {
                    return;
                }

                // Before server call, set the SessionInstance for all involved types from clients
                ValidateObjectSessionInstances(value);

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                    if (value != null)
                                    {
                                        #line 6 ".\Data\ClassTemplates\Proxy\PropertyCouplerSetterSuffixTemplate.tt"
                                        // No local field holds this property, so after the call
                                        // only the server has the new value. The next get fetches
                                        // it again.
                                        GetChannel().set_CurrentBoardSideTempRef_Long(OID_Long, value.OID_Long);
                                    }
                                    else
                                    {
                                        #line 17 ".\Data\ClassTemplates\Proxy\PropertyCouplerSetterSuffixTemplate.tt"
                                        // Clearing sends a null OID, as the VariantInformation
                                        // setter does.
                                        GetChannel().set_CurrentBoardSideTemp_Long(OID_Long, default(long?));
                                    }

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationError)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketError)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                            }
                            catch (Exception xe)
                            {
                                Logger.DoLog("PlacementList:ProxyBiz.BoardSide CurrentBoardSideTemp: Got exception!", Logger.LogLevel.Error, xe);
                                throw;
                            }
                        }
                    }

                    // Committed after the loop, whether or not an attempt reached the service,
                    // unless an exception escaped.
                    transactionScope.Commit();
                }
            } 
        }


                #line 1641 ".\Data\topLevelTemplate.tt"
        /// <summary>
        /// Unlike most members here, errors other than connection errors are not caught inside the
        /// retry loop. They reach the outer catch, which logs and rethrows them.
        /// </summary>
        public bool IsAnyPlacementExclusive()
        {
            try
            {
                #line 161 ".\Data\ClassTemplates\Proxy\PropertyGetterPrefixTemplate.tt"
                // The default false is also the result when every attempt fails on connection
                // errors.
                bool nRet = false;
                int retry = 0;
                #line 2 ".\Data\ClassTemplates\Proxy\PropertyGetterLockTemplate.tt"
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                #line 6 ".\Data\ClassTemplates\Proxy\PropertyGetterCallTemplate.tt"
                                // Asked of the service on every call. No answer is cached in this
                                // proxy.
                                nRet = GetChannel().IsAnyPlacementExclusive_Long(OID_Long);
        
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                    }
                }
                #line 166 ".\Data\ClassTemplates\Proxy\PropertyGetterPostfixTemplate.tt"
                return nRet;
            }
            catch (Exception xe)
            {
                Logger.DoLog("PlacementList.IsAnyPlacementExclusive(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
        }

        #line 1677 ".\Data\topLevelTemplate.tt"
        public void FillExclusivePlacementCountFromPlacementList(int nPanelCount, ref int nCount)
        {
            try
            {
                // Copied so that the service call works on locals and not on the caller's
                // variables.
                int _nPanelCount = nPanelCount;
                // Local copies are passed to the service call. nCount is written back only after
                // the loop completes, so it is left unchanged when an exception escapes.
                int _nCount = nCount;
                int retry = 0;
                #line 16 ".\Data\ClassTemplates\Proxy\FunctionLockTemplate.tt"
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                #line 1 ".\Data\ClassTemplates\Proxy\FunctionCallTemplate.tt"
                                // _nCount goes in as the caller's value and comes back holding the
                                // service's result through ref.
                                GetChannel().FillExclusivePlacementCountFromPlacementList_Long(OID_Long, _nPanelCount, ref _nCount);
        
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, communicationError, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketError)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, socketError, SessionInstance);
                        }
                    }
                }
                // Written back even when the loop ran out of attempts. nCount then keeps its
                // original value, because _nCount was never changed.
                nCount = _nCount;
            }
            catch (Exception xe)
            {
                Logger.DoLog("PlacementList.FillExclusivePlacementCountFromPlacementList(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
        }
        #endregion

        #region Implementation of our interface behavior
        private Contracts.Service.Business.Objects.IPlacementList GetChannel()
        {
            // A channel is fetched from SessionManager on every call, keyed by the contract name
            // and this object's session.
            return ProxyArch.Objects.SessionManager.GetChannel<IPlacementList>("IPlacementList", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // Returns the service channel, not this proxy.
            return GetChannel();
        }

        #line 1 ".\Data\ClassTemplates\Proxy\OnObjectCreatedTemplate.tt"
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Create notifications are routed by association ID to the matching collection.
            // Unknown IDs go to the custom hook.
            switch ((Types::AssociationId)notificationCreate.AID_Int)
            {
                
        #line 1 ".\Data\ClassTemplates\Proxy\OnObjectCreatedPropertyCaseDictionaryTemplate.tt"
                case Types::AssociationId.PlacementList_m_spComponentPlacements:
                    // The collection fields are created by the first LoadData, so notifications
                    // with these IDs must arrive only after the object has been loaded.
                    _fieldComponentPlacements.ProcessCreateNotification(notificationCreate);
                    return;
                
        #line 1 ".\Data\ClassTemplates\Proxy\OnObjectCreatedPropertyCaseDictionaryTemplate.tt"
                case Types::AssociationId.PlacementList_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    return;
                
        #line 1 ".\Data\ClassTemplates\Proxy\OnObjectCreatedPropertyCaseCollectionTemplate.tt"
                case Types::AssociationId.PlacementList_m_spPrecedences:
                    _fieldPrecedences.ProcessCreateNotification(notificationCreate);
                    return;
                
        #line 1 ".\Data\ClassTemplates\Proxy\OnObjectCreatedPropertyCaseCollectionTemplate.tt"
                case Types::AssociationId.PlacementList_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    return;
                
        #line 1 ".\Data\ClassTemplates\Proxy\OnObjectCreatedPropertyCaseCollectionTemplate.tt"
                case Types::AssociationId.PlacementList_m_spComponentPlacementPairs:
                    _fieldComponentPlacementPairs.ProcessCreateNotification(notificationCreate);
                    return;

        #line 52 ".\Data\ClassTemplates\Proxy\OnObjectCreatedTemplate.tt"
                default:
                    // The same hook receives every association ID that this class does not route
                    // itself.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        #line 1 ".\Data\ClassTemplates\Proxy\OnObjectDeletedTemplate.tt"
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
                                                
            #line 1 ".\Data\ClassTemplates\Proxy\OnObjectDeletedPropertyDictionaryTemplate.tt"
            // The first collection that claims the deleted OID stops the search. Only when none of
            // them claims it does the custom hook run.
            if (_fieldComponentPlacements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            { 
                // Once one collection has claimed the OID, the later collections and the hook are
                // not asked.
                return true;
            }
                                        
            #line 1 ".\Data\ClassTemplates\Proxy\OnObjectDeletedPropertyDictionaryTemplate.tt"
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            { 
                return true;
            }
                                        
            #line 1 ".\Data\ClassTemplates\Proxy\OnObjectDeletedPropertyCollectionTemplate.tt"
            if (_fieldPrecedences.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            { 
                return true;
            }

            #line 1 ".\Data\ClassTemplates\Proxy\OnObjectDeletedPropertyCollectionTemplate.tt"
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            { 
                return true;
            }

            #line 1 ".\Data\ClassTemplates\Proxy\OnObjectDeletedPropertyCollectionTemplate.tt"
            if (_fieldComponentPlacementPairs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            { 
                return true;
            }
                                        
            // When no collection claims the OID, the hook's answer becomes the result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        #line 1 ".\Data\ClassTemplates\Proxy\OnObjectUpdatedTemplate.tt"
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are handled one by one, in the order they arrive in the notification.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet carries its own version, which is passed along with the new value.
                int versionOfProperty = packet.Version;
                switch (packet.PropertyId_Int)
                {
            
        #line 1 ".\Data\ClassTemplates\Proxy\OnObjectUpdatedReferenceCollectionTemplate.tt"
                    case (int)Types::PropertyId.PlacementList_VariantInformationRef:
                        // The server's new OID for the blob is applied together with the property
                        // version. A stale notification can then be recognized by
                        // SetVersionAndUpdateReference.
                        this.SetVersionAndUpdateReference<Business.Objects.Blob>(Types::PropertyId.PlacementList_VariantInformationRef, versionOfProperty, ref _fieldVariantInformation, _fieldVariantInformationId, (long)packet.NewValue);
                        break;
            
        #line 48 ".\Data\ClassTemplates\Proxy\OnObjectUpdatedTemplate.tt"
                    default:
                        // Properties with no case here go to the hook, one packet at a time.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region Namespace navigation

        #line 1144 ".\Data\topLevelTemplate.tt"
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int OID widens to long without loss, so both overloads find the same objects.
            return FindObject((long)nOid);
        }
        #line 1162 ".\Data\topLevelTemplate.tt"
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject nRet = null;

            // The start message is written only at debug level, while the result below is logged
            // on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", (long)nOid, ToString());
            }

            try
            {
                // InternalFindObject checks this object's own OID before searching its
                // sub-objects.
                nRet = InternalFindObject(nOid);
            }
            catch(Exception xe)
            {
                Logger.DoLog("PlacementList.FindObject(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
            finally
            {
                // The finally block logs on every path. After an exception nRet is still null, so
                // the log reads as not found.
                if (nRet != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, nRet.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return nRet;
        }
        #line 1189 ".\Data\topLevelTemplate.tt"
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widens the OID and delegates, so behaviour matches the long overload exactly.
            return FindObjectDeep((long)nOid);
        }
        #line 1207 ".\Data\topLevelTemplate.tt"
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            ProxyArch.Interfaces.IObject nRet = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", (long)nOid, ToString());
            }

            try
            {
                // Delegates to the depth-first search, which may resolve the blob and so call the
                // service.
                nRet = InternalFindObjectDeep(nOid);
            }
            catch(Exception xe)
            {
                Logger.DoLog("PlacementList.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
            finally
            {
                if (nRet != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, nRet.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return nRet;
        }

        #line 1506 ".\Data\topLevelTemplate.tt"
        public override void GetChildServerObjects( bool bOnlyIncludeLoaded,  int nHierarchyLevel,  Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try so that the finally block, which reads
            // dictServerObjects.Count, never sees null.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }

            try
            {
                // The dictionary is shared with the caller and filled in place. Nothing is
                // returned.
                InternalGetChildServerObjects( bOnlyIncludeLoaded,  nHierarchyLevel,  dictServerObjects);
            }
            catch(Exception xe)
            {
                Logger.DoLog("PlacementList.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
            finally
            {
                // The count covers the whole dictionary, including entries the caller put in
                // before this call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,ToString(), dictServerObjects.Count);
            }
        }
        #line 1524 ".\Data\topLevelTemplate.tt"
        public override void GetChildSubObjects( System.Collections.Generic.List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // Thrown before anything is added, so an invalid call leaves no partial results.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }

            try
            {
                // Appends to the caller's list without clearing it first.
                InternalGetChildSubObjects( childObjects);
            }
            catch(Exception xe)
            {
                Logger.DoLog("PlacementList.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
        }

        #line 1542 ".\Data\topLevelTemplate.tt"
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        #line 1560 ".\Data\topLevelTemplate.tt"
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject nRet = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", (long)nServerObjectId, ToString());
            }

            try
            {
                // Searches by server object ID, comparing this object first and then each field in
                // turn.
                nRet = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception xe)
            {
                Logger.DoLog("PlacementList.FindServerObject(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
            finally
            {
                if (nRet != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, nRet.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return nRet;
        }
        #line 1636 ".\Data\topLevelTemplate.tt"
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        #line 1653 ".\Data\topLevelTemplate.tt"
        /// <summary>
        /// Delegates to InternalIsReferencedInHierarchy, which stops at the first field that refers
        /// to nOid.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bRet = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", (long)nOid,  ToString());
            }

            try
            {
                bRet = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception xe)
            {
                Logger.DoLog("PlacementList.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
            finally
            {
                // This result log is written at the default level on every call, unlike the
                // debug-only start message.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", (long)nOid, bRet, ToString());
            }

            return bRet;
        }
        #endregion

        #region Undo

        /// <summary>
        /// Swaps the current value with the one recorded in the operation. Writing the previous
        /// value back into property.Value makes the same operation usable as its own redo. Only the
        /// first property of the operation is handled.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            // The property ID decides which field the undo applies to.
            Types::PropertyId propertyId = property.Id;

            object value = property.Value;

            #line 205 ".\Data\ClassTemplates\Proxy\UndoCoupler.tt"
            // Only local state changes in this branch. No service call is made.
            if (propertyId == Types::PropertyId.PlacementList_VariantInformationRef)
            {
                // Logs the current blob and the one being restored, before any change.
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldVariantInformation?.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");

                // Save the member field data for undo
                Business.Objects.Blob tmpValue = _fieldVariantInformation;

                // The cast requires the recorded value to be a Blob or null.
                _fieldVariantInformation = (Business.Objects.Blob)value;

                if (_fieldVariantInformation != null)
                {
                    // The coupler OID must follow the restored object. Otherwise later lazy
                    // resolution would bring back the value that was just undone.
                    _fieldVariantInformationId.SetOID(_fieldVariantInformation.OID_Long, SessionInstance);
                }
                else
                {
                    _fieldVariantInformationId.SetOID(0, SessionInstance);
                }
                
                // The blob that was current before the undo becomes the value written back below.
                value = tmpValue;
            }
            else
            {
                // Every other property ID is left to OnCustomUndo, whose return value is written
                // back in the same way.
                value = OnCustomUndo(propertyId, value);
            }
            
            // The next undo of this operation then swaps the values back again.
            property.Value = value;
        }
        #endregion

        #region InternalFindObject Functions
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                #line 859 ".\Data\topLevelTemplate.tt"
                // The object itself matches first, before any sub-object is searched.
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Sub-objects are searched by the base class method.
                return InternalFindSubObject(nOid);
        
            }
            catch(Exception xe)
            {
                Logger.DoLog("PlacementList.InternalFindObject(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
        }
        #line 892 ".\Data\topLevelTemplate.tt"
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Depth-first search over the collections and the blob, in field order. The first match
        /// wins, and the custom hook is used only when nothing is found.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                #line 899 ".\Data\topLevelTemplate.tt"
                ProxyArch.Interfaces.IObject retVal = null;
        
                // A match on this object's own OID ends the search before any collection is
                // visited.
                if (OID_Long == nOid)
                {
                    return this;
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalFindObjectDeepPropertyTemplate.tt"
                
                if (_fieldComponentPlacements != null)
                {
                    // The collection proxy has an OID of its own and can itself be the object
                    // searched for.
                    if(_fieldComponentPlacements.OID_Long == nOid)
                    {
                        return _fieldComponentPlacements;
                    }
                    // The collection proxies implement InternalIObject, so the search continues
                    // inside each one.
                    retVal = ((InternalIObject)_fieldComponentPlacements).InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalFindObjectDeepPropertyTemplate.tt"
                
                if (_fieldComments != null)
                {
                    if(_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    retVal = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalFindObjectDeepPropertyTemplate.tt"
                
                if (_fieldPrecedences != null)
                {
                    if(_fieldPrecedences.OID_Long == nOid)
                    {
                        return _fieldPrecedences;
                    }
                    retVal = ((InternalIObject)_fieldPrecedences).InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalFindObjectDeepCollectionCouplerPropertyTemplate.tt"
                
                // Searching may resolve the blob and therefore call the service. A lookup is not
                // guaranteed to stay local.
                if (_fieldVariantInformation == null && _fieldVariantInformationId.IsLoaded)
                {
                    _fieldVariantInformation = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.Blob>(SessionInstance, _fieldVariantInformationId);
                }

                
                if (_fieldVariantInformation != null)
                {
                    if(_fieldVariantInformation.OID_Long == nOid)
                    {
                        return _fieldVariantInformation;
                    }
                    retVal = ((InternalIObject)_fieldVariantInformation).InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalFindObjectDeepPropertyTemplate.tt"
                
                if (_fieldExternalLinks != null)
                {
                    if(_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    retVal = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalFindObjectDeepPropertyTemplate.tt"
                
                if (_fieldComponentPlacementPairs != null)
                {
                    if(_fieldComponentPlacementPairs.OID_Long == nOid)
                    {
                        return _fieldComponentPlacementPairs;
                    }
                    retVal = ((InternalIObject)_fieldComponentPlacementPairs).InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                
        #line 980 ".\Data\topLevelTemplate.tt"
                // Only reached when no field matched. Whatever the hook returns, including null,
                // is the result.
                retVal = OnInternalFindObjectDeep(nOid);
                return retVal;
        
            }
            catch(Exception xe)
            {
                Logger.DoLog("PlacementList.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
        }
        #endregion

        #region InternalFindServerObject Functions
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                #line 1010 ".\Data\topLevelTemplate.tt"
                ProxyArch.Interfaces.IObject retVal = null;
        
                // This object's own OID is compared first.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalFindServerObjectPropertyTemplate.tt"
                if (_fieldComponentPlacements != null)
                {
                    // Unlike the deep search, the collection proxies' own OIDs are not compared
                    // here. Only their contents are searched.
                    retVal = ((InternalIObject)_fieldComponentPlacements).InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalFindServerObjectPropertyTemplate.tt"
                if (_fieldComments != null)
                {
                    retVal = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalFindServerObjectPropertyTemplate.tt"
                if (_fieldPrecedences != null)
                {
                    retVal = ((InternalIObject)_fieldPrecedences).InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                
        #line 88 ".\Data\ClassTemplates\Proxy\InternalFindServerObjectCouplerPropertyTemplate.tt"
                // Matches on the coupler OID without resolving the blob first. The blob is loaded
                // only when it is the object being searched for.
                if (_fieldVariantInformationId.IsLoaded && _fieldVariantInformationId.OID == nServerObjectId)
                {
                    if (_fieldVariantInformation == null)
                    {
                        _fieldVariantInformation = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.Blob>(SessionInstance, _fieldVariantInformationId);
                    }
                    // Logs the type of the found blob. Resolving above ensures the field is not
                    // null here.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldVariantInformation.ObjectType);
                    return _fieldVariantInformation;
                }

                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalFindServerObjectPropertyTemplate.tt"
                if (_fieldExternalLinks != null)
                {
                    retVal = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalFindServerObjectPropertyTemplate.tt"
                if (_fieldComponentPlacementPairs != null)
                {
                    retVal = ((InternalIObject)_fieldComponentPlacementPairs).InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                
        #line 1076 ".\Data\topLevelTemplate.tt"
                // Falls back to the hook when no field holds the server object.
                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal;
        
            }
            catch(Exception xe)
            {
                Logger.DoLog("PlacementList.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects Functions
        public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded,  int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are recorded one level deeper than this object. For example, a call
                // with level 2 records the blob at level 3.
                nHierarchyLevel++;
                #line 1105 ".\Data\topLevelTemplate.tt"
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalGetChildServerObjectsPropertyTemplate.tt"
                // Resource collections are skipped, so nothing below them is reported.
                if (_fieldComponentPlacements != null && !_fieldComponentPlacements.IsResourceObject)
                {
                    ((InternalIObject)_fieldComponentPlacements).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalGetChildServerObjectsPropertyTemplate.tt"
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalGetChildServerObjectsPropertyTemplate.tt"
                if (_fieldPrecedences != null && !_fieldPrecedences.IsResourceObject)
                {
                    ((InternalIObject)_fieldPrecedences).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalGetChildServerObjectsCouplerPropertyTemplate.tt"
                // When bOnlyIncludeLoaded is true, a blob that has not yet been resolved is
                // skipped instead of being loaded.
                if (!bOnlyIncludeLoaded && _fieldVariantInformation == null && _fieldVariantInformationId.IsLoaded)
                {
                    _fieldVariantInformation = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.Blob>(SessionInstance, _fieldVariantInformationId);
                }
                
                // Only a blob that is a server object is recorded and descended into.
                if (_fieldVariantInformation != null && _fieldVariantInformation.IsServerObject)
                {
                    // The same blob can be reached through several parents. The first level
                    // recorded for it is kept, and adding it again would throw.
                    if (!dictServerObjects.ContainsKey(_fieldVariantInformation))
                    {
                        dictServerObjects.Add(_fieldVariantInformation, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldVariantInformation).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalGetChildServerObjectsPropertyTemplate.tt"
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalGetChildServerObjectsPropertyTemplate.tt"
                if (_fieldComponentPlacementPairs != null && !_fieldComponentPlacementPairs.IsResourceObject)
                {
                    ((InternalIObject)_fieldComponentPlacementPairs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                #line 1122 ".\Data\topLevelTemplate.tt"
                // The hook can add further objects at the same, already increased level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        
            }
            catch(Exception xe)
            {
                Logger.DoLog("PlacementList.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
        }
        #endregion
        #region InternalGetChildSubObjects Functions
        public override void InternalGetChildSubObjects( System.Collections.Generic.List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                #line 1142 ".\Data\topLevelTemplate.tt"
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalGetChildSubObjectsPropertyTemplate.tt"
                // Resource collections and named collections are skipped. The VariantInformation
                // blob is not visited in this walk.
                if (_fieldComponentPlacements != null && !_fieldComponentPlacements.IsResourceObject && !_fieldComponentPlacements.IsNamedObject)
                {
                    ((InternalIObject)_fieldComponentPlacements).InternalGetChildSubObjects(childObjects);
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalGetChildSubObjectsPropertyTemplate.tt"
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalGetChildSubObjectsPropertyTemplate.tt"
                if (_fieldPrecedences != null && !_fieldPrecedences.IsResourceObject && !_fieldPrecedences.IsNamedObject)
                {
                    ((InternalIObject)_fieldPrecedences).InternalGetChildSubObjects(childObjects);
                }


                #line 1 ".\Data\ClassTemplates\Proxy\InternalGetChildSubObjectsPropertyTemplate.tt"
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalGetChildSubObjectsPropertyTemplate.tt"
                if (_fieldComponentPlacementPairs != null && !_fieldComponentPlacementPairs.IsResourceObject && !_fieldComponentPlacementPairs.IsNamedObject)
                {
                    ((InternalIObject)_fieldComponentPlacementPairs).InternalGetChildSubObjects(childObjects);
                }
              #line 1147 ".\Data\topLevelTemplate.tt"
                // Called after every collection has been visited, so the hook appends after them.
                OnInternalGetChildSubObjects(childObjects);    
        
            }
            catch(Exception xe)
            {
                Logger.DoLog("PlacementList.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
        }
        #endregion
        #region InternalIsReferencedInHierarchy Functions
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                #line 1170 ".\Data\topLevelTemplate.tt"
                // The object counts as referenced in its own hierarchy when the OID is its own.
                if (OID_Long == nOid)
                {
                    return true;
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalIsReferencedPropertyTemplate.tt"
                
                if (_fieldComponentPlacements != null)
                {
                    // A collection proxy whose own OID matches counts as a reference, even before
                    // its contents are checked.
                    if (_fieldComponentPlacements.OID_Long == nOid)
                    {
                        return true;
                    }
                    // Otherwise the collection's contents are searched recursively.
                    if (((InternalIObject)_fieldComponentPlacements).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalIsReferencedPropertyTemplate.tt"
                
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
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalIsReferencedPropertyTemplate.tt"
                
                if (_fieldPrecedences != null)
                {
                    if (_fieldPrecedences.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldPrecedences).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalIsReferencedPropertyTemplate.tt"
                
                // Only a blob that is already resolved is checked here. An unresolved coupler is
                // not followed.
                if (_fieldVariantInformation != null)
                {
                    if (_fieldVariantInformation.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldVariantInformation).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalIsReferencedPropertyTemplate.tt"
                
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
                
        #line 1 ".\Data\ClassTemplates\Proxy\InternalIsReferencedPropertyTemplate.tt"
                
                if (_fieldComponentPlacementPairs != null)
                {
                    if (_fieldComponentPlacementPairs.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldComponentPlacementPairs).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #line 1206 ".\Data\topLevelTemplate.tt"
                // The hook decides only when no field referred to nOid.
                return OnInternalIsReferencedInHierarchy(nOid);
        
            }
            catch(Exception xe)
            {
                Logger.DoLog("PlacementList.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, xe);
                throw;
            }
        }
        #endregion

    }
}
