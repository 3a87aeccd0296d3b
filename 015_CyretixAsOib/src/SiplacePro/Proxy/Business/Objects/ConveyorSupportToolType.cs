/*
 * Client-side proxy for a server-held object that describes a tool board: its size, zero-point
 * offsets, a barcode check string, an optional barcode fiducial, a fiducial list, keyed comments
 * and external links. Constructors ask the server to create a record, and Load, Reload and
 * LoadObjects fetch existing ones; each path passes the returned data object to LoadData, which
 * fills the primitive fields and builds or reconciles the child collections. Setters and
 * collection event handlers send each change to the server first and then update local state, and
 * setters also record the old value for rollback. Notification handlers route server-sent changes
 * to the matching field or collection, and IUndo swaps field values locally. The constructors,
 * Load, Reload and the setters wrap their server call in a retry loop under LockObject, steered by
 * the session's alive flag and retry limit.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.Operations;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ConveyorSupportToolType_Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType;
    using ExternalLink_Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;
    using Fiducial_Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial;
    using NamedObjectBase_Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase;
    using ObjectBase_Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
    using NamedObjectBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase;
	
    #region ConveyorSupportToolType Object
    /// <summary>
    /// Defines parameters for a dummy board used for support conveyor teaching
    ///
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class ConveyorSupportToolType : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
			
        #region Object Fields
        /// <summary>
        /// Keyed comment collection. It stays null until the first LoadData, which builds it and,
        /// for non-resource objects, wires its adding, removing and clearing events to the server
        /// handlers below. Later loads reconcile entries in place rather than replacing the
        /// dictionary, so a reference obtained through Comments stays the live collection.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments = null;
        /// <summary>
        /// Ordered list of external link proxies. It is created once in LoadData and then
        /// synchronised on each reload rather than replaced, and for non-resource objects its five
        /// change events are routed to the ExternalLinks handlers that forward each edit to the
        /// server.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks = null;
				/// <summary>
				/// Local defaults that apply only until LoadData copies the server's values. The
				/// offset defaults are half the size defaults with a minus sign: -125 = -250 / 2
				/// and -50 = -100 / 2. With all four defaults the lower-left corner of the outline
				/// therefore lies half a width left of and half a height below the reference point,
				/// which puts the reference point at the centre of the outline.
				/// </summary>
				private double _fieldSizeX = 250d;
				private double _fieldSizeY = 100d;
				private double _fieldOffsetZeroPointX = -125d;
				private double _fieldOffsetZeroPointY = -50d;
        /// <summary>
        /// Single composite fiducial, or null when the server data has none. LoadData keeps the
        /// same instance when the incoming OID and object type match, and otherwise swaps in a
        /// different proxy.
        /// </summary>
        private Fiducial _fieldBarcodeFiducial = null;
				/// <summary>
				/// Starts as an empty string rather than null, so the setter's Equals call on this
				/// field works before any server data has been loaded.
				/// </summary>
				private string _fieldBarcodeVerificationString = "";
        /// <summary>
        /// Ordered list of fiducial proxies. Like the external links list, it is built once and
        /// then synchronised on reloads. Edits on a non-resource object reach the server through
        /// the Fiducials handlers.
        /// </summary>
        private ListProxy<Fiducial> _fieldFiducials = null;
			
        #endregion
        #region ctors and initializers
        /// <summary>
        /// Constructs the SiplacePro assembly version of the object associated with this class.
        /// This constructor only works when connecting to one SPI adapter. Please use
        /// <seealso cref="ConveyorSupportToolType(Session)" />
        /// if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorSupportToolType(ProxyArch.Session session) if you are connecting to more than one adapter.", error: false)]
        public ConveyorSupportToolType() : base()
        {
            // The logging context carries this overload's own label, so log lines written by the
            // nested server calls can be traced back to the constructor that caused them. Each
            // constructor passes a different label.
            using (new Log4NetRuntimeContextScope("ConveyorSupportToolType()"))
            {
                // The create call runs inside one session transaction scope. If an exception
                // escapes the loop, the throw leaves the using block before Commit is reached, so
                // the scope is disposed without being committed.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // The counter is handed by reference to both ReliableChannelHelper methods, so
                    // how many passes the loop makes depends on how those helpers change it. A
                    // successful create leaves the loop at once through break.
                    int retryAttempt=0;
                    // LockObject serialises this creation with LoadData, the setters and the child
                    // handlers of the same instance. LoadData takes the same lock again on this
                    // thread, which a C# lock allows because Monitor is re-entrant.
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The server is called only while the session is marked alive or
                                // is still initializing. Otherwise the pass is spent on
                                // ForceCheckAlive, so after an outage the first pass may only
                                // probe the connection and a later pass does the actual create.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
                                    // With no folder supplied, the new record is created in the
                                    // session's temporary folder for this object type, addressed
                                    // by that folder's long OID.
                                    long nOid = SessionInstance.GetTempFolder(ObjectServerType.ConveyorSupportToolType).OID_Long;
                                    // The create call returns the new server data object, and
                                    // LoadData fills this proxy from it: it sets the OID,
                                    // registers the proxy in the session object cache and builds
                                    // the child collections.
                                    this.LoadData(GetChannel().CreateFromFolder_Long(nOid));
                                    // Marking the session alive after a successful call lets later
                                    // calls on the same session go straight to the server instead
                                    // of probing it first.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commError)
                            {
                                // Communication and socket failures go to the helper together with
                                // the counter instead of being rethrown, and that is how the loop
                                // retries. Any other exception type is logged and rethrown at
                                // once, with no retry.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                            }
                            catch (SocketException sockError)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("ConveyorSupportToolType(): Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    // Commit runs only after the lock has been released and the loop has finished,
                    // so the transaction covers the create and the full LoadData of the result.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Constructs the SiplacePro assembly version of the object associated with this class
        /// using a given folder object.
        /// This constructor only works when connecting to one SPI adapter. Please use
        /// <seealso cref="ConveyorSupportToolType(Folder, Session)" />
        /// if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="folder">Folder in which the new object should be stored.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorSupportToolTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.", error: false)]
        public ConveyorSupportToolType(Folder folder) : base()
        {
            // Runs the same create-and-load sequence as the parameterless overload, but creates
            // the record in the caller's folder instead of the temporary one. folder must not be
            // null: folder.OID_Long is read inside the try, so a NullReferenceException there
            // falls into the general catch and is logged and rethrown without any retry.
            using (new Log4NetRuntimeContextScope("ConveyorSupportToolType(ProxyBiz.Folder folder)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                int retryAttempt=0;
                lock (LockObject)
                {
                  while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                     }
                     else
                     {
                        // The caller's folder OID replaces the temporary-folder lookup. No other
                        // step of the loop differs from the parameterless constructor.
                        this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                    }
                   catch (CommunicationException commError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                    }
                    catch (SocketException sockError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                     Logger.DoLog("ConveyorSupportToolType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                    }
                   }
                }            
                transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Constructs the SiplacePro assembly version of the object associated with this class
        /// using given name and user text parameters. 
        /// This constructor only works when connecting to one SPI adapter. Please use
        /// <seealso cref="ConveyorSupportToolType(string strName,string strUserText, Session)" />
        /// if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="strName">Name of the object.</param>
        /// <param name="strUserText">User text of the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorSupportToolType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.", error: false)]
        public ConveyorSupportToolType(string strName, string strUserText) : base()
        {
            // Uses the temporary folder, as the parameterless overload does, and also sends the
            // name and user text with the create request.
            using (new Log4NetRuntimeContextScope("ConveyorSupportToolType(string strName,string strUserText)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                int retryAttempt=0;
                lock (LockObject)
                {
                  while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                     }
                     else
                     {
                         long nOid = SessionInstance.GetTempFolder(ObjectServerType.ConveyorSupportToolType).OID_Long;
                         // Name and user text are passed to the server unchanged. There is no
                         // local check for null or empty values, so any validation of them happens
                         // on the server side.
                         this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nOid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                    }
                   catch (CommunicationException commError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                    }
                    catch (SocketException sockError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                     Logger.DoLog("ConveyorSupportToolType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                    }
                   }
                }            
                transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Constructs the SiplacePro assembly version of the object associated with this class
        /// using given name and user text parameters. 
        /// This constructor only works when connecting to one SPI adapter. Please use
        /// <seealso cref="ConveyorSupportToolType(Folder, string, string, Session)" />
        /// if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="folder">Folder in which the new object should be stored.</param>
        /// <param name="strName">Name of the object.</param>
        /// <param name="strUserText">User text of the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorSupportToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.", error: false)]
        public ConveyorSupportToolType(Folder folder, string strName, string strUserText) : base()
        {
            // Combines the explicit folder with a name and user text. The retry, lock and
            // transaction handling is the same as in the overloads above.
            using (new Log4NetRuntimeContextScope("ConveyorSupportToolType(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                int retryAttempt=0;
                lock (LockObject)
                {
                  while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                     }
                     else
                     {
                        // Uses the same server call as the name-and-user-text overload, but with
                        // the caller's folder OID instead of the temporary folder's.
                        this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                    }
                   catch (CommunicationException commError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                    }
                    catch (SocketException sockError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                     Logger.DoLog("ConveyorSupportToolType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                    }
                   }
                }            
                transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Constructs the SiplacePro assembly version of the object associated with this class
        /// using given name. 
        /// This constructor only works when connecting to one SPI adapter. Please use
        /// <seealso cref="ConveyorSupportToolType(Folder, string, Session)" />
        /// if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="folder">Folder in which the new object should be stored.</param>
        /// <param name="strName">Name of the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorSupportToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.", error: false)]
        public ConveyorSupportToolType(Folder folder, string strName) : base()
        {
            // Creates the record in the caller's folder with a name only.
            // CreateFromFolderWithName_Long takes no user text argument.
            using (new Log4NetRuntimeContextScope("ConveyorSupportToolType(ProxyBiz.Folder folder,string strName)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                int retryAttempt=0;
                lock (LockObject)
                {
                  while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                     }
                     else
                     {
                        this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                    }
                   catch (CommunicationException commError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                    }
                    catch (SocketException sockError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                     Logger.DoLog("ConveyorSupportToolType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                    }
                   }
                }            
                transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Creates an new instance of <seealso cref="ConveyorSupportToolType" />.
        /// It is connected to the given session and creates on server-side a
        /// new instance of type ConveyorSupportToolType.
        /// </summary>
        /// <param name="session">Session of the <seealso cref="ConveyorSupportToolType" />.</param>
        public ConveyorSupportToolType(Session session) : base(session)
        {
            // base(session) binds SessionInstance to the given session before this body runs.
            // GetTempFolder, GetChannel and the alive flag used below therefore all refer to that
            // session, not to whatever session the parameterless base constructor selects for the
            // obsolete overloads.
            using (new Log4NetRuntimeContextScope("ConveyorSupportToolType(ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                int retryAttempt=0;
                lock (LockObject)
                {
                  while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                     }
                     else
                     {
                         // The temporary folder is looked up on the supplied session, so two
                         // sessions connected to different servers each get their own folder.
                         long nOid = SessionInstance.GetTempFolder(ObjectServerType.ConveyorSupportToolType).OID_Long;
                         this.LoadData(GetChannel().CreateFromFolder_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                    }
                   catch (CommunicationException commError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                    }
                    catch (SocketException sockError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                     Logger.DoLog("ConveyorSupportToolType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                    }
                   }
                }            
                transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Creates an new instance of <seealso cref="ConveyorSupportToolType" />.
        /// It is connected to the given session and creates on server-side a
        /// new instance of type ConveyorSupportToolType.
        /// </summary>
        /// <param name="folder">Folder in which the new object should be stored.</param>
        /// <param name="session">Session of the <seealso cref="ConveyorSupportToolType" />.</param>
        public ConveyorSupportToolType(Folder folder, Session session) : base(session)
        {
            // Session-bound counterpart of the folder overload. Its steps are otherwise the same
            // as the obsolete version.
            using (new Log4NetRuntimeContextScope("ConveyorSupportToolType(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                int retryAttempt=0;
                lock (LockObject)
                {
                  while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                     }
                     else
                     {
                        this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                    }
                   catch (CommunicationException commError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                    }
                    catch (SocketException sockError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                     Logger.DoLog("ConveyorSupportToolType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                    }
                   }
                }            
                transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Creates an new instance of <seealso cref="ConveyorSupportToolType" />.
        /// It is connected to the given session and creates on server-side a
        /// new instance of type ConveyorSupportToolType.
        /// </summary>
        /// <param name="strName">Name of the object.</param>
        /// <param name="strUserText">User text of the object.</param>
        /// <param name="session">Session of the <seealso cref="ConveyorSupportToolType" />.</param>
        public ConveyorSupportToolType(string strName, string strUserText, Session session) : base(session)
        {
            // Session-bound counterpart that creates the record in the temporary folder with a
            // name and user text.
            using (new Log4NetRuntimeContextScope("ConveyorSupportToolType(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                int retryAttempt=0;
                lock (LockObject)
                {
                  while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                     }
                     else
                     {
                         long nOid = SessionInstance.GetTempFolder(ObjectServerType.ConveyorSupportToolType).OID_Long;
                         this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nOid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                    }
                   catch (CommunicationException commError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                    }
                    catch (SocketException sockError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                     Logger.DoLog("ConveyorSupportToolType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                    }
                   }
                }            
                transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Creates an new instance of <seealso cref="ConveyorSupportToolType" />.
        /// It is connected to the given session and creates on server-side a
        /// new instance of type ConveyorSupportToolType.
        /// </summary>
        /// <param name="folder">Folder in which the new object should be stored.</param>
        /// <param name="strName">Name of the object.</param>
        /// <param name="strUserText">User text of the object.</param>
        /// <param name="session">Session of the <seealso cref="ConveyorSupportToolType" />.</param>
        public ConveyorSupportToolType(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
            // Session-bound counterpart that takes a folder, a name and a user text.
            using (new Log4NetRuntimeContextScope("ConveyorSupportToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                int retryAttempt=0;
                lock (LockObject)
                {
                  while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                     }
                     else
                     {
                        this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                    }
                   catch (CommunicationException commError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                    }
                    catch (SocketException sockError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                     Logger.DoLog("ConveyorSupportToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                    }
                   }
                }            
                transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Creates an new instance of <seealso cref="ConveyorSupportToolType" />.
        /// It is connected to the given session and creates on server-side a
        /// new instance of type ConveyorSupportToolType.
        /// </summary>
        /// <param name="folder">Folder in which the new object should be stored.</param>
        /// <param name="strName">Name of the object.</param>
        /// <param name="session">Session of the <seealso cref="ConveyorSupportToolType" />.</param>
        public ConveyorSupportToolType(Folder folder, string strName, Session session) : base(session)
        {
            // Session-bound counterpart that takes a folder and a name.
            using (new Log4NetRuntimeContextScope("ConveyorSupportToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                int retryAttempt=0;
                lock (LockObject)
                {
                  while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                     }
                     else
                     {
                        this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                    }
                   catch (CommunicationException commError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                    }
                    catch (SocketException sockError)
                    {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                     Logger.DoLog("ConveyorSupportToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                    }
                   }
                }            
                transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Creates or gets the <seealso cref="ConveyorSupportToolType" /> with OID <paramref name="nOid" /> from the server.
        /// </summary>
        /// <param name="nOid">Object id from which the object should be created.</param>
        /// <param name="session">Session from which the object should be created.</param>       
        internal ConveyorSupportToolType(long nOid, Session session) : base(session)
        {
            // Wraps an existing server record identified by OID. It uses no transaction scope,
            // unlike the creating constructors, and its retry handling lives in Load.
            Load(nOid);
        }
        /// <summary>
        /// Creates or gets the <seealso cref="ConveyorSupportToolType" /> with path <paramref name="strPath" /> from the server.
        /// </summary>
        /// <param name="strPath">Path from which from which the object should be created.</param>
        /// <param name="session">Session from which the object should be created.</param>       
        internal ConveyorSupportToolType(string strPath, Session session) : base(session)
        {
            // Wraps an existing server record identified by a path string, through the path
            // overload of Load.
            Load(strPath);
        }
        /// <summary>
        /// Loads an instance with the content of a given data object.
        /// </summary>
        /// <param name="data">ConveyorSupportToolType that was loaded from the server.</param>
        /// <param name="session">Session from which the object was loaded.</param>
        internal ConveyorSupportToolType(ConveyorSupportToolType_Data data, Session session) : base(session)
        {
            // Builds the proxy from data that has already been fetched, so no server call happens
            // here. LoadObjects uses this constructor for each record returned by LoadMultiple.
            LoadData(data);
        }
        /// <summary>
        /// Loads an instance with the content of a given data object.
        /// </summary>
        /// <param name="data">ConveyorSupportToolType that was loaded from the server.</param>
        /// <param name="session">Session from which the object was loaded.</param>
        internal ConveyorSupportToolType(NamedObjectBase_Data data, Session session) : base(session)
        {
            // Uses a direct cast, so data of any other NamedObjectBase_Data subtype throws
            // InvalidCastException here. LoadDataFromBase, by contrast, uses as and silently
            // ignores a mismatch.
            this.LoadData((ConveyorSupportToolType_Data)data);
        }
				        
        /// <summary>
        /// Loads list of <seealso cref="ConveyorSupportToolType" /> instances from given list of OIDs.
        /// </summary>
        /// <param name="idsOfObjects">List of OIDs of ConveyorSupportToolType objects that need to be loaded.</param>  
        /// <param name="session">Session from which the objects are to be loaded.</param>       
		    internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Capacity is set to the full requested count before any id is resolved, so the
            // dictionary does not need to grow when every id is found.
            Dictionary<long, NamedObjectBase> returnList = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
						Dictionary<long, ConveyorSupportToolType_Data> libraryListOfObjects = null;
            
			// The first pass answers ids from the session object cache. The as cast yields null
			// for a cached object of another type, so such an id is left for the server load.
			foreach (long nOid in idsOfObjects)
            {
                ConveyorSupportToolType obj = session.ObjectCache.GetServerObject(nOid) as ConveyorSupportToolType;
                if (obj != null)
                {
                    // Dictionary.Add throws ArgumentException if the same cached id appears twice
                    // in idsOfObjects.
                    returnList.Add(nOid, obj);
                }
            }

            // Cache hits are removed from the caller's own list, so the list passed in is changed.
            // On return it holds only the ids that needed a server load. List.Remove drops only
            // the first occurrence of each key.
            foreach (KeyValuePair<long, NamedObjectBase> item in returnList)
            {
              idsOfObjects.Remove(item.Key);
            }

            // When every id was cached, no server call is made and libraryListOfObjects stays
            // null, so only the cache hits are returned.
            if (idsOfObjects.Count != 0)
            {
                int retryAttempt = 0;

                // This is the same retry pattern as the instance methods, but the method is
                // static, so it runs under no LockObject and uses the session parameter for the
                // alive flag and retry limit.
                while (retryAttempt < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempt);
                        }
                        else
                        {
                            // There is no instance here to call GetChannel on, so the channel is
                            // fetched straight from SessionManager under the same contract name.
                            IConveyorSupportToolType objectProxy = SessionManager.GetChannel<IConveyorSupportToolType>("IConveyorSupportToolType", session);
                            // All remaining ids go to the server in one LoadMultiple call rather
                            // than one request per id.
                            libraryListOfObjects = objectProxy.LoadMultiple(idsOfObjects);
              session.IsServiceAlive = true;
              break;
                        }
                    }
                    catch (CommunicationException commError)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, session);
                    }
                    catch (SocketException sockError)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, session);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("ConveyorSupportToolType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
			// Worked example: ids [5, 6, 7] with 5 cached leaves the list as [6, 7]. If the server
			// answers {6: data, 7: null}, the result is {5: cached proxy, 6: new proxy}, and 7 is
			// absent from the result.
			if (libraryListOfObjects != null)
            {
                foreach (KeyValuePair<long, ConveyorSupportToolType_Data> item in libraryListOfObjects)
                {
                    // A null data value means the server returned nothing for that id. It is
                    // skipped, so callers must not assume every requested id appears in the
                    // result.
                    if (item.Value != null)
                    {
                        // Constructing the proxy runs LoadData, which adds it to the session
                        // object cache, so a later LoadObjects call for the same id is answered
                        // from the cache.
                        ConveyorSupportToolType newObject = new ConveyorSupportToolType(item.Value, session);
                        returnList.Add(item.Key, newObject);
                    }
                }
            }

            return returnList;
        }
        /// <summary>
        /// Loads this instance from the server, identified by the given OID.
        /// </summary>
        /// <param name="nOid">Persistent ID of the ConveyorSupportToolType object.</param>
		    private void Load(long nOid)
        {
            // Unlike the creating constructors, this path opens no transaction scope and no
            // logging context. It fetches by OID through LoadNi_Long and hands the result to
            // LoadData.
            int retryAttempt = 0;
            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            this.LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commError)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                    }
                    catch (SocketException sockError)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("ConveyorSupportToolType.Load(int nOid): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Loads this instance from the server, identified by the given path.
        /// </summary>
        /// <param name="strPath">Path to the ConveyorSupportToolType object.</param>
		    private void Load(string strPath)
        {
            // Path-based twin of the OID loader. LoadNi receives the path string unchanged.
            int retryAttempt = 0;
            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            this.LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commError)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                    }
                    catch (SocketException sockError)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("ConveyorSupportToolType.Load(string strPath): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }
		
        /// <summary>
        /// Loads this instance from a data object received from the server.
        /// </summary>
        /// <param name="data">ConveyorSupportToolType that was loaded from the server.</param>
        internal override void LoadDataFromBase(ObjectBase_Data data)
        {
			// The as cast means a data object of a different type is ignored silently and leaves
			// this proxy unchanged, instead of throwing.
			ConveyorSupportToolType_Data dataT = data as ConveyorSupportToolType_Data;
            if (dataT != null)
            {
                LoadData(dataT);
            }
        }


        /// <summary>
        /// Loads this instance from a data object received from the server.
        /// </summary>
        /// <param name="data">ConveyorSupportToolType that was loaded from the server.</param>
        internal void LoadData(ConveyorSupportToolType_Data data)
        {
            // The whole load runs under LockObject, so a setter or child handler on another thread
            // cannot run between the field copies and the collection rebuilds of the same
            // instance.
            lock(LockObject)
            {
                // data must not be null. Its OID is read here, before any check, so a null
                // argument throws NullReferenceException.
                Logger.DoLog("Loading ConveyorSupportToolType with OID: {0}", data.OID_Long);

                // Once a resource object has been loaded, all later data for it is ignored. Reload
                // and ReloadInitialize therefore leave an already loaded resource object
                // unchanged.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded stays false for the whole load and is set to true only at the very end.
                // If any step throws, the proxy remains marked as not loaded.
                IsLoaded = false;
                // A negative OID that appears in MapOids is replaced with its mapped value before
                // SetOid, and the data object itself is changed. For example, data OID -3 with
                // MapOids {-3: 1042} gives this proxy OID 1042. A negative OID with no mapping is
                // kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                //Set OID.
                SetOid(data.OID_Long);
                // The base part is loaded only after the final OID is set, so it sees the mapped
                // value.
                base.LoadData(data);

                // The proxy is registered in the cache under its final OID before the child
                // collections are built, so lookups by this OID succeed from this point on.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                //Read properties
								_fieldSizeX = data.SizeX;
								// Like the SizeX copy above, these are direct field writes, not
								// setter calls. They make no server call, record no rollback entry
								// and do no range check.
								_fieldSizeY = data.SizeY;
								_fieldOffsetZeroPointX = data.OffsetZeroPointX;
								_fieldOffsetZeroPointY = data.OffsetZeroPointY;
								// The barcode string is copied exactly as the server sent it.
								_fieldBarcodeVerificationString = data.BarcodeVerificationString;

                //Read composites
                if (_fieldComments == null)
                {
                  // One read-only flag is passed for the dictionary's single int key, and here it
                  // is false.
                  List<bool> keyReadOnlyList = new List<bool>();
                  keyReadOnlyList.Add(false);
				          // A resource object gets a dictionary with no association id and no
				          // event handlers, so edits to its comments are never forwarded to the
				          // server by this class. A non-resource object binds to its association
				          // id and wires the three change events.
				          if (IsResourceObject)
				          {
					          _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, keyReadOnlyList);
				          }
				          else
				          {
					          _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.ConveyorSupportToolType_m_spComments, false, keyReadOnlyList);

                    _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                    _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                    _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
				          }
                  
                  // Each incoming entry maps a key to a pair of (collection-record OID, text), and
                  // AddInternal stores both. If the source is null, the new dictionary stays
                  // empty.
                  if (data.Comments_CR_Long != null)
                  {
                    foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
                    {
                      int key = item.Key;
                      string value = item.Value.Value;
                      long crOid = item.Value.Key;

                      _fieldComments.AddInternal(key, value, crOid);
                    }
                  }
                }
                else
                {
                  if (data.Comments_CR_Long != null)
                  {
                    // RemovedItems starts as the helper's list of keys to drop. Any key that is
                    // re-added below is taken out of it, so the final sweep does not delete it.
                    List<int> RemovedItems = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                    
                    foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
                    {
                      int key = item.Key;
                      string value = item.Value.Value;
                      long crOid = item.Value.Key;
                      
                      // Performance Enhancement
                      if (!_fieldComments.ContainsCollectionRecord(key, crOid))
                      {
                        // When the key exists with a different record, the old entry is removed
                        // first, so AddInternal does not meet a duplicate key.
                        if (_fieldComments.ContainsKey(key))
                        {
                          _fieldComments.RemoveInternal(key);
                          RemovedItems.Remove(key);
                        }
                        _fieldComments.AddInternal(key, value, crOid);
                      }
                    }
                    
                    // Whatever keys remain on the helper's list are removed after all adds, so an
                    // entry is never removed and then re-added under the same key.
                    foreach (int key in RemovedItems)
                    {
                      _fieldComments.RemoveInternal(key);
                    }
                    
                  }
                  else
                  {
                    // A reload whose data has a null Comments collection empties the local
                    // dictionary.
                    _fieldComments.ClearInternal();
                  }
                }
                
                
                //Read Colllections
            if (_fieldExternalLinks == null)
                {
				 // Same resource versus non-resource split as for comments: only the non-resource
				 // list carries an association id and forwards its add, remove, clear, swap and
				 // move events to the server.
				 if (IsResourceObject)
				 {
					 _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
				 }
				 else
				 {
					 _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.ConveyorSupportToolType_m_spExternalLinks, false, false);

                     _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                     _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                     _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                     _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                     _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
          		
				 }

        // On the first build, a proxy is obtained for each incoming link through
        // ObjectInstanceHelper, bound to this list and its association id, and appended in server
        // order.
        if (data.ExternalLinks != null)
                    {                 
                      foreach (ExternalLink_Data item in data.ExternalLinks)
                      {
                        ExternalLink newContent = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLink_Data, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.ConveyorSupportToolType_m_spExternalLinks, false);

                _fieldExternalLinks.AddInternal(newContent, -1);
            }
                    }
                }
        else if (data.ExternalLinks != null)
        {
          // Maps positions in the incoming list to existing local proxies that can be reused, so
          // their identity survives the reload.
          Dictionary<long, ExternalLink> NewIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<ExternalLink_Data, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
          List<ExternalLink> __tempExternalLinks = new List<ExternalLink>(data.ExternalLinks.Count);

          // index counts positions in the incoming list. Example: with three incoming links where
          // the helper returns entries for 0 and 2, those two proxies are reloaded from their
          // data, and position 1 gets a proxy from ObjectInstanceHelper.
          int index = 0;
          foreach (ExternalLink_Data item in data.ExternalLinks)
          {
                        ExternalLink obj = null;
            if (NewIndexesAndObjects.ContainsKey(index))
            {
                            obj = NewIndexesAndObjects[index];
                            obj.LoadData(item);
            }
            else
            {
                            obj = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLink_Data, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.ConveyorSupportToolType_m_spExternalLinks, false);
            }

                        __tempExternalLinks.Add(obj);
                        index++;
          }

          // SyncInternal receives the complete ordered list, so the local order ends up matching
          // the server's order, not the order the proxies were created in.
          _fieldExternalLinks.SyncInternal(__tempExternalLinks);
                }
        else
        {
					// A reload with no ExternalLinks data empties the local list.
					_fieldExternalLinks.ClearInternal();
        }
                //Read composites
				if (data.BarcodeFiducial != null)
				{
					// The existing fiducial proxy is reused only when both its OID and its object
					// type match the incoming data. A change in either one replaces the proxy.
					if (_fieldBarcodeFiducial != null && _fieldBarcodeFiducial.OID_Long == data.BarcodeFiducial.OID_Long && _fieldBarcodeFiducial.ObjectType == (ObjectType)data.BarcodeFiducial.ObjectType_Int)
					{
						_fieldBarcodeFiducial.LoadData(data.BarcodeFiducial);
					}
					else
					{
						// The replacement is obtained with this object as parent and the barcode
						// association id, so notifications for that association can later be
						// routed back to this field.
						_fieldBarcodeFiducial = ObjectInstanceHelper.GetOrCreateNonserver<Fiducial_Data, Fiducial>(SessionInstance, data.BarcodeFiducial, this, AssociationId.ConveyorSupportToolType_m_spBarcodeFiducial, false);
					}
				}
				else
				{
					// Missing barcode data on the server drops the local reference, so
					// BarcodeFiducial then returns null.
					_fieldBarcodeFiducial = null;
				}
				//Read Colllections
			if (_fieldFiducials == null)
                {
				 // The fiducial list follows the same build-or-sync scheme as the external links,
				 // under its own association id and handlers.
				 if (IsResourceObject)
				 {
					 _fieldFiducials = new ListProxy<Fiducial>(SessionInstance, this, false, false);
				 }
				 else
				 {
					 _fieldFiducials = new ListProxy<Fiducial>(SessionInstance, this, AssociationId.ConveyorSupportToolType_m_spFiducials, false, false);

                     _fieldFiducials.ListAdding += new ListChangeEvent(OnFiducialsAdding);
                     _fieldFiducials.ListRemoving += new ListChangeEvent(OnFiducialsRemoving);
                     _fieldFiducials.ListClearing += new ListChangeEvent(OnFiducialsClearing);
                     _fieldFiducials.ListSwapping += new ListChangeEvent(OnFiducialsSwapping);
                     _fieldFiducials.ListMoving += new ListChangeEvent(OnFiducialsMoving);
          		
				 }

        if (data.Fiducials != null)
                    {                 
                      foreach (Fiducial_Data item in data.Fiducials)
                      {
                        // Each fiducial proxy is obtained through ObjectInstanceHelper with the
                        // list as parent and appended in server order.
                        Fiducial newContent = ObjectInstanceHelper.GetOrCreateNonserver<Fiducial_Data, Fiducial>(SessionInstance, item, _fieldFiducials, AssociationId.ConveyorSupportToolType_m_spFiducials, false);

                _fieldFiducials.AddInternal(newContent, -1);
            }
                    }
                }
        else if (data.Fiducials != null)
        {
          // Positions whose proxies can be reused are found first, so existing Fiducial instances
          // keep their identity across a reload.
          Dictionary<long, Fiducial> NewIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Fiducial_Data, Fiducial>(_fieldFiducials, data.Fiducials);
          List<Fiducial> __tempFiducials = new List<Fiducial>(data.Fiducials.Count);

          int index = 0;
          foreach (Fiducial_Data item in data.Fiducials)
          {
                        Fiducial obj = null;
            if (NewIndexesAndObjects.ContainsKey(index))
            {
                            obj = NewIndexesAndObjects[index];
                            obj.LoadData(item);
            }
            else
            {
                            obj = ObjectInstanceHelper.GetOrCreateNonserver<Fiducial_Data, Fiducial>(SessionInstance, item, _fieldFiducials, AssociationId.ConveyorSupportToolType_m_spFiducials, false);
            }

                        __tempFiducials.Add(obj);
                        index++;
          }

          // The rebuilt list replaces the contents in one SyncInternal call, in the server's
          // order.
          _fieldFiducials.SyncInternal(__tempFiducials);
                }
        else
        {
					_fieldFiducials.ClearInternal();
        }
        // The object type is set only after all children are loaded. The OnLoadDataComplete hook
        // then runs while IsLoaded is still false, and the flag flips only after the hook returns.
        UpdateObjectType(ObjectType.ConveyorSupportToolType);				
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }


        /// <summary>
        /// Reinitializes this instance by loading the data of the server in a lightweight mode.
        /// </summary>
        internal override void ReloadInitialize()
        {

            // Unlike Reload, this method has no retry loop, no alive check and no logging context.
            // Any exception, communication failures included, is logged and rethrown on the first
            // failure.
            try
            {
                lock (LockObject)
                {
                    // Re-fetches the record by the proxy's current OID, so it needs an OID that
                    // was set by an earlier load.
                    ConveyorSupportToolType_Data ____data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(____data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ConveyorSupportToolType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// Reloads this instance by loading the data from the server.
        /// </summary>
        public override void Reload()
        {
            // A retrying refresh by the current OID. For a resource object that is already loaded,
            // LoadData returns early, so Reload leaves it unchanged.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                int retryAttempt = 0;
                lock (LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                ConveyorSupportToolType_Data ____data = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(____data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commError)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                        }
                        catch (SocketException sockError)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("ConveyorSupportToolType.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }
        
        #endregion
        #region Child subscribers
        /// <summary>
        /// This is the only handler that returns a server value: the long from CommentsAdd2_Long
        /// goes back to the dictionary proxy, while every other handler here returns -1. args.Key
        /// is unboxed to int, so it must be a boxed int.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long retVal = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                            // The child handlers make one attempt with no retry loop. A
                            // communication exception propagates to the collection operation, and
                            // the scope is disposed without Commit.
                            retVal = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }
                    transactionScope.Commit();
                }
                return retVal;
            }
        }
        
        /// <summary>
        /// The server removal is addressed by the int key alone. The comment text is not sent.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long retVal = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }
                    transactionScope.Commit();
                }
                return retVal;
            }
        }
            
        /// <summary>
        /// Clearing sends only this object's OID, and the server clears the whole comment
        /// association in one call.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long retVal = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return retVal;
            }
        }
        /// <summary>
        /// ValidateObjectSessionInstances runs before the lock and the server call, so if it
        /// throws, the add stops before anything is sent.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
                using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
                {
                    long retVal = -1;

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        ValidateObjectSessionInstances(args.Item);

                        lock (LockObject)
                        {
                            // The link must already have a server OID, because only that OID is
                            // sent. The item is cast to ExternalLink, so an item of another type
                            // throws InvalidCastException.
                            GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);

                        }
                        transactionScope.Commit();
                    }
                    return retVal;
        }
    }
        
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long retVal = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The server removal is addressed by the link's position, taken from the
                        // local ExternalLinks list when the handler runs, not by the link's OID.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    transactionScope.Commit();
                }
                return retVal;
            }
        }

        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long retVal = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clearing sends only this object's OID, so the server clears every link
                        // in one call.
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return retVal;
            }
        }
        
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long retVal = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are unboxed to long, so they must hold boxed longs. A
                        // boxed int would throw InvalidCastException.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, (long)args.Value1, (long)args.Value2);
                    }
                    transactionScope.Commit();
                }
                return retVal;
            }
        }

        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long retVal = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // A move sends the two values unchanged to the server with the same long
                        // unboxing rule as a swap. Their meaning is defined by the list proxy that
                        // raises the event.
                        GetChannel().ExternalLinksMove_Long(OID_Long, (long)args.Value1, (long)args.Value2);
                    }
                    transactionScope.Commit();
                }
                return retVal;
            }
        }
        /// <summary>
        /// The fiducial counterpart of the link add. The session check runs first, then the
        /// fiducial's OID is sent under the lock.
        /// </summary>
        private long OnFiducialsAdding(object sender, ListChangeArgs args)
        {
                using (new Log4NetRuntimeContextScope("OnFiducialsAdding"))
                {
                    long retVal = -1;

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        ValidateObjectSessionInstances(args.Item);

                        lock (LockObject)
                        {
                            GetChannel().FiducialsAdd_Long(OID_Long, ((Fiducial)args.Item).OID_Long);

                        }
                        transactionScope.Commit();
                    }
                    return retVal;
        }
    }
        
        private long OnFiducialsRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnFiducialsRemoving"))
            {
                long retVal = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Like the link removal, this is addressed by the index of the item in the
                        // local Fiducials list when the handler runs.
                        GetChannel().FiducialsRemove_Long(OID_Long, Fiducials.IndexOf((Fiducial)args.Item));
                    }
                    transactionScope.Commit();
                }
                return retVal;
            }
        }

        private long OnFiducialsClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnFiducialsClearing"))
            {
                long retVal = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears the whole fiducial association on the server with a single call.
                        GetChannel().FiducialsClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return retVal;
            }
        }
        
        private long OnFiducialsSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnFiducialsSwapping"))
            {
                long retVal = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Swap positions are unboxed to long, as for the external links.
                        GetChannel().FiducialsSwap_Long(OID_Long, (long)args.Value1, (long)args.Value2);
                    }
                    transactionScope.Commit();
                }
                return retVal;
            }
        }

        private long OnFiducialsMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnFiducialsMoving"))
            {
                long retVal = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Move positions are forwarded unchanged, again unboxed to long.
                        GetChannel().FiducialsMove_Long(OID_Long, (long)args.Value1, (long)args.Value2);
                    }
                    transactionScope.Commit();
                }
                return retVal;
            }
        }

        #endregion
        #region Properties
        /// <summary>
        /// Size in X
        /// </summary>
        [RangeValue(0, 9999)]
        [Model(true)]
        [Documentation("Size in X")]
        [DefaultValue(250)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        {
            // Returns the cached value with no server call. It changes only through the setter,
            // LoadData, an update notification or Undo.
            get { return _fieldSizeX; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double SizeX"))
                {
                    // double.Equals counts NaN as equal to NaN, unlike ==. Setting NaN over NaN
                    // therefore returns at once, before any transaction is opened.
                    if (_fieldSizeX.Equals(value)) { return; }
                    // The scope is created inside try and disposed in finally. The effect is the
                    // same as a using block: Commit is reached only when no exception escapes.
                    TransactionScope transactionScope = null;
                    try
                    {
                        transactionScope = new TransactionScope(SessionInstance);

                        int retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    }
                                    else
                                    {
										// The server is updated first. If it throws, no rollback
										// entry is recorded and the local field keeps its old
										// value. The setter makes no range check of its own.
										GetChannel().set_SizeX_Long(OID_Long, value);
										// RollbackManager is given the old value because the field
										// is assigned only on the next line. Swapping these two
										// lines would record the new value.
										RollbackManager.Set(_fieldSizeX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_SizeX, this);
                                        _fieldSizeX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                                }
                                catch (SocketException sockError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("ConveyorSupportToolType:double SizeX: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                    finally
                    {
                        if (transactionScope != null)
                        {
                            transactionScope.Dispose();
                        }
                    }
                }
            }
        }
        

        /// <summary>
        /// Size in Y
        /// </summary>
        [RangeValue(0, 9999)]
        [Model(true)]
        [Documentation("Size in Y")]
        [DefaultValue(100)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        {
            get { return _fieldSizeY; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double SizeY"))
                {
                    // Same equality shortcut as SizeX, including NaN being treated as equal to
                    // NaN.
                    if (_fieldSizeY.Equals(value)) { return; }
                    TransactionScope transactionScope = null;
                    try
                    {
                        transactionScope = new TransactionScope(SessionInstance);

                        int retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    }
                                    else
                                    {
										// The server write, rollback record and local assignment
										// follow the same order as SizeX, for the same reason.
										GetChannel().set_SizeY_Long(OID_Long, value);
										RollbackManager.Set(_fieldSizeY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_SizeY, this);
                                        _fieldSizeY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                                }
                                catch (SocketException sockError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("ConveyorSupportToolType:double SizeY: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                    finally
                    {
                        if (transactionScope != null)
                        {
                            transactionScope.Dispose();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Comments
        /// </summary>
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [Documentation("Comments")]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments
        {
            // Read-only property. Entries are changed through the dictionary proxy, whose events
            // reach the server via the comment handlers for a non-resource object.
            get { return _fieldComments; }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [Documentation("Collection which contains references to external documents.")]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            // Read-only property. Adds, removes, swaps and moves on the returned list reach the
            // server through the ExternalLinks handlers.
            get { return _fieldExternalLinks; }
        }
        

        /// <summary>
        /// X Offset from the origin (reference point) to the lower left corner of the outline.[mm]
        /// </summary>
        [Model(true)]
        [Documentation("X Offset from the origin (reference point) to the lower left corner of the outline.[mm]")]
        [DefaultValue(-125)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            // Negative values are normal here: the default is -125. The property carries no
            // RangeValue attribute, unlike the sizes.
            get { return _fieldOffsetZeroPointX; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetZeroPointX"))
                {
                    // A value equal to the current offset is ignored with no server call.
                    if (_fieldOffsetZeroPointX.Equals(value)) { return; }
                    TransactionScope transactionScope = null;
                    try
                    {
                        transactionScope = new TransactionScope(SessionInstance);

                        int retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    }
                                    else
                                    {
										// The server receives the new offset before anything
										// changes locally, and the old offset is kept for
										// rollback.
										GetChannel().set_OffsetZeroPointX_Long(OID_Long, value);
										RollbackManager.Set(_fieldOffsetZeroPointX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_OffsetZeroPointX, this);
                                        _fieldOffsetZeroPointX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                                }
                                catch (SocketException sockError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("ConveyorSupportToolType:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                    finally
                    {
                        if (transactionScope != null)
                        {
                            transactionScope.Dispose();
                        }
                    }
                }
            }
        }
        

        /// <summary>
        /// Y Offset from the origin (reference point) to the lower left corner of the outline.[mm]
        /// </summary>
        [Model(true)]
        [Documentation("Y Offset from the origin (reference point) to the lower left corner of the outline.[mm]")]
        [DefaultValue(-50)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            get { return _fieldOffsetZeroPointY; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetZeroPointY"))
                {
                    // Same early exit and transaction handling as the X offset.
                    if (_fieldOffsetZeroPointY.Equals(value)) { return; }
                    TransactionScope transactionScope = null;
                    try
                    {
                        transactionScope = new TransactionScope(SessionInstance);

                        int retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    }
                                    else
                                    {
										// Same write order as the other primitive setters: server,
										// then rollback record, then field.
										GetChannel().set_OffsetZeroPointY_Long(OID_Long, value);
										RollbackManager.Set(_fieldOffsetZeroPointY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_OffsetZeroPointY, this);
                                        _fieldOffsetZeroPointY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                                }
                                catch (SocketException sockError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("ConveyorSupportToolType:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                    finally
                    {
                        if (transactionScope != null)
                        {
                            transactionScope.Dispose();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Defines the position and type an optional barcode fiducial.
        ///
        /// </summary>
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Defines the position and type an optional barcode fiducial.")]
        [PropertyStereoType(PropertyType.Composite)]
        public Fiducial BarcodeFiducial
        {
            // There is no setter. The reference changes only through LoadData, a create, update or
            // delete notification, and it may be null.
            get { return _fieldBarcodeFiducial; }
        }
        
        /// <summary>
        /// Defines the content of the barcode, which is verified at the station.
        /// </summary>
        [RangeValue(255)]
        [Model(true)]
        [Documentation("Defines the content of the barcode, which is verified at the station.")]
        [DefaultValue("")]
        [PropertyStereoType(PropertyType.Primitive)]
        public string BarcodeVerificationString
        {
            // Returns the cached string and may return the empty default before any load.
            get { return _fieldBarcodeVerificationString; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string BarcodeVerificationString"))
                {
                    // string.Equals(string) compares ordinally and with case, so changing "ABC" to
                    // "abc" is sent to the server. Setting null over the empty string is not
                    // treated as equal, so it is sent too.
                    if (_fieldBarcodeVerificationString.Equals(value)) { return; }
                    TransactionScope transactionScope = null;
                    try
                    {
                        transactionScope = new TransactionScope(SessionInstance);

                        int retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    }
                                    else
                                    {
										// The string is sent as given. The 255 length on the
										// RangeValue attribute is not checked in this setter.
										GetChannel().set_BarcodeVerificationString_Long(OID_Long, value);
										RollbackManager.Set(_fieldBarcodeVerificationString, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_BarcodeVerificationString, this);
                                        _fieldBarcodeVerificationString = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commError, SessionInstance);
                                }
                                catch (SocketException sockError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockError, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("ConveyorSupportToolType:string BarcodeVerificationString: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                    finally
                    {
                        if (transactionScope != null)
                        {
                            transactionScope.Dispose();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Fiducials which will have to be measured on the tool.
        /// </summary>
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("Fiducial", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.FiducialCollection_Token1)]
        [Documentation("Fiducials which will have to be measured on the tool.")]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Fiducial> Fiducials
        {
            // Read-only property. List edits are forwarded through the Fiducials handlers for a
            // non-resource object.
            get { return _fieldFiducials; }
        }
        
        #endregion
        #region IProxy Members
        /// <summary>
        /// Returns the SiplaceL3 assembly version of the service contract object associated with this class 
        /// </summary>
        private IConveyorSupportToolType GetChannel()
        {
            // The channel is fetched from SessionManager on every call, by contract name and this
            // object's current session. A change of SessionInstance, such as the one made on
            // deserialization, takes effect on the next call.
            return SessionManager.GetChannel<IConveyorSupportToolType>("IConveyorSupportToolType", SessionInstance);
        }
        object IProxy.GetProxy()
        {
            // Exposes the same channel through the IProxy interface.
            return GetChannel();
        }

        #endregion IProxy Members
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The association id picks the field that owns the new sub-object. The association ids
            // of the two collections and the barcode fiducial are handled here, and every other id
            // is passed to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spComments:
                  // The notification is delegated to the collection, which must already exist, so
                  // this relies on LoadData having run.
                  _fieldComments.ProcessCreateNotification(notificationCreate);
                  return;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					return;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spBarcodeFiducial:
					// A barcode fiducial is created only when there is none yet or its OID is
					// still zero. An existing fiducial with a real OID is kept.
					if (_fieldBarcodeFiducial == null || _fieldBarcodeFiducial.OID_Long == 0)
					{
						_fieldBarcodeFiducial = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Fiducial>(SessionInstance, notificationCreate, this);
					}
					return;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spFiducials:
					_fieldFiducials.ProcessCreateNotification(notificationCreate);
					return;
				default:
        {
				 // Associations that this class does not list go to
				 // OnCustomProcessCreateNotification.
				 OnCustomProcessCreateNotification(notificationCreate);
				 break;
        }
            }
        }
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Owners are checked in a fixed order: comments, links, barcode fiducial, fiducials,
            // then the custom hook. The first owner that claims the OID ends the search.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }
			if (_fieldBarcodeFiducial != null && _fieldBarcodeFiducial.OID_Long == nDeleteSubObjectOid)
			{
                // Before the reference is dropped, the fiducial is passed to the named parent's
                // RemoveSubObject when such a parent exists.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldBarcodeFiducial);
                }
				_fieldBarcodeFiducial = null;
				// No need to proceed further if deleted sub object was found.
				return true;
			}
            if (_fieldFiducials.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }
            // Returns the custom hook's answer, so false means no part of this object owned the
            // deleted OID.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in their given order, and each carries its own version for
            // SetVersionAndUpdate.
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int version = updatePacket.Version;
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
								case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_SizeX:
									// NewValue is unboxed to double, so it must be a boxed double.
									// A boxed int or float would throw InvalidCastException.
									SetVersionAndUpdate(PropertyId.ConveyorSupportToolType_SizeX, version, ref _fieldSizeX, (double)updatePacket.NewValue);
									break;
								case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_SizeY:
									SetVersionAndUpdate(PropertyId.ConveyorSupportToolType_SizeY, version, ref _fieldSizeY, (double)updatePacket.NewValue);
									break;
								case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_OffsetZeroPointX:
									SetVersionAndUpdate(PropertyId.ConveyorSupportToolType_OffsetZeroPointX, version, ref _fieldOffsetZeroPointX, (double)updatePacket.NewValue);
									break;
								case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_OffsetZeroPointY:
									SetVersionAndUpdate(PropertyId.ConveyorSupportToolType_OffsetZeroPointY, version, ref _fieldOffsetZeroPointY, (double)updatePacket.NewValue);
									break;
								case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_BarcodeFiducial:
									// The barcode fiducial is replaced with a reference cast, so a
									// null NewValue passes through to SetVersionAndUpdate.
									SetVersionAndUpdate(PropertyId.ConveyorSupportToolType_BarcodeFiducial, version, ref _fieldBarcodeFiducial, (Fiducial)updatePacket.NewValue);
									break;
								case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_BarcodeVerificationString:
									SetVersionAndUpdate(PropertyId.ConveyorSupportToolType_BarcodeVerificationString, version, ref _fieldBarcodeVerificationString, (string)updatePacket.NewValue);
									break;
                    default:
                        {
				 // Property ids not listed here go to OnCustomProcessUpdateNotification, one
				 // packet at a time.
				 OnCustomProcessUpdateNotification(updatePacket);
				 break;
                        }
                }
            }       
        }
        #region InternalFindObject
        /// <summary>
        /// Returns the object with the specified OID.
        /// This function searches for the object with the OID in the complete hierarchy.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The object if found. Otherwise, null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widens the int OID to long and delegates. Every int overload below does the same.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Returns the object with the specified OID.
        /// This function searches for the object with the OID in the complete hierarchy.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The object if found. Otherwise, null.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                // The start message is built only when debug logging is on, which avoids the
                // string.Format cost otherwise.
                Logger.DoLog(string.Format("Starting {1}:FindObject({0})", nOid, ToString()));
            }

            try
            {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("ConveyorSupportToolType.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The finally block logs on success and on failure alike. After an exception
                // foundObject is still null, so the log says the object was not found.
                if (foundObject != null)
                {
                    Logger.DoLog(string.Format("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString()));
                }
                else
                {
                    Logger.DoLog(string.Format("{1}.FindObject({0}) did not find Object", nOid, ToString()));
                }
            }
        }
 

        /// <summary>
        /// Returns the object (or object reference) with the specified OID.
        /// This function is used by FindObject to search for the object with the OID in the complete hierarchy.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The object if found. Otherwise, null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Returns the object (or object reference) with the specified OID.
        /// This function is used by FindObject to search for the object with the OID in the complete hierarchy.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The object if found. Otherwise, null.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Checks the object itself first, then InternalFindSubObject. Unlike the deep
                // search, this method does not walk the four child fields itself.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("ConveyorSupportToolType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion InternalFindObject
 
        #region InternalFindObjectDeep
        /// <summary>
        /// Returns the object with the specified OID.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The object if found. Otherwise, null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Returns the object with the specified OID.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The object if found. Otherwise, null.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Logs the start at debug level and the outcome in finally, as FindObject does, but
            // the search it delegates to walks every child field.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject foundObject = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(string.Format("Starting {1}:FindObjectDeep({0})", nOid, ToString()));
                }

                try
                {
                    foundObject = InternalFindObjectDeep(nOid);
                    return foundObject;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("ConveyorSupportToolType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
                finally
                {
                    if (foundObject != null)
                    {
                        Logger.DoLog(string.Format("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString()));
                    }
                    else
                    {
                        Logger.DoLog(string.Format("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the object (or object reference) with the specified OID.
        /// This function is used by FindObjectDeep to search the object and all its children.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The object if found. Otherwise, null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Returns the object (or object reference) with the specified OID.
        /// This function is used by FindObjectDeep to search the object and all its children.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>The object if found. Otherwise, null.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundObject = null;
                // Search order is self, comments, links, barcode fiducial, fiducials, then the
                // hook. The first match wins, so a matching OID earlier in the order hides any
                // later one.
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    // Each container's own OID is compared before its contents are searched, so
                    // the collection object itself can be the result.
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    foundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldBarcodeFiducial != null)
                {
                    if (_fieldBarcodeFiducial.OID_Long == nOid)
                    {
                        return _fieldBarcodeFiducial;
                    }

                    foundObject = ((InternalIObject)_fieldBarcodeFiducial).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldFiducials != null)
                {
                    if (_fieldFiducials.OID_Long == nOid)
                    {
                        return _fieldFiducials;
                    }

                    foundObject = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                // The custom hook is consulted only when no field matched, and its result, which
                // may be null, is returned as is.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("ConveyorSupportToolType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion InternalFindObjectDeep
        
        #region GetChildServerObjects
        /// <summary>
        /// Returns dictionary of all children and their hierarchy level in the composite hierarchy.
        /// </summary>
        /// <param name="dictServerObjects">Dictionary of server objects</param>
        /// <param name="bOnlyIncludeLoaded">Skip unloaded objects</param>
        /// <param name="nHierarchyLevel">Current hierarchy level</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check sits outside the try, so the finally block, which reads
                // dictServerObjects.Count, never runs with a null dictionary.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(string.Format("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString()));
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("ConveyorSupportToolType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
                finally
                {
                    // The count is logged even when the collection step threw, and it reflects
                    // whatever was added before the failure.
                    Logger.DoLog(string.Format("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count));
                }
            }
        }
        /// <summary>
        /// Returns the list of child sub objects of this object.
        /// </summary>
        /// <param name="childObjects">List of child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The argument is checked before any work starts, so a null list throws
            // ArgumentNullException instead of failing inside a child.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("ConveyorSupportToolType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Returns all children and their hierarchy level in the composite hierarchy.
        /// </summary>
        /// <param name="dictObjects">Dictionary of server objects</param>
        /// <param name="bOnlyIncludeLoaded">Skip unloaded objects</param>
        /// <param name="nHierarchyLevel">Current hierarchy level</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a by-value parameter, so only this call's copy grows. A
                // caller passing 0 gives every direct child and the hook level 1, and the caller's
                // value is unchanged.
                nHierarchyLevel++;
                    // Resource objects are skipped, so they never appear in dictServerObjects.
                    if (_fieldComments != null && !_fieldComments.IsResourceObject)
                    {
                        ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                    if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                    {
                        ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                if (_fieldBarcodeFiducial != null && !_fieldBarcodeFiducial.IsResourceObject)
                {
                    ((InternalIObject)_fieldBarcodeFiducial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                    if (_fieldFiducials != null && !_fieldFiducials.IsResourceObject)
                    {
                        ((InternalIObject)_fieldFiducials).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                      OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("ConveyorSupportToolType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        /// <summary>
        /// Returns the list of child sub objects of this object.
        /// </summary>
        /// <param name="childObjects">List of child objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                    // Children that are resource objects or named objects are skipped. Only plain
                    // sub-objects add entries to childObjects.
                    if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                    {
                        ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                    }
                    if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                    {
                        ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                    }
				if (_fieldBarcodeFiducial != null && !_fieldBarcodeFiducial.IsResourceObject && !_fieldBarcodeFiducial.IsNamedObject)
				{
					((InternalIObject)_fieldBarcodeFiducial).InternalGetChildSubObjects(childObjects);
				}
                    if (_fieldFiducials != null && !_fieldFiducials.IsResourceObject && !_fieldFiducials.IsNamedObject)
                    {
                        ((InternalIObject)_fieldFiducials).InternalGetChildSubObjects(childObjects);
                    }
                // The hook runs after the built-in fields, so its entries follow theirs in
                // childObjects.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("ConveyorSupportToolType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion        
        #region FindServerObject
        /// <summary>
        /// Returns the server object with the specified object id (Oid).
        /// </summary>
        /// <param name="nServerObjectId">The object id of the server object.</param>
        /// <returns>The server object with the object id or null if not found.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Returns the server object with the specified object id (Oid).
        /// </summary>
        /// <param name="nServerObjectId">The object id of the server object.</param>
        /// <returns>The server object with the object id or null if not found.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(string.Format("Starting {1}:FindServerObject({0})", nServerObjectId, ToString()));
            }

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("ConveyorSupportToolType.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog(string.Format("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString()));
                }
                else
                {
                    Logger.DoLog(string.Format("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString()));
                }
            }
        }
  

        /// <summary>
        /// Returns the server object with the specified object id (Oid).
        /// </summary>
        /// <param name="nServerObjectId">The object id of the server object.</param>
        /// <returns>The server object with the id or null if not found.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Returns the server object with the specified object id (Oid).
        /// </summary>
        /// <param name="nServerObjectId">The object id of the server object.</param>
        /// <returns>The server object with the id or null if not found.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                // Unlike the deep search, the children's own OIDs are not compared here. Each
                // child decides through its own InternalFindServerObject.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    foundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
			if (_fieldBarcodeFiducial != null)
			{
				foundObject = ((InternalIObject)_fieldBarcodeFiducial).InternalFindServerObject(nServerObjectId);
						if (foundObject != null)
						{
							return foundObject;
						}
			}
                if (_fieldFiducials != null)
                {
                    foundObject = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
             // When no child answers, the hook's result is returned, and it may be null.
             foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("ConveyorSupportToolType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion FindServerObject
        
        #region IsReferencedInHierarchy
        /// <summary>
        /// Returns whether or not an Object is a child.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>True if OID belongs to this object otherwise false.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
         /// <summary>
        /// Returns whether or not an Object is a child.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>True if OID belongs to this object otherwise false.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool retVal = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(string.Format("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString()));
                }

                try
                {
                    retVal = InternalIsReferencedInHierarchy(nOid);
                    return retVal;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("ConveyorSupportToolType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
                finally
                {
                    // The finally block logs retVal on every exit. After an exception it is still
                    // false.
                    Logger.DoLog(string.Format("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, ToString()));
                }
            }
        }
 
		/// <summary>
        /// Returns whether or not an Object is a child.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>True if OID belongs to this object otherwise false.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns whether or not an Object is a child.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>True if OID belongs to this object otherwise false.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Matches on this object's OID, then each child's own OID, then that child's
                // hierarchy, in the same field order as the deep search, and finally asks the
                // hook.
                if (OID_Long == nOid)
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
                if (_fieldBarcodeFiducial != null)
                {
					if (_fieldBarcodeFiducial.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldBarcodeFiducial).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
                }
                if (_fieldFiducials != null)
                {
                    if (_fieldFiducials.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                 return  OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("ConveyorSupportToolType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion IsReferencedInHierarchy
        
        #region IDeserializationCallback Members
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is taken from the static Session.InitializingSessionForDeserialization,
            // so whatever session it holds while the graph is deserialized becomes this object's
            // session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are put into the session cache here, as static objects. Other
            // deserialized proxies are not registered by this callback.
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Parent links are restored after the session and cache are set, so the parent setup
            // runs with the new session already in place.
            SetParentsAfterDeserialization();
        }
        #endregion
        
        #region IUndo Members
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used, even if the operation holds more
            // than one.
            UndoProperty property = operation[0];

            PropertyId nPid = property.Id;
            object newValue = property.Value;

            switch (nPid)
            {
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_SizeX:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPid.ToString() + "] Value ] [" + _fieldSizeX.ToString() + "] " + "Orig Value = [" + (newValue != null ? newValue.ToString() : null) + "].", "Undo");
						// The current value and the stored value trade places. Worked example:
						// field 300 and stored 250 become field 250 and stored 300, so applying
						// the same operation again restores 300. No server call is made.
						double oldValue = _fieldSizeX;
						_fieldSizeX = (double)newValue;
						newValue = oldValue;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_SizeY:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPid.ToString() + "] Value ] [" + _fieldSizeY.ToString() + "] " + "Orig Value = [" + (newValue != null ? newValue.ToString() : null) + "].", "Undo");
						// Same swap for SizeY. The stored value is unboxed to double, so it must
						// be a boxed double.
						double oldValue = _fieldSizeY;
						_fieldSizeY = (double)newValue;
						newValue = oldValue;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_OffsetZeroPointX:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPid.ToString() + "] Value ] [" + _fieldOffsetZeroPointX.ToString() + "] " + "Orig Value = [" + (newValue != null ? newValue.ToString() : null) + "].", "Undo");
						double oldValue = _fieldOffsetZeroPointX;
						_fieldOffsetZeroPointX = (double)newValue;
						newValue = oldValue;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_OffsetZeroPointY:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPid.ToString() + "] Value ] [" + _fieldOffsetZeroPointY.ToString() + "] " + "Orig Value = [" + (newValue != null ? newValue.ToString() : null) + "].", "Undo");
						double oldValue = _fieldOffsetZeroPointY;
						_fieldOffsetZeroPointY = (double)newValue;
						newValue = oldValue;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_BarcodeVerificationString:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPid.ToString() + "] Value ] [" + _fieldBarcodeVerificationString + "] " + "Orig Value = [" + (newValue != null ? newValue.ToString() : null) + "].", "Undo");
						// The string swap uses a reference cast, so a stored null becomes the new
						// field value.
						string oldValue = _fieldBarcodeVerificationString;
						_fieldBarcodeVerificationString = (string)newValue;
						newValue = oldValue;
						break;
					}
                default:
                    {
					 // Property ids not handled here go to OnCustomUndo, and its return value
					 // becomes the value stored back.
					 newValue = OnCustomUndo(nPid, newValue);
					break;
                    }
            }

            // Writing the swapped value back into the operation is what lets the same operation be
            // applied again to reverse the change.
            property.Value = newValue;
        }
        #endregion
    }
    #endregion
}
