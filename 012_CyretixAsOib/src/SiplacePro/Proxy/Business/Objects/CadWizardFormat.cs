/*
 * Client-side proxy for a CAD wizard format object held by a remote service. The public
 * constructors ask the service channel to create a new server object, either in a caller-given
 * folder or in the session's temporary folder for this type, optionally with a name and user text;
 * the internal ones load an existing object by OID or path, or wrap data already received. Each
 * remote call runs in a retry loop that checks service liveness and passes communication and
 * socket failures to ReliableChannelHelper with a shared attempt counter; other exceptions are
 * logged and rethrown. Deserialization rebinds the object to a session.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Loaders;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Tools;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat;
using NamedData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase;
using ObjData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy class for data class
    /// Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private
        /// <summary>
        /// Per-instance copies of the format settings; those without an initializer start at the
        /// language default (0, false or null) until LoadData fills them from server data.
        /// </summary>
        private double _fieldBottomOffsetX;
        private double _fieldBottomOffsetY;
        /// <summary>
        /// Readonly, so this Coupler instance is created once with the proxy and is never replaced,
        /// only changed through its own members.
        /// </summary>
        private readonly Coupler _fieldMappingRulesId = new Coupler();
        /// <summary>
        /// Starts at 1, the multiplicative identity, not the double default of 0, so a multiplier
        /// read before loading does not zero out values it scales.
        /// </summary>
        private double _fieldUnitMultiplier = 1;
        private int _fieldUnitType;
        /// <summary>
        /// String settings start as empty strings, not null, so code reading them before loading
        /// gets "" rather than a null reference.
        /// </summary>
        private string _fieldLegalChars = "";
        private bool _fieldCreateComponent;
        private bool _fieldCreatePackageForm;
        private string _fieldCommentLine = "";
        /// <summary>
        /// Holds a character code as an int; the initial value is the code of '.', which is 46.
        /// </summary>
        private int _fieldRadix = (int) '.';
        private int _fieldRefDesPos;
        private int _fieldComponentPos;
        private int _fieldPackageFormPos;
        private int _fieldXPosition;
        private int _fieldYPosition;
        private int _fieldAnglePosition;
        private int _fieldSidePos;
        private int _fieldCommentPos;
        private string _fieldTopName = "";
        private string _fieldBottomName = "";
        /// <summary>
        /// Top side starts as Counterclockwise, while the bottom-side field below has no
        /// initializer and so starts at the enum's zero value.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection _fieldTopRotateDirection = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection.Counterclockwise;
        private RotationDirection _fieldBottomRotateDirection;
        /// <summary>
        /// Field delimiter defaults to a single tab character.
        /// </summary>
        private string _fieldFieldDelimiter = "\t";
        private string _fieldComponentFolder = "";
        private string _fieldPackageFormFolder = "";
        private string _fieldComponentReadFolder = "";
        private string _fieldComponentShapeReadFolder = "";
        private double _fieldTopAngleOffset;
        private double _fieldBottomAngleOffset;
        private int _fieldTopSideOrient;
        private int _fieldBottomSideOrient;
        private bool _fieldTCDAO;
        /// <summary>
        /// No initializer, so this dictionary proxy is null until it is assigned; readers must
        /// allow for null.
        /// </summary>
        private DictionaryProxy<string, string> _fieldIllegalChars;
        private int _fieldCADShapePos;
        private int _fieldCADDescriptionPos;
        private int _fieldComponentDescriptionPos;
        private string _fieldCADShape = "";
        private string _fieldCADDescription = "";
        private string _fieldComponentDescription = "";
        /// <summary>
        /// Also null until assigned, like the other illegal-characters dictionary above.
        /// </summary>
        private DictionaryProxy<string, string> _fieldSystemIllegalChars;
        private int _fieldLevelPos;
        private int _fieldOmitPos;
        private int _fieldExlusivePos;
        private int _fieldBarcode1Pos;
        private int _fieldBarcode2Pos;
        private int _fieldBarcode3Pos;
        private int _fieldBarcode4Pos;
        private int _fieldBarcode5Pos;
        private int _fieldBarcode6Pos;
        private int _fieldTransparentPos;
        private int _fieldMappingDataPos;
        /// <summary>
        /// Reference field with no initializer, so it is null until assigned.
        /// </summary>
        private CadImportMappingRule _fieldMappingRules;
        private double _fieldTopOffsetX;
        private double _fieldTopOffsetY;
        private bool _fieldMatchComponentsRecursively;
        private bool _fieldMatchComponentShapesRecursively;
        #endregion

        #region Ctor
        /// <summary>
        /// Takes no session, so the base class supplies SessionInstance; the object is created in
        /// the session's temporary folder for this object type.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadWizardFormat()
        {
            // The create call runs inside a transaction scope; Commit is reached only after the
            // loop, so a rethrown exception leaves the using block without committing.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Attempt counter shared by reference with ReliableChannelHelper, so the helper
                // decides how far each failure or liveness check advances it; the loop ends once
                // it reaches MaxNumberOfRetryAttempts.
                int n = 0;
                // If each failure raised n by one, a maximum of 3 would allow the body to run for
                // n equal to 0, 1 and 2, three tries in total.
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is known to be down and the session is not
                        // initializing, no create call is made; the helper checks liveness and may
                        // advance n instead.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                        else
                        {
                            // Resolves the temporary folder for the CadWizardFormat server type
                            // and uses its long OID as the parent for the new object.
                            long nOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadWizardFormat).OID_Long;
                            // The channel creates the server object and returns its data, which
                            // LoadData copies into this proxy.
                            LoadData(GetChannel().CreateFromFolder_Long(nOid));
                            // A successful call marks the service alive again, so later calls skip
                            // the liveness check.
                            SessionInstance.IsServiceAlive = true;
                            // Leaves the retry loop after the first successful create.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Communication faults count as retryable: the helper gets n by reference
                        // and the loop tries again while n is below the maximum.
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        // Socket errors get the same retry handling as communication faults.
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is not retried: it is logged at Error level and
                        // rethrown with its original stack trace.
                        Logger.DoLog("CadWizardFormat(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commits the scope once the loop has ended.
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates the new object inside the given folder rather than a temporary one, with the
        /// session supplied by the base class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormatProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadWizardFormat(Folder folder)
        {
            // Same transaction and retry pattern as the parameterless constructor; only the create
            // call differs.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                        else
                        {
                            // folder is dereferenced inside the try, so a null folder throws
                            // NullReferenceException, which the general catch logs and rethrows
                            // without retrying.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Retryable failure; the helper advances n by reference.
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Non-retryable failure is logged with this constructor's signature and
                        // rethrown.
                        Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Named creation in the session's temporary folder: name and user text travel to the
        /// server together in one create call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadWizardFormat(string strName, string strUserText)
        {
            // Transaction scope around the named create; committed only after the loop.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                        else
                        {
                            // No folder is given, so the temporary folder for this object type
                            // supplies the parent OID.
                            long nOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadWizardFormat).OID_Long;
                            // Uses the name-and-user-text create call, so the server builds the
                            // object already named instead of being renamed later.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Retryable failure handed to the helper with the shared counter.
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Other exceptions are logged and rethrown, ending construction.
                        Logger.DoLog("CadWizardFormat(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit after the retry loop.
                ts.Commit();
            }
        }

        /// <summary>
        /// Named creation inside a caller-given folder, using the session supplied by the base
        /// class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadWizardFormat(Folder folder, string strName, string strUserText)
        {
            // Same scope and retry pattern as the other creating constructors.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                        else
                        {
                            // A null folder fails here with NullReferenceException, which is
                            // logged and rethrown rather than retried.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Communication fault: retried while n stays below the maximum.
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Logged with this signature, then rethrown.
                        Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit after the loop.
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a named object in the given folder without user text, using the session supplied
        /// by the base class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadWizardFormat(Folder folder, string strName)
        {
            // Scope and retry loop as in the other creating constructors.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                        else
                        {
                            // Uses the name-only create call; no user text is sent to the server.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Retryable failure; the counter is advanced by the helper.
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Logged and rethrown; construction does not complete.
                        Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit after the loop.
                ts.Commit();
            }
        }

        /// <summary>
        /// Binds the proxy to the given session before any remote call, so SessionInstance, the
        /// temporary folder and the channel all come from that session.
        /// </summary>
        public CadWizardFormat(Session session)
            : base(session)
        {
            // Runs after the base constructor has stored the session, so the scope is opened on
            // that session.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Counter for this session's retry limit.
                int n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Liveness is checked on the given session, not on a default one.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                        else
                        {
                            // Temporary folder comes from the supplied session, keeping the new
                            // object on that session's server.
                            long nOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadWizardFormat).OID_Long;
                            // Server-side create, then data copied into the proxy.
                            LoadData(GetChannel().CreateFromFolder_Long(nOid));
                            // Marks the given session's service as alive after success.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Retryable failure; the helper updates n by reference.
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Non-retryable exception logged and rethrown.
                        Logger.DoLog("CadWizardFormat(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit after the loop.
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates the object inside the given folder on the given session.
        /// </summary>
        public CadWizardFormat(Folder folder, Session session)
            : base(session)
        {
            // Scope opened on the session stored by the base constructor.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                        else
                        {
                            // A null folder raises NullReferenceException here, which is logged
                            // and rethrown without retry.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Retryable failure for this session.
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Logged with this signature and rethrown.
                        Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit after the loop.
                ts.Commit();
            }
        }

        /// <summary>
        /// Named creation with user text in the given session's temporary folder for this type.
        /// </summary>
        public CadWizardFormat(string strName, string strUserText, Session session)
            : base(session)
        {
            // Scope and retry loop as in the other creating constructors.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                        else
                        {
                            // Parent folder OID taken from the supplied session's temporary
                            // folder.
                            long nOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadWizardFormat).OID_Long;
                            // Name and user text sent together in one create call.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Retryable failure; counter advanced by the helper.
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("CadWizardFormat(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit after the loop.
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a named object with user text in the given folder on the given session.
        /// </summary>
        public CadWizardFormat(Folder folder, string strName, string strUserText, Session session)
            : base(session)
        {
            // Scope opened on the supplied session.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                        else
                        {
                            // The folder's long OID is the parent; a null folder fails here with
                            // NullReferenceException and is rethrown.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Retryable failure for the shared counter.
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit after the loop.
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a named object without user text in the given folder on the given session.
        /// </summary>
        public CadWizardFormat(Folder folder, string strName, Session session)
            : base(session)
        {
            // Same scope and retry structure as the other creating constructors.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                int n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                        else
                        {
                            // Name-only create call; nothing beyond the name is set by this
                            // constructor.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Retryable communication fault.
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit after the loop.
                ts.Commit();
            }
        }

        /// <summary>
        /// Wraps an existing server object found by its long OID; no transaction scope is opened,
        /// unlike the creating constructors.
        /// </summary>
        internal CadWizardFormat(long nOid, Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Wraps an existing server object found by path, again without a transaction scope.
        /// </summary>
        internal CadWizardFormat(string strPath, Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Wraps data already received from the server; no remote call is made.
        /// </summary>
        internal CadWizardFormat(Data data, Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when data is not the CadWizardFormat data
        /// type; a null reference passes through the cast unchanged.
        /// </summary>
        internal CadWizardFormat(NamedData data, Session session)
            : base(session)
        {
            LoadData((Data)data);
        }
        #endregion

        #region Load
        /// <summary>
        /// Reads an existing object by OID using the same liveness check and retry loop as the
        /// constructors, but with no transaction scope.
        /// </summary>
        void Load(long nOid)
        {
            // Attempt counter passed by reference to ReliableChannelHelper.
            int n = 0;
            while (n < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Skips the read while the service is down and the session is not
                    // initializing, letting the helper check liveness.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                    else
                    {
                        // The channel returns the object's data for this OID and LoadData copies
                        // it into the proxy.
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        // Success marks the service alive so later calls skip the liveness check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    // Retryable communication fault; n is advanced by the helper.
                    ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                }
                catch (Exception e)
                {
                    // Non-retryable exception logged and rethrown.
                    Logger.DoLog("CadWizardFormat.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Reads an existing object by path with the same retry structure as the OID overload.
        /// </summary>
        void Load(string strPath)
        {
            int n = 0;
            while (n < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                    else
                    {
                        // Path-based read; the returned data goes through the same LoadData step.
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    // Retryable communication fault.
                    ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                }
                catch (Exception e)
                {
                    // Logged and rethrown.
                    Logger.DoLog("CadWizardFormat.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion

        /// <summary>
        /// Hook for base-class code holding generic object data: the as-cast yields null for any
        /// other data type, so mismatched or null data is ignored without an exception.
        /// </summary>
        internal override void LoadDataFromBase(ObjData data)
        {
            Data _data = data as Data;
            if (_data != null)
                LoadData(_data);
        }

        /// <summary>
        /// Called after deserialization of the whole object graph; the steps run in order because
        /// cache registration and parent setup need a session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Rebinds to the session used for deserialization, since the session reference is not
            // restored from the serialized stream.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered, keyed by their long OID, and only when a
            // session is present.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticObject(OID_Long, this);

            //Client object (all objects with Commands-list) should have their parents assigned
            SetParentsAfterDeserialization();
        }
    }
}
