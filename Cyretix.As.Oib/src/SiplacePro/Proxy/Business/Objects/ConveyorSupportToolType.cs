namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Configuration;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using SPT = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// The tool which is placed under the fiducial.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class ConveyorSupportToolType: Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {

        #region private fields

        /// <summary>
        /// Local copy of SizeX, starting at 250 to match the DefaultValue(250) attribute on the
        /// property. LoadData overwrites it with the server value, and the setter changes it only
        /// after the remote set succeeds, so reads never go to the service.
        /// </summary>
        private double _fieldSizeX = 250;

        /// <summary>
        /// Local copy of SizeY, starting at 100 to match DefaultValue(100). Like the other scalar
        /// fields, it is replaced wholesale by LoadData and by update notifications, and IUndo.Undo
        /// swaps it back.
        /// </summary>
        private double _fieldSizeY = 100;

        /// <summary>
        /// Comments proxy, keyed by int with string text. It stays null until the first LoadData
        /// builds it. Later loads resynchronise the same instance rather than replacing it, so the
        /// handlers attached when it was created stay attached.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;

        /// <summary>
        /// Ordered list proxy for the external links. It is built on the first LoadData and
        /// afterwards kept in step with the server through SyncInternal, so references handed out
        /// through ExternalLinks stay valid across reloads.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;

        /// <summary>
        /// Starts at -125, which is half the default SizeX of 250, negated (-250 / 2 = -125). The
        /// lower left corner of the default outline therefore sits half a width to the left of the
        /// reference point, and the outline is centred on it in X.
        /// </summary>
        private double _fieldOffsetZeroPointX = -125;

        /// <summary>
        /// Starts at -50, which is half the default SizeY of 100, negated. Together with -125 in X,
        /// this centres the default 250 by 100 outline on the reference point.
        /// </summary>
        private double _fieldOffsetZeroPointY = -50;

        /// <summary>
        /// Single composite fiducial; it is null whenever the loaded data carries none. There is no
        /// public setter, so it changes only through LoadData and through create, delete and update
        /// notifications.
        /// </summary>
        private Fiducial _fieldBarcodeFiducial;

        /// <summary>
        /// Starts as an empty string, matching DefaultValue(""). The setter calls Equals on this
        /// field before any remote work, so the field is expected to hold a string rather than
        /// null.
        /// </summary>
        private string _fieldBarcodeVerificationString = "";

        /// <summary>
        /// Ordered list proxy for the fiducials to be measured. LoadData builds and resynchronises
        /// it with the same pattern as the external links.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> _fieldFiducials;

    #endregion private fields


        #region Constructors



        #region public default constructor
        /// <summary>
        /// The default constructor which creates a new business object.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorSupportToolType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorSupportToolType():base()
        {
            // Everything below runs inside one session transaction. Commit is reached only when
            // the loop finishes without rethrowing, so a rethrown exception disposes the scope
            // without Commit being called.
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                // Attempt counter, shared by reference with ReliableChannelHelper. The loop ends
                // either through break after a successful create, or once the helper has driven
                // this value up to MaxNumberOfRetryAttempts.
                int retry = 0;
                // LockObject serialises the create call and LoadData against the other blocks in
                // this class that take the same lock, such as setters, loads and the change
                // handlers.
                lock (LockObject)
                {
                   // If every attempt fails with a communication or socket error, the loop ends
                   // without data. The object then keeps its field defaults with null collections,
                   // and execution still falls through to Commit.
                   while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is flagged as not alive, no create is attempted
                            // and only a liveness check runs. During session initialisation, the
                            // create is tried even though the alive flag is still false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // ForceCheckAlive receives retry by reference and may advance it.
                                // That is what bounds the loop if the service never comes back.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                // With no folder supplied, the new object is created in the
                                // session's temporary folder for this object server type. The
                                // folder is looked up again on each attempt.
                                long nTempFolderOid_Long = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ConveyorSupportToolType).OID_Long;
                                // The service creates the object and returns its data contract.
                                // LoadData then fills the fields, maps the OID and registers this
                                // instance in the session object cache.
                                LoadData(GetChannel().CreateFromFolder_Long(nTempFolderOid_Long));
                                // Success marks the service alive, so later calls on the session
                                // take the direct path instead of the liveness check.
                                SessionInstance.IsServiceAlive = true;
                                break;                            
                            }

                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            // A communication failure does not leave the loop. The helper updates
                            // retry and the session state, and the next iteration either retries
                            // or checks liveness.
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            // Socket failures get the same treatment as communication failures, so
                            // a dropped connection counts against the same retry budget.
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged and rethrown. This ends the retry loop
                            // at once and skips Commit, because only the two transport exception
                            // types are retried.
                            Logger.DoLog("ConveyorSupportToolType(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                    // Commit follows the lock block, so the lock is released before the
                    // transaction is committed.
                    tr.Commit();
            }
        }
        #endregion

        #region public ConveyorSupportToolType(ProxyBiz.Folder  folder)
        /// <summary>
        /// Constructor, which creates a new business object into the specified folder and initializes it to default values.
        /// </summary>
        /// <param name="folder">The business object folder.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorSupportToolTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorSupportToolType(Folder folder)
            : base()
        {
            // Same create flow as the parameterless constructor, except that the target folder
            // comes from the caller instead of the session's temporary folder.
            using (TransactionScope tr = new TransactionScope(SessionInstance))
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
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                // folder.OID_Long is read inside the try. A null folder therefore
                                // raises NullReferenceException, which is not a transport error,
                                // so the general catch logs and rethrows it.
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ConveyorSupportToolType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                tr.Commit();
            }
        }
        #endregion

        #region public ConveyorSupportToolType(string strName,string strUserText)
        /// <summary>
        /// Constructor, which creates a new business object and initializes it to default values and set parameter passed by parameter strUserText to 
        /// Name and UserText respectively.
        /// </summary>
        /// <param name="strName"> Name of the  business object.</param>
        /// <param name="strUserText"> User defined text of the  business object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorSupportToolType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorSupportToolType(string strName, string strUserText)
            : base()
        {
            // Creates in the temporary folder, like the parameterless constructor, and also sends
            // a name and a user text.
            using (TransactionScope tr = new TransactionScope(SessionInstance))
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
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                long nTempFolderOid_Long = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ConveyorSupportToolType).OID_Long;
                                // Name and user text travel in the creation call itself, so no
                                // separate property set or rollback entry follows for them.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderOid_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ConveyorSupportToolType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                tr.Commit();
            }
        }
        #endregion

        #region public ConveyorSupportToolType(ProxyBiz.Folder  folder,string strName,string strUserText)
        /// <summary>
        /// Constructor, which creates a new business object into the specified folder and initializes it to default values and set parameter 
        /// strName and strUserText to Name and UserText respectively.
        /// </summary>
        /// <param name="folder">The business object folder.</param>
        /// <param name="strName"> Name of the  business object.</param>
        /// <param name="strUserText"> User defined text of the  business object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorSupportToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorSupportToolType(Folder folder, string strName, string strUserText)
            : base()
        {
            // Creation in a caller-supplied folder with both name and user text, using the same
            // transaction, lock and retry pattern.
            using (TransactionScope tr = new TransactionScope(SessionInstance))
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
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                // Folder OID, name and user text go to the service in one call,
                                // forwarded unchanged.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ConveyorSupportToolType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                tr.Commit();
            }
        }
        #endregion

        #region public ConveyorSupportToolType(ProxyBiz.Folder  folder,string strName)
        /// <summary>
        /// Constructor, which creates a new business object into the specified folder and initializes it to default values and set parameter 
        /// strName to Name.
        /// </summary>
        /// <param name="folder">The business object folder.</param>
        /// <param name="strName"> Name of the  business object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorSupportToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorSupportToolType(Folder folder, string strName)
            : base()
        {
            // Creation in a caller-supplied folder with a name only.
            using (TransactionScope tr = new TransactionScope(SessionInstance))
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
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                // Only the name accompanies the folder OID. Every other field
                                // comes from the data contract the service returns, through
                                // LoadData.
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ConveyorSupportToolType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                tr.Commit();
            }
        }
        #endregion



        #region public default constructor
        /// <summary>
        /// The default constructor which creates a new business object.
        /// </summary>
        public ConveyorSupportToolType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Unlike the obsolete overloads, this constructor passes the caller's session to
            // base(session). The temporary folder, channel and object cache used below are reached
            // through SessionInstance.
            using (TransactionScope tr = new TransactionScope(SessionInstance))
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
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                // The temporary folder is looked up on SessionInstance, so the new
                                // object lands in that session's folder for this object server
                                // type.
                                long nTempFolderOid_Long = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ConveyorSupportToolType).OID_Long;
                                LoadData(GetChannel().CreateFromFolder_Long(nTempFolderOid_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;                            
                            }

                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ConveyorSupportToolType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                    tr.Commit();
            }
        }
        #endregion

        #region public ConveyorSupportToolType(ProxyBiz.Folder  folder)
        /// <summary>
        /// Constructor, which creates a new business object into the specified folder and initializes it to default values.
        /// </summary>
        /// <param name="folder">The business object folder.</param>
        public ConveyorSupportToolType(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Folder plus explicit session. The folder's OID is sent as it is, and the code here
            // does not check that the folder belongs to the same session.
            using (TransactionScope tr = new TransactionScope(SessionInstance))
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
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ConveyorSupportToolType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                tr.Commit();
            }
        }
        #endregion

        #region public ConveyorSupportToolType(string strName,string strUserText)
        /// <summary>
        /// Constructor, which creates a new business object and initializes it to default values and set parameter passed by parameter strUserText to 
        /// Name and UserText respectively.
        /// </summary>
        /// <param name="strName"> Name of the  business object.</param>
        /// <param name="strUserText"> User defined text of the  business object.</param>
        public ConveyorSupportToolType(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Session-aware counterpart of the name and user text constructor; it creates in the
            // session's temporary folder.
            using (TransactionScope tr = new TransactionScope(SessionInstance))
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
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                long nTempFolderOid_Long = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.ConveyorSupportToolType).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderOid_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ConveyorSupportToolType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                tr.Commit();
            }
        }
        #endregion


        #region public ConveyorSupportToolType(ProxyBiz.Folder  folder,string strName,string strUserText)
        /// <summary>
        /// Constructor, which creates a new business object into the specified folder and initializes it to default values and set parameter 
        /// strName and strUserText to Name and UserText respectively.
        /// </summary>
        /// <param name="folder">The business object folder.</param>
        /// <param name="strName"> Name of the  business object.</param>
        /// <param name="strUserText"> User defined text of the  business object.</param>
        public ConveyorSupportToolType(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Session-aware creation in a given folder with name and user text, in a single
            // service call.
            using (TransactionScope tr = new TransactionScope(SessionInstance))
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
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ConveyorSupportToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                tr.Commit();
            }
        }
        #endregion

        #region public ConveyorSupportToolType(ProxyBiz.Folder  folder,string strName)
        /// <summary>
        /// Constructor, which creates a new business object into the specified folder and initializes it to default values and set parameter 
        /// strName to Name.
        /// </summary>
        /// <param name="folder">The business object folder.</param>
        /// <param name="strName"> Name of the  business object.</param>
        public ConveyorSupportToolType(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Session-aware creation in a given folder with a name only.
            using (TransactionScope tr = new TransactionScope(SessionInstance))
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
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ConveyorSupportToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                tr.Commit();
            }
        }
        #endregion



        /// <summary>
        /// Wraps an existing server object by OID. Load runs its own retry loop but, unlike the
        /// public constructors, opens no TransactionScope.
        /// </summary>
        internal ConveyorSupportToolType(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Wraps an existing server object addressed by a path string. The path is handed to the
        /// service through LoadNi.
        /// </summary>
        internal ConveyorSupportToolType(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            Load(strPath);
        }
        
        /// <summary>
        /// Builds the proxy from a data contract already in hand, with no remote call. LoadObjects
        /// uses it for each object returned by LoadMultiple.
        /// </summary>
        internal ConveyorSupportToolType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when the data is not a conveyor support
        /// tool contract, so callers must pass matching data.
        /// </summary>
        internal ConveyorSupportToolType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType) data);
        }

        /// <summary>
        /// Batch load: ids already cached as this type are answered from the cache, and the rest
        /// are fetched in one LoadMultiple call under the retry loop. Example: ids [5, 7, 9] with 7
        /// cached yields {7}. The list shrinks to [5, 9], the service returns {5: data, 9: null},
        /// and the result is {7, 5}.
        /// </summary>
        internal static Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        {
            // Capacity is the requested count, since each id can end up either from the cache or
            // from the service.
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> dictResult = new Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> (idsOfObjects.Count);
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType> dictData = null;
            
            int retry = 0;
        
            foreach(var oid in idsOfObjects)
            {
                // The cache may hold an object of another type under the same OID. The as-cast
                // then yields null, and that id is left for the service.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase cachedObject = session.ObjectCache.GetServerObject(oid);
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolType typedObject = cachedObject as Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolType;
                if(typedObject != null)
                {
                    // Dictionary.Add throws ArgumentException if idsOfObjects lists the same
                    // cached OID twice.
                    dictResult.Add(oid, typedObject);
                }
            }
        
            foreach(var pairs in dictResult)
            {
                // This removes the cached ids from the caller's own list, so the list passed in is
                // changed. List.Remove drops only the first occurrence of each id.
                idsOfObjects.Remove(pairs.Key);
            }
        
            // When every id was answered from the cache, no channel is used and dictData stays
            // null.
            if (idsOfObjects.Count != 0)
            {
                while (retry < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(session, ref retry);
                        }
                        else
                        {
                            // Being static, this method has no instance GetChannel, so it asks
                            // SessionManager for the channel of the given session directly.
                            // LoadMultiple fetches all remaining ids in one round trip.
                            dictData = SessionManager.GetChannel<IConveyorSupportToolType>("IConveyorSupportToolType", session).LoadMultiple(idsOfObjects);
                            session.IsServiceAlive = true;
                            
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, e, session);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, e, session);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("ConveyorSupportToolType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
            
            // dictData is still null if no ids were left, or if all attempts failed on transport
            // errors. In that second case, only the cached objects are returned.
            if( dictData!= null)
            {
                foreach( var pair in dictData)
                {
                    // Ids for which the service returns a null entry are left out, so the result
                    // can hold fewer entries than were requested.
                    if(pair.Value != null)
                    {
                        // The new proxy's LoadData registers it in the session object cache, so a
                        // later batch finds it in the first loop.
                        var newInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolType(pair.Value, session);
                        // Add throws ArgumentException if a returned key is already present in the
                        // result.
                        dictResult.Add(pair.Key, newInstance);
                    }
                }
            }
        
            return dictResult;
        }

        #endregion

        #region Client loading methods

        /// <summary>
        /// Loads by OID under the object lock with the standard retry loop, but without a
        /// transaction.
        /// </summary>
        private void Load(long nOid)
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
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // LoadNi_Long returns the full data contract for the OID, and LoadData
                            // copies it into the fields.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("ConveyorSupportToolType.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same retry pattern as the OID overload, with the object addressed by a path string.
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
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("ConveyorSupportToolType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point used with the general data type. Anything other than this class's contract,
        /// including null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var concreteData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType;
            if (concreteData != null) LoadData(concreteData);
        }

        /// <summary>
        /// Copies a data contract into this proxy in a fixed order: OID mapping, base data, cache
        /// registration, scalar fields, each collection and the barcode fiducial, then the object
        /// type and the completion hook. The first call builds the collection proxies, and later
        /// calls reconcile them in place.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType data)
        {
        
            lock (LockObject)
            {
                
                // data.OID_Long is read here before any null check, so a null contract fails at
                // this line with NullReferenceException.
                Logger.DoLog("Loading ConveyorSupportToolType with OID: {0}", data.OID_Long);
                // A resource object that has already been loaded ignores every later load, so its
                // fields and collections stay as first loaded.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                // IsLoaded is cleared for the duration of the load and set again only at the very
                // end. An exception part way through leaves it false.
                this.IsLoaded = false;

                // A negative OID that the session has remapped is replaced by its mapped value,
                // and the contract itself is updated. Example: OID -3 with MapOids[-3] = 1042
                // makes SetOid, base.LoadData and the cache entry all use 1042.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid runs before base.LoadData and the cache registration, so both see the
                // final OID.
                SetOid(data.OID_Long);

                base.LoadData(data);
                                
                // Registration by OID is what lets LoadObjects and other cache lookups find this
                // instance. Every non-returning LoadData call repeats it under the current OID.
                SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);





                // Scalars are copied straight from the contract. The RangeValue limits declared on
                // the properties are not checked here.
                _fieldSizeX = data.SizeX;

                _fieldSizeY = data.SizeY;

                _fieldOffsetZeroPointX = data.OffsetZeroPointX;

                _fieldOffsetZeroPointY = data.OffsetZeroPointY;

                _fieldBarcodeVerificationString = data.BarcodeVerificationString;

                #region LoadDictionaryProxy Comments
                // The first load builds the comments proxy. Every later load keeps that instance
                // and reconciles its entries with the incoming data.
                if (_fieldComments == null)
                {
                    #region createCollection

                    var keepValues = new List<bool>();
                    keepValues.Add(false);
                    
                    // Resource objects get a proxy with no association id and no change handlers,
                    // so the callbacks in this class do not forward edits to their comments to the
                    // service.
                    if(IsResourceObject)
                    {
                        _fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, keepValues);
                    }
                    else
                    {
                        _fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spComments, false, keepValues);
                        // Handlers are attached only here, where the proxy is created, so repeated
                        // loads never subscribe them twice.
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                    #endregion createCollection

                    #region load_values
                    // Each incoming entry maps the comment key to a pair whose Key is the
                    // collection record id and whose Value is the comment text.
                    if (data.Comments_CR_Long != null)
                    { 
                        foreach(var kvp in data.Comments_CR_Long)
                        {
                            int key = kvp.Key;
                            string value = kvp.Value.Value;
                            long valueCollectionRecordId = kvp.Value.Key;
                            // AddInternal stores the key and text together with the record id,
                            // which the sync branch later compares through
                            // ContainsCollectionRecord.
                            _fieldComments.AddInternal(key, value, valueCollectionRecordId);
                        }
                    }
                    #endregion load_values
                }
                else
                {
                    #region sync_entities_and_values_with_dictionary_content
                    // A null comment map from the service clears all local comments in the else
                    // branch below.
                    if (data.Comments_CR_Long != null)
                    {
                        // Candidate keys for deletion are gathered before the loop. The loop takes
                        // a key back off this list when it re-adds that key.
                        List<int> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                        foreach(var kvp in data.Comments_CR_Long)
                        {
                            int key = kvp.Key;
                            string value = kvp.Value.Value;
                            long valueCollectionRecordId = kvp.Value.Key;
                            // Entries whose key and record id already match are left untouched.
                            // When the key exists with another record id, the old entry is
                            // removed, the key comes off itemsToBeRemoved, and the new entry is
                            // added. Example: local {1: record 10} and incoming {1: record 11,
                            // "x"} give RemoveInternal(1), then AddInternal(1, "x", 11).
                            if(_fieldComments.ContainsCollectionRecord(key, valueCollectionRecordId) == false)
                            {
                                if (_fieldComments.ContainsKey(key))
                                {
                                    _fieldComments.RemoveInternal(key);
                                    // Without this, the final removal loop would delete the entry
                                    // just re-added under the same key.
                                    itemsToBeRemoved.Remove(key);
                                }
                                _fieldComments.AddInternal(key, value, valueCollectionRecordId);
                            }
                        }
                        // Keys still on the list after the loop are removed last.
                        foreach(int itemToBeRemoved in itemsToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(itemToBeRemoved);
                        }
                    }
                    else
                    {
                        _fieldComments.ClearInternal();
                    }
                    #endregion sync_entities_and_values_with_dictionary_content
                }
                #endregion LoadDictionaryProxy Comments

                #region LoadListProxy ExternalLinks
                // External links follow the list pattern: create and fill once, then resynchronise
                // on later loads.
                if (_fieldExternalLinks == null)
                {
                    #region create_collection
                    
                    if(IsResourceObject)
                    {
                        // Resource variant with no association id and no handlers, so this class
                        // does not send edits of this list to the service.
                        _fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spExternalLinks, false, false);
                        // The five list handlers cover add, remove, clear, swap and move, and each
                        // forwards its operation to the service.
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    #endregion create_collection

                    #region load_values
                    if(data.ExternalLinks != null)
                    {
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataItem in data.ExternalLinks)
                        {
                            // GetOrCreateNonserver supplies the proxy for each link, with the list
                            // proxy as parent and the external-links association id.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink newItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataItem, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(newItem, -1);
                        }
                    }
                    #endregion load_values
                }
                else
                {
                    #region sync_entities_and_values_list
                    if(data.ExternalLinks != null)
                    {
                        // newInstances maps a position in the incoming list to an existing proxy
                        // to reuse. The loop looks it up by the running index i, which widens from
                        // int to the long key.
                        Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> newInstances = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> newItems = new List<ExternalLink>(data.ExternalLinks.Count);

                        int i = 0;
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataItem in data.ExternalLinks)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink newItem = null;
                            // A proxy already present for this position is reloaded in place, so
                            // holders of that reference see the new data. Other positions get a
                            // proxy from GetOrCreateNonserver.
                            if(newInstances.ContainsKey(i))
                            {
                                newItem = newInstances[i];
                                newItem.LoadData(dataItem);
                            }
                            else
                            {
                                newItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataItem, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spExternalLinks, false);
                            }
                            newItems.Add(newItem);
                            i++;
                        }
                        // SyncInternal receives the complete list in the incoming order, so the
                        // local list ends up in the order the service sent.
                        _fieldExternalLinks.SyncInternal(newItems);                    
                    }
                    else
                    { 
                        // A null link list from the service empties the local list.
                        _fieldExternalLinks.ClearInternal();
                    }
                    #endregion sync_entities_and_values_list
                }
                #endregion LoadListProxy ExternalLinks

                #region LoadObject BarcodeFiducial

                // When the data has a barcode fiducial, the existing proxy is kept only if both
                // its OID and its object type match. Otherwise a proxy from GetOrCreateNonserver,
                // parented to this object, replaces it.
                if(data.BarcodeFiducial != null)
                {
                    if(_fieldBarcodeFiducial != null && _fieldBarcodeFiducial.OID_Long == data.BarcodeFiducial.OID_Long && (int)_fieldBarcodeFiducial.ObjectType == data.BarcodeFiducial.ObjectType_Int)
                    {
                        // With the same OID and type, the fiducial is refreshed in place, so
                        // references to it stay valid.
                        _fieldBarcodeFiducial.LoadData(data.BarcodeFiducial);
                    }
                    else
                    {
                        _fieldBarcodeFiducial = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Fiducial>(SessionInstance, data.BarcodeFiducial, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spBarcodeFiducial, false);
                    }
                }
                else
                {
                    // No barcode fiducial in the data drops the local reference. Unlike the delete
                    // notification path, nothing is removed from a parent here.
                    _fieldBarcodeFiducial = null;
                }
                #endregion LoadObject BarcodeFiducial

                #region LoadListProxy Fiducials
                // Fiducials use the same create-once, resynchronise-later list pattern as the
                // external links.
                if (_fieldFiducials == null)
                {
                    #region create_collection
                    
                    if(IsResourceObject)
                    {
                        _fieldFiducials = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldFiducials = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spFiducials, false, false);
                        _fieldFiducials.ListAdding += OnFiducialsAdding;
                        _fieldFiducials.ListRemoving += OnFiducialsRemoving;
                        _fieldFiducials.ListClearing += OnFiducialsClearing;
                        _fieldFiducials.ListSwapping += OnFiducialsSwapping;
                        _fieldFiducials.ListMoving += OnFiducialsMoving;
                    }
                    #endregion create_collection

                    #region load_values
                    if(data.Fiducials != null)
                    {
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial dataItem in data.Fiducials)
                        {
                            // Each incoming fiducial gets its proxy from GetOrCreateNonserver,
                            // with the fiducials list as parent and the fiducials association id.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial newItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Fiducial>(SessionInstance, dataItem, _fieldFiducials, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spFiducials, false);
                            _fieldFiducials.AddInternal(newItem, -1);
                        }
                    }
                    #endregion load_values
                }
                else
                {
                    #region sync_entities_and_values_list
                    if(data.Fiducials != null)
                    {
                        // Position-to-proxy map of existing fiducials to reuse, read by index in
                        // the loop below.
                        Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial> newInstances = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial>(_fieldFiducials, data.Fiducials);
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial> newItems = new List<Fiducial>(data.Fiducials.Count);

                        int i = 0;
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial dataItem in data.Fiducials)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial newItem = null;
                            if(newInstances.ContainsKey(i))
                            {
                                newItem = newInstances[i];
                                newItem.LoadData(dataItem);
                            }
                            else
                            {
                                newItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Fiducial>(SessionInstance, dataItem, _fieldFiducials, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spFiducials, false);
                            }
                            newItems.Add(newItem);
                            i++;
                        }
                        // The full ordered list replaces the local content in one call.
                        _fieldFiducials.SyncInternal(newItems);                    
                    }
                    else
                    { 
                        _fieldFiducials.ClearInternal();
                    }
                    #endregion sync_entities_and_values_list
                }
                #endregion LoadListProxy Fiducials

                // The object type is set only after all fields and collections are loaded.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ConveyorSupportToolType);

                // The completion hook runs while IsLoaded is still false. IsLoaded becomes true
                // only after the hook returns.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
       

        /// <summary>
        /// Reload without the retry loop or liveness check: one LoadNi_Long call for the current
        /// OID. Any exception, transport errors included, is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {

                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ConveyorSupportToolType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Public reload with the standard retry loop but no transaction. It fetches again by the
        /// current OID and resynchronises through LoadData, so collection proxies keep their
        /// identity. For an already loaded resource object, LoadData returns at once and nothing
        /// changes.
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
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType data = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("ConveyorSupportToolType.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        #endregion Client loading methods




        #region Collection Event Callback Methods
        
        /// <summary>
        /// Handler for a comment add. The service returns the new collection record id, which goes
        /// back to the dictionary proxy. It is the only handler here that returns anything other
        /// than -1.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // args.Key and args.Value are cast to int and string, so values of other types
                    // throw InvalidCastException before anything is sent.
                    nCollectionRecordId = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }

        /// <summary>
        /// Removal is sent by key. The return value stays -1 because no record id is produced.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }
        
        /// <summary>
        /// Clears all comments of this object on the service in one call.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsClear_Long(OID_Long);
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }

        /// <summary>
        /// Handler for adding a link. ValidateObjectSessionInstances runs first, outside the lock,
        /// and an exception from it ends the handler before any remote call.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // Only the item's OID is sent, and the cast to ExternalLink throws
                    // InvalidCastException for items of other types.
                    GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }

        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The service receives a position, not an OID, taken from ExternalLinks when
                    // the handler runs, so the item must still be in the local list at that
                    // moment.
                    GetChannel().ExternalLinksRemove_Long(OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }

        /// <summary>
        /// Clears all links on the service in one call.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }

        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 are passed through unchanged as the two positions to swap.
                    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }

        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 are passed through unchanged as the two arguments of the
                    // move.
                    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }

        /// <summary>
        /// Fiducial add mirrors the link add: session validation first, then the item's OID is
        /// sent.
        /// </summary>
        private long OnFiducialsAdding(object sender, ListChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().FiducialsAdd_Long(OID_Long, ((Fiducial)args.Item).OID_Long);
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }

        private long OnFiducialsRemoving(object sender, ListChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The service receives the fiducial's position in the local list at the time
                    // the handler runs.
                    GetChannel().FiducialsRemove_Long(OID_Long, this.Fiducials.IndexOf((Fiducial)args.Item));
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }

        private long OnFiducialsClearing(object sender, ListChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().FiducialsClear_Long(OID_Long);
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }

        private long OnFiducialsSwapping(object sender, ListChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Positions are passed through exactly as received in the change arguments.
                    GetChannel().FiducialsSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }

        private long OnFiducialsMoving(object sender, ListChangeArgs args)
        {
            long nCollectionRecordId = -1;
            using(TransactionScope tr = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Move positions are forwarded unchanged to the service.
                    GetChannel().FiducialsMove_Long(OID_Long, args.Value1, args.Value2);
                }
                tr.Commit();
            }
            return nCollectionRecordId;
        }

        #endregion Collection Event Callback Methods





        #region Properties
        //
        // Public properties
        //


        /// <summary>
        /// Size in X
        /// </summary>
        [Documentation("Size in X")]
        [Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(250)]
        [RangeValue(0, 9999)]
        public double SizeX
        {
            get
            {
                return _fieldSizeX;
            }

            set
            {
                // Unchanged values return before any remote call, transaction or rollback entry.
                // double.Equals treats two NaN values as equal, so assigning NaN over NaN is also
                // a no-op.
                if(_fieldSizeX.Equals(value)) return;
                // Each property set is its own transaction on the session.
                using(TransactionScope tr = new TransactionScope(SessionInstance))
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
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                    // The service is updated first. Only after it returns is the
                                    // old value recorded and the field changed, so a failed call
                                    // leaves the field as it was.
                                    GetChannel().set_SizeX_Long(OID_Long, value);
                                    // RollbackManager receives the old value before it is
                                    // overwritten. IUndo.Undo later swaps it back under this
                                    // property id.
                                    RollbackManager.Set(_fieldSizeX , SPT.PropertyId.ConveyorSupportToolType_SizeX, this);
                                    _fieldSizeX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;                            
                                }

                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ConveyorSupportToolType:double SizeX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                        // Commit also runs when attempts ran out, in which case the field keeps
                        // its old value.
                        tr.Commit();
                }
            }
        }


        /// <summary>
        /// Size in Y
        /// </summary>
        [Documentation("Size in Y")]
        [Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(100)]
        [RangeValue(0, 9999)]
        public double SizeY
        {
            get
            {
                return _fieldSizeY;
            }

            set
            {
                // Same no-op check as SizeX: equal values never reach the service.
                if(_fieldSizeY.Equals(value)) return;
                using(TransactionScope tr = new TransactionScope(SessionInstance))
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
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                    // Service first, then the rollback record with the old value,
                                    // then the field.
                                    GetChannel().set_SizeY_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldSizeY , SPT.PropertyId.ConveyorSupportToolType_SizeY, this);
                                    _fieldSizeY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;                            
                                }

                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ConveyorSupportToolType:double SizeY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                        tr.Commit();
                }
            }
        }


        /// <summary>
        /// Comments
        /// </summary>
        [Documentation("Comments")]
        [Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, SPT.ObjectStereotype.Int, SPT.PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, SPT.ObjectStereotype.String, SPT.PropertyId.CommentCollection_Token2)]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> Comments
        {
            // Returns the live proxy, or null before the first LoadData. Unless this is a resource
            // object, edits through it reach the service through the handlers attached in
            // LoadData.
            get
            {
                return _fieldComments;
            }
        }


        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, SPT.ObjectStereotype.Object, SPT.PropertyId.ExternalLinkCollection_Token1)]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                // Live list proxy; null before the first LoadData.
                return _fieldExternalLinks;
            }
        }


        /// <summary>
        /// X Offset from the origin (reference point) to the lower left corner of the outline.[mm]
        /// </summary>
        [Documentation("X Offset from the origin (reference point) to the lower left corner of the outline.[mm]")]
        [Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(-125)]
        public double OffsetZeroPointX
        {
            get
            {
                return _fieldOffsetZeroPointX;
            }

            set
            {
                // There is no RangeValue attribute on this property, so negative offsets such as
                // the default -125 are ordinary values.
                if(_fieldOffsetZeroPointX.Equals(value)) return;
                using(TransactionScope tr = new TransactionScope(SessionInstance))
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
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                    // The service update comes before the rollback record and the
                                    // field write.
                                    GetChannel().set_OffsetZeroPointX_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldOffsetZeroPointX , SPT.PropertyId.ConveyorSupportToolType_OffsetZeroPointX, this);
                                    _fieldOffsetZeroPointX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;                            
                                }

                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ConveyorSupportToolType:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                        tr.Commit();
                }
            }
        }


        /// <summary>
        /// Y Offset from the origin (reference point) to the lower left corner of the outline.[mm]
        /// </summary>
        [Documentation("Y Offset from the origin (reference point) to the lower left corner of the outline.[mm]")]
        [Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(-50)]
        public double OffsetZeroPointY
        {
            get
            {
                return _fieldOffsetZeroPointY;
            }

            set
            {
                // Equal values skip the service, the transaction and the rollback record.
                if(_fieldOffsetZeroPointY.Equals(value)) return;
                using(TransactionScope tr = new TransactionScope(SessionInstance))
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
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                    // On success, the old Y offset goes to RollbackManager before
                                    // the field takes the new value.
                                    GetChannel().set_OffsetZeroPointY_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldOffsetZeroPointY , SPT.PropertyId.ConveyorSupportToolType_OffsetZeroPointY, this);
                                    _fieldOffsetZeroPointY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;                            
                                }

                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ConveyorSupportToolType:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                        tr.Commit();
                }
            }
        }


        /// <summary>
        /// Defines the position and type an optional barcode fiducial.
        /// </summary>
        [Documentation("Defines the position and type an optional barcode fiducial.")]
        [Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Fiducial BarcodeFiducial
        {
            get
            {
                // Read-only. Callers edit the returned fiducial itself, and replacement happens
                // only through loads and notifications.
                return _fieldBarcodeFiducial;
            }
        }


        /// <summary>
        /// Defines the content of the barcode, which is verified at the station.
        /// </summary>
        [Documentation("Defines the content of the barcode, which is verified at the station.")]
        [Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue("")]
        [RangeValue(255)]
        public string BarcodeVerificationString
        {
            get
            {
                return _fieldBarcodeVerificationString;
            }

            set
            {
                // String Equals is an ordinal comparison, so a change of letter case counts as a
                // change. A null value never equals a string, so it goes on to the service.
                if(_fieldBarcodeVerificationString.Equals(value)) return;
                using(TransactionScope tr = new TransactionScope(SessionInstance))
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
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                    // Service call first; the rollback record and the field update
                                    // follow only after it returns.
                                    GetChannel().set_BarcodeVerificationString_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldBarcodeVerificationString , SPT.PropertyId.ConveyorSupportToolType_BarcodeVerificationString, this);
                                    _fieldBarcodeVerificationString = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;                            
                                }

                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ConveyorSupportToolType:string BarcodeVerificationString: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                        tr.Commit();
                }
            }
        }


        /// <summary>
        /// Fiducials which will have to be measured on the tool.
        /// </summary>
        [Documentation("Fiducials which will have to be measured on the tool.")]
        [Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("Fiducial", CollectionTypeAttribute.PartType.Key, 1, SPT.ObjectStereotype.Object, SPT.PropertyId.FiducialCollection_Token1)]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> Fiducials
        {
            get
            {
                // Live fiducials proxy; null before the first LoadData.
                return _fieldFiducials;
            }
        }

        #endregion Properties


        #region IProxy Members

        /// <summary>
        /// The channel is fetched from SessionManager on every call, by interface name and session,
        /// so each call uses whatever channel the session currently provides.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IConveyorSupportToolType GetChannel()
        {
            return SessionManager.GetChannel<IConveyorSupportToolType>("IConveyorSupportToolType", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy implementation that exposes the same channel as GetChannel.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
	
	#endregion IProxy Members


        #region internal methods

        

        /// <summary>
        /// Processes the create notification.
        /// </summary>
        /// <param name="notificationCreate">The notification create.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The notification's association id selects which member handles it, and each
            // collection processes creates for itself.
            switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId) notificationCreate.AID_Int)
            {
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spComments:
                _fieldComments.ProcessCreateNotification(notificationCreate);
                return;

            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spExternalLinks:
                _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                return;

            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spBarcodeFiducial:
                // A create notification fills the barcode fiducial only when none is set or the
                // current one has OID 0. Otherwise the notification is ignored.
                if( _fieldBarcodeFiducial == null || _fieldBarcodeFiducial.OID_Long == 0)
                {
                    _fieldBarcodeFiducial = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Fiducial>(SessionInstance, notificationCreate, this);
                }
                return;

            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorSupportToolType_m_spFiducials:
                _fieldFiducials.ProcessCreateNotification(notificationCreate);
                return;


            default:
                // Association ids not handled here go to the custom hook.
                OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Each member is asked in turn whether it owns the deleted OID. The first to claim it
            // ends the search, and the custom hook is asked only if none did.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            // The barcode fiducial is matched directly by OID. It is detached from the named
            // server parent if there is one, and then dropped.
            if ( _fieldBarcodeFiducial != null && _fieldBarcodeFiducial.OID_Long == nDeleteSubObjectOid)
            {
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(_fieldBarcodeFiducial);
                }
                _fieldBarcodeFiducial = null;
                return true;
            }
            if (_fieldFiducials.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet updates one property. Packets for properties without a case here, the
            // three collections included, go to the custom hook.
            foreach (var packet in notificationUpdate.Packets)
            {
                // The packet version is passed to SetVersionAndUpdate together with the field by
                // reference.
                int version = packet.Version;
                switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int)
                {
                   
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_SizeX:
                    // packet.NewValue is unboxed to double, so a value of another type throws
                    // InvalidCastException and the remaining packets are not processed.
                    SetVersionAndUpdate(SPT.PropertyId.ConveyorSupportToolType_SizeX, version, ref _fieldSizeX, (double)packet.NewValue);
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_SizeY:
                    SetVersionAndUpdate(SPT.PropertyId.ConveyorSupportToolType_SizeY, version, ref _fieldSizeY, (double)packet.NewValue);
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_OffsetZeroPointX:
                    SetVersionAndUpdate(SPT.PropertyId.ConveyorSupportToolType_OffsetZeroPointX, version, ref _fieldOffsetZeroPointX, (double)packet.NewValue);
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_OffsetZeroPointY:
                    SetVersionAndUpdate(SPT.PropertyId.ConveyorSupportToolType_OffsetZeroPointY, version, ref _fieldOffsetZeroPointY, (double)packet.NewValue);
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_BarcodeFiducial:
                    // The barcode fiducial can be replaced wholesale here, unlike the in-place
                    // refresh LoadData performs for a matching OID.
                    SetVersionAndUpdate(SPT.PropertyId.ConveyorSupportToolType_BarcodeFiducial, version, ref _fieldBarcodeFiducial, (Fiducial)packet.NewValue);
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_BarcodeVerificationString:
                    SetVersionAndUpdate(SPT.PropertyId.ConveyorSupportToolType_BarcodeVerificationString, version, ref _fieldBarcodeVerificationString, (string)packet.NewValue);
                    break;

                default:
                    OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }


        


        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindObject(int)">see base class</see>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID is widened to long, and the long overload does the work.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindObject(int)">see base class</see>
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            // Wraps InternalFindObject with logging. The start line is written only when debug
            // logging is on, while the finally block logs found or not found on every call,
            // failures included.
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ConveyorSupportToolType.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // This block runs on exception too, when foundObject is still null, so a failed
                // search is also logged as not found.
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindObjectDeep(int)">see base class</see>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
           return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindObjectDeep(int)">see base class</see>
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            // Same logging wrapper, around InternalFindObjectDeep.
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ConveyorSupportToolType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }        
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.GetChildServerObjects(bool, int, Dictionary&lt;ServerObjectBase, int>)">See base class.</see>
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try, so this argument error is thrown without being
            // logged.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try
            {
                // Results are added to the caller's dictionary rather than returned.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception e)
            {
                Logger.DoLog("ConveyorSupportToolType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count is logged in the finally block, even when an exception escapes.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.GetChildSubObjects(List&lt;IObject>)">See base class.</see>
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before the try, so the error is not logged here.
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
                Logger.DoLog("ConveyorSupportToolType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindServerObject(int)">See base class.</see>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindServerObject(int)">See base class.</see>
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Logging wrapper around InternalFindServerObject, with the same start and finally
            // logging as FindObject.
            IObject serverObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                serverObject = InternalFindServerObject(nServerObjectId);
                return serverObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ConveyorSupportToolType.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (serverObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, serverObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.IsReferencedInHierarchy(int)">see base class</see>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.IsReferencedInHierarchy(int)">see base class</see>
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Logging wrapper around InternalIsReferencedInHierarchy. The result is logged in
            // finally, and shows false when an exception escaped.
            bool bFound = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
                return bFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("ConveyorSupportToolType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, ToString());
            }
        }
        #endregion internal methods


        #region Undo Management
        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.Undo(UndoOperation)">See base class</see>
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is undone. The current field value is
            // swapped with the stored one and written back into the operation, so applying it
            // again restores the undone value. Example: SizeX is 300 and property.Value is 250;
            // afterwards SizeX is 250 and property.Value is 300.
            UndoProperty property = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = property.Id;
            object value = property.Value;

            switch( id)
            {
            
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_SizeX:
            {
                // Logs the current and stored values before the swap. A null stored value appears
                // as empty text in the concatenation.
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + (value != null ? value.ToString() : null) + "]." , "Undo");
                object o = _fieldSizeX;
                
                // Unboxing to double needs the stored value to be a boxed double. Anything else,
                // null included, throws.
                _fieldSizeX = (double)value;
                value = o;
            }
            break;

            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_SizeY:
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + (value != null ? value.ToString() : null) + "]." , "Undo");
                object o = _fieldSizeY;
                
                _fieldSizeY = (double)value;
                value = o;
            }
            break;

            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_OffsetZeroPointX:
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + (value != null ? value.ToString() : null) + "]." , "Undo");
                object o = _fieldOffsetZeroPointX;
                
                _fieldOffsetZeroPointX = (double)value;
                value = o;
            }
            break;

            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_OffsetZeroPointY:
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + (value != null ? value.ToString() : null) + "]." , "Undo");
                object o = _fieldOffsetZeroPointY;
                
                _fieldOffsetZeroPointY = (double)value;
                value = o;
            }
            break;

            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorSupportToolType_BarcodeVerificationString:
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldBarcodeVerificationString + "] Orig Value = [" + (value != null ? value.ToString() : null) + "]." , "Undo");
                object o = _fieldBarcodeVerificationString;
                
                // A string cast accepts null, so undo can put a null verification string back into
                // the field.
                _fieldBarcodeVerificationString = (string)value;
                value = o;
            }
            break;
 
            default:
                // Properties without a case, such as BarcodeFiducial, go to the custom undo hook,
                // and its return value is stored back.
                value = OnCustomUndo(id, value);
                break;

            }

            // Writing the swapped value back lets the next application of this operation swap
            // again.
            property.Value = value;
        }

        #endregion Undo Management


        #region Overrides

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalFindObject(int)">see base class</see>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalFindObject(int)">see base class</see>
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Matches this object itself. Any other OID goes to InternalFindSubObject.
                if (OID_Long == nOid) return this;
                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ConveyorSupportToolType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalFindObjectDeep(int)">see base class</see>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalFindObjectDeep(int)">see base class</see>
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Search order is self, comments, external links, barcode fiducial, fiducials, then
            // the hook. Each container is matched by its own OID before its contents are searched,
            // and the first hit wins.
            try
            {
                IObject foundObject = null;
                if (OID_Long == nOid) return this;

                if( _fieldComments != null)
                {
                    if( _fieldComments.OID_Long == nOid) return _fieldComments;
                    foundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if(foundObject != null) return foundObject;
                }
                if( _fieldExternalLinks != null)
                {
                    if( _fieldExternalLinks.OID_Long == nOid) return _fieldExternalLinks;
                    foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if(foundObject != null) return foundObject;
                }
                if( _fieldBarcodeFiducial != null)
                {
                    if( _fieldBarcodeFiducial.OID_Long == nOid) return _fieldBarcodeFiducial;
                    foundObject = ((InternalIObject)_fieldBarcodeFiducial).InternalFindObjectDeep(nOid);
                    if(foundObject != null) return foundObject;
                }
                if( _fieldFiducials != null)
                {
                    if( _fieldFiducials.OID_Long == nOid) return _fieldFiducials;
                    foundObject = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
                    if(foundObject != null) return foundObject;
                }
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ConveyorSupportToolType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <see cref="ServerObjectBase.InternalFindServerObject(int)" />.  <para />
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalFindServerObject(int)">Same as this.</see>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// <see cref="ServerObjectBase.InternalFindServerObject(int)" />.  <para />
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalFindServerObject(int)">Same as this.</see>
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                // Unlike the deep search, containers are not matched by their own OID; each one is
                // asked to search its contents.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                if( _fieldComments != null)
                {
                    foundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if(foundObject != null) return foundObject;
                }
                if( _fieldExternalLinks != null)
                {
                    foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if(foundObject != null) return foundObject;
                }
                if( _fieldBarcodeFiducial != null)
                {
                    foundObject = ((InternalIObject)_fieldBarcodeFiducial).InternalFindServerObject(nServerObjectId);
                    if(foundObject != null) return foundObject;
                }
                if( _fieldFiducials != null)
                {
                    foundObject = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
                    if(foundObject != null) return foundObject;
                }
                // When no member finds the OID, the hook's answer, possibly null, is returned.
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ConveyorSupportToolType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalGetChildServerObjects(bool, int, Dictionary&lt;ServerObjectBase, int>)">see base class</see>
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a value parameter, so the increment gives every member the
                // parent's level plus one without affecting the caller. Called with 0, all four
                // members receive 1.
                nHierarchyLevel++;
                // Members that are resource objects are skipped when collecting child server
                // objects.
                if( _fieldComments != null && _fieldComments.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if( _fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if( _fieldBarcodeFiducial != null && _fieldBarcodeFiducial.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldBarcodeFiducial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if( _fieldFiducials != null && _fieldFiducials.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldFiducials).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ConveyorSupportToolType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalGetChildSubObjects(List&lt;IObject>)">see base class</see>
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Sub-object collection skips both resource objects and named objects.
                if( _fieldComments != null && _fieldComments.IsResourceObject == false && _fieldComments.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if( _fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false && _fieldExternalLinks.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                if( _fieldBarcodeFiducial != null && _fieldBarcodeFiducial.IsResourceObject == false && _fieldBarcodeFiducial.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldBarcodeFiducial).InternalGetChildSubObjects(childObjects);
                }
                if( _fieldFiducials != null && _fieldFiducials.IsResourceObject == false && _fieldFiducials.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldFiducials).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ConveyorSupportToolType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalIsReferencedInHierarchy(int)">see base class</see>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalIsReferencedInHierarchy(int)">see base class</see>
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // True for this object, for any member container matched by its own OID, or for
                // anything found in their hierarchies. Otherwise the hook decides.
                if (OID_Long == nOid) return true;

                if( _fieldComments != null)
                {
                    if( _fieldComments.OID_Long == nOid) return true;
                    if( ((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid) == true) return true;
                }
                if( _fieldExternalLinks != null)
                {
                    if( _fieldExternalLinks.OID_Long == nOid) return true;
                    if( ((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid) == true) return true;
                }
                if( _fieldBarcodeFiducial != null)
                {
                    if( _fieldBarcodeFiducial.OID_Long == nOid) return true;
                    if( ((InternalIObject)_fieldBarcodeFiducial).InternalIsReferencedInHierarchy(nOid) == true) return true;
                }
                if( _fieldFiducials != null)
                {
                    if( _fieldFiducials.OID_Long == nOid) return true;
                    if( ((InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid) == true) return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ConveyorSupportToolType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion



        #region IDeserializationCallback Members

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized object takes whatever session
            // Session.InitializingSessionForDeserialization holds at that moment, so that session
            // must be set before deserialization starts.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put into the cache here, as static objects. When _session
            // is null, nothing is cached.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }
            // Parent links are restored last, after the session is in place.
            base.SetParentsAfterDeserialization();
        }

        #endregion

    }
}
