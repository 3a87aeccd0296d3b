/*
 * Client-side proxy for a board object held on a remote server. Each constructor either fetches a
 * data contract over the IBoard channel or receives one, and passes it to LoadData. LoadData
 * copies the scalar values, reuses or creates the two BoardSide children, and rebuilds the
 * Comments dictionary proxy and the ExternalLinks list proxy. Property setters send the new value
 * to the server first, then record the old value with RollbackManager and update the local field,
 * so Undo can later swap it back. Nearly every remote call runs inside the same retry loop, which
 * is gated by the session's IsServiceAlive and IsInitializing flags. Server notifications either
 * update fields by PropertyId or are routed to the collection proxies, and the search methods walk
 * the four children in a fixed order: top side, bottom side, comments, external links.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Notification = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Contract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ArchData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{  
    /// <summary>
    /// Class representing the SPI Board object instance.<br></br>
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework")]
    public sealed class Board : ProxyArch.BaseClasses.ServerObjectBase, IReferableNamedObject, ProxyArch.Interfaces.IObject, IDeserializationCallback, IProxy, ProxyArch.Interfaces.IUndo
    {
        #region Fields

        /// <summary>
        /// Child proxies for the two board sides. LoadData sets them to null when the incoming
        /// contract has no side. It keeps the existing instance when the OID and object type still
        /// match, so references held by callers stay valid across reloads.
        /// </summary>
        private BoardSide _fieldTopSide;
        private BoardSide _fieldBottomSide;
        /// <summary>
        /// Created on the first LoadData and kept for the object's lifetime; later loads only add
        /// or remove entries. ProcessCreateNotification and ProcessDeleteSubObjectNotification
        /// dereference it without a null check, so LoadData must have run before any notification
        /// reaches this object.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Like the comments field, this is created once in LoadData and later synchronised in
        /// place with SyncInternal. The delete-notification path also assumes it is already
        /// non-null.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Unlike the other scalar fields, this flag is not assigned in LoadData. It is filled by
        /// the OnLoadData hook and by OnCustomProcessUpdateNotification, and its undo goes through
        /// OnCustomUndo.
        /// </summary>
        private bool _fieldAllowReducedFiducialMeasurementSteps = true;
        /// <summary>
        /// The initial values of this field and the next seven match the DefaultValue attributes on
        /// their properties. They only apply until the first LoadData overwrites them from the
        /// server contract.
        /// </summary>
        private double _fieldLength = 50d;
        private double _fieldWidth = 50d;
        private double _fieldHeight = 1.5;
        private bool _fieldIsWorkHoldingDevice = false;
        private bool _fieldUsePanelOffsetForInkspots = true;
        private bool _fieldRequiresTraceInformation = false;
        private bool _fieldRequiresPCBBarcodeForTraceability = false;
        /// <summary>
        /// Held as the proxy enum. LoadData converts it from the contract's integer
        /// EnforcedFiducialCount_Int, and the setter converts it back to int before sending it.
        /// </summary>
        private EnforcedFiducialCount _fieldEnforcedFiducialCount = ProxyBizTypes.EnforcedFiducialCount.Undefined;

        #endregion

        /// <summary>
        /// Returns the same instance typed as its named-object base. Model(false) keeps this view
        /// out of the property model, unlike the Model(true) data properties.
        /// </summary>
        [Model(false)]
        public ProxyArch.BaseClasses.NamedObjectBase AsNamedObjectBase
        {
            get { return this; }
        }

        /// <summary>
        /// User comment.
        /// </summary>
        /// <remarks>Equivalent information can be found under property Identity.UserText.</remarks>
        public string Comment
        {
            // No separate field is kept: reading and writing the comment go straight through to
            // the Identity object, so both stay the same value.
            get { return Identity.UserText; }
            set { Identity.UserText = value; }
        }

        #region CTOR/DTOR

        /// <summary>
        /// This constructor creates a new board in the session's temporary board folder. It uses
        /// the SessionInstance set up by the implicit base constructor, which is why it is marked
        /// obsolete in favour of the overload that takes an explicit session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(ProxyArch.Session session) if you are connecting to more than one adapter.")]        
        public Board() 
        {
            // The scope is committed only after the loop finishes. Any exception that escapes the
            // loop, including the rethrown non-communication ones, leaves the using block without
            // calling Commit.
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // There is no increment of this counter inside the loop. It is passed by reference
                // to ReliableChannelHelper, so those helpers are what move the loop toward its
                // MaxNumberOfRetryAttempts bound.
                int retries = 0;

                // Each pass either makes the real call and breaks out, or lets a helper record a
                // failed attempt; in the second case the loop tries again.
                while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is flagged as not alive, and the session is not in its
                        // initializing phase, the create call is skipped and a liveness check is
                        // made instead. The next iteration then re-tests the flag.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                        else
                        {
                            // With no folder supplied, the new board's parent is the session's
                            // temporary folder for the Board server type. That folder's OID is
                            // looked up on each attempt.
                            int folderOid = this.SessionInstance.GetTempFolder(ObjectServerType.Board).OID;

                            // The server creates the object and returns its data contract.
                            // LoadData then populates this proxy and registers it in the session's
                            // object cache.
                            LoadData(GetChannel().CreateFromFolder(folderOid));

                            // A successful round trip marks the service alive again, so later
                            // calls on this session skip the liveness check.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (CommunicationException exc)                  // for WCF errors  
                    {
                        // WCF communication failures are not rethrown here. The helper receives
                        // the retry counter by reference together with the session, and the loop
                        // continues.
                        ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                    } catch(Exception exc)
                    {
                        // Any other exception type is not retried: it is logged at error level and
                        // rethrown unchanged, which also skips the transaction commit.
                        Logger.DoLog("Board(): Got exception!", Logger.LogLevel.Error,exc);

                        throw;
                    }
                }

                // Reached only after a break or after the retry bound is hit; it closes the
                // transaction that was opened around the whole creation.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Same flow as the parameterless constructor, but the new board is created in the given
        /// folder. folder.OID is read on every attempt, so a null folder raises an exception that
        /// is not retried.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]        
        public Board(Folder folder) 
        {
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retries = 0;

                while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                        else
                        {
                            // Creates the board under the supplied folder and loads the returned
                            // contract into this proxy.
                            LoadData(GetChannel().CreateFromFolder(folder.OID)); 
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (CommunicationException exc)                  // for WCF errors  
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                    } catch(Exception exc)
                    {
                        Logger.DoLog("Board(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error,exc);

                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Creates a board with the given name and user text in the session's temporary board
        /// folder, using the implicit default session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")] 
        public Board(string strName, string strUserText) 
        {
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retries = 0;

                while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        else
                        {
                            int folderOid = this.SessionInstance.GetTempFolder(ObjectServerType.Board).OID;

                            // The server receives the folder OID, the name and the user text
                            // together, so the object is named at creation rather than through a
                            // later property set.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(folderOid, strName, strUserText));

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)                  // for WCF errors  
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch(Exception exc)
                    {
                        Logger.DoLog("Board(string strName,string strUserText): Got exception!", Logger.LogLevel.Error,exc);

                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }


        /// <summary>
        /// Combines an explicit folder with a name and user text. It still relies on the implicit
        /// default session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Board(Folder folder, string strName, string strUserText) 
        {
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retries = 0;

                while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        else
                        {
                            // Name and user text are passed straight to the server; this proxy
                            // applies no validation of its own.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)                  // for WCF errors  
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch(Exception exc)
                    {
                        Logger.DoLog("Board(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error,exc);

                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }
		
		/// <summary>
		/// Variant that sets only the name. It uses CreateFromFolderWithName, and the user text is
		/// left to whatever the server assigns.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Board(Folder folder, string strName) 
        {
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retries = 0;

                while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        else
                        {
                            // Creates the named board under the given folder and loads the
                            // returned contract.
                            LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)                  // for WCF errors  
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch(Exception exc)
                    {
                        Logger.DoLog("Board(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error,exc);

                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Preferred constructor when more than one session exists. The session passed in goes to
        /// the base constructor, so every SessionInstance reference below, including the
        /// temporary-folder lookup and the channel, belongs to that session.
        /// </summary>
        public Board(ProxyArch.Objects.Session session)
            : base(session)
        {
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retries = 0;

                while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                        else
                        {
                            // The temporary folder is resolved per session, so boards created
                            // through different sessions land in each session's own folder.
                            int folderOid = this.SessionInstance.GetTempFolder(ObjectServerType.Board).OID;

                            LoadData(GetChannel().CreateFromFolder(folderOid));

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (CommunicationException exc)                  // for WCF errors  
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                    } catch(Exception exc)
                    {
                        Logger.DoLog("Board(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error,exc);

                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Explicit-session counterpart of Board(Folder). The folder is assumed to belong to the
        /// same session, since only its OID is sent to that session's channel.
        /// </summary>
        public Board(Folder folder, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retries = 0;

                while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                        else
                        {
                            LoadData(GetChannel().CreateFromFolder(folder.OID));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (CommunicationException exc)                  // for WCF errors  
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                    } catch(Exception exc)
                    {
                        Logger.DoLog("Board(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error,exc);

                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }
        /// <summary>
        /// Explicit-session counterpart of the name and user-text constructor. The object is
        /// created in the temporary board folder of the given session.
        /// </summary>
        public Board(string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retries = 0;

                while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        else
                        {
                            int folderOid = this.SessionInstance.GetTempFolder(ObjectServerType.Board).OID;

                            LoadData(GetChannel().CreateFromFolderWithNameUserText(folderOid, strName, strUserText));

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)                  // for WCF errors  
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch(Exception exc)
                    {
                        Logger.DoLog("Board(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error,exc);

                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Explicit-session constructor taking folder, name and user text. Creation and loading
        /// happen in one transaction on the given session.
        /// </summary>
        public Board(Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retries = 0;

                while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)                  // for WCF errors  
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch(Exception exc)
                    {
                        Logger.DoLog("Board(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error,exc);

                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Explicit-session constructor taking folder and name only. No user text is sent.
        /// </summary>
        public Board(Folder folder, string strName, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retries = 0;

                while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exc)                  // for WCF errors  
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, exc, this.SessionInstance);
                    }
                    catch(Exception exc)
                    {
                        Logger.DoLog("Board(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error,exc);

                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Used inside the proxy layer to materialise an existing board by OID. Unlike the public
        /// constructors it opens no transaction scope, because loading does not change server data.
        /// </summary>
        internal Board(int nOid, ProxyArch.Objects.Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads an existing board by its path string. It goes through the same retry logic as the
        /// OID variant.
        /// </summary>
        internal Board(string strPath, ProxyArch.Objects.Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Wraps a contract that has already been fetched. No server call is made, so this path
        /// bypasses the retry loop completely.
        /// </summary>
        internal Board(Contract.Board data, ProxyArch.Objects.Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The cast to Contract.Board throws InvalidCastException if data is some other
        /// named-object contract. It is not an as-cast, unlike LoadDataFromBase.
        /// </summary>
        internal Board(DataBase.NamedObjectBase data, ProxyArch.Objects.Session session)
            : base(session)
        {
            LoadData((Contract.Board)data);
        }
        #endregion

        #region Load methods

        /// <summary>
        /// Fetches the board contract by OID inside the retry loop. This is the read-only
        /// counterpart of the constructors' create loop, and it returns from inside the loop
        /// instead of breaking.
        /// </summary>
        private void Load(int nOid)
        {
            int retries = 0;

            while(retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                    else
                    {
                        // LoadNi is the server read used by both Load overloads and by Reload. Its
                        // result goes straight into LoadData.
                        LoadData(GetChannel().LoadNi(nOid));
                        this.SessionInstance.IsServiceAlive = true;

                        return;
                    }
                } catch (CommunicationException exc)                  // for WCF errors  
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        } catch(Exception exc)
        {
                            Logger.DoLog("Board.Load(int nOid): Got exception!", Logger.LogLevel.Error,exc);

                            throw;
                        }
            }
        }

        /// <summary>
        /// Same retry pattern as Load(int), but the board is identified by its path.
        /// </summary>
        private void Load(string strPath)
        {
            int retries = 0;

            while(retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                    else
                    {
                        // A path lookup returns the same contract type as an OID lookup, so both
                        // load paths share LoadData.
                        LoadData(GetChannel().LoadNi(strPath));
                        this.SessionInstance.IsServiceAlive = true;

                        return;
                    }
                } catch (CommunicationException exc)                  // for WCF errors  
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        } catch(Exception exc)
        {
                            Logger.DoLog("Board.Load(string strPath): Got exception!", Logger.LogLevel.Error,exc);

                            throw;
                        }
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Entry point for the base class when it holds a generic ObjectBase contract. Contracts of
        /// any other type are silently ignored because of the as-cast, so only Contract.Board data
        /// changes this proxy.
        /// </summary>
        internal override void LoadDataFromBase(DataBase.ObjectBase data)
        {
            Contract.Board castData = data as Contract.Board;
            if(castData != null)
            {
                LoadData(castData);
            }
        }

        /// <summary>
        /// Central step that copies a server contract into this proxy. Constructors, Load, Reload
        /// and ReloadInitialize all use it, and it is written so that it can run again on an
        /// already loaded instance. The first call creates the collection proxies; later calls
        /// reconcile them in place.
        /// </summary>
        internal void LoadData(Contract.Board data)
        {
            // The whole load runs under LockObject, so concurrent loads of the same proxy cannot
            // interleave their field and collection updates.
            lock (LockObject)
            {
                Logger.DoLog("Loading Board with OID: {0}", data.OID);

                // Resource objects are loaded once. A second LoadData on a loaded resource object
                // returns before touching any state, including IsLoaded.
                if(IsLoaded && IsResourceObject)
                    return;
                    
                // IsLoaded stays false for the rest of the load and is set to true only at the
                // very end. An exception in between leaves the object marked as not loaded.
                IsLoaded = false;
                // A negative OID is translated through the session's MapOids table, when an entry
                // exists, before it is used. The incoming contract is modified in place, so the
                // caller's data object also ends up with the mapped OID. A negative OID with no
                // entry is kept as it is.
                if(data.OID < 0)
                {
                    if(SessionInstance.MapOids.ContainsKey(data.OID)) 
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                    
                // The OID must be set before base.LoadData and before the cache registration,
                // because both use this object's OID.
                SetOid(data.OID);
                
                // Base-class loading of the shared named-object data. OnLoadData, which sets the
                // fiducial-reduction flag, is not called anywhere in this file, so the base class
                // is the one expected to call it.
                base.LoadData(data);

                // Registers this instance in the session's named-object cache under its final OID,
                // that is after any MapOids translation.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                // Plain scalar copies. Each one overwrites the field's initial default, and none
                // of them records rollback or version information.
                _fieldLength = data.Length;
                _fieldWidth = data.Width;
                _fieldHeight = data.Height;
                _fieldIsWorkHoldingDevice = data.IsWorkHoldingDevice;
                _fieldUsePanelOffsetForInkspots = data.UsePanelOffsetForInkspots;
                _fieldRequiresTraceInformation = data.RequiresTraceInformation;
                _fieldRequiresPCBBarcodeForTraceability = data.RequiresPCBBarcodeForTraceability;
                // Direct integer-to-enum cast. An integer with no matching named member is still
                // stored without error.
                _fieldEnforcedFiducialCount = (EnforcedFiducialCount)data.EnforcedFiducialCount_Int;

                //TopSide
                if(data.TopSide != null)
                {
                    // The existing child is reused and reloaded only when both the OID and the
                    // object type match the incoming side. Otherwise a different proxy instance is
                    // fetched or created.
                    if(_fieldTopSide != null &&
                    _fieldTopSide.OID == data.TopSide.OID &&
                    (int)_fieldTopSide.ObjectType == data.TopSide.ObjectType_Int)
                    {
                        _fieldTopSide.LoadData(data.TopSide);
                    }
                    else
                    {
                    // Gets the BoardSide proxy for the incoming side, or creates one, with this
                    // board as parent and the top-side association id. The same call with the
                    // bottom-side association id is used for the other side.
                    _fieldTopSide = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ArchData.BoardSide, BoardSide>(this.SessionInstance,  
                        data.TopSide, 
                        this, 
                        AssociationId.Board_m_spTopSide,
                        false
                        );
                }
                }
                else
                {
                    // A null top side in the contract clears the reference; the earlier proxy is
                    // simply released from this field.
                    _fieldTopSide = null;
                }
                //BottomSide
                if(data.BottomSide != null)
                {
                    // Same reuse rule as the top side: matching OID and object type keep the
                    // current BottomSide instance.
                    if(_fieldBottomSide != null &&
                    _fieldBottomSide.OID == data.BottomSide.OID &&
                    (int)_fieldBottomSide.ObjectType == data.BottomSide.ObjectType_Int)
                    {
                        _fieldBottomSide.LoadData(data.BottomSide);
                    }
                    else
                    {
                    // Creates or fetches the bottom side proxy under this board with the
                    // bottom-side association id.
                    _fieldBottomSide = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ArchData.BoardSide, BoardSide>(this.SessionInstance,  
                        data.BottomSide, 
                        this, 
                        AssociationId.Board_m_spBottomSide,
                        false
                        );
                }
                }
                else
                {
                    // A missing bottom side in the contract leaves BottomSide null, and
                    // GetBoardSide will then return null for the bottom.
                    _fieldBottomSide = null;
                }
                //Comments
                if (_fieldComments == null)
                {
                    // A single-entry order map, holding false, is passed to the dictionary proxy
                    // constructor. It is built only on this first-load path.
                    var orderMap = new List< bool >();
                    orderMap.Add(false);
                    // Resource objects get a comments dictionary with no association id and no
                    // change handlers, so local edits to it are never forwarded to the server.
                    if(IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy< int, string >(this.SessionInstance, this, false, orderMap); 
                    }
                    else
                    {
                        // For server-backed boards the dictionary carries the comments association
                        // id. The three handlers below turn local add, remove and clear operations
                        // into channel calls.
                        _fieldComments = new DictionaryProxy< int, string >(this.SessionInstance, this, AssociationId.Board_m_spComments, false, orderMap);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }
                    
                    // Each Comments_CR entry maps a comment key to a pair of (record OID, text).
                    // For example, the entry 5 → (1234, "abc") becomes AddInternal(5, "abc",
                    // 1234). AddInternal is used instead of a public add so that loading does not
                    // fire the handlers and echo the entries back to the server.
                    if(data.Comments_CR != null)
                    {
                        foreach(KeyValuePair<Int32, KeyValuePair<Int32, String>> keyValuePair in data.Comments_CR)
                        {
                            Int32 nKey = keyValuePair.Key;
                            Int32 commentKey = nKey;
                            var valueKeyValuePair = keyValuePair.Value;
                            String strValue = valueKeyValuePair.Value;
                            valueKeyValuePair = keyValuePair.Value;
                            Int32 nOID = valueKeyValuePair.Key;
                            String commentText = strValue;

                            _fieldComments.AddInternal(commentKey, commentText, nOID);
                        }
                    }
                }
                else
                {
                    if(data.Comments_CR != null)
                    {
                        //Remove items not found in the new ArchData.Collection 
                        List<int> lstKeysToRemove = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR);
                        
                        // Reconciliation on reload. An incoming record whose key and OID already
                        // match is left alone. If the key exists with a different record OID, the
                        // old entry is removed internally and re-added with the new OID and text.
                        foreach(KeyValuePair<Int32, KeyValuePair<Int32, String>> keyValuePair in data.Comments_CR)
                        {
                            Int32 nKey = keyValuePair.Key;
                            Int32 commentKey = nKey;
                            var valueKeyValuePair = keyValuePair.Value;
                            String strValue = valueKeyValuePair.Value;
                            valueKeyValuePair = keyValuePair.Value;
                            Int32 nOID = valueKeyValuePair.Key;
                            String commentText = strValue;

                            // ContainsCollectionRecord compares key and record OID together. A
                            // matching pair means the entry needs no change, even if its text has
                            // changed.
                            if(!_fieldComments.ContainsCollectionRecord(commentKey, nOID)) 
                            {
                                if(_fieldComments.ContainsKey(commentKey))
                                {
                                    // The key is also taken out of lstKeysToRemove. Otherwise the
                                    // final removal pass would delete the entry that is about to
                                    // be re-added. Example: the old record is 2 → (20, "b") and
                                    // the new one is 2 → (21, "c"); the entry is replaced, and key
                                    // 2 must survive the cleanup.
                                    _fieldComments.RemoveInternal(commentKey);
                                    lstKeysToRemove.Remove(commentKey);
                                }
                            
                                // A key that is not in the dictionary at all is simply added with
                                // its record OID.
                                _fieldComments.AddInternal(commentKey, commentText, nOID);
                            }
                        }
                        
                        // Keys that the helper listed for removal and that were not re-added in
                        // the loop are removed, so the dictionary ends up holding exactly the keys
                        // present in Comments_CR.
                        foreach(int key in lstKeysToRemove)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null Comments_CR on reload empties the dictionary, again without
                        // firing the server-side clear handler.
                        _fieldComments.ClearInternal(); 
                    }
                }
                //ExternalLinks
                if (_fieldExternalLinks == null)
                {
                    // As with comments, a resource object's link list carries no association id
                    // and no handlers, so it is purely local.
                    if(IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, false, false); 
                    }
                    else
                    {
                        // For server-backed boards the list forwards add, remove, clear, swap and
                        // move through the five handlers registered below.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, AssociationId.Board_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }
                    
                    if(data.ExternalLinks != null)
                    {
                        foreach(var item in data.ExternalLinks)
                        {
                    // Each incoming link is resolved to its ExternalLink proxy with the list, not
                    // the board, as parent. It is then appended internally.
                    ExternalLink currentItem = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ArchData.ExternalLink, ExternalLink>(this.SessionInstance,  
                        item, 
                        _fieldExternalLinks, 
                        AssociationId.Board_m_spExternalLinks,
                        false
                        );

                            // The -1 argument is passed as the position for every appended link.
                            // Items keep the order in which they arrive in data.ExternalLinks.
                            _fieldExternalLinks.AddInternal(currentItem, -1);
                        }
                    }
                }
                else
                {
                    if(data.ExternalLinks != null)
                    {
                        // The helper returns a map from incoming position to an existing proxy
                        // that can be reused. Positions it does not cover get a new or looked-up
                        // proxy in the loop below.
                        Dictionary<int, ExternalLink> newIndexesAndObjects = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> lstNewLoadedItems = new List<ExternalLink>(data.ExternalLinks.Count);

                        int nIndex = 0;
                        foreach(var item in data.ExternalLinks)
                        {
                            ExternalLink loadedElement = null;

                            // A reused element is reloaded from the incoming item, so callers
                            // holding that ExternalLink see the new values without getting a new
                            // instance.
                            if(newIndexesAndObjects.ContainsKey(nIndex))
                            {
                                loadedElement = newIndexesAndObjects[nIndex];
                                loadedElement.LoadData(item);
                            }
                            else
                            {
                                loadedElement = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ArchData.ExternalLink, ExternalLink>(this.SessionInstance,
                                    item,
                                    _fieldExternalLinks,
                                    AssociationId.Board_m_spExternalLinks,
                                    false);
                            }
                            
                            // lstNewLoadedItems is built in the same order as data.ExternalLinks,
                            // and that order becomes the list order.
                            lstNewLoadedItems.Add(loadedElement);
                            ++nIndex;
                        }
                        
                        // SyncInternal replaces the list contents with the rebuilt sequence in one
                        // step, without routing through the server-forwarding handlers.
                        _fieldExternalLinks.SyncInternal(lstNewLoadedItems);
                    }
                    else
                    {
                        // A null ExternalLinks in the contract empties the list locally.
                        _fieldExternalLinks.ClearInternal();
                    }                    
                }
                // The object type is set after the children and collections are loaded. Every
                // board proxy reports ObjectType.Board whatever the incoming data holds.
                UpdateObjectType(ObjectType.Board);
                
                // The completion hook receives the same contract. IsLoaded is still false while it
                // runs.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// The fiducial-reduction flag is read only through this hook. LoadData itself never copies
        /// it, so a contract that reaches LoadData without this hook being called leaves the flag
        /// at its previous value.
        /// </summary>
        protected override void OnLoadData(DataBase.ObjectBase dataObjectBase)
        {
            Contract.Board castData = dataObjectBase as Contract.Board;
            if(castData != null)
            {
                _fieldAllowReducedFiducialMeasurementSteps = castData.AllowReducedFiducialMeasurementSteps;
            }
        }

        /// <summary>
        /// Single-attempt reload: unlike Reload it has no retry loop and no liveness check. Any
        /// exception is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                ArchData.Board archData = GetChannel().LoadNi(OID);
                LoadData(archData);
                this.SessionInstance.IsServiceAlive = true;
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.ReloadInitialize(): Got exception!", Logger.LogLevel.Error,exc);
                throw;
            }
        }
        
        /// <summary>
        /// Public reload of this board by its current OID. It re-reads the contract inside the
        /// standard retry loop and merges it with LoadData, so existing child and collection
        /// instances are kept where possible.
        /// </summary>
        public override void Reload()
        {
            int retries = 0;
        
            while(retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                    }
                    else
                    {
                        // The read uses the cached OID, which LoadData may have changed through
                        // MapOids on an earlier load.
                        ArchData.Board archData = GetChannel().LoadNi(OID);
                        LoadData(archData);
                        this.SessionInstance.IsServiceAlive = true;
                        
                        return;
                    }
                } catch (CommunicationException exc)                  // for WCF errors  
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        } 
                        catch(Exception exc)
        {
                            Logger.DoLog("Board.Reload(): Got exception!", Logger.LogLevel.Error,exc);

                            throw;
                        }
            }
        }
        #endregion
        #region DictionaryProxy Item changing methods handler

        /// <summary>
        /// Handler for the comments dictionary. It sends the key and text to the server inside a
        /// transaction and returns the OID the server assigns, which the dictionary can store as
        /// that entry's record OID.
        /// </summary>
        private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            int nOID = -1;
            using(var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // The key and value arrive as object in the args and are cast to int and String
                // here. Arguments of other types throw InvalidCastException before any server call
                // is made.
                nOID = GetChannel().CommentsAdd2(
                    this.OID,
                    (int)args.Key,
                    (String)args.Value);
                transactionScope.Commit();
            }
            return nOID;
        }
        /// <summary>
        /// Sends only the board OID and the comment key, so the server removes the entry by key.
        /// The returned value is always -1.
        /// </summary>
        private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            int nOID = -1;
            using(var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().CommentsRemove(
                    this.OID,
                    (int)args.Key);
                transactionScope.Commit();
            }
            return nOID;    
        }
        /// <summary>
        /// Clears every comment of this board on the server in a single call. It always returns -1.
        /// </summary>
        private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            int nOID = -1;
            using(var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().CommentsClear(
                    this.OID);
                transactionScope.Commit();
            }
            return nOID;
        }
        #endregion

        #region ListProxy Item changing methods handler
        /// <summary>
        /// Handler for adding an ExternalLink. The link must already exist as a server object,
        /// because only its OID is sent to associate it with this board.
        /// </summary>
        private int OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            int nOID = -1;
            using(var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // Checks that the link belongs to this board's session before its OID is sent. An
                // OID from another session would not be meaningful on this session's channel.
                ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd(
                    this.OID,
                    ((ExternalLink)args.Item).OID);
                transactionScope.Commit();
            }
            return nOID;
        }
        /// <summary>
        /// Removal is sent by position: IndexOf looks up the item's index in ExternalLinks, and
        /// that index goes to the server. The handler must therefore run while the item is still in
        /// the list.
        /// </summary>
        private int OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            int nOID = -1;
            using(var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksRemove(
                    this.OID,
                    ExternalLinks.IndexOf((ExternalLink)args.Item));
                transactionScope.Commit();
            }
            return nOID;    
        }
        private int OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            int nOID = -1;
            using(var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksClear(
                    this.OID);
                transactionScope.Commit();
            }
            return nOID;
        }
        /// <summary>
        /// Forwards a swap as two indices taken from Value1 and Value2 of the change args.
        /// </summary>
        private int OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            int nOID = -1;
            using(var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksSwap(
                    this.OID,
                    args.Value1,
                    args.Value2);
                transactionScope.Commit();
            }
            return nOID;
        }
        /// <summary>
        /// Forwards a move using the two index values from the args. The meaning of each index is
        /// left to the list proxy and the server.
        /// </summary>
        private int OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            int nOID = -1;
            using(var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksMove(
                    this.OID,
                    args.Value1,
                    args.Value2);
                transactionScope.Commit();
            }
            return nOID;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Allows the optimizer to reduced the amount of measured fiducials from 3 to 2 in case one is not possible to be measured.
        /// Normally the optimizer measures 3 fiducials for each panel if these are defined.
        /// In case it is not possible to measure one of these (e.g. travel range restrictions), the optimizer will automatically measure only the two reachable ones.
        /// This behavior can lead to inaccurate component placements.
        /// So a new attribute is defined at the board, which allows the user to switch off this behavior. What means at least 3 fiducials have to be measured (if defined).
        /// </summary>
        [DefaultValue(true)]
        [Documentation(@"Allows the optimizer to reduced the amount of measured fiducials from 3 to 2 in case one is not possible to be measured.Normally the optimizer measures 3 fiducials for each panel if these are defined.In case it is not possible to measure one of these (e.g. travel range restrictions), the optimizer will automatically measure only the two reachable ones.This behavior can lead to inaccurate component placements.So a new attribute is defined at the board, which allows the user to switch off this behavior. What means at least 3 fiducials have to be measured (if defined).")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [Obsolete("This property not supported in all SIPLACE Pro Versions. It is only supported in version V10.0 and V11.0. For version 11.1 and above it has been removed.")]
        public bool AllowReducedFiducialMeasurementSteps
        {
            get
            {
                return _fieldAllowReducedFiducialMeasurementSteps;
            }
            // Unlike the other setters, this property belongs to the custom group: its load,
            // update notification and undo go through OnLoadData,
            // OnCustomProcessUpdateNotification and OnCustomUndo.
            set
            {
                // Setting the current value again does nothing and opens no transaction, so
                // repeated assignments add no server traffic and no rollback entry.
                if(_fieldAllowReducedFiducialMeasurementSteps.Equals(value))
                    return;

               using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int retries = 0;

                    while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                            }
                            else
                            {
                                // The order is server first, then rollback record, then local
                                // field. If the server call throws, no rollback entry is written
                                // and the field keeps its old value.
                                GetChannel().set_AllowReducedFiducialMeasurementSteps(OID, value);
                                // The old value is captured here because the field has not been
                                // assigned yet. Undo later swaps it back in under this PropertyId.
                                RollbackManager.Set(_fieldAllowReducedFiducialMeasurementSteps, PropertyId.Board_AllowReducedFiducialMeasurementSteps, this);
                                _fieldAllowReducedFiducialMeasurementSteps = value;
                                this.SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }                        
                        } catch (CommunicationException exc)                  // for WCF errors  
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        } catch(Exception exc)
                        {
                            Logger.DoLog("Board:bool AllowReducedFiducialMeasurementSteps: Got exception!", Logger.LogLevel.Error,exc);

                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Get either the TopSide or BottomSide BoardSide object, depending on the passed parameter.
        /// </summary>
        /// <param name="side">BoardSide.Top or BoardSide.Bottom</param>
        /// <returns>The corresponding BoardSide object.</returns>
        public BoardSide GetBoardSide(ProxyBizTypes.BoardSide side)
        {
            // Maps the proxy-level side selector to the matching child. The result can be null
            // when LoadData found no side of that kind.
            switch(side)
            {
                case ProxyBizTypes.BoardSide.Top:
                    return TopSide;
                case ProxyBizTypes.BoardSide.Bottom:
                    return BottomSide;
                default:
                     // Any selector other than Top or Bottom, including an enum value with no
                     // named member, throws NotSupportedException.
                     throw new NotSupportedException("BoardSide type ["+side+"] is not supported.");
            }
        }
        /// <summary>
        /// Top Panel.<br></br>
        /// This object property enables you to link to an existing BoardSide object, which links to placement, panel, and fiducial information for the topside of a board.<br></br>       
        /// </summary>
        [Documentation(@"Top Panel. This object property enables you to link to an existing BoardSide object, which links to placement, panel, and fiducial information for the topside of a board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        public BoardSide TopSide
        {
            // Read-only: the side can only be replaced by LoadData or by a Board_TopSide update
            // notification, not by a setter.
            get { return _fieldTopSide; }
         }

        /// <summary>
        /// Bottom Panel, enabling you to return an existing BoardSide object, which links to placement, panel, and fiducial information for the BottomSide of a board.
        /// </summary>
        [Documentation(@"Bottom Panel, enabling you to return an existing BoardSide object, which links to placement, panel, and fiducial information for the BottomSide of a board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        public BoardSide BottomSide
        {
            // Also read-only, and changed only through LoadData or a Board_BottomSide update
            // notification.
            get { return _fieldBottomSide; }
         }

        /// <summary>
        /// Board Length (X) in mm
        /// </summary>
        [RangeValue(1, 2000)]
        [DefaultValue(50)]
        [Documentation(@"Board Length (X) in mm")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double Length
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                // Double Equals: reassigning the same number is a no-op. Example: Length is 50 and
                // 50.0 is assigned again; nothing is sent to the server.
                if(_fieldLength.Equals(value))
                    return;

               using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int retries = 0;

                    while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                            }
                            else
                            {
                                // Sends the new length to the server inside the transaction. The
                                // RangeValue attribute above is metadata and is not read by this
                                // setter.
                                GetChannel().set_Length(OID, value);
                                RollbackManager.Set(_fieldLength, PropertyId.Board_Length, this);
                                _fieldLength = value;
                                this.SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }                        
                        } catch (CommunicationException exc)                  // for WCF errors  
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        } catch(Exception exc)
                        {
                            Logger.DoLog("Board:double Length: Got exception!", Logger.LogLevel.Error,exc);

                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Board Width (Y) in mm
        /// </summary>
        [RangeValue(1, 2000)]
        [DefaultValue(50)]
        [Documentation(@"Board Width (Y) in mm")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double Width
        {
            get
            {
                return _fieldWidth;
            }
            set
            {
                // Width setter. Same flow as Length: no-op on an equal value, then a server call,
                // a rollback entry with the old width, and finally the local assignment.
                if(_fieldWidth.Equals(value))
                    return;

               using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int retries = 0;

                    while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                            }
                            else
                            {
                                // The server is updated before the rollback entry and the local
                                // field, so a failed call changes nothing locally.
                                GetChannel().set_Width(OID, value);
                                RollbackManager.Set(_fieldWidth, PropertyId.Board_Width, this);
                                _fieldWidth = value;
                                this.SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }                        
                        } catch (CommunicationException exc)                  // for WCF errors  
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        } catch(Exception exc)
                        {
                            Logger.DoLog("Board:double Width: Got exception!", Logger.LogLevel.Error,exc);

                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Board Height (Z) in mm
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(1.5)]
        [Documentation(@"Board Height (Z) in mm")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double Height
        {
            get
            {
                return _fieldHeight;
            }
            set
            {
                // Height setter. It follows the same no-op check and the same server, rollback,
                // local order.
                if(_fieldHeight.Equals(value))
                    return;

               using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int retries = 0;

                    while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                            }
                            else
                            {
                                // Sends the new height for this OID. The local field changes only
                                // after this call returns.
                                GetChannel().set_Height(OID, value);
                                RollbackManager.Set(_fieldHeight, PropertyId.Board_Height, this);
                                _fieldHeight = value;
                                this.SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }                        
                        } catch (CommunicationException exc)                  // for WCF errors  
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        } catch(Exception exc)
                        {
                            Logger.DoLog("Board:double Height: Got exception!", Logger.LogLevel.Error,exc);

                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// If this flag is set, the board description will hold
        /// </summary>
        [DefaultValue(false)]
        [Documentation(@"If this flag is set, the board description will hold")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public bool IsWorkHoldingDevice
        {
            get
            {
                return _fieldIsWorkHoldingDevice;
            }
            set
            {
                // Same setter pattern for the work-holding-device flag. Assigning the current
                // value sends nothing.
                if(_fieldIsWorkHoldingDevice.Equals(value))
                    return;

               using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int retries = 0;

                    while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                            }
                            else
                            {
                                // Server update for the flag, followed by the rollback record and
                                // the local assignment.
                                GetChannel().set_IsWorkHoldingDevice(OID, value);
                                RollbackManager.Set(_fieldIsWorkHoldingDevice, PropertyId.Board_IsWorkHoldingDevice, this);
                                _fieldIsWorkHoldingDevice = value;
                                this.SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }                        
                        } catch (CommunicationException exc)                  // for WCF errors  
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        } catch(Exception exc)
                        {
                            Logger.DoLog("Board:bool IsWorkHoldingDevice: Got exception!", Logger.LogLevel.Error,exc);

                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Comments
        /// </summary>
        [Documentation(@"Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Int)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.String)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public DictionaryProxy<Int32, String> Comments
        {
            // The dictionary instance is fixed once it has been created. Edits made through it
            // reach the server through the Comments handlers, unless this is a resource object.
            get { return _fieldComments; }
         }

        /// <summary>
        /// If true, Board Editor will show Inkspot coordinates related to the panel origin.
        /// </summary>
        [DefaultValue(true)]
        [Documentation(@"If true, Board Editor will show Inkspot coordinates related to the panel origin.")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public bool UsePanelOffsetForInkspots
        {
            get
            {
                return _fieldUsePanelOffsetForInkspots;
            }
            set
            {
                // Setter for the inkspot-offset flag, with the standard equal-value short circuit.
                if(_fieldUsePanelOffsetForInkspots.Equals(value))
                    return;

               using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int retries = 0;

                    while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                            }
                            else
                            {
                                // The server call comes first. The rollback record and the field
                                // change happen only if it succeeds.
                                GetChannel().set_UsePanelOffsetForInkspots(OID, value);
                                RollbackManager.Set(_fieldUsePanelOffsetForInkspots, PropertyId.Board_UsePanelOffsetForInkspots, this);
                                _fieldUsePanelOffsetForInkspots = value;
                                this.SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }                        
                        } catch (CommunicationException exc)                  // for WCF errors  
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        } catch(Exception exc)
                        {
                            Logger.DoLog("Board:bool UsePanelOffsetForInkspots: Got exception!", Logger.LogLevel.Error,exc);

                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Attribute that signals if a board requires the generation of trace data for the components when the board is produced on the station
        /// </summary>
        [DefaultValue(false)]
        [Documentation(@"Attribute that signals if a board requires the generation of trace data for the components when the board is produced on the station")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public bool RequiresTraceInformation
        {
            get
            {
                return _fieldRequiresTraceInformation;
            }
            set
            {
                // Trace-information flag setter, with the same short circuit, transaction and
                // retry loop.
                if(_fieldRequiresTraceInformation.Equals(value))
                    return;

               using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int retries = 0;

                    while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                            }
                            else
                            {
                                // Server update followed by the rollback entry for
                                // Board_RequiresTraceInformation and the local assignment.
                                GetChannel().set_RequiresTraceInformation(OID, value);
                                RollbackManager.Set(_fieldRequiresTraceInformation, PropertyId.Board_RequiresTraceInformation, this);
                                _fieldRequiresTraceInformation = value;
                                this.SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }                        
                        } catch (CommunicationException exc)                  // for WCF errors  
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        } catch(Exception exc)
                        {
                            Logger.DoLog("Board:bool RequiresTraceInformation: Got exception!", Logger.LogLevel.Error,exc);

                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// If the flag is set, the individual PCB barcode is to be read and written to the traceability data at the station. In case the PCB barcode couldn't be read the manual PCB barcode dialog is shown at the station
        /// </summary>
        [DefaultValue(false)]
        [Documentation(@"If the flag is set, the individual PCB barcode is to be read and written to the traceability data at the station. In case the PCB barcode couldn't be read the manual PCB barcode dialog is shown at the station")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public bool RequiresPCBBarcodeForTraceability
        {
            get
            {
                return _fieldRequiresPCBBarcodeForTraceability;
            }
            set
            {
                // PCB-barcode flag setter, following the shared pattern.
                if(_fieldRequiresPCBBarcodeForTraceability.Equals(value))
                    return;

               using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int retries = 0;

                    while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                            }
                            else
                            {
                                // The new flag is sent before the rollback and local update steps.
                                GetChannel().set_RequiresPCBBarcodeForTraceability(OID, value);
                                RollbackManager.Set(_fieldRequiresPCBBarcodeForTraceability, PropertyId.Board_RequiresPCBBarcodeForTraceability, this);
                                _fieldRequiresPCBBarcodeForTraceability = value;
                                this.SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }                        
                        } catch (CommunicationException exc)                  // for WCF errors  
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        } catch(Exception exc)
                        {
                            Logger.DoLog("Board:bool RequiresPCBBarcodeForTraceability: Got exception!", Logger.LogLevel.Error,exc);

                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Determines the minimum number of fiducials, which have to measured for position correction. Default is undefined, which means three are measured if available but two are also allowed.
        /// Normally the optimizer measures 3 fiducials for each panel if these are defined.
        /// In case it is not possible to measure one of these (e.g. travel range restrictions), the optimizer will automatically measure only the two reachable ones.
        /// This behavior can lead to inaccurate component placements.
        /// This attribute allows the user to switch off this behavior. What means at least 3 or 4 fiducials have to be measured (if defined).
        /// </summary>
        [DefaultValue(ProxyBizTypes.EnforcedFiducialCount.Undefined)]
        [Documentation(@"Determines the minimum number of fiducials, which have to measured for position correction. Default is undefined, which means three are measured if available but two are also allowed.Normally the optimizer measures 3 fiducials for each panel if these are defined.In case it is not possible to measure one of these (e.g. travel range restrictions), the optimizer will automatically measure only the two reachable ones.This behavior can lead to inaccurate component placements.This attribute allows the user to switch off this behavior. What means at least 3 or 4 fiducials have to be measured (if defined).")]
        [Model(true)]
        public EnforcedFiducialCount EnforcedFiducialCount
        {
            get
            {
                return _fieldEnforcedFiducialCount;
            }
            set
            {
                // Enum comparison by Equals: assigning the current member again is a no-op.
                if(_fieldEnforcedFiducialCount.Equals(value))
                    return;

               using (var transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int retries = 0;

                    while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                            }
                            else
                            {
                                // The enum goes over the channel as its integer value, which is
                                // the same representation LoadData reads from
                                // EnforcedFiducialCount_Int.
                                GetChannel().set_EnforcedFiducialCount_Int(OID, (int)value);
                                // The rollback entry keeps the old value as the enum type, and
                                // Undo casts it back to that type.
                                RollbackManager.Set(_fieldEnforcedFiducialCount, PropertyId.Board_EnforcedFiducialCount, this);
                                _fieldEnforcedFiducialCount = value;
                                this.SessionInstance.IsServiceAlive = true;
                                
                                break;
                            }                        
                        } catch (CommunicationException exc)                  // for WCF errors  
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                        } catch(Exception exc)
                        {
                            Logger.DoLog("Board:ProxyBizTypes.EnforcedFiducialCount EnforcedFiducialCount: Got exception!", Logger.LogLevel.Error,exc);

                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation(@"Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            // Fixed list instance. Add, remove, clear, swap and move go through the ExternalLinks
            // handlers for server-backed boards.
            get { return _fieldExternalLinks; }
         }
        #endregion
        #region Methods

        /// <summary>
        /// Not cached: every read makes a server call inside the retry loop, and nothing is stored
        /// on the proxy.
        /// </summary>
        [Model(false)]
        public bool IsAnyPanelInkspotPresent
        {
            get
            {
                // blnRet starts as false and is replaced only when the server call succeeds.
                bool blnRet = false;
                int retries = 0;

                while (retries < (long)this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retries);
                        }
                        else
                        {
                            // The server answers the inkspot question for this board's OID. The
                            // value is returned directly and is not written to any field.
                            blnRet = GetChannel().get_IsAnyPanelInkspotPresent(OID);
                            this.SessionInstance.IsServiceAlive = true;
                            
                            break;
                        }                        
                    } catch (CommunicationException exc)                  // for WCF errors  
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)       // for TCP and Named Pipe errors
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries,exc, this.SessionInstance);
                    } catch(Exception exc)
                    {
                        Logger.DoLog("Board:bool IsAnyPanelInkspotPresent: Got exception!", Logger.LogLevel.Error,exc);

                        throw;
                    }
                }

                return blnRet;
            }
        }    

        #endregion

        #region Add notification implementation
        /// <summary>
        /// Resolves the IBoard channel by name for this proxy's session on every call, so all
        /// remote calls of an instance use the channel of its own session.
        /// </summary>
        private IBoard GetChannel()
        {
                return ProxyArch.Objects.SessionManager.GetChannel<IBoard>("IBoard", this.SessionInstance);
        }
        
        /// <summary>
        /// Explicit IProxy implementation that hands out the same channel GetChannel returns.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Handle notification methods
        /// <summary>
        /// A server notification that a sub-object was created is routed by association id to the
        /// collection that owns it. Ids that do not belong to the comments or external-links
        /// association go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.Board_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                break;
                                case AssociationId.Board_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                break;
                                
                // Any association id not listed above falls through to
                // OnCustomProcessCreateNotification.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Offers the deleted sub-object OID first to the comments dictionary and then to the link
        /// list. The first collection that reports true ends the search; otherwise the custom hook
        /// decides the result.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if(_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            else if(_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            else
            {
                return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
        }

        /// <summary>
        /// Applies property updates from the server, one packet at a time in packet order. Each
        /// known PropertyId updates its field through SetVersionAndUpdate together with the
        /// packet's version.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach(Notification.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet's version goes with each field update, so SetVersionAndUpdate can
                // compare it against the version held for that property.
                int nNewVersion = packet.Version;

                // NewValue is cast to the field's type in each case. A packet whose value type
                // does not match its PropertyId throws InvalidCastException.
                switch((PropertyId)packet.PropertyId_Int) 
                {
                    case PropertyId.Board_TopSide:
                        SetVersionAndUpdate< BoardSide >(PropertyId.Board_TopSide, nNewVersion, ref _fieldTopSide, (BoardSide)packet.NewValue);
                        break;
                    case PropertyId.Board_BottomSide:
                        SetVersionAndUpdate< BoardSide >(PropertyId.Board_BottomSide, nNewVersion, ref _fieldBottomSide, (BoardSide)packet.NewValue);
                        break;
                    case PropertyId.Board_Length:
                        SetVersionAndUpdate< double >(PropertyId.Board_Length, nNewVersion, ref _fieldLength, (double)packet.NewValue);
                        break;
                    case PropertyId.Board_Width:
                        SetVersionAndUpdate< double >(PropertyId.Board_Width, nNewVersion, ref _fieldWidth, (double)packet.NewValue);
                        break;
                    case PropertyId.Board_Height:
                        SetVersionAndUpdate< double >(PropertyId.Board_Height, nNewVersion, ref _fieldHeight, (double)packet.NewValue);
                        break;
                    case PropertyId.Board_IsWorkHoldingDevice:
                        SetVersionAndUpdate< bool >(PropertyId.Board_IsWorkHoldingDevice, nNewVersion, ref _fieldIsWorkHoldingDevice, (bool)packet.NewValue);
                        break;
                    case PropertyId.Board_UsePanelOffsetForInkspots:
                        SetVersionAndUpdate< bool >(PropertyId.Board_UsePanelOffsetForInkspots, nNewVersion, ref _fieldUsePanelOffsetForInkspots, (bool)packet.NewValue);
                        break;
                    case PropertyId.Board_RequiresTraceInformation:
                        SetVersionAndUpdate< bool >(PropertyId.Board_RequiresTraceInformation, nNewVersion, ref _fieldRequiresTraceInformation, (bool)packet.NewValue);
                        break;
                    case PropertyId.Board_RequiresPCBBarcodeForTraceability:
                        SetVersionAndUpdate< bool >(PropertyId.Board_RequiresPCBBarcodeForTraceability, nNewVersion, ref _fieldRequiresPCBBarcodeForTraceability, (bool)packet.NewValue);
                        break;
                    case PropertyId.Board_EnforcedFiducialCount:
                        SetVersionAndUpdate< EnforcedFiducialCount >(PropertyId.Board_EnforcedFiducialCount, nNewVersion, ref _fieldEnforcedFiducialCount, (EnforcedFiducialCount)packet.NewValue);
                        break;
                    // Any PropertyId not listed here, including the fiducial-reduction flag, goes
                    // to the custom handler.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Handles only Board_AllowReducedFiducialMeasurementSteps and ignores every other id. The
        /// field is assigned directly, without SetVersionAndUpdate.
        /// </summary>
        internal override void OnCustomProcessUpdateNotification(Notification.NotificationUpdatePacket packet)
        {
            if((PropertyId)packet.PropertyId_Int != PropertyId.Board_AllowReducedFiducialMeasurementSteps)
                return;

            _fieldAllowReducedFiducialMeasurementSteps = (bool)packet.NewValue;
        }
        #endregion

        #region Search methods
        /// <summary>
        /// Public wrapper that adds logging around InternalFindObject. It returns this board or a
        /// matching sub-object, or null when nothing matches.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(int nOid) 
        {    
            ProxyArch.Interfaces.IObject retVar = null;
            
            // The start message is built only when debug logging is on. The result message in
            // finally is logged on every call.
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            
            try
            {           
                retVar = InternalFindObject(nOid);
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.FindObject(): Got exception!", Logger.LogLevel.Error,exc);
            
                throw;
            }
            finally
            {
                // The finally block runs on success and on exception alike. When the search threw,
                // retVar is still null, so "did not find Object" is logged as well.
                if(retVar != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVar.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }    
            return retVar;
        }

        /// <summary>
        /// Logging wrapper for the deep search, which descends into the two sides and both
        /// collections.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid) 
        {    
            ProxyArch.Interfaces.IObject retVar = null;
            
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            
            try
            {           
                retVar = InternalFindObjectDeep(nOid);
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.FindObjectDeep(): Got exception!", Logger.LogLevel.Error,exc);
            
                throw;
            }
            finally
            {
                if(retVar != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVar.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            
            return retVar;
        }

        /// <summary>
        /// Collects server objects below this board into the given dictionary, delegating to
        /// InternalGetChildServerObjects. The caller owns the dictionary and can read its Count
        /// afterwards.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase,int> dictServerObjects)
        {
            // The dictionary is checked before anything else, because the finally block below
            // reads its Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error,exc);
            
                throw;
            }
            finally
            {
                // Logs the dictionary size after the call. The count includes any entries the
                // caller had put in before.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Appends the non-resource, non-named sub-objects below this board to the caller's list.
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
        
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error,exc);
        
                throw;
            }                
        }

        /// <summary>
        /// Logging wrapper for the server-object search. It delegates to InternalFindServerObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            ProxyArch.Interfaces.IObject retVar = null;
            
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            
            try
            {
                retVar = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.FindServerObject(): Got exception!", Logger.LogLevel.Error,exc);
            
                throw;
            }
            finally
            {
                if(retVar != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVar.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            
            return retVar;
        }

        /// <summary>
        /// Reports whether the OID is this board or is reachable through its children. The wrapper
        /// only adds logging around InternalIsReferencedInHierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool retVar = false;
            
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());                
            }
            
            try
            {
                retVar = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error,exc);
            
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVar, ToString());
            }
            return retVar;
        }
        #endregion

        /// <summary>
        /// Runs after binary deserialization. No session was serialized with the object, so the
        /// session used during deserialization is attached first.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set before the cache registration below, which goes through
            // _session.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects are added to the static object cache here. Other boards are
            // not registered in any cache by this callback.
            if(_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }
            
            // Restores the parent links of the children, which depend on the session and OID being
            // in place already.
            SetParentsAfterDeserialization();            
        }

        #region Undo Support
        /// <summary>
        /// Applies one undo step by swapping values: the stored value goes into the field, and the
        /// field's previous value is written back into the undo property. Running the same
        /// operation again redoes the change. Only the local field changes here; no channel call is
        /// made.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is used. Each setter above records one
            // property per Set call.
            ProxyArch.Rollback.UndoProperty firstUndoProp = operation[0];
            PropertyId propertyId = firstUndoProp.Id;
            object val = firstUndoProp.Value;

            switch(propertyId)
            {
                case PropertyId.Board_Length:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldLength + "] Orig Value = [" + val +"].", "Undo");
                    // Example: _fieldLength is 100 and the undo value is 50. After this case the
                    // field is 50 and val holds 100, which is stored back at the end.
                    object var_fieldLength = _fieldLength;
                    _fieldLength = (double)val;
                    val = var_fieldLength;
                    break;
                case PropertyId.Board_Width:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldWidth + "] Orig Value = [" + val +"].", "Undo");
                    object var_fieldWidth = _fieldWidth;
                    _fieldWidth = (double)val;
                    val = var_fieldWidth;
                    break;
                case PropertyId.Board_Height:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldHeight + "] Orig Value = [" + val +"].", "Undo");
                    object var_fieldHeight = _fieldHeight;
                    _fieldHeight = (double)val;
                    val = var_fieldHeight;
                    break;
                case PropertyId.Board_IsWorkHoldingDevice:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldIsWorkHoldingDevice + "] Orig Value = [" + val +"].", "Undo");
                    object var_fieldIsWorkHoldingDevice = _fieldIsWorkHoldingDevice;
                    _fieldIsWorkHoldingDevice = (bool)val;
                    val = var_fieldIsWorkHoldingDevice;
                    break;
                case PropertyId.Board_UsePanelOffsetForInkspots:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldUsePanelOffsetForInkspots + "] Orig Value = [" + val +"].", "Undo");
                    object var_fieldUsePanelOffsetForInkspots = _fieldUsePanelOffsetForInkspots;
                    _fieldUsePanelOffsetForInkspots = (bool)val;
                    val = var_fieldUsePanelOffsetForInkspots;
                    break;
                case PropertyId.Board_RequiresTraceInformation:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldRequiresTraceInformation + "] Orig Value = [" + val +"].", "Undo");
                    object var_fieldRequiresTraceInformation = _fieldRequiresTraceInformation;
                    _fieldRequiresTraceInformation = (bool)val;
                    val = var_fieldRequiresTraceInformation;
                    break;
                case PropertyId.Board_RequiresPCBBarcodeForTraceability:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldRequiresPCBBarcodeForTraceability + "] Orig Value = [" + val +"].", "Undo");
                    object var_fieldRequiresPCBBarcodeForTraceability = _fieldRequiresPCBBarcodeForTraceability;
                    _fieldRequiresPCBBarcodeForTraceability = (bool)val;
                    val = var_fieldRequiresPCBBarcodeForTraceability;
                    break;
                case PropertyId.Board_EnforcedFiducialCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldEnforcedFiducialCount + "] Orig Value = [" + val +"].", "Undo");
                    object var_fieldEnforcedFiducialCount = _fieldEnforcedFiducialCount;
                    _fieldEnforcedFiducialCount = (EnforcedFiducialCount)val;
                    val = var_fieldEnforcedFiducialCount;
                    break;
                default:
                    val = OnCustomUndo(propertyId, val);
                    break;
            }
            
            // Writes the swapped-out value back into the operation so the next call on it reverses
            // this one.
            firstUndoProp.Value = val;
        }

        /// <summary>
        /// Undo for the one custom property. Other ids return the value unchanged, so the operation
        /// keeps its stored value.
        /// </summary>
        internal override object OnCustomUndo(PropertyId propertyId, object value)
        {
            if(propertyId == PropertyId.Board_AllowReducedFiducialMeasurementSteps)
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldAllowReducedFiducialMeasurementSteps + "] Orig Value = [" + value +"].", "Undo");
                object var_fieldAllowReducedFiducialMeasurementSteps = _fieldAllowReducedFiducialMeasurementSteps;
                // Same swap as the built-in cases. Example: the flag is true and the stored value
                // is false; the field becomes false and true is returned.
                _fieldAllowReducedFiducialMeasurementSteps = (bool)value;
                value = var_fieldAllowReducedFiducialMeasurementSteps;
            }

            return value;
        }
        #endregion

        #region Internal find and get methods
        /// <summary>
        /// Matches this board's own OID first, then falls back to InternalFindSubObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                if(OID == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);                                    
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.InternalFindObject(): Got exception!", Logger.LogLevel.Error,exc);
                
                throw;
            }
        }

        /// <summary>
        /// Searches depth-first in the order top side, bottom side, comments, external links, and
        /// then the custom hook. The first match wins, so an OID found in two children resolves to
        /// the earlier one.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
            ProxyArch.Interfaces.IObject retVar = null;

            if(OID == nOid)
            {
                return this;
            }

            // The child's own deep search runs before its own OID is compared, so a match below
            // the child is returned ahead of the child itself.
            if (_fieldTopSide != null)
            {
                retVar = ((ProxyArch.Interfaces.InternalIObject)_fieldTopSide).InternalFindObjectDeep(nOid);
                if(retVar != null)
                {
                    return retVar;                                                
                }

                // The child's own OID is checked here as well, in case its internal deep search
                // does not report itself.
                if(_fieldTopSide.OID == nOid)
                {
                    return _fieldTopSide;                    
                }                                                         
            }

            if (_fieldBottomSide != null)
            {
                retVar = ((ProxyArch.Interfaces.InternalIObject)_fieldBottomSide).InternalFindObjectDeep(nOid);
                if(retVar != null)
                {
                    return retVar;                                                
                }

                if(_fieldBottomSide.OID == nOid)
                {
                    return _fieldBottomSide;                    
                }                                                         
            }

            if (_fieldComments != null)
            {
                retVar = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                if(retVar != null)
                {
                    return retVar;                                                
                }

                if(_fieldComments.OID == nOid)
                {
                    return _fieldComments;                    
                }                                                         
            }

            if (_fieldExternalLinks != null)
            {
                retVar = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                if(retVar != null)
                {
                    return retVar;                                                
                }

                if(_fieldExternalLinks.OID == nOid)
                {
                    return _fieldExternalLinks;                    
                }                                                         
            }



            // If none of the four children matches, the custom hook makes the final decision; it
            // may also return null.
            retVar = OnInternalFindObjectDeep(nOid);          
            return retVar;
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error,exc);
                
                throw;
            }
        }

        /// <summary>
        /// Server-object search in the same child order as the deep search. Unlike the deep search,
        /// it does not compare each child's own OID here, and relies on the child's
        /// InternalFindServerObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
            ProxyArch.Interfaces.IObject retVal = null;
        
            if(OID == nServerObjectId)
            {
                return this;
            }



// Each child is searched only when it is present, and the first non-null result is returned.
if (_fieldTopSide != null)
            {
                retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldTopSide).InternalFindServerObject(nServerObjectId);
                if(retVal != null)
                {
                    return retVal;
                }
            }

if (_fieldBottomSide != null)
            {
                retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldBottomSide).InternalFindServerObject(nServerObjectId);
                if(retVal != null)
                {
                    return retVal;
                }
            }

if (_fieldComments != null)
            {
                retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                if(retVal != null)
                {
                    return retVal;
                }
            }

if (_fieldExternalLinks != null)
            {
                retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                if(retVal != null)
                {
                    return retVal;
                }
            }

            // The custom hook runs only when no child returned a match.
            retVal = OnInternalFindServerObject(nServerObjectId);                                        
            return retVal;
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error,exc);
                
                throw;
            }
        }


        /// <summary>
        /// Walks the non-resource children and passes the hierarchy level, one step deeper, plus
        /// the shared dictionary to each of them.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase,int> dictServerObjects)
        {
            try
            {
            // The level is raised once before any child is visited. Example: called with 0, all
            // four children receive 1, and the custom hook below also receives 1.
            nHierarchyLevel++;
            
            // Resource-object children are skipped, so their server objects are never added to the
            // dictionary from this board.
            if (_fieldTopSide != null && !_fieldTopSide.IsResourceObject)
            {
                     ((ProxyArch.Interfaces.InternalIObject)_fieldTopSide).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            
            if (_fieldBottomSide != null && !_fieldBottomSide.IsResourceObject)
            {
                     ((ProxyArch.Interfaces.InternalIObject)_fieldBottomSide).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            
            if (_fieldComments != null && !_fieldComments.IsResourceObject)
            {
                     ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            
            if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
            {
                     ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }

                        
            // The custom hook sees the already incremented level and the dictionary as filled by
            // the children.
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error,exc);
                
                throw;
            }
        }

        /// <summary>
        /// Descends only into children that are neither resource objects nor named objects. Named
        /// children are separate server objects rather than parts of this board.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {            
            // Each child appends its own sub-objects to the shared list, in the order top side,
            // bottom side, comments, external links.
            if (_fieldTopSide != null && !_fieldTopSide.IsResourceObject && !_fieldTopSide.IsNamedObject)
            {
                ((ProxyArch.Interfaces.InternalIObject)_fieldTopSide).InternalGetChildSubObjects(childObjects);
            }
            
            if (_fieldBottomSide != null && !_fieldBottomSide.IsResourceObject && !_fieldBottomSide.IsNamedObject)
            {
                ((ProxyArch.Interfaces.InternalIObject)_fieldBottomSide).InternalGetChildSubObjects(childObjects);
            }
            
            if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
            {
                ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
            }
            
            if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
            {
                ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
            }

            OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error,exc);
                
                throw;
            }
        }

        /// <summary>
        /// Returns true as soon as the OID equals this board's OID or is found in, or equal to, one
        /// of the four children. Otherwise the custom hook gives the answer.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) 
        {
            try
            {
                if(OID == nOid)
                {
                    return true;                
                }
                // For each child, its internal hierarchy check runs before its own OID is
                // compared, matching the order used by the deep search.
                if(_fieldTopSide != null)
                {
                    if(((ProxyArch.Interfaces.InternalIObject)_fieldTopSide).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;                
                    }
                    if(_fieldTopSide.OID == nOid)
                    {
                        return true;            
                    }
                }
                if(_fieldBottomSide != null)
                {
                    if(((ProxyArch.Interfaces.InternalIObject)_fieldBottomSide).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;                
                    }
                    if(_fieldBottomSide.OID == nOid)
                    {
                        return true;            
                    }
                }
                if(_fieldComments != null)
                {
                    if(((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;                
                    }
                    if(_fieldComments.OID == nOid)
                    {
                        return true;            
                    }
                }
                if(_fieldExternalLinks != null)
                {
                    if(((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;                
                    }
                    if(_fieldExternalLinks.OID == nOid)
                    {
                        return true;            
                    }
                }


                // Reached only when neither this board nor any child matched, so the hook decides
                // the final result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception exc)
            {
                Logger.DoLog("Board.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error,exc);
                
                throw;
            }            
        }
        #endregion
    }
}
