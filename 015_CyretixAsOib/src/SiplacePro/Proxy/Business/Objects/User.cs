using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Security;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using AM = Cyretix.As.Oib.Common.Proxy.Logging;
using Utils = Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary> <seealso cref="ProxyArch.BaseClasses.ServerObjectBase">ServerObjectBase</seealso>
    /// <para>This class represents a user of the software.  When logging in to the system, the user picks their name (if logging
    /// *in to SPI.Explorer) or they may run one of the machine programs and login to that.  Codesigner is another application that 
    /// users may run which allows them to view their name.</para>
    /// <para><b>For developers of .NET SPI Apps:</b>  The <b>CurrentUser</b>
    /// property of the <seealso cref="ProxyBiz.Folder">Folder</seealso> 
    /// class will always contain a valid instance of this class given that the user is currently logged in to the system on the client machine.</para>
    /// </summary>
    [Serializable()]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class User : ProxyArch.BaseClasses.ServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        private ProxyArch.Collections.DictionaryProxy<int, string> _fieldComments = null;
        private ProxyArch.Collections.ListProxy<ExternalLink> _fieldExternalLinks = null;

        public string Comment
        {
            get
            {
                // The null-conditional returns null when Identity is missing. The setter has no
                // such guard and throws in that case.
                return this.Identity?.UserText;
            }
            set
            {
                this.Identity.UserText = value;
            }
        }

        /// <summary>
        /// Business rule check applied to the result of SaveSettings; returns the server's result unchanged.
        /// </summary>
        /// <param name="proxyReturn">Result returned by the server.</param>
        /// <param name="strApp">Application name passed to SaveSettings.</param>
        /// <param name="strXML">Settings passed to SaveSettings.</param>
        private bool OnSaveSettingsBusinessRuleCheck(bool proxyReturn, string strApp, string strXML)
        {
            // Hook point for business rules on SaveSettings. It currently passes the server result
            // through unchanged.
            return proxyReturn;
        }

        /// <summary>
        /// This is the callback function that is called on the deserialization process.
        /// </summary>
        /// <param name="sender">Object that triggers the callback function.</param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object sender)
        {
            // NOTE: Resource Objects are cached on Session and requires special treatment,
            // that is when deserializing we need to add objects to our Session obj cache.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Resource objects are shared through the session cache. A deserialized copy is
            // registered as a static object so that later lookups by OID resolve to it.
            if (this._session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }
            // Important to call base impl to ensure that parents are also set.
            this.SetParentsAfterDeserialization();
        }

        private String _fieldPassword = "";
        private String _fieldFirstName = "";
        private String _fieldLastName = "";

		#region Public Properties
        /// <summary><b>Please use the new overloaded constructor which uses Oids of type int64.</b></summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User()
        {
            using (new Utils.Log4NetRuntimeContextScope("User()"))
            {
                // The obsolete constructors call no base constructor with a session, so
                // SessionInstance here comes from whatever the parameterless base provides.
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetries = 0;
                    // LockObject serialises server calls and local state changes for this
                    // instance. Every channel call in this class runs under it.
                    lock (LockObject)
                    {
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Calls go to the server only while it is known to be alive or
                                // during session start-up. Otherwise ForceCheckAlive probes the
                                // service and advances nRetries, which keeps this loop bounded.
                                if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                {
                                    // The object is created in the session's temporary folder for
                                    // users when no folder is given.
                                    Int64 temporaryFolderOid = this.SessionInstance.GetTempFolder(Types.ObjectServerType.User).OID_Long;
                                    this.LoadData(GetChannel().CreateFromFolder_Long(temporaryFolderOid));
                                    // A successful call marks the service alive again, so later
                                    // calls skip the ForceCheckAlive path.
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else // Not alive, but we're not in initializing phase
                                {
                                    // nRetries is passed by reference, so the helper controls how
                                    // fast the attempts run out.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                }
                            }
                            catch (CommunicationException e)
                            {
                                // Transport faults are retried through the helper. Any other
                                // exception is logged and rethrown at once, with no retry.
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                AM.Logger.DoLog("User(): Got exception!", AM.Logger.LogLevel.Error, ex);
                                // The bare throw keeps the original stack trace.
                                throw;
                            }
                        }
                    }
                    // The transaction is committed once the loop ends. If the scope is disposed
                    // without Commit, for example because an exception was rethrown, the
                    // transaction is not committed.
                    scope.Commit();
                }
            }
        }

        /// <summary><b>Please use the new overloaded constructor which uses Oids of type int64.</b></summary>
        /// <param name="folder">Parent to be used for the creation of this object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use UserProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User(ProxyBiz.Folder folder)
        {
            using (new Utils.Log4NetRuntimeContextScope("User(ProxyBiz.Folder folder)"))
            {
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetries = 0;
                    lock (LockObject)
                    {
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                {
                                    // folder is dereferenced inside the try block. A null folder
                                    // throws NullReferenceException, which the general catch logs
                                    // and rethrows.
                                    this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else // Not alive, but we're not in initializing phase
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                AM.Logger.DoLog("User(ProxyBiz.Folder folder): Got exception!", AM.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary><b>Please use the new overloaded constructor which uses Oids of type int64.</b></summary>
        /// <param name="strName">for use as <seealso cref="P:Siplace.Connect.OIB.Proxy.Architecture.BaseClasses.NamedObjectBase.Name">Name</seealso> property.</param>
        /// <param name="strUserText">for use as <seealso cref="ProxyArch.BaseClasses.NamedObjectBase">UserText</seealso> property.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User(string strName, string strUserText)
        {
            using (new Utils.Log4NetRuntimeContextScope("User(string strName,string strUserText)"))
            {
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetries = 0;
                    lock (LockObject)
                    {
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                {
                                    Int64 temporaryFolderOid = this.SessionInstance.GetTempFolder(Types.ObjectServerType.User).OID_Long;
                                    // Name and user text go to the server at creation time, so no
                                    // separate setter calls are needed afterwards.
                                    this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(temporaryFolderOid, strName, strUserText));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else // Not alive, but we're not in initializing phase
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                AM.Logger.DoLog("User(string strName,string strUserText): Got exception!", AM.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary><b>Please use the new overloaded constructor which uses Oids of type int64.</b></summary>
        /// <param name="folder">Parent to be used for the creation of this object.</param>
        /// <param name="strName">for use as <seealso cref="P:Siplace.Connect.OIB.Proxy.Architecture.BaseClasses.NamedObjectBase.Name">Name</seealso> property.</param>
        /// <param name="strUserText">for use as <seealso cref="ProxyArch.BaseClasses.NamedObjectBase">UserText</seealso> property.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User(ProxyBiz.Folder folder, string strName, string strUserText)
        {
            using (new Utils.Log4NetRuntimeContextScope("User(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetries = 0;
                    lock (LockObject)
                    {
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                {
                                    this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else // Not alive, but we're not in initializing phase
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                AM.Logger.DoLog("User(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", AM.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary><b>Please use the new overloaded constructor which uses Oids of type int64.</b></summary>
        /// <param name="folder">Parent to be used for the creation of this object.</param>
        /// <param name="strName">for use as <seealso cref="P:Siplace.Connect.OIB.Proxy.Architecture.BaseClasses.NamedObjectBase.Name">Name</seealso> property.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use User(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public User(ProxyBiz.Folder folder, string strName)
        {
            using (new Utils.Log4NetRuntimeContextScope("User(ProxyBiz.Folder folder,string strName)"))
            {
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetries = 0;
                    lock (LockObject)
                    {
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                {
                                    // Creates the object with a name only. The user text is left
                                    // to the server default.
                                    this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else // Not alive, but we're not in initializing phase
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                AM.Logger.DoLog("User(ProxyBiz.Folder folder,string strName): Got exception!", AM.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>The default constructor which creates an object in the default Folder.</summary>
        /// <param name="session">Session object which is passed from session.CreateUser().</param>
        /// <preliminary/>
        public User(ProxyArch.Objects.Session session) : base(session)
        {
            using (new Utils.Log4NetRuntimeContextScope("User(ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetries = 0;
                    lock (LockObject)
                    {
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                {
                                    // Same temporary-folder placement as the parameterless
                                    // constructor, but on the supplied session.
                                    Int64 temporaryFolderOid = this.SessionInstance.GetTempFolder(Types.ObjectServerType.User).OID_Long;
                                    this.LoadData(GetChannel().CreateFromFolder_Long(temporaryFolderOid));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else // Not alive, but we're not in initializing phase
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                AM.Logger.DoLog("User(ProxyArch.Session session): Got exception!", AM.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>The default constructor which creates object in the specified folder.</summary>
        /// <param name="folder">Parent to be used for the creation of this object.</param>
        /// <param name="session">Session object which is passed from folder.CreateUser().</param>
        /// <preliminary/>
        public User(ProxyBiz.Folder folder, ProxyArch.Objects.Session session) : base(session)
        {
            using (new Utils.Log4NetRuntimeContextScope("User(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetries = 0;
                    lock (LockObject)
                    {
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                {
                                    // Creates the object directly in the given folder rather than
                                    // in the temporary one.
                                    this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else // Not alive, but we're not in initializing phase
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                AM.Logger.DoLog("User(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", AM.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>The constructor to be used for the instantiation of object in the default folder with specified Name and UserText.</summary>
        /// <param name="strName">for use as <seealso cref="P:Siplace.Connect.OIB.Proxy.Architecture.BaseClasses.NamedObjectBase.Name">Name</seealso> property.</param>
        /// <param name="strUserText">for use as <seealso cref="P:Siplace.Connect.OIB.Proxy.Architecture.BaseClasses.NamedObjectBase.UserText">UserText</seealso> property.</param>
        /// <param name="session">Session object which is passed from session.CreateUser().</param>
        /// <preliminary/>
        public User(String strName, String strUserText, ProxyArch.Objects.Session session) : base(session)
        {
            using (new Utils.Log4NetRuntimeContextScope("User(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetries = 0;
                    lock (LockObject)
                    {
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                {
                                    Int64 temporaryFolderOid = this.SessionInstance.GetTempFolder(Types.ObjectServerType.User).OID_Long;
                                    this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(temporaryFolderOid, strName, strUserText));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else // Not alive, but we're not in initializing phase
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                AM.Logger.DoLog("User(string strName,string strUserText, ProxyArch.Session session): Got exception!", AM.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>The constructor to be used for the instantiation of object in the specified folder with specifed name and userText.</summary>
        /// <param name="folder">Parent to be used for the creation of this object.</param>
        /// <param name="strName">for use as <seealso cref="P:Siplace.Connect.OIB.Proxy.Architecture.BaseClasses.NamedObjectBase.Name">Name</seealso> property.</param>
        /// <param name="strUserText">for use as <seealso cref="P:Siplace.Connect.OIB.Proxy.Architecture.BaseClasses.NamedObjectBase.UserText">UserText</seealso> property.</param>
        /// <param name="session">Session object which is passed from folder.CreateUser().</param>
        /// <preliminary/>
        public User(ProxyBiz.Folder folder, String strName, String strUserText, ProxyArch.Objects.Session session) : base(session)
        {
            using (new Utils.Log4NetRuntimeContextScope("User(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetries = 0;
                    lock (LockObject)
                    {
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                {
                                    this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else // Not alive, but we're not in initializing phase
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                AM.Logger.DoLog("User(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", AM.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>The constructor to be used for the instantiation of object in the specified folder with the specific machine name.</summary>
        /// <param name="folder">Parent to be used for the creation of this object.</param>
        /// <param name="strName">for use as <seealso cref="P:Siplace.Connect.OIB.Proxy.Architecture.BaseClasses.NamedObjectBase.Name">Name</seealso> property.</param>
        /// <param name="session">Session object which is passed from folder.CreateUser().</param>
        /// <preliminary/>
        public User(ProxyBiz.Folder folder, String strName, ProxyArch.Objects.Session session) : base(session)
        {
            using (new Utils.Log4NetRuntimeContextScope("User(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int nRetries = 0;
                    lock (LockObject)
                    {
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                {
                                    this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else // Not alive, but we're not in initializing phase
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                AM.Logger.DoLog("User(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", AM.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

		#endregion
		#region Private Constructors
        
		/// <summary>constructs object based only on the OID</summary>
        /// <param name="nOid">Object identifier.</param>
        /// <param name="session">Session that will be used to communicate with the server</param>
        internal User(long nOid, ProxyArch.Objects.Session session) : base(session)
        {
            // Loads an existing object by OID. Unlike the creating constructors, this runs without
            // a transaction scope.
            Load(nOid);
        }

		/// <summary>constructs object based only on the OID</summary>
        /// <param name="strPath">Fully qualified path to the object being loaded.</param>
        /// <param name="session">Session that will be used to communicate with the server. </param>
        internal User(string strPath, ProxyArch.Objects.Session session) : base(session)
        {
            // Loads an existing object by its fully qualified path.
            Load(strPath);
        }

		/// <summary>constructs object based only on the data contract</summary>
        /// <param name="data">The data contract used to create the object.</param>
        /// <param name="session">Session that will be used to communicate with the server</param>
        internal User(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User data, ProxyArch.Objects.Session session) : base(session)
        {
            this.LoadData(data);
        }

		/// <summary>constructs object based only on the data contract</summary>
        /// <param name="data">The data contract used to create the object.</param>
        /// <param name="session">Session that will be used to communicate with the server</param>
        internal User(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session)
        {
            // The cast throws InvalidCastException when data is not a User contract.
            this.LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User)data));
        }
		
		/// <summary>Loads multiple SiplacePro server objects into Session.ObjectCache</summary>
        /// <param name="idsOfObjects">A list of object identifiers that will be used to load the objects.</param>
        /// <param name="session">Session that will be used to communicate with the server.</param>  
        internal static Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Objects.Session session)
        {
            Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> cachedObjects = new Dictionary<long,ProxyArch.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User > proxyObjects = null;
            
            int nRetries = 0;

            // Check Session.Objectcache first, and remove objects in session.objectcache from idsOfObjects
            // which means that in the end, we'll only request items which are not in session.objcache.
            foreach(long loid in idsOfObjects)
            {
                // A cached object of another type gives null from the as cast, so it is fetched
                // from the server like a missing one.
                ProxyBiz.User o = session.ObjectCache.GetServerObject(loid) as ProxyBiz.User;

                if(o != null)
                {
                    // Add throws ArgumentException for an OID listed twice that is found in the
                    // cache both times.
                    cachedObjects.Add(loid, o);
                }
            }

            // Removal happens after the scan because the list cannot be changed while it is being
            // enumerated. List.Remove drops only the first occurrence of each OID.
            foreach(KeyValuePair<long,ProxyArch.BaseClasses.NamedObjectBase> kvp in cachedObjects)
            {
                idsOfObjects.Remove(kvp.Key);
            }

            // When every OID was cached, no channel is opened at all.
            if(idsOfObjects.Count == 0)
            {
                // Return the cached Objects. No proxy objects needed.
                return cachedObjects;
            }
            
            // If every attempt fails, proxyObjects stays null and only the cached objects are
            // returned, with no exception.
            while (nRetries < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (session.IsServiceAlive || session.IsInitializing)
                    {
                        proxyObjects = ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IUser>("IUser",session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                    else // Not alive, but we're not in initializing phase
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref nRetries);
                    }
                }
                catch (CommunicationException e)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, session);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, session);
                }
                catch (Exception ex)
                {
                    AM.Logger.DoLog("User.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", AM.Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            if (proxyObjects != null)
            {
                foreach (KeyValuePair<Int64, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User> kvp in proxyObjects)
                {
                    // OIDs for which the server returned null are left out of the result rather
                    // than mapped to null.
                    if (kvp.Value != null)
                    {
                    	
                        // The User(data, session) constructor calls LoadData, which also registers
                        // the new proxy in the session cache.
                        User newUser = new User(kvp.Value, session);

                        // Add throws if the server result repeats an OID that is already in
                        // cachedObjects.
                        cachedObjects.Add(kvp.Key, newUser);
                    }
                }
            }

            return cachedObjects;
        }

		#endregion
		#region Construction Helper Methods

		/// <summary>Invokes the CreateFromOid() method on the server and sets the data contract image locally.</summary>
        private void Load(Int64 nOid)
        {
            int nRetries = 0;
            lock (LockObject)
            {
                while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                        {
                            // LoadNi_Long fetches the image by OID. On a transport failure the
                            // helper may retry until MaxNumberOfRetryAttempts is reached.
                            this.LoadData(GetChannel().LoadNi_Long(nOid));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else // Not alive, but we're not in initializing phase
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        AM.Logger.DoLog("User.Load(int nOid): Got exception!", AM.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }        
        }

		/// <summary>Invokes the LoadFromPath() method on the server and sets the data contract image locally.</summary>
        private void Load(string strPath) 
        { 
            int nRetries = 0;
            lock (LockObject)
            {
                while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                        {
                            // Same as Load by OID, but the server resolves the object from a path
                            // string.
                            this.LoadData(GetChannel().LoadNi(strPath));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else // Not alive, but we're not in initializing phase
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        AM.Logger.DoLog("User.Load(string strPath): Got exception!", AM.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }        
        }

		/// <summary>This method loads the image of the object using the object passed in to the method. For this
        /// method to work the oid must already be set locally.</summary>
        /// <param name="data">The object being used to set the data for this object.  The OID must already be set to a valid OID.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
			// Images of another contract type are ignored silently.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User dataCast = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User;
            if ( dataCast != null )
            {
                LoadData(dataCast);
            }
        }
		
		/// <summary>This method loads the image of the object using the object passed in to the method. For this
        /// method to work the oid must already be set locally.</summary>
        /// <param name="data">The object being used to set the data for this object.  The OID must already be set to a valid OID.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User data)
        {
            lock (LockObject)
            {
                // data is dereferenced before any check, so a null contract throws
                // NullReferenceException here.
                AM.Logger.DoLog("Loading User with OID: {0}", data.OID_Long);

                //If we are already loaded do not reload us.
                if ( IsLoaded && IsResourceObject )
                    return;

                // IsLoaded stays false while the image is applied, and it returns to true only at
                // the end. If an exception is thrown part way through, the object is left marked
                // as not loaded.
                IsLoaded = false;

                
                //convert the OID if it's negative, that means it was created locally
                if ( data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey( data.OID_Long) )
                    data.OID_Long = (long)SessionInstance.MapOids[ data.OID_Long ];
                // The OID must be set before base.LoadData and before the cache registration,
                // because both work with OID_Long.
                SetOid(data.OID_Long);
                
                //call the base to load the base members
                base.LoadData(data);

                // Registration happens on every load. The cache is therefore updated when a reload
                // returns this same instance under its mapped OID.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // These fields take the server values as given. A null from the contract makes the
                // setters' Equals calls throw until a non-null value arrives.
                _fieldPassword = data.Password;
                _fieldFirstName = data.FirstName;
                _fieldLastName = data.LastName;
                
                //create the collection types as necessary
                if(_fieldComments == null)
                {
                    //Store [stereotype = Object] but it actually is string
                    List<bool> listDeleteIfEmpty = new List<bool>(); 
                        
                    // One flag for the single value part of the dictionary. With false, entries
                    // are kept when their value is empty.
                    listDeleteIfEmpty.Add(false);

                    // Resource objects get a collection with no association id and no change
                    // handlers. Edits to it are not sent to the server through this object.
                    if(this.IsResourceObject)
                        _fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(this.SessionInstance, this, false, listDeleteIfEmpty);
                    else
                    {
                        _fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(this.SessionInstance, this, ProxyTypes.AssociationId.User_m_spComments, false, listDeleteIfEmpty);
                        // These handlers turn local dictionary edits into server calls. They are
                        // attached only for non-resource objects.
                        _fieldComments.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsClearing);
                    }
                    if(data.Comments_CR_Long != null)
                    {
                        foreach(KeyValuePair<int, KeyValuePair<Int64, string>> kvp in data.Comments_CR_Long)
                        {
                            Int64 orid = kvp.Value.Key;
                            string nv = kvp.Value.Value;

                            // Each entry carries its collection record id (orid) next to the
                            // value. Reconciliation later relies on that id to tell changed
                            // entries from unchanged ones.
                            this._fieldComments.AddInternal(kvp.Key, nv, orid);
                        }
                    }
                }
                else
                {
                    if(data.Comments_CR_Long != null)
                    {
                        // Start with all keys in collection, and remove each key if it is present in new enums.
                        // This results in keys that are not present in new enums, and that we can use to clean
                        // the existing collection.
                        List<int> keysToBeDeleted = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                        foreach(KeyValuePair<int, KeyValuePair<Int64, string>> kvp in data.Comments_CR_Long)
                        {
                            int key = kvp.Key;
                            Int64 orid = kvp.Value.Key;
                            string nv = kvp.Value.Value;

                            // An entry whose key and record id both match is left alone, so
                            // unchanged comments are not removed and added again.
                            if(!this._fieldComments.ContainsCollectionRecord(key, orid))
                            {
                                // if the key already exists, it means that we are replacing the current value
                                if(this._fieldComments.ContainsKey(key))
                                {
                                    // A key present with a different record id means the value was
                                    // replaced. The old entry is removed first because the
                                    // dictionary cannot hold the key twice.
                                    this._fieldComments.RemoveInternal(key);
                                    // remove from the items to be deleted the key that we are updating
                                    keysToBeDeleted.Remove(key);
                                }
                                this._fieldComments.AddInternal(key, nv, orid);
                            }
                        }

                        // process the enums to be deleted
                        foreach(int key in keysToBeDeleted)
                        {
                            // RemoveInternal changes only the local collection. It does not fire
                            // the Removing handler, so the server gets no delete call.
                            this._fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null comment set from the server means no comments, so the local
                        // dictionary is emptied.
                        this._fieldComments.ClearInternal();
                    }
                }
                
                //create the collection types as necessary
                if(_fieldExternalLinks == null)
                {
                    if(this.IsResourceObject)
                        _fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(this.SessionInstance, this, false, false);
                    else
                    {
                        _fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(this.SessionInstance, this, ProxyTypes.AssociationId.User_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksMoving);
                    }
                    if(data.ExternalLinks != null)
                    {
                        foreach( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink o in data.ExternalLinks )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink newProxyObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver
                                <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>
                                        (this.SessionInstance, o, _fieldExternalLinks, ProxyTypes.AssociationId.User_m_spExternalLinks, false);
                            // The index -1 passed to AddInternal is used here for every item
                            // during the first build of the list.
                            _fieldExternalLinks.AddInternal(newProxyObject, -1);
                        }
                    }
                }
                else
                {
                    if(data.ExternalLinks != null)
                    {
                        // In case the collection is not null and thus exists and new enums are present add or update as appropriate.
                        Dictionary<long,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> newOices = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> newOmdItemList = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(data.ExternalLinks.Count);
                        int nOmdItemIndex = 0;
                        foreach( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink o in data.ExternalLinks )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink newProxyObject = null;
                            // Keys are positions in the incoming list. A reused object is reloaded
                            // in place, and any other position gets an object from
                            // GetOrCreateNonserver.
                            if(newOices.ContainsKey(nOmdItemIndex))
                            {
                                newProxyObject = newOices[nOmdItemIndex];
                                newProxyObject.LoadData(o);
                            }
                            else
                            {
                                newProxyObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver
                                    <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>
                                        (this.SessionInstance, o, _fieldExternalLinks, ProxyTypes.AssociationId.User_m_spExternalLinks, false);
                            }
                            newOmdItemList.Add(newProxyObject);
                            ++nOmdItemIndex;
                        }
                        // SyncInternal replaces the list content with the new order in one step.
                        // The list order then matches the server image.
                        _fieldExternalLinks.SyncInternal(newOmdItemList);
                    }
                    else
                    {
                        // A null link list from the server empties the local list.
                        _fieldExternalLinks.ClearInternal();
                    }
                }
                // The type is set after both collections are ready, just before the completion
                // hook runs.
                UpdateObjectType(ProxyTypes.ObjectType.User);

                // the default implementation does nothing
                // you may implement custom post-process the loaded data in the implementation of OnLoadDataComplete 
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        ///<summary>internal method used by framework, called when retry of calls are required for reliable channels</summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    // A successful reload also proves that the service is reachable again.
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                AM.Logger.DoLog("User.ReloadInitialize(): Got exception!", AM.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Reload the object state from the DB. Should be used when we know that the server object
        /// changed its state by something else then our Set* methods.
        /// </summary>
        public override void Reload()
        {
            using (new Utils.Log4NetRuntimeContextScope("Reload"))
            {
                int nRetries = 0;
                lock (LockObject)
                {
                    while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                            {
                                var data = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(data);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else // Not alive, but we're not in initializing phase
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            AM.Logger.DoLog("User.Reload(): Got exception!", AM.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>This function attempts to set the attribute value.  It will fail if the user is lacking rights to make this change or if the variable has
        /// been set incorrectly.</summary>
        /// <param name="sender">This parameter is not used.</param>
        /// <param name="args">The <seealso cref="P:ProxyArch.Collections.DictionaryChangeArgs.Key">Key</seealso> 
        /// and the <seealso cref="P:ProxyArch.Collections.DictionaryChangeArgs.Value">Value</seealso> of the dictionary 
        /// being added to the <seealso cref="P:ProxyBiz.CLS.Comments">Comments</seealso> collection.</param>
        private long OnCommentsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Utils.Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long result = -1;
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        // args.Key and args.Value are cast without checks, so a key that is not an
                        // int or a value that is not a string throws InvalidCastException.
                        result = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }
                    scope.Commit();
                }
                return result;
            }
        }

        /// <summary>This function attempts to remove the specified comment from the comment dictionary.</summary>
        /// <param name="sender">This parameter is not used.</param>
        /// <param name="args">The <seealso cref="P:ProxyArch.Collections.DictionaryChangeArgs.Key">Key</seealso>
        /// of the dictionary being removed from the <seealso cref="P:ProxyBiz.CLS.Comments">Comments</seealso> collection.</param>
        private long OnCommentsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Utils.Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long result = -1;
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }
                    scope.Commit();
                }
                // -1 is the fixed result of every handler here except OnCommentsAdding.
                return result;
            }
        }

        /// <summary>This function attempts to clear the comment dictionary.</summary>
        /// <param name="sender">This parameter is not used.</param>
        /// <param name="args">Not used.</param>
        private long OnCommentsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Utils.Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long result = -1;
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return result;
            }
        }                                                        

        /// <summary>This function attempts to Add to the ListProxy.</summary>
        /// <param name="sender">This parameter is not used.</param>
        /// <param name="args">Not used.</param>
        private long OnExternalLinksAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            using (new Utils.Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long result = -1;
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    // Rejects a link that belongs to another session before any server call is
                    // made.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // The server receives the link by its OID, so the link must already have a
                        // valid OID.
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    scope.Commit();
                }
                return result;
            }
        }

        /// <summary>This function attempts to Remove from the ListProxy.</summary>
        /// <param name="sender">This parameter is not used.</param>
        /// <param name="args">Not used.</param>
        private long OnExternalLinksRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            using (new Utils.Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long result = -1;
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The index is read before the proxy removes the item. If the item is not
                        // in the list, IndexOf gives -1 and -1 is sent to the server.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    scope.Commit();
                }
                return result;
            }
        }

        /// <summary>This function attempts to Clear from the ListProxy.</summary>
        /// <param name="sender">This parameter is not used.</param>
        /// <param name="args">Not used.</param>
        private long OnExternalLinksClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            using (new Utils.Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long result = -1;
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return result;
            }
        }

        /// <summary>This function attempts to Swap the ListProxy.</summary>
        /// <param name="sender">This parameter is not used.</param>
        /// <param name="args">Not used.</param>
        private long OnExternalLinksSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            using (new Utils.Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long result = -1;
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are the two list positions, passed to the server
                        // unchanged.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return result;
            }
        }

        /// <summary>This function attempts to Move the ListProxy.</summary>
        /// <param name="sender">This parameter is not used.</param>
        /// <param name="args">Not used.</param>
        private long OnExternalLinksMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            using (new Utils.Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long result = -1;
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are the source and target positions, passed to the
                        // server unchanged.
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return result;
            }
        } 

        #endregion

    #region Collection Types

        /// <summary>Dictionary</summary>
        [ProxyArch.Attributes.Documentation("Comments")]        
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.CollectionType("int", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key,   1, ProxyTypes.ObjectStereotype.Int,    ProxyTypes.PropertyId.CommentCollection_Token1)]
        [ProxyArch.Attributes.CollectionType("string", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.String, ProxyTypes.PropertyId.CommentCollection_Token2)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public ProxyArch.Collections.DictionaryProxy<int,string> Comments
        {
            get
            {
                // Null until the first LoadData has run.
                return this._fieldComments;
            }
        }
        /// <summary>List</summary>
        [ProxyArch.Attributes.Documentation("Collection which contains references to external documents.")]        
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.CollectionType("ExternalLink", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key,	1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.ExternalLinkCollection_Token1)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                // Null until the first LoadData has run.
                return this._fieldExternalLinks;
            }
        }

    #endregion

    #region Field Types

    /// <summary> <seealso cref="P:ProxyArch.BaseClasses.NamedObjectBase.Name">Name</seealso> based on Active Directory</summary>
        [ProxyArch.Attributes.Model(false)]
        public String UserID
        {
            get
            {
                using (new Utils.Log4NetRuntimeContextScope("get_string UserID"))
                {
                    String result = null;
                    int nRetries = 0;
                    // Without a session the getter returns null and makes no call.
                    if (this.SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        result = GetChannel().get_UserID_Long(OID_Long);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else // Not alive, but we're not in initializing phase
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    AM.Logger.DoLog("User:string UserID: Got exception!", AM.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    // Also null when all retry attempts fail without a non-transport exception.
                    return result;
                }
            }
            set
            {
                using (new Utils.Log4NetRuntimeContextScope("set_string UserID"))
                {
                    using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        // Unlike the other setters, there is no equality
                                        // short-circuit, no local field and no undo entry.
                                        GetChannel().set_UserID_Long(OID_Long, value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else // Not alive, but we're not in initializing phase
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    AM.Logger.DoLog("User:string UserID: Got exception!", AM.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                    }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>User Password</summary>
        [ProxyArch.Attributes.RangeValue(150)]
        [DefaultValue("")]
        [ProxyArch.Attributes.Documentation(@"Specify the name of")]
        [ProxyArch.Attributes.Model(true)]
        public String Password
        {
            // Returns the value cached at load time or by later notifications, without a server
            // call.
            get
            {
                return _fieldPassword;
            }
            set
            {
                using (new Utils.Log4NetRuntimeContextScope("set_string Password"))
                {
                    // A null value equals only a null field. When the value is unchanged, no
                    // server call, transaction or undo entry is made.
                    if (String.Equals(this._fieldPassword, value))
                        return;
                    using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetries = 0;
                        lock (LockObject)
                        {
                            // Retry loop. A CommunicationException or SocketException lets
                            // HandleCommunicationError advance nRetries, and any other exception
                            // is logged and rethrown. When nRetries reaches
                            // MaxNumberOfRetryAttempts, the loop exits without throwing and the
                            // field keeps its old value.
                            while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        // The server call comes before the local field update. If
                                        // the call throws, _fieldPassword keeps its previous value
                                        // and the proxy stays consistent with the server.
                                        GetChannel().set_Password_Long(OID_Long, value);
                                        // The old value is recorded only after the server accepted
                                        // the new one. A failed set therefore leaves no undo entry
                                        // for a change that never happened.
                                        this.RollbackManager.Set(_fieldPassword, ProxyTypes.PropertyId.User_Password, this);
                                        _fieldPassword = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else // Not alive, but we're not in initializing phase
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    AM.Logger.DoLog("User:string Password: Got exception!", AM.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit runs whether the loop ended through break or by using up its
                        // attempts.
                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>First Name</summary>
        [ProxyArch.Attributes.RangeValue(150)]
        [DefaultValue("")]
        [ProxyArch.Attributes.Documentation("The first name of the person who this user account represents.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public String FirstName
        {
            // Returns the cached value without a server call.
            get
            {
                return _fieldFirstName;
            }
            set
            {
                using (new Utils.Log4NetRuntimeContextScope("set_string FirstName"))
                {
                    // Same short-circuit as Password: an unchanged first name causes no round trip
                    // and no undo entry.
                    if (String.Equals(this._fieldFirstName, value))
                        return;
                    using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_FirstName_Long(OID_Long, value);
                                        // The undo entry holds the previous first name and is
                                        // written only after the server call succeeded.
                                        this.RollbackManager.Set(_fieldFirstName, ProxyTypes.PropertyId.User_FirstName, this);
                                        _fieldFirstName = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else // Not alive, but we're not in initializing phase
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    AM.Logger.DoLog("User:string FirstName: Got exception!", AM.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>Last Name</summary>
        [ProxyArch.Attributes.RangeValue(150)]
        [DefaultValue("")]
        [ProxyArch.Attributes.Documentation("The last name of the person who this user account represents.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public String LastName
        {
            // Returns the cached value without a server call.
            get
            {
                return _fieldLastName;
            }
            set
            {
                using (new Utils.Log4NetRuntimeContextScope("set_string LastName"))
                {
                    // Same short-circuit as Password: an unchanged last name causes no round trip
                    // and no undo entry.
                    if (String.Equals(this._fieldLastName, value))
                        return;
                    using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_LastName_Long(OID_Long, value);
                                        // The undo entry holds the previous last name and is
                                        // written only after the server call succeeded.
                                        this.RollbackManager.Set(_fieldLastName, ProxyTypes.PropertyId.User_LastName, this);
                                        _fieldLastName = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else // Not alive, but we're not in initializing phase
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    AM.Logger.DoLog("User:string LastName: Got exception!", AM.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

    #endregion

    #region Computed Property

        /// <summary>
        /// Queried from the server on every read. It is false when there is no session or when
        /// every attempt fails.
        /// </summary>
        [ProxyArch.Attributes.Model(false)]
        public bool CanChangePassword
        {
            get
            {
                using (new Utils.Log4NetRuntimeContextScope("get_bool CanChangePassword"))
                {
                    bool result = false;
                    int nRetries = 0;
                    if (this.SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        result = GetChannel().get_CanChangePassword_Long(OID_Long);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else // Not alive, but we're not in initializing phase
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    AM.Logger.DoLog("User:bool CanChangePassword: Got exception!", AM.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
        }

    #endregion

    #region Methods
        /// <summary>Method</summary>
        /// <param name="strApp">Parameter for Method</param>
        /// <param name="strXML">Parameter for Method</param>
        public bool SaveSettings(String strApp, String strXML)
        {
            using (new Utils.Log4NetRuntimeContextScope("SaveSettings_Long"))
            {
                try
                {
                    // bReturn stays false when every attempt fails, so the method reports false
                    // rather than throwing.
                    Boolean bReturn = false;
                    String strAppLocal = strApp;
                    String strXMLLocal = strXML;
                    bool returnValue = false;
                    using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                    {
                        int nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Only transport errors are caught here. Anything else goes to the
                                // outer catch, which logs it and rethrows.
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        bReturn = GetChannel().SaveSettings_Long(OID_Long, strAppLocal, strXMLLocal);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else // Not alive, but we're not in initializing phase
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                                }
                            }
                        }
                        returnValue = bReturn;
                        scope.Commit();
                    }
                    // The hook receives the caller's original arguments, not the local copies used
                    // for the call.
                    returnValue = this.OnSaveSettingsBusinessRuleCheck(returnValue,strApp,strXML);
                    return returnValue;
                }
                catch (Exception ex)
                {
                    AM.Logger.DoLog("User.SaveSettings(): Got exception!", AM.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>Method</summary>
        /// <param name="strApp">Parameter for Method</param>
        public String ReadSettings(String strApp)
        {
            using (new Utils.Log4NetRuntimeContextScope("ReadSettings_Long"))
            {
                try
                {
                    String strAppLocal = strApp;
                    String returnValue = null;
                    int nRetries = 0;
                    lock (LockObject)
                    {
                        while (nRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                {
                                    returnValue = GetChannel().ReadSettings_Long(OID_Long, strAppLocal);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else // Not alive, but we're not in initializing phase
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, this.SessionInstance);
                            }
                        }
                    }
                    return returnValue;
                }
                catch (Exception ex)
                {
                    AM.Logger.DoLog("User.ReadSettings(): Got exception!", AM.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }


        #endregion

    #region Access to Proxy/Service Interface

        /// <summary>This function gets the WCF channel that exposes the WCF service exposed by the object server.</summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IUser GetChannel()
        {
            // A channel is requested on each call. Its lifetime is managed by SessionManager.
            return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IUser>("IUser", this.SessionInstance);
        }

		/// <summary>This function returns channel/proxy object to DLL wrapper tier.</summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

    #region Framework Methods

        ///<summary>process create notifications internal call</summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id selects the owning collection. Unknown ids go to the custom hook.
            switch((ProxyTypes.AssociationId)notificationCreate.AID_Int)
            {
                case ProxyTypes.AssociationId.User_m_spComments:
                    // Assumes the collection exists, which is true after the first LoadData. A
                    // notification arriving before that throws NullReferenceException.
                    this._fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case ProxyTypes.AssociationId.User_m_spExternalLinks:
                    this._fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        ///<summary>process Delete sub object notification internal call.</summary>
        ///<returns>, if found, delete signal received</returns>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            //try the fields
            if(this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if(this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            // Reached only when neither collection owned the deleted sub-object.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        ///<summary>internal function used by the framework processing Update type notifications</summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
             foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
             {
                // The version goes with each value so that SetVersionAndUpdate can decide whether
                // the packet is newer than the local state.
                int nVersion = updatePacket.Version;

                switch((ProxyTypes.PropertyId)updatePacket.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.User_Password:
                        // Notifications write straight into the field and add no undo entry,
                        // unlike local setters.
                        this.SetVersionAndUpdate<String>(ProxyTypes.PropertyId.User_Password,nVersion, ref this._fieldPassword, (String)updatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.User_FirstName:
                        this.SetVersionAndUpdate<String>(ProxyTypes.PropertyId.User_FirstName,nVersion, ref this._fieldFirstName, (String)updatePacket.NewValue);
                        break;
                    case ProxyTypes.PropertyId.User_LastName:
                        this.SetVersionAndUpdate<String>(ProxyTypes.PropertyId.User_LastName,nVersion, ref this._fieldLastName, (String)updatePacket.NewValue);
                        break;
                default:
                        // Properties other than the three cached strings are handled by the custom
                        // hook.
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        /// <summary>This function finds the specified object. The Oid is the key to find the object.
        /// Note that only direct child sub-objects are checked, but not collections, objects in collections, or server objects.</summary>
        /// <param name="nOid">Object Identifier of the object to be found.</param>
        /// <returns>Object found (or null)</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // An int OID widens to long without loss, so the overload only forwards the call.
            return FindObject((long)nOid);
        }

        /// <summary>This function finds the specified object. The Oid is the key to find the object.
        /// Note that only direct child sub-objects are checked, but not collections, objects in collections, or server objects.</summary>
        /// <param name="nOid">Object Identifier of the object to be found.</param>
        /// <returns>Object found (or null)</returns>
        public override ProxyArch.Interfaces.IObject FindObject(Int64 nOid)
        {
            ProxyArch.Interfaces.IObject foundObject = null;
            // Only the start message is guarded by IsDebugEnabled. The finally block logs its
            // result every time.
            if(AM.Logger.IsDebugEnabled)
                AM.Logger.DoLog("Starting {1}:FindObject({0})",nOid,ToString());
            try
            {
                foundObject = InternalFindObject(nOid);

                return foundObject;
            }
            catch (Exception ex)
            {
                AM.Logger.DoLog("User.FindObject(): Got exception!", AM.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            { 
                // Runs on success and after an exception alike. After an exception, foundObject is
                // null and a not-found message is logged as well.
                if(foundObject != null)
                    AM.Logger.DoLog("{2}.FindObject({0}) found object type: {1}",nOid,foundObject.GetType().Name,ToString());
                else
                    AM.Logger.DoLog("{1}.FindObject({0}) did not find Object",nOid,ToString());
            }
        }
        
        /// <summary>This function finds the specified object. The Oid is the key to find the object.
        /// Note that this function is recursive, going all the way down the object hierarchy.</summary>
        /// <param name="nOid">Object Identifier of the object to be found.</param>
        /// <returns>Object found (or null)</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>This function finds the specified object. The Oid is the key to find the object.
        /// Note that this function is recursive, going all the way down the object hierarchy.</summary>
        /// <param name="nOid">Object Identifier of the object to be found.</param>
        /// <returns>Object found (or null)</returns>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(Int64 nOid)
        {
            using (new Utils.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch.Interfaces.IObject foundObject = null;
                if (AM.Logger.IsDebugEnabled)
                    AM.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                try
                {
                    foundObject = InternalFindObjectDeep(nOid);

                    return foundObject;
                }
                catch (Exception ex)
                {
                    AM.Logger.DoLog("User.FindObjectDeep(): Got exception!", AM.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (foundObject != null)
                        AM.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
                    else
                        AM.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <summary>This returns all the child objects of this object recursively. 
        /// Only include the ServerObjectBase objects who are either preloaded (explicitly included
        /// into the nod4 object query), or whose data is already loaded into the Session.ObejctCache, and whose ObjectLoadStatus 
        /// has the value ObjectLoadStatus.FullyLoaded.</summary>
        /// <param name="bOnlyIncludeLoaded">Flag indicating if only objects already in the Session.ObjectCache should be included.</param>
        /// <param name="nHierarchyLevel">1st call must pass null in order to indicate how many levels down the object hierarchy we should search for.</param>
        /// <param name="dictServerObjects">Container of objects that should be present in the server. This container is returned at the end of the search.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Utils.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked first because the finally block reads dictServerObjects.Count.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (AM.Logger.IsDebugEnabled)
                    AM.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    AM.Logger.DoLog("User.GetChildServerObjects(): Got exception!", AM.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Logs how many objects the dictionary holds in total, including any it held
                    // before this call.
                    AM.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }

        /// <summary>This returns all the child sub-objects of this object recursively.</summary>
        /// <param name="childObjects">Container of objects that should be present in the object hierarchy. This container is returned at the end of the search.</param>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // A null list is rejected before the recursion starts.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                AM.Logger.DoLog("User.GetChildSubObjects(): Got exception!", AM.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>This method searches the object for a server object with the specified Object Identifier.
        /// It recursively calls the children of this object until it finds the object.  If the object is not
        /// found null is returned.</summary>
        /// <param name="nServerObjectId">Server Object Id (ServerObjectBase Oid) of the ServerObjectBase object that needs to be found.</param>
        /// <returns>ServerObjectBase if found; otherwise, null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>This method searches the object for a server object with the specified Object Identifier.
        /// It recursively calls the children of this object until it finds the object.  If the object is not
        /// found null is returned.</summary>
        /// <param name="nServerObjectId">Server Object Id (ServerObjectBase Oid) of the ServerObjectBase object that needs to be found.</param>
        /// <returns>ServerObjectBase if found; otherwise, null</returns>
        public override ProxyArch.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            ProxyArch.Interfaces.IObject foundObject = null;
            if(AM.Logger.IsDebugEnabled)
                AM.Logger.DoLog("Starting {1}:FindServerObject({0})",nServerObjectId,ToString());
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);

                return foundObject;
            }
            catch (Exception ex)
            {
                AM.Logger.DoLog("User.FindServerObject(): Got exception!", AM.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            { 
                if(foundObject != null)
                    AM.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",nServerObjectId,foundObject.GetType().Name,ToString());
                else
                    AM.Logger.DoLog("{1}.FindServerObject({0}) did not find Object",nServerObjectId,ToString());
            }
        }

        ///<summary>Finds out if the object is referenced downwards it's object hierarchy.</summary>
        ///<param name="nOid">Object identifier to find.</param>
        ///<returns>true if found; otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        ///<summary>Finds out if the object is referenced downwards it's object hierarchy.</summary>
        ///<param name="nOid">Object identifier to find.</param>
        ///<returns>true if found; otherwise false.</returns>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Utils.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool foundObject = false;
                if (AM.Logger.IsDebugEnabled)
                    AM.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                try
                {
                    foundObject = InternalIsReferencedInHierarchy(nOid);

                    return foundObject;
                }
                catch (Exception ex)
                {
                    AM.Logger.DoLog("User.IsReferencedInHierarchy(): Got exception!", AM.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    AM.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, foundObject, ToString());
                }
            }
        }

        /// <summary>
        /// Reverts one property from the first entry of the undo operation. The swap writes the
        /// current value back into the operation, so running the same operation again redoes the
        /// change. Only the local field changes here; no channel call is made.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only index 0 is read. Each setter records a single property per RollbackManager.Set
            // call, so one operation carries one property.
            ProxyArch.Rollback.UndoProperty property = operation[0];
            ProxyTypes.PropertyId propertyId = property.Id;
            object originalValue = property.Value;
 
            switch(propertyId)
            {
                case ProxyTypes.PropertyId.User_Password:
                    // The password is logged as asterisks, so neither the current value nor the
                    // restored value reaches the log.
                    AM.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [***] Orig Value = [***].", "Undo");
                    String oldValue0 = _fieldPassword;
                    // A null original value casts to a null string without error.
                    _fieldPassword = (String)originalValue; 
                    originalValue = oldValue0; 
                    break;
                case ProxyTypes.PropertyId.User_FirstName:
                    AM.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFirstName + "] Orig Value = [" + ((originalValue == null) ? null : originalValue.ToString()) + "].", "Undo");
                    String oldValue1 = _fieldFirstName;
                    _fieldFirstName = (String)originalValue; 
                    originalValue = oldValue1; 
                    break;
                case ProxyTypes.PropertyId.User_LastName:
                    AM.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldLastName + "] Orig Value = [" + ((originalValue == null) ? null : originalValue.ToString()) + "].", "Undo");
                    String oldValue2 = _fieldLastName;
                    _fieldLastName = (String)originalValue; 
                    originalValue = oldValue2; 
                    break;
                default:
                    // Property ids not handled here go to OnCustomUndo. Its return value becomes
                    // the value stored back into the operation.
                    originalValue = OnCustomUndo(propertyId, originalValue);
                    break;
            }
            // Writing the displaced value back is what makes undo reversible. If this line is
            // removed, a second Undo applies the same old value twice.
            property.Value = originalValue;
        }

        #endregion Framework Methods

    #region Internal Base Classes Methods

        /// <summary>NOT TO BE USED!!! This method searches the object for an object with the specified Object Identifier.
        /// It recursively calls the children of this object until it finds the object.  If the object is not
        /// found, null is returned.</summary>
        /// <param name="nOid">Object identifier of the ServerObject that needs to be found.</param>
        /// <returns>ServerObjectBase if found; otherwise, null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>NOT TO BE USED!!! This method searches the object for an object with the specified Object Identifier.
        /// It recursively calls the children of this object until it finds the object.  If the object is not
        /// found, null is returned.</summary>
        /// <param name="nOid">Object identifier of the ServerObject that needs to be found.</param>
        /// <returns>ServerObjectBase if found; otherwise, null</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // Only this object and its direct sub-objects are checked. Collections are not
                // searched.
                if (OID_Long == nOid)
                {
                    return this;
                }

                // do custom implementation
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                AM.Logger.DoLog("User.InternalFindObject(): Got exception!", AM.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>NOT TO BE USED!!! This method searches the object for an object with the specified Object Identifier. It does not  include server or resource objects.
        /// In order for an object to be found it has to be instantiated as a property somewhere in hierarchy tree.
        /// It recursively calls the children of this object until it finds the object.  If the object is not
        /// found, null is returned.</summary>
        /// <param name="nOid">Object identifier of the ServerObject that needs to be found.</param>
        /// <returns>ServerObjectBase if found; otherwise, null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>NOT TO BE USED!!! This method searches the object for an object with the specified Object Identifier. It does not  include server or resource objects.
        /// In order for an object to be found it has to be instantiated as a property somewhere in hierarchy tree.
        /// It recursively calls the children of this object until it finds the object.  If the object is not
        /// found, null is returned.</summary>
        /// <param name="nOid">Object identifier of the ServerObject that needs to be found.</param>
        /// <returns>ServerObjectBase if found; otherwise, null</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject foundObject = null;
                if (OID_Long == nOid)
                    return this;

                if( this._fieldComments != null  )
                {
		            // The collection itself can be the target, so its own OID is tested before its
		            // content is searched.
		            if ( _fieldComments.OID_Long == nOid )
                        return this._fieldComments;

                    foundObject = ( (ProxyArch.Interfaces.InternalIObject)_fieldComments ).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                        return foundObject;
                }

                if( this._fieldExternalLinks  != null  )
                {
		            if ( _fieldExternalLinks.OID_Long == nOid )
                        return this._fieldExternalLinks;

                    foundObject = ( (ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks ).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                        return foundObject;
                }

                // do custom implementation
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                AM.Logger.DoLog("User.InternalFindObjectDeep(): Got exception!", AM.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>NOT TO BE USED!!! This method searches the object for a server object with the specified Object Identifier.
        /// It recursively calls the children of this object until it finds the object.  If the object is not
        /// found null is returned.</summary>
        /// <param name="nOid">Object identifier of the ServerObject that needs to be found.</param>
        /// <returns>ServerObjectBase if found; otherwise, null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>NOT TO BE USED!!! This method searches the object for a server object with the specified Object Identifier.
        /// It recursively calls the children of this object until it finds the object.  If the object is not
        /// found null is returned.</summary>
        /// <param name="nOid">Object identifier of the ServerObject that needs to be found.</param>
        /// <returns>ServerObjectBase if found; otherwise, null</returns>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                ProxyArch.Interfaces.IObject foundObject = null;
                // A match on this object wins before either collection is searched.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (this._fieldComments  != null)
                {
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    // if object found then return it
                    if (foundObject != null)
                        return foundObject;
                }
                if (this._fieldExternalLinks  != null)
                {
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    // if object found then return it
                    if (foundObject != null)
                        return foundObject;
                }

                // do custom implementation
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                AM.Logger.DoLog("User.InternalFindServerObject(): Got exception!", AM.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Returns all children of this object recursive.Only include the ServerObjectBase objects 
        /// who are either preloaded (explicitly included into the nod4 object query), or 
        /// whose data is already loaded into the Session.ObejctCache, and whose 
        /// ObjectLoadStatus has the value ObjectLoadStatus.FullyLoaded</summary>
        /// <param name="dictServerObjects">Flag indicating if only objects already in the Session.ObjectCache should be included</param>
        /// <param name="nHierarchyLevel">1st call must pass null in order to indicate how many levels down the object hierarchy
        /// we should search for</param>
        /// <param name="bOnlyIncludeLoaded">1st call must pass null in order to indicate how many levels down the object hierarchy
        /// we should search for</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            
            try
            {
                // The level is raised once for this object, so each child collection sees the
                // parent's level plus one.
                nHierarchyLevel++;

                // Resource collections are skipped so that shared cached objects are not reported
                // as children of this user.
                if (this._fieldComments != null && !this._fieldComments.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,dictServerObjects);
                }
                if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                AM.Logger.DoLog("User.InternalGetChildServerObjects(): Got exception!", AM.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///<summary>Returns all sub-objects of this object recursive</summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {

            try
            {
                // Named objects are also skipped, because they are found as objects in their own
                // right rather than as sub-objects.
                if (this._fieldComments != null && !this._fieldComments.IsResourceObject && !this._fieldComments.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject && !this._fieldExternalLinks.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                AM.Logger.DoLog("User.InternalGetChildSubObjects(): Got exception!", AM.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///<summary>NOT TO BE USED!!! Finds out if the object is referenced downwards it's object hierarchy.</summary>
        ///<param name="nOid">Object identifier to find.</param>
        ///<returns>true if found; otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        ///<summary>NOT TO BE USED!!! Finds out if the object is referenced downwards it's object hierarchy.</summary>
        ///<param name="nOid">Object identifier to find.</param>
        ///<returns>true if found; otherwise false.</returns>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // True when the OID is this object, one of its collections, or any object
                // referenced inside them.
                if (OID_Long == nOid)
                    return true;

                if( this._fieldComments != null  )
                {
		            if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if( this._fieldExternalLinks  != null  )
                {
		            if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                // do custom implementation
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                AM.Logger.DoLog("User.InternalIsReferencedInHierarchy(): Got exception!", AM.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Internal Base Classes Methods
    }
}
