/*
 * Client-side proxy for one user account held on a server: each instance stands for a single
 * server object identified by OID_Long, and it forwards creation, loading, property writes and
 * settings calls through a typed IUser channel taken from its session. Most remote calls run
 * inside the same retry loop. That loop checks whether the session's service is flagged alive and
 * spends a pass on ForceCheckAlive if it is not. Communication and socket failures go to
 * ReliableChannelHelper, and any other exception is logged and rethrown. Password, FirstName and
 * LastName are cached in fields: LoadData fills them, update notifications keep them current, and
 * rollback entries let IUndo.Undo swap them back. UserID and CanChangePassword are read from the
 * server on every access. Calls that change server state are wrapped in a TransactionScope that is
 * committed after the loop ends.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Serialization;
using Cyretix.As.Oib.Common.Rule.PlugIn;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Editors;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Results;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using SD = System.Diagnostics;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region User Class

    /// <summary>
    /// Proxy class User
    ///
    /// Summary of User:
    /// Object contains user name and password
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class User : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Business Rules

        /// <summary>
        /// Property for Comment
        /// Maps to Identity.UserText
        /// </summary>
        public string Comment
        {
            get
            {
                // Comment keeps no field of its own: both accessors go straight to
                // Identity.UserText. Unlike Password, this property makes no channel call, opens
                // no TransactionScope and records no rollback entry itself.
                return this.Identity.UserText;
            }
            set
            {
                this.Identity.UserText = value;
            }
        } //string Comment

        /// <summary>
        /// SaveSettings method business rule check
        /// </summary>
        /// <param name="proxyReturn"></param>
        /// <param name="strApp"></param>
        /// <param name="strXML"></param>
        /// <returns></returns>
        private bool OnSaveSettingsBusinessRuleCheck(bool proxyReturn, string strApp, string strXML)
        {
            // Returns proxyReturn exactly as given and ignores strApp and strXML. SaveSettings
            // therefore returns whatever the server answered, or false when no attempt succeeded.
            return proxyReturn;
        } //bool OnSaveSettingsBusinessRuleCheck(strApp, strXML)

		#endregion

		#region Custom Code


		#endregion

		#region Constructors
        #region IDeserializationCallback

        /// <summary>
        /// Called during deserialization.
        /// </summary>
        /// <param name="sender"></param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first because the cache registration below goes through _session.
            // Deserialization runs none of this class's constructors, so the session comes from
            // Session.InitializingSessionForDeserialization instead of a constructor argument.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered, as static objects in the object cache keyed by
            // OID_Long. If no session was obtained, registration is skipped without any error and
            // parent links are still restored below.
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }
            // Parent links are restored last, once the object has its session and, for a resource
            // object, its cache entry.
            SetParentsAfterDeserialization();
        } //void IDeserializationCallback.OnDeserialization(sender)

        #endregion

        #region new data members
        /// <summary>
        /// Cached copies of the server's Password, FirstName and LastName. They start as empty
        /// strings, so the getters return "" before LoadData runs. In this class they are written
        /// only by LoadData, the three setters, ProcessUpdateNotification and IUndo.Undo.
        /// </summary>
        private string _fieldPassword = "";
        private string _fieldFirstName = "";
        private string _fieldLastName = "";
        #endregion
        #region new methods
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// This method has been deprecated.
        /// Recommended replacement is User(ProxyArch.Session session).
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User()
        {
            // The TransactionScope wraps the whole create-and-load. Commit below is reached only
            // when the loop ends normally; an exception rethrown from the loop leaves the using
            // block through Dispose without reaching Commit.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                // Retry counter shared by ref with ReliableChannelHelper, and only the helpers
                // change it. The loop ends by break after a successful call, by a rethrown
                // exception, or once retryAttempt is no longer below MaxNumberOfRetryAttempts.
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session is flagged not alive and is not initializing, this pass
                        // makes no server call and hands the attempt to ForceCheckAlive; the flags
                        // are tested again on the next pass. While the session is initializing,
                        // the call goes ahead even if the alive flag is false.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            // Will retrieve from model, returns folder for Kind= User
                            Int64 nTempFolderPath = this.SessionInstance.GetTempFolder(ObjectServerType.User).OID_Long;

                            //Call CreateFromFolder on server
                            this.LoadData(this.GetChannel().CreateFromFolder_Long(nTempFolderPath));
                            // A completed round trip marks the service alive again, so later calls
                            // on this session go straight to the server instead of through
                            // ForceCheckAlive.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        // Communication and socket failures do not propagate. Both are passed with
                        // the ref counter to HandleCommunicationError, and the loop makes another
                        // pass if the counter is still below the limit.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        // Any exception outside the two communication types, such as a
                        // NullReferenceException, is logged with this constructor's signature and
                        // rethrown unchanged. No further retry happens and Commit is skipped.
                        Logger.DoLog("User(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                // Commit is reached both after a successful create and when the attempts run out
                // without one. In the second case no exception reaches the caller and LoadData has
                // not run, so the instance carries no server data.
                transactionScope.Commit();
            }
        } //User()

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="folder">This new instance will be added to this folder.</param>
        /// <remarks>
        /// This method has been deprecated.
        /// Recommended replacement is User(ProxyBiz.Folder folder, ProxyArch.Session session).
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use UserProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User(Folder folder)
        {
            // Same create-and-load loop as the parameterless constructor, except the server
            // creates the object in the given folder instead of the session's temporary User
            // folder.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // In the else branch folder.OID_Long is read inside the try. A null folder
                        // therefore raises NullReferenceException, which the general catch logs
                        // and rethrows on the first pass without retrying.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            //Call CreateFromFolder on server
                            this.LoadData(this.GetChannel().CreateFromFolder_Long((long)folder.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("User(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        } //User(ProxyBiz.Folder folder)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strName">Name.</param>
        /// <param name="strUserText">Comment.</param>
        /// <remarks>
        /// This method has been deprecated.
        /// Recommended replacement is User(string strName,string strUserText, ProxyArch.Session session).
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User(string strName, string strUserText)
        {
            // Creates the object with its name and comment in a single server call,
            // CreateFromFolderWithNameUserText_Long, placed in the session's temporary folder for
            // ObjectServerType.User.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            // Will retrieve from model, returns folder for Kind= User
                            Int64 nTempFolderPath;

                            // The temporary folder is looked up inside the loop. A pass that
                            // follows a communication failure asks the session for it again
                            // instead of reusing an earlier result.
                            nTempFolderPath = this.SessionInstance.GetTempFolder(ObjectServerType.User).OID_Long;

                            //Call CreateWithFolderWithName on server
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderPath, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("User(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        } //User(string strName,string strUserText)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strName">Name.</param>
        /// <remarks>
        /// This method has been deprecated.
        /// Recommended replacement is User(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session).
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User(Folder folder, string strName, string strUserText)
        {
            // Folder-based variant of the name-and-comment creation: the object goes into the
            // given folder, and a null folder fails on the first pass as in the folder-only
            // constructor.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            //Call CreateWithFolderWithName on server
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long((long)folder.OID_Long, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("User(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        } //User(ProxyBiz.Folder folder,string strName)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strName">Name.</param>
        /// <remarks>
        /// This method has been deprecated.
        /// Recommended replacement is User(ProxyBiz.Folder folder,string strName, ProxyArch.Session session).
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User(Folder folder, string strName)
        {
            // Uses CreateFromFolderWithName_Long, so only the name is sent and no user text is
            // passed to the server. A null folder is logged and rethrown by the general catch.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            //Call CreateWithFolderWithName on server
                            this.LoadData(this.GetChannel().CreateFromFolderWithName_Long((long)folder.OID_Long, strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("User(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        } //User(ProxyBiz.Folder folder,string strName)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="session">The SessionInstance this new instance should use as a communication channel to the server.</param>
        public User(Session session)
            : base(session)
        {
            // base(session) binds this instance to the given session before the body runs.
            // SessionInstance, used below for the transaction, the retry limit and the temporary
            // folder, is therefore that session. Otherwise the body matches the parameterless
            // constructor.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            // Will retrieve from model, returns folder for Kind= User
                            Int64 nTempFolderPath;

                            // Resolved on the explicitly supplied session, so each session
                            // provides its own temporary User folder for new objects.
                            nTempFolderPath = this.SessionInstance.GetTempFolder(ObjectServerType.User).OID_Long;

                            //Call CreateFromFolder on server
                            this.LoadData(this.GetChannel().CreateFromFolder_Long(nTempFolderPath));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("User(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        } //User(ProxyArch.Session session)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="folder">This new instance will be added to this folder.</param>
        /// <param name="session">The SessionInstance this new instance should use as a communication channel to the server.</param>
        public User(Folder folder, Session session)
            : base(session)
        {
            // Creates the object empty in the given folder on the supplied session. As in the
            // other folder constructors, folder must not be null.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            //Call CreateFromFolder on server
                            this.LoadData(this.GetChannel().CreateFromFolder_Long((long)folder.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("User(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        } //User(ProxyBiz.Folder folder, ProxyArch.Session session)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strName">Name.</param><param name="strUserText">Comment.</param><param name="session">The SessionInstance this new instance should use as a communication channel to the server.</param>
        public User(string strName, string strUserText, Session session)
            : base(session)
        {
            // Name-and-comment creation in the supplied session's temporary User folder. strName
            // and strUserText are passed to the server as given, including null.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            // Will retrieve from model, returns folder for Kind= User
                            Int64 nTempFolderPath;

                            nTempFolderPath = this.SessionInstance.GetTempFolder(ObjectServerType.User).OID_Long;

                            //Call CreateWithFolderWithName on server
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderPath, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("User(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        } //User(string strName,string strUserText,ProxyArch.Session session)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="folder">This new instance will be added to this folder.</param><param name="strName">Name.</param><param name="strUserText">Comment.</param><param name="session">The SessionInstance this new instance should use as a communication channel to the server.</param>
        public User(Folder folder, string strName, string strUserText, Session session)
            : base(session)
        {
            // Folder, name and comment in one server call on the supplied session. It is committed
            // after the loop under the same rules as the other constructors.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            //Call CreateWithFolderWithName on server
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long((long)folder.OID_Long, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("User(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        } //User(ProxyBiz.Folder folder,string strName,string strUserText,ProxyArch.Session session)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="folder">This new instance will be added to this folder.</param><param name="strName">Name.</param><param name="session">The SessionInstance this new instance should use as a communication channel to the server.</param>
        public User(Folder folder, string strName, Session session)
            : base(session)
        {
            // Folder and name only, on the supplied session; no user text is passed to the server.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            //Call CreateWithFolderWithName on server
                            this.LoadData(this.GetChannel().CreateFromFolderWithName_Long((long)folder.OID_Long, strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("User(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        } //User(ProxyBiz.Folder folder,string strName,ProxyArch.Session session)


        #endregion
        #region Loading methods
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="nOid">The OID of the object to load.</param>
        /// <param name="session">The SessionInstance this new instance should use as a communication channel to the server.</param>
        internal User(Int64 nOid, Session session)
            : base(session)
        {
            // Loads an existing server object by OID through Load(Int64). That method retries like
            // the creating constructors but opens no TransactionScope.
            this.Load(nOid);
        } //User(nOid)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strPath">The path to the object to load.</param>
        /// <param name="session">The SessionInstance this new instance should use as a communication channel to the server.</param>
        internal User(string strPath, Session session)
            : base(session)
        {
            // Loads an existing server object addressed by its path through Load(string). It uses
            // the same retry rules and takes no transaction.
            this.Load(strPath);
        } //User(strPath)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="data">Data structure that includes data to be set for the new User.</param>
        /// <param name="session">The SessionInstance this new instance should use as a communication channel to the server.</param>
        internal User(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User data, Session session)
            : base(session)
        {
            // Takes data that was already fetched and goes straight to LoadData, with no server
            // call and no retry loop.
            this.LoadData(data);
        } //User(data)

        /// <summary>
        /// The explicit cast throws InvalidCastException when data is a NamedObjectBase of another
        /// kind. Callers must pass a User data object typed as its base class.
        /// </summary>
        internal User(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            this.LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User)data);
        } //User(data)

        /// <summary>
        /// Load data from server, identified by Oid.
        /// </summary>
        /// <param name="nOid">The OID of the object to load.</param>
        private void Load(Int64 nOid)
        {
            // Same retry loop as the constructors, without a transaction. If every attempt fails
            // with communication errors, the method returns having loaded nothing, and IsLoaded
            // keeps whatever value it had.
            int retryAttempt = 0;
            while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                    }
                    else
                    {
                        //Call LoadNi on server
                        this.LoadData(this.GetChannel().LoadNi_Long(nOid));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException commException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("User.Load(int nOid): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        } //void Load(nOid)

        /// <summary>
        /// Load data from server, identified by full path.
        /// </summary>
        /// <param name="strPath">The path to the object to load.</param>
        private void Load(string strPath)
        {
            // Path-based load using LoadNi(strPath). The error handling matches Load(Int64), and
            // the log message names this overload.
            int retryAttempt = 0;
            while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                    }
                    else
                    {
                        //Call LoadNi on server
                        this.LoadData(this.GetChannel().LoadNi(strPath));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException commException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("User.Load(string strPath): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        } //void Load(strPath)

        /// <summary>
        /// Loads the data from base, contained in proxy, into the specified data.
        /// </summary>
        /// <param name="data">The data object to load the information into.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as operator yields null for any other data type, so a mismatched object is
            // ignored without an error. This differs from the cast in the NamedObjectBase
            // constructor.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User loadData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User;
            if (loadData != null)
            {
                this.LoadData(loadData);
            }
        } //void LoadDataFromBase(data)

        /// <summary>
        /// Loads the data from the passed object into proxy.
        /// </summary>
        /// <param name="data">The data object to read the information from.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User data)
        {
            // The whole load runs under LockObject, so two loads of this instance cannot
            // interleave their writes to the OID, cache entry and fields.
            lock (this.LockObject)
            {
                // data is dereferenced here first. A null data therefore throws
                // NullReferenceException before any state of this instance changes.
                Logger.DoLog("Loading User with OID: {0}", data.OID_Long);

                //If loaded previously then ignore, except for resource objects.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    // A resource object that is already loaded keeps its current state: the new
                    // data is dropped and nothing is cached again. Any object that is not a
                    // resource object is reloaded on every call.
                    return;
                }

                // IsLoaded is cleared for the duration of the load and set again only at the end.
                // If any step below throws, the instance is left marked as not loaded.
                this.IsLoaded = false;

                // A negative OID is replaced through the session's MapOids when an entry exists.
                // For example, data.OID_Long -7 with MapOids[-7] = 4512 becomes 4512 before
                // SetOid. The passed data object itself is modified, and a negative OID with no
                // entry is kept as is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and the cache insert, so the cache entry
                // below is keyed by the final, possibly remapped value.
                this.SetOid(data.OID_Long);

                base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
                // The three cached fields take the values exactly as sent, so a null from the
                // server replaces the initial empty string.
                _fieldPassword = data.Password;
                _fieldFirstName = data.FirstName;
                _fieldLastName = data.LastName;
                // OnLoadDataComplete runs after the OID, base data, cache entry, fields and object
                // type are all set, so it sees the complete new state.
                this.UpdateObjectType(ObjectType.User);
                OnLoadDataComplete(data);

                this.IsLoaded = true;
            }
        } //void LoadData(data)
        #endregion
        #endregion

        #region Data reload

        internal override void ReloadInitialize()
        {
            try
            {
                // A single attempt: unlike Reload, there is no alive check and no retry loop. Any
                // exception, communication failures included, is logged and rethrown to the
                // caller.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User dataForProxy = this.GetChannel().LoadNi_Long(this.OID_Long);
                this.LoadData(dataForProxy);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception exc)
            {
                Logger.DoLog("User.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        /// <summary>
        /// Reload the object from the server.
        /// </summary>
        public override void Reload()
        {
            // Fetches again by the current OID and passes the result to LoadData. Because LoadData
            // returns early for an already-loaded resource object, only objects that are not
            // resource objects get their fields refreshed. If the attempts run out, the object
            // keeps its old values.
            int retryAttempt = 0;
            while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                    }
                    else
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User dataForProxy = this.GetChannel().LoadNi_Long(this.OID_Long);
                        this.LoadData(dataForProxy);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException commException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("User.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        } //void Reload()
        #endregion

        #region Properties

        #region User UserID
        /// <summary>
        /// The user ID of this account.
        /// </summary>
        [Model(false)]
        public string UserID
        {
            get
            {
                // UserID has no cached field: each read is a server round trip through
                // get_UserID_Long. strReturn stays null if the attempts run out without a
                // successful call.
                string strReturn = null;
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            strReturn = this.GetChannel().get_UserID_Long(this.OID_Long);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("User:string UserID: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return strReturn;
            }
            set
            {
                // Writes straight to the server inside a transaction. Nothing is cached locally
                // and no rollback entry is recorded, so IUndo.Undo has no case for UserID. There
                // is no equality check either, so assigning the current value still calls the
                // server.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                this.GetChannel().set_UserID_Long(this.OID_Long, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("User:string UserID: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        } //sets or returns string UserID
        #endregion

        #region User Password

        /// <summary>
        /// The user password
        /// </summary>
        [RangeValue(150)]
        [System.ComponentModel.DefaultValue("")]
        [Documentation(@"Specify the name of")]
        [Model(true)]
        public string Password
        {
            get
            {
                // Returns the cached value from the last load, set, notification or undo, with no
                // server call.
                return _fieldPassword;
            }
            set
            {
                // The static String.Equals compares ordinally and treats two nulls as equal.
                // Assigning the current value returns at once, with no server call, transaction or
                // rollback entry.
                if (String.Equals(_fieldPassword, value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // The order matters. The server is written first, then the old
                                // value is recorded for rollback, then the field is updated. If
                                // the server call fails, nothing is recorded or changed. Recording
                                // before the assignment is what puts the old value, not the new
                                // one, into the rollback entry.
                                GetChannel().set_Password_Long(this.OID_Long, value);
                                RollbackManager.Set(_fieldPassword, PropertyId.User_Password, this);
                                _fieldPassword = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("User:string Password: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            } //set
        } //string Password

        #endregion

        #region FirstName

        /// <summary>
        /// The first name of the person who this user account represents.
        /// </summary>
        [RangeValue(150)]
        [System.ComponentModel.DefaultValue("")]
        [Documentation("The first name of the person who this user account represents.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string FirstName
        {
            get
            {
                // Cached value, refreshed by LoadData and by User_FirstName update notifications.
                return _fieldFirstName;
            }
            set
            {
                // The comparison is case-sensitive. With _fieldFirstName "Ann", assigning "Ann"
                // returns at once, while assigning "ann" goes to the server and creates a rollback
                // entry.
                if (String.Equals(_fieldFirstName, value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // Rollback entry keyed by PropertyId.User_FirstName, holding the
                                // previous name. IUndo.Undo uses the same id to pick this field
                                // when the entry is undone.
                                GetChannel().set_FirstName_Long(this.OID_Long, value);
                                RollbackManager.Set(_fieldFirstName, PropertyId.User_FirstName, this);
                                _fieldFirstName = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("User:string FirstName: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            } //set
        } //string FirstName

        #endregion

        #region LastName

        /// <summary>
        /// The last name of the person who this user account represents.
        /// </summary>
        [RangeValue(150)]
        [System.ComponentModel.DefaultValue("")]
        [Documentation("The last name of the person who this user account represents.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string LastName
        {
            get
            {
                // Cached value, refreshed by LoadData and by User_LastName update notifications.
                return _fieldLastName;
            }
            set
            {
                // If the field holds "" and null is assigned, the values differ and the server is
                // called. Assigning null when the field already holds null returns at once.
                if (String.Equals(_fieldLastName, value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // Same write-then-record-then-assign order as Password. A failed
                                // server call leaves both _fieldLastName and the rollback state
                                // untouched.
                                GetChannel().set_LastName_Long(this.OID_Long, value);
                                RollbackManager.Set(_fieldLastName, PropertyId.User_LastName, this);
                                _fieldLastName = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("User:string LastName: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            } //set
        } //string LastName

        #endregion

        #region User CanChangePassword
        /// <summary>
        /// User is allowed to change his own password.<br />
        /// <br />
        /// false: Cannot change his own password, only an operator with sufficient rights is allowed to change password<br />
        /// true:  User is allowed to change its own password
        /// </summary>
        [Model(false)]
        public bool CanChangePassword
        {
            get
            {
                // Read-only and uncached: every read calls the server. bReturn starts false, so
                // false is returned both when the server answers false and when all attempts run
                // out.
                bool bReturn = false;
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            bReturn = this.GetChannel().get_CanChangePassword_Long(this.OID_Long);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("User:bool CanChangePassword: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return bReturn;
            }
        } //returns bool CanChangePassword
        #endregion

        #endregion

        #region Methods

        #region SaveSettings Method

        /// <summary>
        /// Saves the settings of an application for this user.
        /// </summary>
        /// <param name="strApp"></param>
        /// <param name="strXML"></param>
        public bool SaveSettings(string strApp, string strXML)
        {
            // proxyReturn defaults to false and changes only after a server call completes.
            bool proxyReturn = default(bool);
            try
            {
                // strApp and strXML are copied into locals for the remote call. The rule check
                // below receives the original parameters, which hold the same references.
                string strApptemp = strApp;
                string strXMLtemp = strXML;
                bool proxyReturnTemp = false;
                // The transaction covers only the remote write. The business-rule check runs after
                // Commit, so its result cannot affect what was committed.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Unlike the constructors and setters, this inner try has no general
                        // catch. Other exceptions leave the loop and the using block, skip Commit,
                        // and are logged once by the outer catch.
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                proxyReturnTemp = this.GetChannel().SaveSettings_Long(this.OID_Long, strApptemp, strXMLtemp);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                        }
                    }
                    // Copied after the loop, so it is still false when the attempts ran out
                    // without a successful call.
                    proxyReturn = proxyReturnTemp;
                    transactionScope.Commit();
                }

                // Runs after Commit, with the server's answer and the original arguments. Its
                // return value becomes the method's result.
                proxyReturn = this.OnSaveSettingsBusinessRuleCheck(proxyReturn, strApp, strXML);

                return proxyReturn;
            }
            catch (Exception exc)
            {
                // Catches anything that escaped the retry loop, including the transaction
                // handling, logs it once and rethrows it unchanged.
                Logger.DoLog("User.SaveSettings(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } //bool SaveSettings(strApp, strXML)

		#endregion

        #region ReadSettings Method

        /// <summary>
        /// Reads the settings of an application for this user.
        /// </summary>
        /// <param name="strApp"></param>
        public string ReadSettings(string strApp)
        {
            // Read-only, so no TransactionScope is opened. The result stays null if no attempt
            // succeeds.
            string proxyReturn = default(string);
            try
            {
                string strApptemp = strApp;
                proxyReturn = default(string);
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            // Returns the server's stored settings for the application key strApp
                            // as given, with no parsing or caching in the proxy.
                            proxyReturn = this.GetChannel().ReadSettings_Long(this.OID_Long, strApptemp);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, this.SessionInstance);
                    }
                }

                return proxyReturn;
            }
            catch (Exception exc)
            {
                Logger.DoLog("User.ReadSettings(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } //string ReadSettings(strApp)

		#endregion

        #region GetChannel
        /// <summary>
        /// The channel is requested from SessionManager on every call, typed as IUser and keyed by
        /// the string "IUser" together with this instance's session. A User bound to another
        /// session therefore talks to that session's service.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IUser GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IUser>("IUser", this.SessionInstance);
        } //GetChannel

        /// <summary>
        /// IProxy callers receive a channel from the same lookup this class uses for its own remote
        /// calls.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        } //object IProxy.GetProxy()
        #endregion

		#endregion

		#region Events
		#endregion

		#region Notifications

		#region ProcessCreateNotification

		/// <summary>
		/// Processes the create notification.
		/// </summary>
		/// <param name="notificationCreate">The notification to process.</param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            Int32 createAid = notificationCreate.AID_Int;  

            // All create handling is passed to OnCustomProcessCreateNotification; this class adds
            // none of its own for User.
            this.OnCustomProcessCreateNotification(notificationCreate);
		} //void ProcessCreateNotification(notificationCreate)

		#endregion

		#region ProcessDeleteSubObjectNotification

		/// <summary>
		/// Processes the delete SubObject notification.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The ID of the SubObject that was deleted.</param>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // Delete handling is passed on unchanged, and the returned bool comes from the hook.
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        } //bool ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)

		#endregion

		#region ProcessUpdateNotification

		/// <summary>
		/// Processes the update notification.
		/// </summary>
		/// <param name="notificationUpdate">The notification to process.</param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
		    // Each packet carries one property change with its version. Packets are applied one
		    // after another in the order the notification lists them.
		    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
                Int32 nVersion = packet.Version;
			    // The integer property id is cast to PropertyId. The three cached fields are
			    // updated through SetVersionAndUpdate, which receives the field by ref and so can
			    // write it directly. Ids without a case, including values outside the enum, go to
			    // OnCustomProcessUpdateNotification.
			    switch ((PropertyId)packet.PropertyId_Int)
			    {
                    case PropertyId.User_Password:
                        {
                            // The cast (string)packet.NewValue throws InvalidCastException when
                            // the value is not a string, while a null value passes through. The
                            // same holds for the two name cases below.
                            this.SetVersionAndUpdate(PropertyId.User_Password, nVersion, ref _fieldPassword, ((string)packet.NewValue));
                            break;
                        }
                    case PropertyId.User_FirstName:
                        {
                            this.SetVersionAndUpdate(PropertyId.User_FirstName, nVersion, ref _fieldFirstName, ((string)packet.NewValue));
                            break;
                        }
                    case PropertyId.User_LastName:
                        {
                            this.SetVersionAndUpdate(PropertyId.User_LastName, nVersion, ref _fieldLastName, ((string)packet.NewValue));
                            break;
                        }
                    default:
                        {
		                    this.OnCustomProcessUpdateNotification(packet);
                            break;
		            }
		        }
		    }
		} //void ProcessUpdateNotification(notificationUpdate)

		#endregion

		#region Find methods

        /// <summary>
        /// The int overload widens to Int64 without loss and forwards, so both overloads give the
        /// same result and the same logging.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return this.FindObject((Int64)nOid);
        }
		public override IObject FindObject(Int64 nOid)
		{
		    IObject result = null;
		
			// Only the start message depends on debug logging. The result message in the finally
			// block is written on every call.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
			}
			
			try
			{
        		// The search itself is InternalFindObject: a self-match on OID, then the
        		// sub-object search.
        		result = this.InternalFindObject(nOid);
				return result;
			}
            catch (Exception exc)
            {
                Logger.DoLog("User.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
			finally
			{
			    // The finally block runs after the return and also after a rethrown exception. In
			    // the exception case result is still null, so "did not find" is logged.
			    if (result != null)
			    {
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
				}
			}
		} //IObject FindObject(nOid)

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Same wrapper shape as FindObject, around the deep search. Start logging is debug-only,
        /// and result logging happens always.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }

            try
            {
                result = this.InternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception exc)
            {
                Logger.DoLog("User.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
        } //IObject FindObjectDeep(nOid)

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		    // Null is rejected before logging, so the finally block's read of
		    // dictServerObjects.Count never meets null.
		    if (dictServerObjects == null)
		    {
				throw new ArgumentNullException("dictServerObjects");
            }
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
			}
			
			try
			{
        		this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
		    catch (Exception exc)
		    {
                Logger.DoLog("User.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
			finally
			{
				// Count covers every entry in the dictionary, including any the caller put in
				// before this call, not only those this call added.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
			}
		} //void GetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects)

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
		    // Null is rejected up front; the collection is filled by InternalGetChildSubObjects.
		    if (childObjects == null)
		    {
				throw new ArgumentNullException("childObjects");
			}
		
			try
			{
        		this.InternalGetChildSubObjects(childObjects);
			}
		    catch (Exception exc)
		    {
                Logger.DoLog("User.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
		} //void GetChildSubObjects(childObjects)

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((Int64)nServerObjectId);
        }
		/// <summary>
		/// Same wrapper shape as FindObject, around InternalFindServerObject, which also matches
		/// this object's own OID first.
		/// </summary>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
		    IObject result = null;
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
			}
			
			try
			{
        		result = this.InternalFindServerObject(nServerObjectId);
				return result;
			}
            catch (Exception exc)
            {
                Logger.DoLog("User.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
			finally
			{
			    if (result != null)
			    {
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
				}
			}
		} //IObject FindServerObject(nServerObjectId)

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((Int64)nOid);
        }
		/// <summary>
		/// result starts false. If the inner check throws, the finally block logs false before the
		/// exception propagates.
		/// </summary>
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
		    bool result = false;
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
			}
			
			try
			{
        		result = this.InternalIsReferencedInHierarchy(nOid);
				return result;
			}
            catch (Exception exc)
            {
                Logger.DoLog("User.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
			finally
			{
			    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.ToString());
			}
		} //bool IsReferencedInHierarchy(nOid)

		#endregion

		#region Undo

		/// <summary>
		/// Implementation of IUndo.Undo method.
		/// </summary>
		/// <param name="operation">The last operation to undo.</param>
		void IUndo.Undo(UndoOperation operation)
		{	
			// Only the first property of the operation is handled here; any further entries are
			// left untouched by this method.
			UndoProperty undo = operation[0];
			PropertyId propId = undo.Id;	
			object undoValue = undo.Value;
				
			switch (propId)
			{
					// Password values never reach the log: asterisks are written for both the
					// current and the stored value.
					case PropertyId.User_Password:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [*****] Orig Value = [*****].", "Undo");
					{
						// A swap, not an overwrite: the field takes the stored value, and the
						// value it replaced goes into undoValue, which is written back to the
						// UndoProperty at the end. Example: _fieldPassword "b" with stored "a"
						// ends as field "a" and stored "b", so applying the operation again
						// reverses it.
						string undoCollectionItem = _fieldPassword;
						_fieldPassword = (string) undoValue;
						undoValue = undoCollectionItem;
						break;
					}
					case PropertyId.User_FirstName:
					// Unlike the password case, FirstName and LastName are logged in plain text
					// together with the stored value.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldFirstName + "] Orig Value = [" + undoValue + "].", "Undo");
					{
						string undoCollectionItem = _fieldFirstName;
						_fieldFirstName = (string) undoValue;
						undoValue = undoCollectionItem;
						break;
					}
					case PropertyId.User_LastName:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldLastName + "] Orig Value = [" + undoValue + "].", "Undo");
					{
						string undoCollectionItem = _fieldLastName;
						_fieldLastName = (string) undoValue;
						undoValue = undoCollectionItem;
						break;
					}
					default:
					{
						// Ids without a case go to OnCustomUndo. Its return value is stored back
						// in the same way as the swapped fields.
						undoValue = this.OnCustomUndo(propId, undoValue);
						break;
					}
			}
	
			// Writing the swapped value back is what lets the same operation be applied again in
			// the opposite direction.
			undo.Value = undoValue;	
		} //void IUndo.Undo(operation)

		#endregion

		#region Internal collection processing methods

		/// <summary>
		/// Tries to find the provided object in current subtree.
		/// </summary>
		/// <param name="nOid">The OID to search for.</param>
		/// <returns>The object, if found in subtree, else null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens to Int64 and forwards; the Int64 overload holds the logic.
            return this.InternalFindObject((Int64)nOid);
        }
		public override IObject InternalFindObject(Int64 nOid)
		{
            try
            {
                // The self check runs first, so a search for this object's own OID never reaches
                // InternalFindSubObject.
                if (this.OID_Long == nOid)
                {
                    return this;
                } //if (this.OID_Long == nOid)

                return this.InternalFindSubObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("User.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
		} //IObject InternalFindObject(nOid)

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((Int64)nOid);
        }
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                // Matches this object by OID; otherwise OnInternalFindObjectDeep decides, and its
                // result, possibly null, is returned as is.
                if (this.OID_Long == nOid)
                {
                    return this;
                } //if (this.OID_Long == nOid)

                return this.OnInternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("User.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } //IObject InternalFindObjectDeep(nOid)

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((Int64)nServerObjectId);
        }
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                // Matches this object by OID before delegating to OnInternalFindServerObject.
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }

                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("User.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } //IObject InternalFindServerObject(nServerObjectId)

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a value parameter, so the increment affects only the level
                // passed down. Called with 0, the hook sees 1 and the caller's variable stays 0.
                nHierarchyLevel++;

                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("User.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } //void InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects)

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                //Call on base class for custom implementation
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("User.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } //void InternalGetChildSubObjects(childObjects)

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((Int64)nOid);
        }
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // Returns true as soon as the OID is this object's own. Otherwise the result comes
                // from OnInternalIsReferencedInHierarchy.
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                return this.OnInternalIsReferencedInHierarchy(nOid); //Call on base class for custom implementation
            }
            catch (Exception exc)
            {
                Logger.DoLog("User.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } //bool InternalIsReferencedInHierarchy(nOid)
		#endregion

		#region Iterative methods

		#endregion

        #endregion

	}

    #endregion

}
