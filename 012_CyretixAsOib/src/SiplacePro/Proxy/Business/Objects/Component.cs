/*
 * Builds a Component proxy whose state comes from the server channel, either by asking the server
 * to create a new component or by loading an existing one. The public constructors create: they
 * use the given folder's OID, or the session's temporary folder for the Component type when no
 * folder is passed, plus an optional name and user text. The internal constructors load by OID or
 * path, or take data already fetched. Every remote call runs the same retry loop, in which
 * ReliableChannelHelper changes the shared nRetryCount by reference. The public constructors wrap
 * that loop in a TransactionScope that is committed afterwards.
 */
using System;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Proxy;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Component
    /// </summary>
    public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase
    {
        #region c'tors
        /// <summary>
        /// Default c'tor
        /// </summary>
        /// <param name="session">The session.</param>
        public Component(ProxyArch.Objects.Session session) :
            base(session)
        {
            // The scope spans the whole retry loop, so all attempts belong to one transaction; if
            // an exception escapes the loop, the using block disposes sco without reaching Commit.
            using (var sco = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // The for header has no increment: nRetryCount changes only through the ref
                // argument passed to ForceCheckAlive or HandleCommunicationError, so those calls
                // alone decide when MaxNumberOfRetryAttempts is reached, while a successful call
                // leaves through break.
                for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // While the session is still initializing, the liveness flag is ignored
                        // and the server is called directly; otherwise a session marked dead gets
                        // a liveness check first, and continue restarts the loop so the flag is
                        // tested again before any server call.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }

                        // Fetching the temporary folder is inside the try, so a communication or
                        // socket failure here is retried in the same way as a failure of the
                        // create call itself.
                        var nFolder = SessionInstance.GetTempFolder(ObjectServerType.Component).OID_Long;

                        // The server creates the component in that folder and its returned data is
                        // handed to LoadData; if the call throws, LoadData is not reached for this
                        // attempt.
                        LoadData(GetChannel().CreateFromFolder_Long(nFolder));

                        // Setting the flag after a successful call lets later operations on the
                        // same session skip the liveness check at the top of their loops.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication and socket errors are both treated as retryable: the
                        // helper receives the count by reference, and the loop tries again while
                        // the count stays below MaxNumberOfRetryAttempts.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged with the constructor's signature and
                        // rethrown with throw;, which keeps the original stack trace and ends the
                        // retries at once.
                        Logger.DoLog("Component(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Commit is reached whenever the loop ends without throwing; the loop itself
                // throws nothing when the count reaches its limit, so a run that used up its
                // attempts also arrives here.
                sco.Commit();
            }
        }

        /// <summary>
        /// C'tor for given ProxyBiz.Folder
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="session">The session.</param>
        public Component(ProxyBiz.Folder folder, ProxyArch.Objects.Session session) :
            base(session)
        {
            // Same create-and-retry pattern as the first constructor, except that the caller's
            // folder replaces the session's temporary folder.
            using (var sco = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }

                        // folder is dereferenced inside the try, so a null folder throws
                        // NullReferenceException, which falls into the general catch and is logged
                        // and rethrown rather than retried.
                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Component(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                sco.Commit();
            }
        }

        //──────────────────────────────────────────────────────────────────────────

        /// <summary>
        /// Creates the specified Data.Business.Component
        /// </summary>
        /// <param name="strName">Name of the object.</param>
        /// <param name="strUserText">The user text.</param>
        /// <param name="session">The session.</param>
        public Component(string strName, string strUserText, ProxyArch.Objects.Session session) :
            base(session)
        {
            // This variant names the new object and sets its user text, while still placing it in
            // the session's temporary folder for components.
            using (var sco = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // Each attempt repeats the folder lookup, so a retry after a dropped connection
                // asks for the temporary folder again.
                for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }

                        var nFolder = SessionInstance.GetTempFolder(ObjectServerType.Component).OID_Long;

                        // Name and user text travel with the create request, so the server-side
                        // object carries them from the start; neither string is checked before it
                        // is sent.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolder, strName, strUserText));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Component(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                sco.Commit();
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Component" /> class.
        /// </summary>
        /// <param name="folder">ProxyBiz.Folder</param>
        /// <param name="strName">Name of the object.</param>
        /// <param name="strUserText">The user text.</param>
        /// <param name="session">The session.</param>
        public Component(ProxyBiz.Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session) :
            base(session)
        {
            using (var sco = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }

                        // Combines the two previous variants: an explicit folder plus name and
                        // user text in a single create call.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Component(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                sco.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Component" /> class.
        /// </summary>
        /// <param name="folder">ProxyBiz.Folder</param>
        /// <param name="strName">Name of the object.</param>
        /// <param name="session">The session.</param>
        public Component(ProxyBiz.Folder folder, string strName, ProxyArch.Objects.Session session) :
            base(session)
        {
            using (var sco = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }

                        // Name only, without user text: CreateFromFolderWithName_Long is used
                        // instead of the user-text overload.
                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Component(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                sco.Commit();
            }
        }
        #endregion

        #region Internal c'tors
        /// <summary>
        /// c'tor for known id
        /// </summary>
        /// <param name="nOid">The Oid.</param>
        /// <param name="session">The session.</param>
        internal Component(long nOid, ProxyArch.Objects.Session session) :
            base(session)
        {
            // Loads an existing object instead of creating one; unlike the public constructors, no
            // TransactionScope is opened around it.
            Load(nOid);
        }

        /// <summary>
        /// c'tor for known path
        /// </summary>
        /// <param name="strPath">The full qualified path, e.g. ".System".</param>
        /// <param name="session">The session.</param>
        internal Component(string strPath, ProxyArch.Objects.Session session) :
            base(session)
        {
            // The path is passed to the server as given; Load(string) does no parsing or
            // validation of its own.
            Load(strPath);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Component" /> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="session">The session.</param>
        internal Component(Data.Business.Objects.Component data, ProxyArch.Objects.Session session) :
            base(session)
        {
            // Uses data already fetched by the caller, so no server call and no retry loop are
            // involved.
            LoadData(data);
        }

        /// <summary>
        /// c'tor with an Data.Architecture.NamedObject
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="session">The session.</param>
        internal Component(Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) :
            base(session)
        {
            // The cast through object compiles for any NamedObjectBase and is checked at run time:
            // data that is not a component throws InvalidCastException, while null passes through
            // as null. LoadDataFromBase below uses as instead and ignores such data.
            LoadData((Data.Business.Objects.Component)(object)data);
        }
        #endregion

        #region Load()
        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="nOid">The Oid.</param>
        private void Load(long nOid)
        {
            // Same retry rules as the constructors but without a transaction scope; a failed
            // attempt simply loops again while nRetryCount is below the limit.
            for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        continue;
                    }

                    // LoadNi_Long fetches the object with the given OID, and its result goes to
                    // LoadData just as a create result does.
                    LoadData(GetChannel().LoadNi_Long(nOid));

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Logging and then rethrowing lets the caller of the internal constructor see
                    // the original exception.
                    Logger.DoLog("Component.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        //──────────────────────────────────────────────────────────────────────────

        /// <summary>
        /// Loads the data for the given path.
        /// </summary>
        /// <param name="strPath">The full qualified path, e.g. ".System".</param>
        private void Load(string strPath)
        {
            // Counterpart of Load(long) keyed by path; if the attempts run out, the method returns
            // without calling LoadData and without raising an exception of its own.
            for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        continue;
                    }

                    // The path overload LoadNi is called here, not LoadNi_Long.
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Component.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        #region LoadDataFromBase()
        /// <summary>
        /// Loads the data if it is component data.
        /// </summary>
        /// <param name="data">The data.</param>
        internal override void LoadDataFromBase(Data.Architecture.BaseClasses.ObjectBase data)
        {
            // as yields null both for data of any other type and for null input, so in either case
            // the method does nothing instead of throwing.
            var dataBase = data as Data.Business.Objects.Component;

            if (dataBase != null)
            {
                // Being an override, this can be reached through a ServerObjectBase reference with
                // any ObjectBase, which is why the type test guards the typed LoadData call.
                LoadData(dataBase);
            }
        }
        #endregion
    }
}
