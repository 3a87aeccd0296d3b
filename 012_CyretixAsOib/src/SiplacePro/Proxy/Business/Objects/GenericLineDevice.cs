/*
 * Keeps a client-side proxy of one line device, held on a remote service, in step with that
 * service through a channel tied to one session. Every constructor path ends in LoadData. The
 * creating constructors first ask the service to make a new record in a given folder or in the
 * session's temporary folder; the loading constructors fetch an existing record by OID, by path or
 * from a data object. LoadData copies scalar values into private fields and builds or reconciles
 * four collection proxies. Setters and methods push changes inside a TransactionScope and a retry
 * loop that reads the session's liveness flag. Scalar setters also record the old value with
 * RollbackManager so IUndo.Undo can swap it back, while server notifications and the Find,
 * GetChild and IsReferenced members walk this object and its collections in a fixed order.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Drawing;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using _Architecture = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using _BizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using _Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using _DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using _DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using _ProxyObjs = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using _ServiceObjs = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using _Rollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using _Notifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable together with IDeserializationCallback lets the proxy pass through binary
    /// serialization and repair its session and parent links afterwards. The editor attribute names
    /// an editor type and assembly only as strings, which are resolved by whatever code reads the
    /// attribute.
    /// </summary>
    [Serializable]
    [SPIEditor( "Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
                "Siemens.SiplacePro.Framework" )]
    public sealed class GenericLineDevice : ServerObjectBase, IDeserializationCallback, _Architecture.Interfaces.IProxy, IUndo
    {
        #region Data Members

        /// <summary>
        /// Integer form of the IP address, as last loaded or as pushed through the IPAddress
        /// setter. IPAddressString and PutIPAddressString do not update it, so locally it changes
        /// only through LoadData, update notifications, Undo or its own setter.
        /// </summary>
        private int _fieldIPAddress;
        /// <summary>
        /// Starting at an empty string lets the setters call Equals on the field before any load
        /// has happened. After that, the field holds whatever LoadData copies from the service.
        /// </summary>
        private string _fieldIPName = "";

        private string _fieldSoftwareVersion = "";
        /// <summary>
        /// Comment texts keyed by int. The proxy is created on the first LoadData and reconciled in
        /// place on later loads, so code holding the Comments reference keeps the same instance
        /// across reloads.
        /// </summary>
        private _Architecture.Collections.DictionaryProxy<int,string> _fieldComments;
        /// <summary>
        /// The only ordered collection here; the other three are keyed. Position matters because
        /// the removing, swapping and moving handlers send list positions to the service, not keys.
        /// </summary>
        private _Architecture.Collections.ListProxy<_ProxyObjs.ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Held as the enum but carried to and from the service as an int (DeviceType_Int,
        /// set_DeviceType_Int_Long). The cast in LoadData does not check that the int names a
        /// defined member.
        /// </summary>
        private _BizTypes.GenericLineDeviceType _fieldDeviceType;
        /// <summary>
        /// The 1000 mm start values match DefaultValue(1000) on the size properties. They last only
        /// until LoadData overwrites them with the service's values.
        /// </summary>
        private double _fieldSizeX = 1000.0d;
        private double _fieldSizeY = 1000.0d;
        private double _fieldSizeZ = 1000.0d;
        /// <remarks>
        ///   <para>For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin 
        ///   for drawing and positioning purposes.  The ZeroPointX Offset is the vector from 
        ///   that origin to the x coordinate to the lower-left corner of the actual waffle pack 
        ///   tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, 
        ///   and ITrayReserveType only (mm's).</para>
        /// </remarks>
        private double _fieldOffsetZeroPointX = 0.0d;
        /// <remarks>
        ///   <para>For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin 
        ///   for drawing and positioning purposes.  The ZeroPointY Offset is the vector from 
        ///   that origin to the X coordinate to the lower-left corner of the actual waffle pack 
        ///   tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, 
        ///   and ITrayReserveType only (mm's).</para>
        /// </remarks>
        private double _fieldOffsetZeroPointY = 0.0d;
        /// <remarks>
        ///   <para>For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin 
        ///   for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from 
        ///   that origin to the Z coordinate to the lower-left corner of the actual waffle pack 
        ///   tray (or tray reserve).  This property is user-defined for Receptacle only.</para>
        /// </remarks>
        private double _fieldOffsetZeroPointZ = 0.0d;
        /// <summary>
        /// Point3d objects keyed by int. On reload, an existing key gets a new proxy only when the
        /// reconciliation helper lists that key in its new-data output.
        /// </summary>
        private _Architecture.Collections.DictionaryProxy<int, _ProxyObjs.Point3d> _fieldDrawPoints;
        /// <summary>
        /// Extension objects keyed by string. They are created and reconciled the same way as
        /// DrawPoints.
        /// </summary>
        private _Architecture.Collections.DictionaryProxy<string, _ProxyObjs.CustomDataExtension> _fieldCustomProperties;
        /// <summary>
        /// new Color() is the empty color, equal to Color.Empty. The first assignment of any real
        /// color therefore differs from it and goes through to the service.
        /// </summary>
        private Color _fieldColor = new Color();
        private string _fieldDeviceManufacturer = "";
        private string _fieldEquipmentId = "";

        #endregion Data Members

        #region Business Rule Methods

	    /// <summary>
	    /// The value that was just sent is received here but not used. All three rule hooks reduce
	    /// to BusinessRuleReload, and each is called only after the matching transaction has
	    /// committed, so a failed service call never triggers it.
	    /// </summary>
	    private void OnPutIPAddressStringBusinessRuleCheck(string newVal)
	    {
            BusinessRuleReload();
	    }

	    /// <summary>
	    /// Called from SetSize with the three sizes the caller passed in, after the scope has
	    /// committed; the arguments are ignored.
	    /// </summary>
	    private void OnSetSizeBusinessRuleCheck(double dX, double dY, double dZ)
	    {
            BusinessRuleReload();
	    }

	    /// <summary>
	    /// Called from SetOffsetZeroPoint after its commit; like the other hooks, it discards its
	    /// arguments and calls BusinessRuleReload.
	    /// </summary>
	    private void OnSetOffsetZeroPointBusinessRuleCheck(double dX, double dY, double dZ)
	    {
            BusinessRuleReload();
	    }

        #endregion Business Rule Methods

        #region IDeserializationCallback Implementation

        /// <summary>
        /// Runs once the formatter has rebuilt the object graph. The session marked for
        /// deserialization is attached first, because the cache registration that follows goes
        /// through _session. Parent links are restored last, when every object in the graph exists.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects enter the static object cache, keyed by their long OID. Other
            // objects are left out of that cache here, and nothing is registered at all when no
            // session could be attached.
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }

        #endregion IDeserializationCallback Implementation

        #region CTors

        /// <summary>
        /// Default constructor
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericLineDevice()
        {
            // Creates a new record in the temporary folder for this object type, then loads it. No
            // session is handed to the base class, so SessionInstance is whatever the base default
            // supplies, which is why the attribute points callers to the session overload. All
            // service work runs in one TransactionScope that commits only when no exception has
            // escaped the loop.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                // Attempt counter passed by ref to ReliableChannelHelper. The loop ends by break
                // on success, by a rethrown exception that is not a communication error, or when
                // the counter reaches MaxNumberOfRetryAttempts.
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is flagged as not alive and is not initializing, no
                        // service call is made. ForceCheckAlive probes the connection and receives
                        // the counter by ref, and continue goes back to the loop bound. During
                        // initialization the call is attempted even if the flag is false.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        // The temporary folder is looked up for this object type, and only its OID
                        // goes to the service as the place to create the new record.
                        long nOid = this.SessionInstance.GetTempFolder(_Types.ObjectServerType.GenericLineDevice).OID_Long;
                        // LoadData takes the newly created record, assigns the OID and builds the
                        // collections. The object is usable only after this returns.
                        LoadData(GetChannel().CreateFromFolder_Long(nOid));
                        // A successful round trip sets the session alive again, so later calls
                        // skip the liveness probe until something clears the flag.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        // Communication and socket failures can be retried: the helper gets the
                        // counter, the exception and the session. If the counter reaches the
                        // limit, the loop ends without a loaded record and control goes on to
                        // Commit.
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        // Any other exception is logged with the constructor's signature and
                        // rethrown unchanged. Leaving the using block disposes the scope without
                        // Commit.
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice(): Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error,
                                                        exUnkExc );
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDeviceProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericLineDevice(Folder folder)
        {
            // Same create-then-load sequence, but the service creates the record in the caller's
            // folder. folder.OID_Long is read inside the try on each attempt, so a null folder
            // raises a NullReferenceException, which is logged and rethrown instead of retried.
            using (TransactionScope scope = new TransactionScope( this.SessionInstance ))
            {
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder): Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error,
                                                        exUnkExc );
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for "Item" proxy classes.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericLineDevice(string strName, string strUserText)
        {
            // Creates the record in the temporary folder and gives the service a name and user
            // text. No local check is made on the strings, so empty, null or repeated names go to
            // the service unchanged.
            using (TransactionScope scope = new TransactionScope( this.SessionInstance ))
            {
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        long nOid = this.SessionInstance.GetTempFolder(_Types.ObjectServerType.GenericLineDevice).OID_Long;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nOid, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice(string strName,string strUserText): Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error,
                                                        exUnkExc );
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for "Item" proxy classes.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericLineDevice(Folder folder, string strName, string strUserText)
        {
            // Combines folder placement with name and user text, using
            // CreateFromFolderWithNameUserText_Long with the folder's OID.
            using (TransactionScope scope = new TransactionScope( this.SessionInstance ))
            {
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error,
                                                        exUnkExc );
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for "Item" proxy classes.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericLineDevice(Folder folder, string strName)
        {
            // Folder plus name only: the call is CreateFromFolderWithName_Long, so no user text is
            // sent.
            using (TransactionScope scope = new TransactionScope( this.SessionInstance ))
            {
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName): Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error,
                                                        exUnkExc );
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public GenericLineDevice( Architecture.Objects.Session session)
            : base(session)
        {
            // Session-bound form of the default constructor. The session reaches the base class
            // before the body runs, so SessionInstance, the retry limit and the temporary folder
            // all come from that session. Creation and loading follow the same retry pattern as
            // the overloads above.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        long nOid = this.SessionInstance.GetTempFolder(_Types.ObjectServerType.GenericLineDevice).OID_Long;
                        LoadData(GetChannel().CreateFromFolder_Long(nOid));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice(ProxyArch.Session session): Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error,
                                                        exUnkExc );
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GenericLineDevice(Folder folder, Architecture.Objects.Session session)
            : base(session)
        {
            // Session-bound creation in a caller-supplied folder. A null folder fails on the first
            // attempt through the general catch.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error,
                                                        exUnkExc );
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for "Item" proxy classes.
        /// </summary>
        public GenericLineDevice(string strName, string strUserText, Architecture.Objects.Session session)
            : base(session)
        {
            // Session-bound creation with name and user text in the session's temporary folder.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        long nOid = this.SessionInstance.GetTempFolder(_Types.ObjectServerType.GenericLineDevice).OID_Long;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nOid, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice(string strName,string strUserText, ProxyArch.Session session): Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error,
                                                        exUnkExc );
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for "Item" proxy classes.
        /// </summary>
        public GenericLineDevice(Folder folder, string strName, string strUserText, Architecture.Objects.Session session)
            : base(session)
        {
            // Session-bound creation with folder, name and user text; the strings go to the
            // service as given.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error,
                                                        exUnkExc );
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for "Item" proxy classes.
        /// </summary>
        public GenericLineDevice(Folder folder, string strName, Architecture.Objects.Session session)
            : base(session)
        {
            // Session-bound creation with folder and name, with no user text sent.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!",
                                                    Common.Proxy.Logging.Logger.LogLevel.Error,
                                                        exUnkExc );
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal GenericLineDevice(long nOid, Architecture.Objects.Session session)
            : base(session)
        {
            // Loads an existing record by OID. Unlike the creating constructors, no
            // TransactionScope is opened, because nothing is written.
            Load(nOid);
        }

        /// <summary>
        /// Database constructor
        /// </summary>
        internal GenericLineDevice(string strPath, Architecture.Objects.Session session)
            : base(session)
        {
            // Loads by path string through LoadNi. The format of the path is whatever the service
            // accepts.
            Load(strPath);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal GenericLineDevice(_DataBiz.GenericLineDevice data, Architecture.Objects.Session session)
            : base(session)
        {
            // Wraps a data object that was already fetched, so no service call happens here.
            // LoadData may still rewrite data.OID_Long when it is a mapped temporary OID.
            LoadData(data);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal GenericLineDevice(_DataArch.BaseClasses.NamedObjectBase data, Architecture.Objects.Session session)
            : base(session)
        {
            // The explicit cast throws InvalidCastException when data is not this type's data
            // object. LoadDataFromBase instead ignores data of other types.
            LoadData((_DataBiz.GenericLineDevice)data);
        }

        #endregion CTors

        #region Load/LoadData/Reload

        /// <summary>
        /// Default overload
        /// </summary>
        private void Load(long nOid)
        {
            // Fetches the record with LoadNi_Long under the same liveness check and retry loop as
            // the constructors. When the retries run out, the method returns without ever calling
            // LoadData, and the caller gets no exception.
            int nretryCnt = 0;
            while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                        continue;
                    }
                    LoadData(GetChannel().LoadNi_Long(nOid));
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException exCE)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exSE)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                }
                catch (System.Exception exUnkExc)
                {
                    Common.Proxy.Logging.Logger.DoLog("GenericLineDevice.Load(int nOid): Got exception!",
                                                Common.Proxy.Logging.Logger.LogLevel.Error,
                                                    exUnkExc );
                    throw;
                }
            }
        }

        /// <summary>
        /// By pathname overload
        /// </summary>
        private void Load(string strPath)
        {
            // Fetch by path with the same loop. An unknown path only fails here if the service
            // throws, and then the exception is logged and rethrown.
            int nretryCnt = 0;
            while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                        continue;
                    }
                    LoadData(GetChannel().LoadNi(strPath));
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException exCE)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exSE)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                }
                catch (System.Exception exUnkExc)
                {
                    Common.Proxy.Logging.Logger.DoLog("GenericLineDevice.Load(string strPath): Got exception!",
                                                Common.Proxy.Logging.Logger.LogLevel.Error,
                                                    exUnkExc );
                    throw;
                }
            }
        }

        /// <summary>
        /// Passes data object to load function
        /// </summary>
        internal override void LoadDataFromBase(_DataArch.BaseClasses.ObjectBase data)
        {
            // Entry point used through the base type. The as-cast turns any other data type into
            // null, and such data is ignored with no load and no exception.
            _DataBiz.GenericLineDevice oData = data as _DataBiz.GenericLineDevice;
            if (oData != null)
                this.LoadData(oData);
        }

        /// <summary>
        /// Load data object
        /// </summary>
        internal void LoadData(_DataBiz.GenericLineDevice data)
        {
            // The whole load runs while holding LockObject, so two loads on this object cannot
            // interleave their field copies and collection reconciliation.
            lock (this.LockObject)
            {
                Common.Proxy.Logging.Logger.DoLog("Loading GenericLineDevice with OID: {0}", data.OID_Long);
                // Resource objects load only once. After the first load sets IsLoaded, later calls
                // return here, including those from Reload and ReloadInitialize, and cached values
                // stay as they were.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false for the whole load. If any step throws, it remains false,
                // because the assignment at the end is never reached.
                this.IsLoaded = false;
                // Negative OIDs are temporary ids. When the session maps one, the data object
                // itself is rewritten before use; for example, with MapOids holding -5 → 1234,
                // data arriving with -5 is stored and cached as 1234. A negative OID with no
                // mapping is kept as it is.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before the cache registration below, which files this proxy under
                // OID_Long as a named object.
                SetOid( data.OID_Long );
                base.LoadData( data );
                this.SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
                this._fieldIPName = data.IPName;
                this._fieldIPAddress = data.IPAddress;
                this._fieldSoftwareVersion = data.SoftwareVersion;
                // The int from the service is cast straight to the enum; a number with no matching
                // member is stored without complaint.
                this._fieldDeviceType = (_BizTypes.GenericLineDeviceType)data.DeviceType_Int;
                this._fieldSizeX = data.SizeX;
                this._fieldSizeY = data.SizeY;
                this._fieldSizeZ = data.SizeZ;
                this._fieldOffsetZeroPointX = data.OffsetZeroPointX;
                this._fieldOffsetZeroPointY = data.OffsetZeroPointY;
                this._fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                this._fieldColor = data.Color;
                this._fieldDeviceManufacturer = data.DeviceManufacturer;
                this._fieldEquipmentId = data.EquipmentId;

                // The proxy is built on the first load only. Later loads reconcile the existing
                // proxy, so its handlers and outside references stay attached.
                if( this._fieldComments == null )
                {
                    // The list holds one flag, false, for the dictionary's single key part, and is
                    // passed to the proxy constructor as it is.
                    List<bool> arrKeyChangeables = new List<bool>();
                    arrKeyChangeables.Add(false);
                    // Resource objects get a proxy with no association id and no change handlers,
                    // so this class forwards none of their comment edits to the service. Other
                    // objects wire adding, removing and clearing to the service calls in the
                    // handlers below.
                    if( this.IsResourceObject )
                    {
                        this._fieldComments = new DictionaryProxy<int,string>(
                                            this.SessionInstance, this, false, arrKeyChangeables );
                    }
                    else
                    {
                        this._fieldComments = new DictionaryProxy<int,string>(
                                        this.SessionInstance, this, _Types.AssociationId.GenericLineDevice_m_spComments,
                                            false, arrKeyChangeables );
                        this._fieldComments.DictionaryAdding += new
						    DictionaryChangeEvent(OnCommentsAdding);
                        this._fieldComments.DictionaryRemoving += new
						    DictionaryChangeEvent(OnCommentsRemoving);
                        this._fieldComments.DictionaryClearing += new
						    DictionaryChangeEvent(OnCommentsClearing);
                    }

                    // Comments_CR_Long maps each key to a pair of collection-record OID and text.
                    // AddInternal takes the key, the text and that record OID, in that order.
                    if( data.Comments_CR_Long != null )
                    {
                        foreach( KeyValuePair<int, KeyValuePair<long,string>> kvp in  data.Comments_CR_Long )
                        {
                            _fieldComments.AddInternal(kvp.Key, kvp.Value.Value, kvp.Value.Key );
                        }

                    }
                }
                else
                {
                    if( data.Comments_CR_Long != null )
                    {
                        // The helper produces the list of keys to remove. The loop below may
                        // shorten that list before the final sweep.
                        List<int> removeItems = CollectionHelper.GetItemsToBeRemovedSimple( ref 
                            this._fieldComments, data.Comments_CR_Long );

                        foreach( KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long )
                        {
                            // An entry is touched only when this exact key and record pair is
                            // missing. If the key exists under another record, it is removed and
                            // also struck from removeItems, so the sweep cannot delete its
                            // replacement. Example: local {1: record 10}, incoming {1: record 12};
                            // key 1 is removed, then re-added with record 12.
                            if (!this._fieldComments.ContainsCollectionRecord(kvp.Key, kvp.Value.Key))
                            {
                                if (this._fieldComments.ContainsKey(kvp.Key))
                                {
                                    this._fieldComments.RemoveInternal(kvp.Key);
                                    removeItems.Remove(kvp.Key);
                                }
                                _fieldComments.AddInternal(kvp.Key, kvp.Value.Value, kvp.Value.Key );
                            }
                        }
                        // Keys still listed here had no incoming replacement and are removed last.
                        foreach (int oid in removeItems)
                        {
                            _fieldComments.RemoveInternal(oid );
                        }
                    }
                    else
                    {
                        // A null comment map from the service empties the local collection instead
                        // of leaving old entries in place.
                        _fieldComments.ClearInternal();
                    }
                }

                // Same create-or-reconcile split as for comments, but the list keeps the order in
                // which the service sends the links.
                if( this._fieldExternalLinks == null )
                {
                    if( this.IsResourceObject )
                    {
                        // The two false arguments go to the proxy unchanged. As with comments, the
                        // resource variant gets no association id and no handlers.
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(
                                                this.SessionInstance, this, false, false );
                    }
                    else
                    {
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(
                                                this.SessionInstance, this,
                                        _Types.AssociationId.GenericLineDevice_m_spExternalLinks, false, false );
                        this._fieldExternalLinks.ListAdding += new
							ListChangeEvent(OnExternalLinksAdding);
                        this._fieldExternalLinks.ListRemoving += new
							ListChangeEvent(OnExternalLinksRemoving);
                        this._fieldExternalLinks.ListClearing += new
							ListChangeEvent(OnExternalLinksClearing);
                        this._fieldExternalLinks.ListSwapping += new
							ListChangeEvent(OnExternalLinksSwapping);
                        this._fieldExternalLinks.ListMoving += new
							ListChangeEvent(OnExternalLinksMoving);
                    }

                    if( data.ExternalLinks != null )
                    {
                        // Each data item becomes a proxy through GetOrCreateNonserver, tied to
                        // this collection and association, and is added with -1 as the index
                        // argument, in the order the service sent it.
                        foreach( _DataBiz.ExternalLink item in data.ExternalLinks )
                        {
                            ProxyBiz.ExternalLink obj =
                                ObjectInstanceHelper.GetOrCreateNonserver<_DataBiz.ExternalLink, ProxyBiz.ExternalLink>
                                    (this.SessionInstance, item, this._fieldExternalLinks,
                                _Types.AssociationId.GenericLineDevice_m_spExternalLinks, false);
                            this._fieldExternalLinks.AddInternal( obj, -1);
                        }
                    }
                }
                else if( data.ExternalLinks != null )
                {
                    // The helper returns reusable proxies keyed by their position in the incoming
                    // list. The list is then rebuilt in incoming order: a reused proxy is
                    // refreshed from the item at its position, and any other position gets a proxy
                    // from GetOrCreateNonserver. Example: three items with reusable entries at 0
                    // and 2 give [reused, new, reused].
                    Dictionary<long, ExternalLink> itemsToBeReused =
                        CollectionHelper.GetNewIndexesAndObjects<_DataBiz.ExternalLink,
                            _ProxyObjs.ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);

                    List<_ProxyObjs.ExternalLink> arrOrderedList= new List<_ProxyObjs.ExternalLink>(data.ExternalLinks.Count);

                    int nIndex = 0;
                    foreach( _DataBiz.ExternalLink item in data.ExternalLinks )
                    {
                        ProxyBiz.ExternalLink obj = null;
                        // nIndex is an int looked up in a long-keyed dictionary. It widens
                        // implicitly, so position 1 matches key 1L.
                        if ( itemsToBeReused.ContainsKey( nIndex) )
                        {
                            obj = itemsToBeReused[nIndex];
                            obj.LoadData( item );
                        }
                        else
                        {
                            obj = ObjectInstanceHelper.GetOrCreateNonserver<_DataBiz.ExternalLink,
                                    ProxyBiz.ExternalLink>(this.SessionInstance, item, this._fieldExternalLinks,
                                    _Types.AssociationId.GenericLineDevice_m_spExternalLinks, false);
                        }
                        arrOrderedList.Add( obj );
                        nIndex++;
                    }

                    // SyncInternal receives the complete ordered list, so afterwards the local
                    // order matches the service's order whatever the order was before.
                    this._fieldExternalLinks.SyncInternal( arrOrderedList );
                }
                else
                {
                    // A null link list from the service clears the local list.
                    this._fieldExternalLinks.ClearInternal();
                }

                // Keyed by int with Point3d values. The resource and non-resource split is the
                // same as for comments.
                if (this._fieldDrawPoints == null)
                {
                    List<bool> arrKeyChangeables = new List<bool>();
                    arrKeyChangeables.Add(false);
                    if (this.IsResourceObject)
                    {
                        this._fieldDrawPoints = new DictionaryProxy<int, _ProxyObjs.Point3d>(
                                            this.SessionInstance, this, false, arrKeyChangeables);
                    }
                    else
                    {
                        this._fieldDrawPoints = new DictionaryProxy<int, _ProxyObjs.Point3d>(
                                        this.SessionInstance, this, _Types.AssociationId.GenericLineDevice_m_spDrawPoints,
                                            false, arrKeyChangeables);
                        this._fieldDrawPoints.DictionaryAdding += new
                            DictionaryChangeEvent(OnDrawPointsAdding);
                        this._fieldDrawPoints.DictionaryRemoving += new
                            DictionaryChangeEvent(OnDrawPointsRemoving);
                        this._fieldDrawPoints.DictionaryClearing += new
                            DictionaryChangeEvent(OnDrawPointsClearing);
                    }

                    // On the first load every incoming point is wrapped and added; a null map
                    // leaves the new collection empty.
                    if (data.DrawPoints != null)
                    {
                        foreach (KeyValuePair<int, _DataBiz.Point3d> kvp in data.DrawPoints)
                        {
                            int nKey = kvp.Key;
                            _DataBiz.Point3d data2 = kvp.Value;
                            ProxyBiz.Point3d obj =
                                ObjectInstanceHelper.GetOrCreateNonserver<_DataBiz.Point3d, ProxyBiz.Point3d>
                                    (this.SessionInstance, data2, this._fieldDrawPoints,
                                _Types.AssociationId.GenericLineDevice_m_spDrawPoints, false);
                            this._fieldDrawPoints.AddInternal(nKey, obj , -1);
                        }
                    }
                }
                else
                {
                    if (data.DrawPoints != null)
                    {
                        // The helper returns the local entries to remove and fills newItemData
                        // through out. The loop uses newItemData only to decide whether an
                        // existing key is replaced.
                        Dictionary<int, _DataBiz.Point3d> newItemData;
                        Dictionary<int, _ProxyObjs.Point3d> itemsToBeRemoved =
                            CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<int, _ProxyObjs.Point3d,
                            _DataBiz.Point3d>(this._fieldDrawPoints, data.DrawPoints, out newItemData);
                        foreach (KeyValuePair<int, _DataBiz.Point3d> kvp in data.DrawPoints)
                        {
                            int nKey = kvp.Key;
                            _DataBiz.Point3d data2 = kvp.Value;
                            // A proxy is obtained for every incoming entry, even when its key
                            // already exists and is not replaced.
                            ProxyBiz.Point3d obj =
                                ObjectInstanceHelper.GetOrCreateNonserver<_DataBiz.Point3d, ProxyBiz.Point3d>
                                    (this.SessionInstance, data2, this._fieldDrawPoints,
                                _Types.AssociationId.GenericLineDevice_m_spDrawPoints, false);
                            // Each key falls into one of three cases. A key missing locally is
                            // added. A key present and listed in newItemData is removed and
                            // re-added. A key present and not listed is kept. Example: local {1,
                            // 2}, incoming {2, 3}, newItemData {2}: key 3 is added and key 2
                            // replaced, while key 1 goes only if the helper returned it for
                            // removal.
                            if (!this._fieldDrawPoints.ContainsKey(nKey ))
                            {
                                this._fieldDrawPoints.AddInternal( nKey,  obj, -1 );
                            }
                            else if (newItemData.ContainsKey(nKey))
                            {
                                this._fieldDrawPoints.RemoveInternal( nKey );
                                this._fieldDrawPoints.AddInternal(nKey,  obj, -1 );
                            }
                            else
                            {
                                this._fieldDrawPoints.ContainsKey(nKey);
                            }
                        }
                        // Removals run after all additions and replacements are done.
                        foreach (KeyValuePair<int, _ProxyObjs.Point3d> kvp in itemsToBeRemoved)
                        {
                            this._fieldDrawPoints.RemoveInternal(kvp.Key);
                        }
                        // When every removal is finished, each removed object that is not null
                        // gets this collection as its parent again and is added back to the
                        // collection's sub-object cache.
                        foreach (KeyValuePair<int, _ProxyObjs.Point3d> kvp in itemsToBeRemoved)
                        {
                            if (kvp.Value != null)
                            {
                                kvp.Value.SetParent(this._fieldDrawPoints, false, true);
                                kvp.Value.AddToServerObjectSubObjectCache(this._fieldDrawPoints);
                            }
                        }
                    }
                    else
                    {
                        // A null map from the service empties the draw points.
                        this._fieldDrawPoints.ClearInternal();
                    }
                }

                // Built and reconciled in the same way as DrawPoints, but with string keys and
                // CustomDataExtension values.
                if (this._fieldCustomProperties == null)
                {
                    List<bool> arrKeyChangeables = new List<bool>();
                    arrKeyChangeables.Add(false);
                    if (this.IsResourceObject)
                    {
                        this._fieldCustomProperties = new DictionaryProxy<string, _ProxyObjs.CustomDataExtension>(
                                            this.SessionInstance, this, false, arrKeyChangeables);
                    }
                    else
                    {
                        this._fieldCustomProperties = new DictionaryProxy<string, _ProxyObjs.CustomDataExtension>(
                                        this.SessionInstance, this, _Types.AssociationId.GenericLineDevice_m_spCustomProperties,
                                            false, arrKeyChangeables);
                        this._fieldCustomProperties.DictionaryAdding += new
                            DictionaryChangeEvent(OnCustomPropertiesAdding);
                        this._fieldCustomProperties.DictionaryRemoving += new
                            DictionaryChangeEvent(OnCustomPropertiesRemoving);
                        this._fieldCustomProperties.DictionaryClearing += new
                            DictionaryChangeEvent(OnCustomPropertiesClearing);
                    }

                    if (data.CustomProperties != null)
                    {
                        foreach (KeyValuePair<string, _DataBiz.CustomDataExtension> kvp in data.CustomProperties)
                        {
                            string stritem = kvp.Key;
                            _DataBiz.CustomDataExtension data2 = kvp.Value;
                            ProxyBiz.CustomDataExtension obj =
                                ObjectInstanceHelper.GetOrCreateNonserver<_DataBiz.CustomDataExtension, ProxyBiz.CustomDataExtension>
                                    (this.SessionInstance, data2, this._fieldCustomProperties,
                                _Types.AssociationId.GenericLineDevice_m_spCustomProperties, false);
                            this._fieldCustomProperties.AddInternal(stritem, obj, -1);
                        }
                    }
                }
                else
                {
                    if (data.CustomProperties != null)
                    {
                        Dictionary<string, _DataBiz.CustomDataExtension> newItemData;
                        Dictionary<string, _ProxyObjs.CustomDataExtension> itemsToBeRemoved =
                            CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, _ProxyObjs.CustomDataExtension,
                            _DataBiz.CustomDataExtension>(this._fieldCustomProperties, data.CustomProperties, out newItemData);
                        // Same three-way choice per key as for draw points: add when missing,
                        // replace when listed in newItemData, otherwise keep.
                        foreach (KeyValuePair<string, _DataBiz.CustomDataExtension> kvp in data.CustomProperties)
                        {
                            string stritem = kvp.Key;
                            _DataBiz.CustomDataExtension data2 = kvp.Value;
                            ProxyBiz.CustomDataExtension obj =
                                ObjectInstanceHelper.GetOrCreateNonserver<_DataBiz.CustomDataExtension, ProxyBiz.CustomDataExtension>
                                    (this.SessionInstance, data2, this._fieldCustomProperties,
                                _Types.AssociationId.GenericLineDevice_m_spCustomProperties, false);
                            if (!this._fieldCustomProperties.ContainsKey(stritem))
                            {
                                this._fieldCustomProperties.AddInternal(stritem, obj, -1);
                            }
                            else if (newItemData.ContainsKey(stritem))
                            {
                                this._fieldCustomProperties.RemoveInternal(stritem);
                                this._fieldCustomProperties.AddInternal(stritem, obj, -1);
                            }
                            else
                            {
                                this._fieldCustomProperties.ContainsKey(stritem);
                            }
                        }
                        foreach (KeyValuePair<string, _ProxyObjs.CustomDataExtension> kvp in itemsToBeRemoved)
                        {
                            this._fieldCustomProperties.RemoveInternal(kvp.Key);
                        }
                        // Re-parenting and cache registration of removed extensions follows all
                        // removals, as for draw points.
                        foreach (KeyValuePair<string, _ProxyObjs.CustomDataExtension> kvp in itemsToBeRemoved)
                        {
                            if (kvp.Value != null)
                            {
                                kvp.Value.SetParent(this._fieldCustomProperties, false, true);
                                kvp.Value.AddToServerObjectSubObjectCache(this._fieldCustomProperties);
                            }
                        }
                    }
                    else
                    {
                        this._fieldCustomProperties.ClearInternal();
                    }
                }

                // UpdateObjectType and OnLoadDataComplete run once all fields and collections are
                // filled. IsLoaded turns true only after both return.
                this.UpdateObjectType(_Types.ObjectType.GenericLineDevice);
                OnLoadDataComplete(data );
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload in a single attempt: no liveness check, no retry and no TransactionScope, so any
        /// failure, communication errors included, is logged and rethrown at once. A resource
        /// object that is already loaded keeps its values, because LoadData returns early for it.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                _ServiceObjs.IGenericLineDevice channel = GetChannel();
                _DataBiz.GenericLineDevice dataOjb = channel.LoadNi_Long(OID_Long);
                LoadData(dataOjb);
                this.SessionInstance.IsServiceAlive = true;
            }
            catch (System.Exception exUnkExc)
            {
                Common.Proxy.Logging.Logger.DoLog("GenericLineDevice.ReloadInitialize(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exUnkExc );
                throw;
            }
        }

        /// <summary>
        /// Reload with the usual liveness check and retries. The record is fetched by the current
        /// OID_Long, so the object must already carry the OID the service knows it by.
        /// </summary>
        public override void Reload()
        {
            int nretryCnt = 0;
            while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                        continue;
                    }
                    _ServiceObjs.IGenericLineDevice channel = GetChannel();
                    _DataBiz.GenericLineDevice dataOjb = channel.LoadNi_Long(OID_Long);
                    LoadData(dataOjb);
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException exCE)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exSE)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                }
                catch (System.Exception exUnkExc)
                {
                    Common.Proxy.Logging.Logger.DoLog("GenericLineDevice.Reload(): Got exception!",
                                                 Common.Proxy.Logging.Logger.LogLevel.Error,
                                                 exUnkExc );
                    throw;
                }
            }
        }

        #endregion Load/LoadData/Reload

        #region Collection Change Notifications

        /// <summary>
        /// event handler for Comments collection adding.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            // Raised by the comments proxy when an entry is added on a non-resource object. Key
            // and value are cast to int and string, so a wrongly typed entry fails before any
            // service call. The OID returned by CommentsAdd2_Long goes back to whoever raised the
            // event. There is no retry loop, so a communication failure propagates and the scope
            // is disposed without Commit.
            long nRetOid = -1;
            using(TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                nRetOid = GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
                scope.Commit();
            }
            return nRetOid;
        }

        /// <summary>
        /// event handler for Comments collection deleting.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            // Removes by key alone. The returned -1 is a fixed value; among these handlers, only
            // comment adding returns a service OID.
            long nRetOid = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
                scope.Commit();
            }
            return nRetOid;
        }

        /// <summary>
        /// event handler for Comments collection clearing.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            // A single service call clears the whole collection, with no call per entry.
            long nRetOid = -1;
           using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().CommentsClear_Long(this.OID_Long);
                scope.Commit();
            }
           return nRetOid;
        }

        /// <summary>
        /// event handler for ExternalLinks collection adding.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            // ValidateObjectSessionInstances checks the link against this object's session before
            // the service sees it. Only the link's OID is sent, so the service receives a
            // reference rather than the link's contents.
            long nRetOid = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd_Long(this.OID_Long, ( (ExternalLink)args.Item ).OID_Long );
                scope.Commit();
            }
            return nRetOid;
        }

        /// <summary>
        /// event handler for ExternalLinks collection deleting.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            // The position is found with IndexOf while the event is being handled, so it reflects
            // the list as it stands at that moment. A link that is not found gives -1, which is
            // sent as it is.
            long nRetOid = -1;
           using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksRemove_Long( this.OID_Long, this.ExternalLinks.IndexOf( ( (ExternalLink)args.Item ) ) );
                scope.Commit();
            }
           return nRetOid;
        }

        /// <summary>
        /// event handler for ExternalLinks collection clearing.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            // Clears every link on the service in one call.
            long nRetOid = -1;
           using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksClear_Long(this.OID_Long);
                scope.Commit();
            }
           return nRetOid;
        }

        /// <summary>
        /// event handler for ExternalLinks collection swapping.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            // Value1 and Value2 are passed through unchanged as the two positions to exchange.
            long nRetOid = -1;
           using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                scope.Commit();
            }
           return nRetOid;
        }

        /// <summary>
        /// event handler for ExternalLinks collection moving.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            // Value1 and Value2 are passed through as given; which is source and which is target
            // depends on the parameter order of ExternalLinksMove_Long.
            long nRetOid = -1;
           using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                scope.Commit();
            }
           return nRetOid;
        }

        /// <summary>
        /// event handler for DrawPoints collection adding.
        /// </summary>
        private long OnDrawPointsAdding(object sender, DictionaryChangeArgs args)
        {
            // The point is checked against this session, then sent as its int key plus the point's
            // own OID.
            long nRetOid = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Value);
                GetChannel().DrawPointsAdd_Long(this.OID_Long, (int)args.Key, ( (Point3d)args.Value ).OID_Long );
                scope.Commit();
            }
            return nRetOid;
        }

        /// <summary>
        /// event handler for DrawPoints collection deleting.
        /// </summary>
        private long OnDrawPointsRemoving(object sender, DictionaryChangeArgs args)
        {
            // Removes a point by its int key.
            long nRetOid = -1;
           using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().DrawPointsRemove_Long(this.OID_Long, (int)args.Key);
                scope.Commit();
            }
           return nRetOid;
        }

        /// <summary>
        /// event handler for DrawPoints collection clearing.
        /// </summary>
        private long OnDrawPointsClearing(object sender, DictionaryChangeArgs args)
        {
            // Clears all points on the service.
            long nRetOid = -1;
           using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().DrawPointsClear_Long(this.OID_Long);
                scope.Commit();
            }
           return nRetOid;
        }

        /// <summary>
        /// event handler for CustomProperties collection adding.
        /// </summary>
        private long OnCustomPropertiesAdding(object sender, DictionaryChangeArgs args)
        {
            // The extension is checked against the session, then sent as its string key plus its
            // own OID.
            long nRetOid = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Value);
                GetChannel().CustomPropertiesAdd_Long(this.OID_Long, (string)args.Key, ( (CustomDataExtension)args.Value ).OID_Long);
                scope.Commit();
            }
            return nRetOid;
        }

        /// <summary>
        /// event handler for CustomProperties collection deleting.
        /// </summary>
        private long OnCustomPropertiesRemoving(object sender, DictionaryChangeArgs args)
        {
            // Removes an extension by string key.
            long nRetOid = -1;
           using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().CustomPropertiesRemove_Long(this.OID_Long, (string)args.Key);
                scope.Commit();
            }
           return nRetOid;
        }

        /// <summary>
        /// event handler for CustomProperties collection clearing.
        /// </summary>
        private long OnCustomPropertiesClearing(object sender, DictionaryChangeArgs args)
        {
            // Clears all extensions on the service.
            long nRetOid = -1;
           using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                GetChannel().CustomPropertiesClear_Long(this.OID_Long);
                scope.Commit();
            }
           return nRetOid;
        }

        #endregion Collection Change Notifications

        #region Properties

        /// <summary>
        /// RangeValue(50) is metadata here: the setter sends strings of any length.
        /// </summary>
        [RangeValue(50)]
        [Documentation(@"Printer computer or 'Host' name.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        public string IPName
        {
            get
            {
                return this._fieldIPName;
            }
            set
            {
                // An equal value returns before any transaction, service call or rollback entry.
                // string.Equals is ordinal, so a change in letter case counts as a change.
                if (this._fieldIPName.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            // The order matters. The service is written first, then
                            // RollbackManager records the old value under this property id, and
                            // only then does the field change. If the service call throws, neither
                            // the rollback record nor the field is touched.
                            GetChannel().set_IPName_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldIPName, _Types.PropertyId.GenericLineDevice_IPName, this);
                            this._fieldIPName = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:string IPName: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// The int form is written with set_IPAddress_Long. The string form goes through separate
        /// service calls and does not pass through this setter.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int IPAddress
        {
            get
            {
                return this._fieldIPAddress;
            }
            set
            {
                if (this._fieldIPAddress.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            // After a retried communication error the same value is sent again.
                            // The field is assigned only after a call returns normally.
                            GetChannel().set_IPAddress_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldIPAddress, _Types.PropertyId.GenericLineDevice_IPAddress, this);
                            this._fieldIPAddress = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:int IPAddress: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns the field itself, which is null until the first LoadData. There is no setter, so
        /// changes go through the proxy's own members and, for non-resource objects, reach the
        /// service through the handlers wired in LoadData.
        /// </summary>
        [Documentation(@"Comments")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1,
                    _Types.ObjectStereotype.Int, _Types.PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1,
                   _Types.ObjectStereotype.String, _Types.PropertyId.CommentCollection_Token2)]
        public DictionaryProxy<int,string> Comments
        {
            get
            {
                return this._fieldComments;
            }
        }

        /// <summary>
        /// Same write-through pattern as IPName; the 50-character range is likewise not checked
        /// here.
        /// </summary>
        [RangeValue(50)]
        [Documentation(@"Software version which is installed on the printer.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        public string SoftwareVersion
        {
            get
            {
                return this._fieldSoftwareVersion;
            }
            set
            {
                if (this._fieldSoftwareVersion.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_SoftwareVersion_Long(this.OID_Long, value);
                            // The rollback entry holds the previous version string. Undo later
                            // swaps it back into the field without calling the service.
                            RollbackManager.Set(this._fieldSoftwareVersion, _Types.PropertyId.GenericLineDevice_SoftwareVersion, this);
                            this._fieldSoftwareVersion = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:string SoftwareVersion: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only reference to the link list; null until the first load, and the same instance
        /// after later reloads.
        /// </summary>
        [Documentation(@"Collection which contains references to external documents.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1,
            _Types.ObjectStereotype.Object, _Types.PropertyId.ExternalLinkCollection_Token1)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                return this._fieldExternalLinks;
            }
        }

        /// <summary>
        /// DefaultValue names the Undefined member as metadata. The field starts at the enum's zero
        /// value until LoadData assigns it.
        /// </summary>
        [Documentation(@"Specifies the type of the device")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(_BizTypes.GenericLineDeviceType.Undefined)]
        public _BizTypes.GenericLineDeviceType DeviceType
        {
            get
            {
                return this._fieldDeviceType;
            }
            set
            {
                if (this._fieldDeviceType.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            // The enum goes out as its int value. RollbackManager keeps the old
                            // enum value boxed, and Undo casts it back to the enum.
                            GetChannel().set_DeviceType_Int_Long(this.OID_Long, (int)value);
                            RollbackManager.Set(this._fieldDeviceType, _Types.PropertyId.GenericLineDevice_DeviceType, this);
                            this._fieldDeviceType = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:ProxyBizTypes.GenericLineDeviceType DeviceType: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// The setter sends any double. The 0 to 10000 range in RangeValue is not checked here.
        /// </summary>
        [RangeValue(0, 10000)]
        [DefaultValue(1000)]
        [Documentation(@"X dimension of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        {
            get
            {
                return this._fieldSizeX;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN, unlike ==, so assigning NaN over a
                // stored NaN returns here without a service call.
                if (this._fieldSizeX.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            // SetSize writes all three sizes in one call without touching this
                            // field. Locally, the field changes only through this setter,
                            // LoadData, notifications and Undo.
                            GetChannel().set_SizeX_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldSizeX, _Types.PropertyId.GenericLineDevice_SizeX, this);
                            this._fieldSizeX = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double SizeX: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Width, written with set_SizeY_Long; the same ordering and retry rules as SizeX apply.
        /// </summary>
        [RangeValue(0, 10000)]
        [DefaultValue(1000)]
        [Documentation(@"Y dimension (e.g., width) of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        {
            get
            {
                return this._fieldSizeY;
            }
            set
            {
                if (this._fieldSizeY.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_SizeY_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldSizeY, _Types.PropertyId.GenericLineDevice_SizeY, this);
                            this._fieldSizeY = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double SizeY: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Height, written with set_SizeZ_Long under the same rules as the other two axes.
        /// </summary>
        [RangeValue(0, 10000)]
        [DefaultValue(1000)]
        [Documentation(@"Read only. Z dimensions (height) of an object.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeZ
        {
            get
            {
                return this._fieldSizeZ;
            }
            set
            {
                if (this._fieldSizeZ.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_SizeZ_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldSizeZ, _Types.PropertyId.GenericLineDevice_SizeZ, this);
                            this._fieldSizeZ = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double SizeZ: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// The three offsets are copied in by LoadData and set here one axis at a time.
        /// SetOffsetZeroPoint sends all three together and leaves these fields alone.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            get
            {
                return this._fieldOffsetZeroPointX;
            }
            set
            {
                if (this._fieldOffsetZeroPointX.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_OffsetZeroPointX_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldOffsetZeroPointX, _Types.PropertyId.GenericLineDevice_OffsetZeroPointX, this);
                            this._fieldOffsetZeroPointX = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double OffsetZeroPointX: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Y offset, written through set_OffsetZeroPointY_Long; the rollback record is taken only
        /// after the service accepts the value.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            get
            {
                return this._fieldOffsetZeroPointY;
            }
            set
            {
                if (this._fieldOffsetZeroPointY.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_OffsetZeroPointY_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldOffsetZeroPointY, _Types.PropertyId.GenericLineDevice_OffsetZeroPointY, this);
                            this._fieldOffsetZeroPointY = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double OffsetZeroPointY: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Z offset, same write-through and rollback order as the X and Y offsets.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointZ
        {
            get
            {
                return this._fieldOffsetZeroPointZ;
            }
            set
            {
                if (this._fieldOffsetZeroPointZ.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_OffsetZeroPointZ_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldOffsetZeroPointZ, _Types.PropertyId.GenericLineDevice_OffsetZeroPointZ, this);
                            this._fieldOffsetZeroPointZ = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double OffsetZeroPointZ: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only access to the keyed point collection; it is replaced per key on reload, never
        /// as a whole.
        /// </summary>
        [Documentation(@"Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1,
            _Types.ObjectStereotype.Int, _Types.PropertyId.DrawPointCollection_Token1)]
        [CollectionType("Point3d", CollectionTypeAttribute.PartType.Key, 1,
            _Types.ObjectStereotype.Object, _Types.PropertyId.DrawPointCollection_Token2)]
        public DictionaryProxy<int, _ProxyObjs.Point3d> DrawPoints
        {
            get
            {
                return this._fieldDrawPoints;
            }
        }

        /// <summary>
        /// Read-only access to the string-keyed extension collection built in LoadData.
        /// </summary>
        [Documentation(@"A list of key value pairs string to string to store custom data.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1,
           _Types.ObjectStereotype.String, _Types.PropertyId.CustomDataExtensionCollection_Token1)]
        [CollectionType("CustomDataExtension", CollectionTypeAttribute.PartType.Key, 1,
            _Types.ObjectStereotype.Object, _Types.PropertyId.CustomDataExtensionCollection_Token2)]
        public DictionaryProxy<string, _ProxyObjs.CustomDataExtension> CustomProperties
        {
            get
            {
                return this._fieldCustomProperties;
            }
        }

        /// <summary>
        /// DefaultValue(null) is metadata on a struct-typed property; the field itself starts as
        /// the empty color.
        /// </summary>
        [Documentation(@"Color of the device")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(null)]
        public Color Color
        {
            get
            {
                return this._fieldColor;
            }
            set
            {
                // Color equality also compares how the color was created. A named color and the
                // same ARGB built with FromArgb therefore count as different and still go to the
                // service.
                if (this._fieldColor.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_Color_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldColor, _Types.PropertyId.GenericLineDevice_Color, this);
                            this._fieldColor = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:System.Drawing.Color Color: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// RangeValue(125) is not enforced by the setter; any string reaches
        /// set_DeviceManufacturer_Long.
        /// </summary>
        [RangeValue(125)]
        [DefaultValue("")]
        [Documentation(@"Name of manufacturer of the device.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string DeviceManufacturer
        {
            get
            {
                return this._fieldDeviceManufacturer;
            }
            set
            {
                if (this._fieldDeviceManufacturer.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_DeviceManufacturer_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldDeviceManufacturer, _Types.PropertyId.GenericLineDevice_DeviceManufacturer, this);
                            this._fieldDeviceManufacturer = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:string DeviceManufacturer: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Same write-through as DeviceManufacturer, including the unchecked 125-character range.
        /// </summary>
        [RangeValue(125)]
        [DefaultValue("")]
        [Documentation(@"Id of the machine or device / serial number.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string EquipmentId
        {
            get
            {
                return this._fieldEquipmentId;
            }
            set
            {
                if (this._fieldEquipmentId.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_EquipmentId_Long(this.OID_Long, value);
                            RollbackManager.Set(this._fieldEquipmentId, _Types.PropertyId.GenericLineDevice_EquipmentId, this);
                            this._fieldEquipmentId = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:string EquipmentId: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Specify the IP Address string
        /// </summary>
        [RangeValue(15)]
        [DefaultValue("255.255.255.255")]
        [Documentation(@"Specify the IP Address string")]
        [Model(false)]
        public string IPAddressString
        {
            // Not cached: each read is a service round trip without a TransactionScope. If the
            // retries run out, null is returned.
            get
            {
                string strRet = null;
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        strRet = GetChannel().get_IPAddressString_Long(this.OID_Long);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:string IPAddressString: Got exception!",
                                                     Common.Proxy.Logging.Logger.LogLevel.Error,
                                                     exUnkExc );
                        throw;
                    }
                }
                return strRet;
            }
            set
            {
                // There is no equality check and no rollback entry, so every assignment goes to
                // the service. The cached IPAddress int is not updated, and it keeps its old value
                // until a reload or update notification.
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_IPAddressString_Long(this.OID_Long, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:string IPAddressString: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Computed on the service and not stored locally. The getter returns 0 if the retries run
        /// out.
        /// </summary>
        [RangeValue(50, 10000)]
        [Model(false)]
        public double OverallSizeX
        {
            get
            {
                double dRet = 0;
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        dRet = GetChannel().get_OverallSizeX_Long(this.OID_Long);

                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double OverallSizeX: Got exception!",
                                                     Common.Proxy.Logging.Logger.LogLevel.Error,
                                                     exUnkExc );
                        throw;
                    }
                }
                return dRet;
            }
            // Writes with no equality check and no rollback record. Nothing changes locally, so
            // the next read asks the service again.
            set
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_OverallSizeX_Long(this.OID_Long, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double OverallSizeX: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Same uncached get and set pair as OverallSizeX, for the Y axis.
        /// </summary>
        [RangeValue(50, 10000)]
        [Model(false)]
        public double OverallSizeY
        {
            get
            {
                double dRet = 0;
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        dRet = GetChannel().get_OverallSizeY_Long(this.OID_Long);

                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double OverallSizeY: Got exception!",
                                                     Common.Proxy.Logging.Logger.LogLevel.Error,
                                                     exUnkExc );
                        throw;
                    }
                }
                return dRet;
            }
            set
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_OverallSizeY_Long(this.OID_Long, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double OverallSizeY: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Uncached conveyor width with a declared range of 50 to 3000. The setter forwards values
        /// without checking that range.
        /// </summary>
        [RangeValue(50, 3000)]
        [Model(false)]
        public double ConveyorSizeY
        {
            get
            {
                double dRet = 0;
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        dRet = GetChannel().get_ConveyorSizeY_Long(this.OID_Long);

                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double ConveyorSizeY: Got exception!",
                                                     Common.Proxy.Logging.Logger.LogLevel.Error,
                                                     exUnkExc );
                        throw;
                    }
                }
                return dRet;
            }
            set
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_ConveyorSizeY_Long(this.OID_Long, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double ConveyorSizeY: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Uncached input conveyor length; a failed read after the last retry yields 0.
        /// </summary>
        [RangeValue(0, 10000)]
        [Model(false)]
        public double InputConveyorSizeX
        {
            get
            {
                double dRet = 0;
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        dRet = GetChannel().get_InputConveyorSizeX_Long(this.OID_Long);

                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double InputConveyorSizeX: Got exception!",
                                                     Common.Proxy.Logging.Logger.LogLevel.Error,
                                                     exUnkExc );
                        throw;
                    }
                }
                return dRet;
            }
            set
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_InputConveyorSizeX_Long(this.OID_Long, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double InputConveyorSizeX: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Uncached output conveyor length, handled the same way as the input side.
        /// </summary>
        [RangeValue(0, 10000)]
        [Model(false)]
        public double OutputConveyorSizeX
        {
            get
            {
                double dRet = 0;
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        dRet = GetChannel().get_OutputConveyorSizeX_Long(this.OID_Long);

                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double OutputConveyorSizeX: Got exception!",
                                                     Common.Proxy.Logging.Logger.LogLevel.Error,
                                                     exUnkExc );
                        throw;
                    }
                }
                return dRet;
            }
            set
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().set_OutputConveyorSizeX_Long(this.OID_Long, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        }
                        catch (System.Exception exUnkExc)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:double OutputConveyorSizeX: Got exception!",
                                                         Common.Proxy.Logging.Logger.LogLevel.Error,
                                                         exUnkExc );
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        [Model(false)]
        public string DeviceTypeName
        {
            // Read-only text fetched from the service on each access. It is not built locally from
            // DeviceType.
            get
            {
                string strRet = null;
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        strRet = GetChannel().get_DeviceTypeName_Long(this.OID_Long);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    }
                    catch (System.Exception exUnkExc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GenericLineDevice:string DeviceTypeName: Got exception!",
                                                     Common.Proxy.Logging.Logger.LogLevel.Error,
                                                     exUnkExc );
                        throw;
                    }
                }
                return strRet;
            }
        }

        #endregion Properties

        #region Methods

        ///<summary>
        ///Returns The IP Address as string represantation of the IP decimal notation
        ///</summary>
        public string GetIPAddressString()
        {
            // Errors are handled in two layers. The inner catches retry communication and socket
            // errors; any other exception leaves the loop and is logged once by the outer catch,
            // then rethrown. The result is null if the retries run out.
            try
            {
                string strRet = null;
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        strRet = GetChannel().GetIPAddressString_Long(this.OID_Long);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    } 
                }
                return strRet;
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("GenericLineDevice.GetIPAddressString(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }

        /// <summary>
        /// Sends the string through PutIPAddressString_Long, commits, and only then runs the
        /// business-rule hook. If the service call throws, the hook is skipped and the exception is
        /// logged and rethrown. The local IPAddress field is not changed here.
        /// </summary>
        public void PutIPAddressString(string newVal)
        {
            try
            {
                string _newVal = newVal;
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().PutIPAddressString_Long(this.OID_Long, _newVal);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        } 
                    }
                    scope.Commit();
                }
                OnPutIPAddressStringBusinessRuleCheck(newVal );
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("GenericLineDevice.PutIPAddressString(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }

        ///<summary>
        ///Gets the size of the GenericLineDevice
        ///</summary>
        /// <param name="pdX">Returns the GenericLineDevice size in X direction in mm</param>
        /// <param name="pdY">Returns the GenericLineDevice size in Y direction in mm</param>
        /// <param name="pdZ">Returns the GenericLineDevice size in Z direction in mm</param>
        public void GetSize(out double pdX, out double pdY, out double pdZ)
        {
            // Reads the sizes from the service, not from the cached size fields. The locals start
            // at 0 and are copied out after the loop, so exhausted retries report 0, 0 and 0.
            try
            {
                double dx  = 0;
                double dy  = 0;
                double dz  = 0;
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        GetChannel().GetSize_Long(this.OID_Long, out dx, out dy, out dz);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    } 
                }
                pdX = (double)dx;
                pdY = (double)dy;
                pdZ = (double)dz;
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("GenericLineDevice.GetSize(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }

        /// <summary>
        /// One call sets all three sizes. The cached size fields and the rollback log are not
        /// touched. After commit, OnSetSizeBusinessRuleCheck calls BusinessRuleReload.
        /// </summary>
        public void SetSize(double dX, double dY, double dZ)
        {
            try
            {
                double _dX = (double)dX;
                double _dY = (double)dY;
                double _dZ = (double)dZ;
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().SetSize_Long(this.OID_Long, _dX, _dY, _dZ);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        } 
                    }
                    scope.Commit();
                }
                OnSetSizeBusinessRuleCheck(dX, dY, dZ );
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("GenericLineDevice.SetSize(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }

        ///<summary>
        ///Gets the zero point offset of the GenericLineDevice
        ///</summary>
        /// <param name="pdX">Returns the GenericLineDevice zero point offset in X position in mm</param>
        /// <param name="pdY">Returns the GenericLineDevice zero point offset in Y position in mm</param>
        /// <param name="pdZ">Returns the GenericLineDevice zero point offset in Z position in mm</param>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
        {
            // Reads the offsets from the service rather than from the cached offset fields;
            // exhausted retries leave all three at 0.
            try
            {
                double dx  = 0;
                double dy  = 0;
                double dz  = 0;
                pdX = 0.0d;
                pdY = 0.0d;
                pdZ = 0.0d;
                int nretryCnt = 0;
                while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                            continue;
                        }
                        GetChannel().GetOffsetZeroPoint_Long(this.OID_Long, out dx, out dy, out dz);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exCE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                    } 
                }
                pdX = (double)dx;
                pdY = (double)dy;
                pdZ = (double)dz;
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("GenericLineDevice.GetOffsetZeroPoint(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }

        /// <summary>
        /// Sends all three offsets in one call. The cached offsets and the rollback log stay
        /// untouched, and the rule hook runs only after commit.
        /// </summary>
        public void SetOffsetZeroPoint(double dX, double dY, double dZ)
        {
            try
            {
                double _dX = (double)dX;
                double _dY = (double)dY;
                double _dZ = (double)dZ;
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int nretryCnt = 0;
                    while (nretryCnt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nretryCnt);
                                continue;
                            }
                            GetChannel().SetOffsetZeroPoint_Long(this.OID_Long, _dX, _dY, _dZ);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exCE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exCE, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nretryCnt, exSE, this.SessionInstance);
                        } 
                    }
                    scope.Commit();
                }
                OnSetOffsetZeroPointBusinessRuleCheck( dX, dY, dZ );
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog("GenericLineDevice.SetOffsetZeroPoint(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }
        #endregion Methods

        #region IProxy Implementation

        /// <summary>
        /// A channel is requested from SessionManager on every call, keyed by the contract name and
        /// this object's session. Each operation therefore reaches the service bound to that
        /// session.
        /// </summary>
        private _ServiceObjs.IGenericLineDevice GetChannel()
        {
            return SessionManager.GetChannel<_ServiceObjs.IGenericLineDevice>("IGenericLineDevice", 
                this.SessionInstance);
        }

        /// <summary>
        /// Gives callers holding IProxy the same per-session channel the members above use.
        /// </summary>
        object _Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion IProxy Implementation

        #region Notification Method Implementations

        internal override void ProcessCreateNotification(_Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id picks the collection that owns the new sub-object; any other id
            // goes to OnCustomProcessCreateNotification. Each case uses the collection property
            // directly, so the collections must exist, which means the first LoadData must have
            // run.
            switch ((_Types.AssociationId)notificationCreate.AID_Int)
            {
                case _Types.AssociationId.GenericLineDevice_m_spComments:
                this.Comments.ProcessCreateNotification(notificationCreate);
                break;
                case _Types.AssociationId.GenericLineDevice_m_spExternalLinks:
                this.ExternalLinks.ProcessCreateNotification(notificationCreate);
                break;
                case _Types.AssociationId.GenericLineDevice_m_spDrawPoints:
                this.DrawPoints.ProcessCreateNotification(notificationCreate);
                break;
                case _Types.AssociationId.GenericLineDevice_m_spCustomProperties:
                this.CustomProperties.ProcessCreateNotification(notificationCreate);
                break;
                default:
                OnCustomProcessCreateNotification( notificationCreate );
                break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(
            long nDeleteSubObjectOid)
        {
            // Each collection is asked in turn, and the first one that handles the OID ends the
            // search. The order is comments, links, draw points, custom properties, then the hook.
            if (this._fieldComments.ProcessDeleteSubObjectNotification(
            nDeleteSubObjectOid))
                return true;
            if (this._fieldExternalLinks.ProcessDeleteSubObjectNotification(
            nDeleteSubObjectOid))
                return true;
            if (this._fieldDrawPoints.ProcessDeleteSubObjectNotification(
            nDeleteSubObjectOid))
                return true;
            if (this._fieldCustomProperties.ProcessDeleteSubObjectNotification(
            nDeleteSubObjectOid))
                return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(_Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive, each matched to its field by property
            // id.
            foreach (_Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The server version travels with each new value into SetVersionAndUpdate.
                int nServerVersion = packet.Version;
                switch ((_Types.PropertyId)packet.PropertyId_Int)
                {
                    case _Types.PropertyId.GenericLineDevice_IPName:
                        // packet.NewValue is unboxed to the field's exact type. A value boxed as
                        // another type, such as an int for a double property, throws
                        // InvalidCastException.
                        SetVersionAndUpdate<string>(_Types.PropertyId.GenericLineDevice_IPName, nServerVersion,
                            ref this._fieldIPName, (string)packet.NewValue);
                        break;
                    case _Types.PropertyId.GenericLineDevice_IPAddress:
                        SetVersionAndUpdate<int>(_Types.PropertyId.GenericLineDevice_IPAddress, nServerVersion,
                            ref this._fieldIPAddress, (int)packet.NewValue);
                        break;
                    case _Types.PropertyId.GenericLineDevice_SoftwareVersion:
                        SetVersionAndUpdate<string>(_Types.PropertyId.GenericLineDevice_SoftwareVersion, nServerVersion,
                            ref this._fieldSoftwareVersion, (string)packet.NewValue);
                        break;
                    case _Types.PropertyId.GenericLineDevice_DeviceType:
                        // Unboxing to an enum succeeds for a value boxed as the enum or as its
                        // underlying integral type.
                        SetVersionAndUpdate<_BizTypes.GenericLineDeviceType>(_Types.PropertyId.GenericLineDevice_DeviceType, nServerVersion,
                            ref this._fieldDeviceType, (_BizTypes.GenericLineDeviceType)packet.NewValue);
                        break;
                    case _Types.PropertyId.GenericLineDevice_SizeX:
                        SetVersionAndUpdate<double>(_Types.PropertyId.GenericLineDevice_SizeX, nServerVersion,
                            ref this._fieldSizeX, (double)packet.NewValue);
                        break;
                    case _Types.PropertyId.GenericLineDevice_SizeY:
                        SetVersionAndUpdate<double>(_Types.PropertyId.GenericLineDevice_SizeY, nServerVersion,
                            ref this._fieldSizeY, (double)packet.NewValue);
                        break;
                    case _Types.PropertyId.GenericLineDevice_SizeZ:
                        SetVersionAndUpdate<double>(_Types.PropertyId.GenericLineDevice_SizeZ, nServerVersion,
                            ref this._fieldSizeZ, (double)packet.NewValue);
                        break;
                    case _Types.PropertyId.GenericLineDevice_OffsetZeroPointX:
                        SetVersionAndUpdate<double>(_Types.PropertyId.GenericLineDevice_OffsetZeroPointX, nServerVersion,
                            ref this._fieldOffsetZeroPointX, (double)packet.NewValue);
                        break;
                    case _Types.PropertyId.GenericLineDevice_OffsetZeroPointY:
                        SetVersionAndUpdate<double>(_Types.PropertyId.GenericLineDevice_OffsetZeroPointY, nServerVersion,
                            ref this._fieldOffsetZeroPointY, (double)packet.NewValue);
                        break;
                    case _Types.PropertyId.GenericLineDevice_OffsetZeroPointZ:
                        SetVersionAndUpdate<double>(_Types.PropertyId.GenericLineDevice_OffsetZeroPointZ, nServerVersion,
                            ref this._fieldOffsetZeroPointZ, (double)packet.NewValue);
                        break;
                    case _Types.PropertyId.GenericLineDevice_Color:
                        // Color arrives in its own ColorValue member and is assigned directly,
                        // with no version passed.
                        this._fieldColor = packet.ColorValue;
                        break;
                    case _Types.PropertyId.GenericLineDevice_DeviceManufacturer:
                        SetVersionAndUpdate<string>(_Types.PropertyId.GenericLineDevice_DeviceManufacturer, nServerVersion,
                            ref this._fieldDeviceManufacturer, (string)packet.NewValue);
                        break;
                    case _Types.PropertyId.GenericLineDevice_EquipmentId:
                        SetVersionAndUpdate<string>(_Types.PropertyId.GenericLineDevice_EquipmentId, nServerVersion,
                            ref this._fieldEquipmentId, (string)packet.NewValue);
                        break;
                    default:
                        // Property ids this class does not own go to the
                        // OnCustomProcessUpdateNotification hook.
                        OnCustomProcessUpdateNotification( packet );
                        break;
                }
            }
        }

        #endregion Notification Method Implementations

        #region FindObject

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID widens to long without loss; negative values stay negative.
            return FindObject((long)nOid);
        }
     
        /// <summary>
        /// The start message is logged only when debug logging is enabled, but the finally block
        /// logs on every call. Because finally runs before an exception propagates, a failed search
        /// also logs the not-found message.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject oRet = null;
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting {1}:FindObject({0})", nOid,
                                                  this.ToString() );
            }
            try
            {
                oRet = InternalFindObject(nOid);
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog( "GenericLineDevice.FindObject(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
            finally
            {
                if (oRet != null)
                {
                    Common.Proxy.Logging.Logger.DoLog( "{2}.FindObject({0}) found object type: {1}",
                        nOid, oRet.GetType().Name, this.ToString() );
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog( "{1}.FindObject({0}) did not find Object",
                        nOid, this.ToString() );
                }
            }
            return oRet;
        }

        #endregion FindObject

        #region FindObjectDeep

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deep search wrapper with the same logging and rethrow behaviour as FindObject.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject oRet = null;
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting {1}:FindObjectDeep({0})", nOid,
                                                  this.ToString() );
            }
            try
            {
                oRet = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog( "GenericLineDevice.FindObjectDeep(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
            finally
            {
                if (oRet != null)
                {
                    Common.Proxy.Logging.Logger.DoLog( "{2}.FindObjectDeep({0}) found object type: {1}",
                        nOid, oRet.GetType().Name, this.ToString() );
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog( "{1}.FindObjectDeep({0}) did not find Object",
                        nOid, this.ToString() );
                }
            }
            return oRet;
        }

        #endregion FindObjectDeep

        #region GetChildServerObjects

        /// <summary>
        /// The null check comes before any logging, so a missing dictionary fails at once with
        /// ArgumentNullException. The closing log reports dictServerObjects.Count, which also
        /// counts entries the caller put in beforehand.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,
                                                   int nHierarchyLevel,
                                                   Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new System.ArgumentNullException( "dictServerObjects" );

            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded,
                                                  nHierarchyLevel, this.ToString() );
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog( "GenericLineDevice.GetChildServerObjects(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog( "{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                                                    bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count );
            }
        }

        /// <summary>
        /// A null list is rejected before the internal walk; other failures are logged and
        /// rethrown.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new System.ArgumentNullException( "childObjects" );

            try
            {
                InternalGetChildSubObjects(childObjects );
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog( "GenericLineDevice.GetChildSubObjects(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }
			
        #endregion GetChildServerObjects

        #region FindServerObject

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Wrapper that logs and delegates to InternalFindServerObject, with the same finally
        /// logging as FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject oRet = null;
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting {1}:FindServerObject({0})", nServerObjectId,
                                                  this.ToString() );
            }
            try
            {
                oRet = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog( "GenericLineDevice.FindServerObject(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
            finally
            {
                if (oRet != null)
                {
                    Common.Proxy.Logging.Logger.DoLog( "{2}.FindServerObject({0}) found object type: {1}",
                        nServerObjectId, oRet.GetType().Name, this.ToString() );
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog( "{1}.FindServerObject({0}) did not find Object",
                        nServerObjectId, this.ToString() );
                }
            }
            return oRet;
        }

        #endregion FindServerObject

        #region IsReferencedInHierarchy

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Wrapper that logs the boolean result in finally; if the walk throws, false is logged
        /// before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bRet = false;
            if( Common.Proxy.Logging.Logger.IsDebugEnabled )
            {
                Common.Proxy.Logging.Logger.DoLog( "Starting {1}:IsReferencedInHierarchy({0})", nOid,
                                                  this.ToString() );
            }
            try
            {
                bRet = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog( "GenericLineDevice.IsReferencedInHierarchy(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog( "{2}.IsReferencedInHierarchy({0}) returning: {1}",
                    nOid, bRet, this.ToString() );
            }
            return bRet;
        }

        #endregion IsReferencedInHierarchy

        #region IUndo

        /// <summary>
        /// Only the first property in the operation is used. The current field and the stored value
        /// are exchanged, and the displaced value is written back into the item, so a second Undo
        /// restores the change. Example: SizeX 200 with stored 100 becomes SizeX 100, stored 200.
        /// Only the local field changes.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty item = operation[0];
            _Types.PropertyId nPropId = item.Id;
            // The casts below unbox to each field's exact type. The stored values come from
            // RollbackManager.Set, which was given the field itself.
            object value = item.Value;
            switch (nPropId)
            {
                case _Types.PropertyId.GenericLineDevice_IPName:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldIPName + "] Orig Value = [" + value + "].", "Undo" );
                string sIPName = this._fieldIPName;
                this._fieldIPName = (string)value;
                value = sIPName;
                break;
                case _Types.PropertyId.GenericLineDevice_IPAddress:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldIPAddress + "] Orig Value = [" + value + "].", "Undo" );
                int nIPAddress = this._fieldIPAddress;
                this._fieldIPAddress = (int)value;
                value = nIPAddress;
                break;
                case _Types.PropertyId.GenericLineDevice_SoftwareVersion:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldSoftwareVersion + "] Orig Value = [" + value + "].", "Undo" );
                string sSoftwareVersion = this._fieldSoftwareVersion;
                this._fieldSoftwareVersion = (string)value;
                value = sSoftwareVersion;
                break;
                case _Types.PropertyId.GenericLineDevice_DeviceType:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldDeviceType + "] Orig Value = [" + value + "].", "Undo" );
                _BizTypes.GenericLineDeviceType nDeviceType = this._fieldDeviceType;
                this._fieldDeviceType = (_BizTypes.GenericLineDeviceType)value;
                value = nDeviceType;
                break;
                case _Types.PropertyId.GenericLineDevice_SizeX:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldSizeX + "] Orig Value = [" + value + "].", "Undo" );
                double dSizeX = this._fieldSizeX;
                this._fieldSizeX = (double)value;
                value = dSizeX;
                break;
                case _Types.PropertyId.GenericLineDevice_SizeY:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldSizeY + "] Orig Value = [" + value + "].", "Undo" );
                double dSizeY = this._fieldSizeY;
                this._fieldSizeY = (double)value;
                value = dSizeY;
                break;
                case _Types.PropertyId.GenericLineDevice_SizeZ:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldSizeZ + "] Orig Value = [" + value + "].", "Undo" );
                double dSizeZ = this._fieldSizeZ;
                this._fieldSizeZ = (double)value;
                value = dSizeZ;
                break;
                case _Types.PropertyId.GenericLineDevice_OffsetZeroPointX:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldOffsetZeroPointX + "] Orig Value = [" + value + "].", "Undo" );
                double dOffsetZeroPointX = this._fieldOffsetZeroPointX;
                this._fieldOffsetZeroPointX = (double)value;
                value = dOffsetZeroPointX;
                break;
                case _Types.PropertyId.GenericLineDevice_OffsetZeroPointY:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldOffsetZeroPointY + "] Orig Value = [" + value + "].", "Undo" );
                double dOffsetZeroPointY = this._fieldOffsetZeroPointY;
                this._fieldOffsetZeroPointY = (double)value;
                value = dOffsetZeroPointY;
                break;
                case _Types.PropertyId.GenericLineDevice_OffsetZeroPointZ:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldOffsetZeroPointZ + "] Orig Value = [" + value + "].", "Undo" );
                double dOffsetZeroPointZ = this._fieldOffsetZeroPointZ;
                this._fieldOffsetZeroPointZ = (double)value;
                value = dOffsetZeroPointZ;
                break;
                case _Types.PropertyId.GenericLineDevice_Color:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldColor + "] Orig Value = [" + value + "].", "Undo" );
                // Color is a struct, so the old value is copied out before the boxed one is
                // unboxed into the field.
                Color nColor = this._fieldColor;
                this._fieldColor = (Color)value;
                value = nColor;
                break;
                case _Types.PropertyId.GenericLineDevice_DeviceManufacturer:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldDeviceManufacturer + "] Orig Value = [" + value + "].", "Undo" );
                string sDeviceManufacturer = this._fieldDeviceManufacturer;
                this._fieldDeviceManufacturer = (string)value;
                value = sDeviceManufacturer;
                break;
                case _Types.PropertyId.GenericLineDevice_EquipmentId:
                Common.Proxy.Logging.Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + 
                    this.OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + 
                    this._fieldEquipmentId + "] Orig Value = [" + value + "].", "Undo" );
                string sEquipmentId = this._fieldEquipmentId;
                this._fieldEquipmentId = (string)value;
                value = sEquipmentId;
                break;
                default:
                // Ids not handled here go to OnCustomUndo, and what it returns becomes the item's
                // stored value.
                value = OnCustomUndo(nPropId, value );
                break;
            }
            item.Value = value;
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
     
        /// <summary>
        /// Matches this object first; otherwise the search goes to InternalFindSubObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog( "GenericLineDevice.InternalFindObject(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// The search order is this object, then each collection's own OID followed by a search
        /// inside it: comments, links, points, extensions, and finally the hook. The first match
        /// wins, and null collections are skipped.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject oRet = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                if (this._fieldComments != null)
                {
                    if (this._fieldComments.OID_Long == nOid)
                    {
                        return this._fieldComments;
                    }
                    oRet = ((InternalIObject)this._fieldComments).InternalFindObjectDeep(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                }
                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid)
                    {
                        return this._fieldExternalLinks;
                    }
                    oRet = ((InternalIObject)this._fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                }
                if (this._fieldDrawPoints != null)
                {
                    if (this._fieldDrawPoints.OID_Long == nOid)
                    {
                        return this._fieldDrawPoints;
                    }
                    oRet = ((InternalIObject)this._fieldDrawPoints).InternalFindObjectDeep(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                }
                if (this._fieldCustomProperties != null)
                {
                    if (this._fieldCustomProperties.OID_Long == nOid)
                    {
                        return this._fieldCustomProperties;
                    }
                    oRet = ((InternalIObject)this._fieldCustomProperties).InternalFindObjectDeep(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                }
                oRet = OnInternalFindObjectDeep(nOid);
                return oRet;
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog( "GenericLineDevice.InternalFindObjectDeep(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the deep search, a collection's own OID is not compared here; each collection is
        /// asked for server objects inside it.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject oRet = null;
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }
                if (this._fieldComments != null)
                {
                    oRet = ((InternalIObject)this._fieldComments).InternalFindServerObject(nServerObjectId);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                }
                if (this._fieldExternalLinks != null)
                {
                    oRet = ((InternalIObject)this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                }
                if (this._fieldDrawPoints != null)
                {
                    oRet = ((InternalIObject)this._fieldDrawPoints).InternalFindServerObject(nServerObjectId);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                }
                if (this._fieldCustomProperties != null)
                {
                    oRet = ((InternalIObject)this._fieldCustomProperties).InternalFindServerObject(nServerObjectId);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                }
                oRet = OnInternalFindServerObject(nServerObjectId);
                return oRet;
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog( "GenericLineDevice.InternalFindServerObject(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a copy passed by value, so the increment only affects what
                // the collections and the hook receive. Called with 0, children are reported at
                // level 1.
                nHierarchyLevel++;
                // Resource collections are skipped, along with collections that do not exist yet.
                if (this._fieldComments != null && !this._fieldComments.IsResourceObject)
                {
                    ((InternalIObject)this._fieldComments).InternalGetChildServerObjects(
                    bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(
                    bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldDrawPoints != null && !this._fieldDrawPoints.IsResourceObject)
                {
                    ((InternalIObject)this._fieldDrawPoints).InternalGetChildServerObjects(
                    bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldCustomProperties != null && !this._fieldCustomProperties.IsResourceObject)
                {
                    ((InternalIObject)this._fieldCustomProperties).InternalGetChildServerObjects(
                    bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog( "GenericLineDevice.InternalGetChildServerObjects(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Collections that are resource or named objects are skipped; only the remaining
                // ones add sub-objects to the list.
                if (this._fieldComments != null && !this._fieldComments.IsResourceObject && !this._fieldComments.IsNamedObject)
                {
                    ((InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject && !this._fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldDrawPoints != null && !this._fieldDrawPoints.IsResourceObject && !this._fieldDrawPoints.IsNamedObject)
                {
                    ((InternalIObject)this._fieldDrawPoints).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldCustomProperties != null && !this._fieldCustomProperties.IsResourceObject && !this._fieldCustomProperties.IsNamedObject)
                {
                    ((InternalIObject)this._fieldCustomProperties).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog( "GenericLineDevice.InternalGetChildSubObjects(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// The walk follows the same order as the deep search and returns true on the first OID
        /// match, at this object, a collection or anywhere inside one.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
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
                if (this._fieldDrawPoints != null)
                {
                    if (this._fieldDrawPoints.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldDrawPoints).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldCustomProperties != null)
                {
                    if (this._fieldCustomProperties.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldCustomProperties).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc)
            {
                Common.Proxy.Logging.Logger.DoLog( "GenericLineDevice.InternalIsReferencedInHierarchy(): Got exception!",
                                             Common.Proxy.Logging.Logger.LogLevel.Error,
                                             exc );
                throw;
            }
        }

        #endregion IUndo

    }
    /* End of Class Definition */

}	/* End of Namespace */
