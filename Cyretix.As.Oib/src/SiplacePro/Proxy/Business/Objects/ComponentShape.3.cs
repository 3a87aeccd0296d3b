using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.MetaDataClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy class, which uses the interfaces and classes of package "Contracts".
    /// Furthermore the class handles the communication to the service.
    /// It has an implicit caching.
    /// </summary>
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
        #region Independent Constructors

        /// <summary>
        /// Default constructor, in order to know where to safe the new object.
        /// New object in a special folder.
        /// </summary>
        /// <param name="folder">Folder to safe the new object to.</param>
        /// <param name="session">The session instance to use.</param>
        public ComponentShape(Folder folder, Session session)
            : base(session)
        {
            // Creation runs inside a session transaction that is committed only after the retry
            // loop; an exception escaping the loop skips Commit and the using block disposes the
            // transaction.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int nAttempt = 0;
                // The lock keeps concurrent calls on this object from interleaving their retry
                // loops and LoadData calls.
                lock (LockObject)
                {
                    // If all attempts fail through communication errors, the loop ends without an
                    // exception and the transaction is still committed, leaving this object
                    // without loaded data.
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                continue;
                            }

                            // Creates the shape on the server directly in the given folder and
                            // fills this proxy from the returned data.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ComponentShape(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Constructor, a new object with a name.
        /// </summary>
        /// <param name="strName">Posible new object name. Uniqueness can be issued by the server.</param>
        /// <param name="strUserText">User text of the profile.</param>
        /// <param name="session">The session instance to use.</param>
        public ComponentShape(string strName, string strUserText, Session session)
            : base(session)
        {
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int nAttempt = 0;
                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                continue;
                            }
                            // Without a folder argument, the new shape is created in the session's
                            // temporary folder for component shapes; the folder is fetched again
                            // on each attempt.
                            long lOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentShape).OID_Long;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(lOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ComponentShape(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Constructor, a new object with a name and a user text in a special folder.
        /// </summary>
        /// <param name="folder">Folder to safe the new object to.</param>
        /// <param name="strName">Posible new object name. Uniqueness can be issued by the server.</param>
        /// <param name="strUserText">User text of the new object.</param>
        /// <param name="session">The session instance to use.</param>
        public ComponentShape(Folder folder, string strName, string strUserText, Session session)
            : base(session)
        {
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int nAttempt = 0;
                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                continue;
                            }
                            // The name is only a suggestion; the server may change it to keep
                            // names unique.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Constructor, a new object with a name in a special folder.
        /// </summary>
        /// <param name="folder">Folder to safe the new object to.</param>
        /// <param name="strName">Posible new object name. Uniqueness can be issued by the server.</param>
        /// <param name="session">The session instance to use.</param>
        public ComponentShape(Folder folder, string strName, Session session)
            : base(session)
        {
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int nAttempt = 0;
                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                continue;
                            }
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }
        #endregion
        #region Independent LoadingConstructors

        /// <summary>
        /// Loading constructors read an existing object and, unlike the creating constructors, open
        /// no transaction.
        /// </summary>
        internal ComponentShape(long nOid, Session session)
            : base(session)
        {
            // Loading by id goes through the same retry loop as creation; failure after all
            // attempts leaves the object unloaded without an exception.
            Load(nOid);
        }
        internal ComponentShape(string strPath, Session session)
            : base(session)
        {
            // Loads the shape found at the given path.
            Load(strPath);
        }
        internal ComponentShape(Contracts.Data.Business.Objects.ComponentShape data, Session session)
            : base(session)
        {
            LoadData(data);
        }

        internal ComponentShape(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            // The data contract is cast through object because the base type has no compile-time
            // conversion to ComponentShape; if the server sent another shape type this throws
            // InvalidCastException.
            LoadData((Contracts.Data.Business.Objects.ComponentShape)(object)data);
        }
        /// <summary>
        /// Constructor, LoadMultiple is called and the list of the structured loaded objects returned.
        /// </summary>
        /// <param name="idsOfObjects">List of requested objects long(OID) as a list</param>
        /// <param name="session">The session instance to use.</param>
        /// <returns>Structured collection of ComponentShapes from data arrived from the server</returns>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Result holds cached objects first, then those created from the service reply; an id
            // the server does not return is simply absent, never mapped to null.
            var loadedObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Contracts.Data.Business.Objects.ComponentShape> tempDictionary = null;
            //
            // Try to find as many objects as possible in the local cache.
            // We check every Id of the requested objects whether there is any entry in the local cache.
            var counter = 0;
            foreach (var id in idsOfObjects)
            {
                // potential cache-hit
                var serverObject = session.ObjectCache.GetServerObject(id);
                var instanceOfComponentShape = serverObject as ComponentShape;
                if (instanceOfComponentShape != null)
                {
                    // Add throws ArgumentException if the same id appears twice in the request,
                    // since the dictionary keys must be unique.
                    loadedObjects.Add(id, instanceOfComponentShape);
                }
            }
            //
            // Remove all Ids of objects which are already present (cached) from the list with requested Ids.
            foreach (var idOfObjectAlreadyLoadedBefore in loadedObjects)
            {
                // This mutates the caller's list: on return it holds only the ids that were not
                // found in the cache, so callers must not reuse it as the full request.
                idsOfObjects.Remove(idOfObjectAlreadyLoadedBefore.Key);
            }
            //
            // All requested objects were already loaded before (cached) so we do not need to call the service.
            // This should save some time - because we do not need to read from the database server.
            if (idsOfObjects.Count <= 0) return loadedObjects;
            //
            // Execute the service call.
            while (counter < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the session is initializing, the alive check is skipped so the call is
                    // tried even if the service is not yet marked alive.
                    if ((!session.IsServiceAlive) && (!session.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref counter);
                        // continue re-checks the loop bound; ForceCheckAlive must advance the
                        // counter or set the service alive, otherwise this loop would not end.
                        continue;
                    }

                    tempDictionary = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentShape>(
                        "IComponentShape", session).LoadMultiple(idsOfObjects);
                    // A successful call marks the service alive again, so later calls skip the
                    // forced alive check.
                    session.IsServiceAlive = true;

                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, session);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, session);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(
                        "ComponentShape.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!",
                        Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            //
            // Create ServerObjects within the loaded objects after service call.
            if (tempDictionary != null)
            {
                foreach (var item in tempDictionary)
                {
                    // Entries whose value is not an ObjectBase (for example null) are skipped, so
                    // the result can hold fewer entries than ids requested.
                    var data = item.Value as Contracts.Data.Architecture.BaseClasses.ObjectBase;
                    if (data != null)
                    {
                        var serverObject = new ComponentShape(item.Value, session);
                        loadedObjects.Add(item.Key, serverObject);
                    }
                }
            }
            return loadedObjects;
        }

        /// <summary>
        /// Loads the object with the long(OID) given as a parameter into this object)
        /// </summary>
        /// <param name="nOid">Id of object</param>
        private void Load(long nOid)
        {
            int nAttempt = 0;
            lock (LockObject)
            {
                // Each retry issues a fresh channel request; nothing from a failed attempt is
                // kept.
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            continue;
                        }
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The log text names an int parameter although the id is a long.
                        Logger.DoLog("ComponentShape.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the object with the string given as a parameter into this object)
        /// </summary>
        /// <param name="strPath">Name (Path) of object</param>
        private void Load(string strPath)
        {
            int nAttempt = 0;
            lock (LockObject)
            {
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            continue;
                        }
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ComponentShape.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion


        #region Classheaderfile generated code (please leave unchanged)

        /// <exclude />
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of another type is ignored silently rather than throwing, leaving the current
            // state unchanged.
            var dataOb = data as Contracts.Data.Business.Objects.ComponentShape;
            if (dataOb != null)
            {
                LoadData(dataOb);
            }
        }


        #endregion

    }
}
